// Stand-in for the synchronization context Xamarin.Android puts on the main thread: continuations of awaits that
// started there are posted back to the main Looper.
using System.Threading;

namespace Android.OS
{
    internal sealed class LooperSynchronizationContext : SynchronizationContext
    {
        private readonly Handler _handler;

        public LooperSynchronizationContext(Handler handler)
        {
            _handler = handler;
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            _handler.Post(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (_handler.Looper.IsCurrentThread)
            {
                d(state);
                return;
            }
            using var done = new ManualResetEventSlim();
            _handler.Post(() =>
            {
                try
                {
                    d(state);
                }
                finally
                {
                    done.Set();
                }
            });
            done.Wait();
        }
    }
}
