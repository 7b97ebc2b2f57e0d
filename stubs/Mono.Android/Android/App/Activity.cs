// Stand-in for Android.App.Activity (Mono.Android): one screen of the app. The device plays Android's part: Attach
// gives the activity its context and the intent that started it, and the Perform* calls (Android's own
// performCreate, performStart...) run the life-cycle callbacks in Android's order.
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Activity : ContextWrapper
    {
        private int _theme;

        public Intent Intent { get; set; }

        public Window Window { get; } = new Window();

        /// <summary>No Android view takes focus on this phone (the device focuses the Forms views).</summary>
        public Android.Views.View CurrentFocus => null;

        public ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;

        public bool IsFinishing { get; private set; }

        public virtual void SetTheme(int resid)
        {
            _theme = resid;
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void Finish()
        {
            IsFinishing = true;
        }

        public void FinishAffinity()
        {
            Finish();
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        public void Attach(Intent intent)
        {
            if (Application.Context == null)
            {
                Application.Context = new ContextImpl(new Configuration());
                Application.Package = GetType().Assembly;
            }
            AttachBaseContext(new ContextImpl(new Configuration()));
            Intent = intent;
        }

        public void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
        }

        public void PerformStart()
        {
            OnStart();
        }

        public void PerformRestart()
        {
            OnRestart();
            OnStart();
        }

        public void PerformResume()
        {
            OnResume();
        }

        public void PerformPause()
        {
            OnPause();
        }

        public void PerformStop()
        {
            OnStop();
        }
    }
}
