// Stand-in for the animation ticker of Xamarin.Forms.Platform.Android: while animations run, a frame every 16 ms
// on the main Looper.
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    internal sealed class AndroidTicker : Ticker
    {
        private readonly Handler _handler;
        private bool _enabled;

        public AndroidTicker(Handler handler)
        {
            _handler = handler;
        }

        protected override void EnableTimer()
        {
            if (_enabled)
            {
                return;
            }
            _enabled = true;
            _handler.PostDelayed(Frame, 16);
        }

        protected override void DisableTimer()
        {
            _enabled = false;
        }

        private void Frame()
        {
            if (!_enabled)
            {
                return;
            }
            SendSignals();
            if (_enabled)
            {
                _handler.PostDelayed(Frame, 16);
            }
        }
    }
}
