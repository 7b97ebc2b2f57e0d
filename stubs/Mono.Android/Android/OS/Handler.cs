// Stand-in for Android.OS.Handler (Mono.Android): posts work onto a Looper's thread, now or after a delay.
using System;

namespace Android.OS
{
    public class Handler
    {
        private readonly Looper _looper;

        public Handler(Looper looper)
        {
            _looper = looper ?? throw new ArgumentNullException(nameof(looper));
        }

        public Looper Looper => _looper;

        public bool Post(Action action)
        {
            _looper.Enqueue(action, 0);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            _looper.Enqueue(action, delayMillis);
            return true;
        }
    }
}
