// Stand-in for Android.App.Activity (Mono.Android): one screen of the app. The device plays Android's part: Attach
// gives the activity its context and the intent that started it, and the Perform* calls (Android's own
// performCreate, performStart...) run the life-cycle callbacks in Android's order. Launch starts one as Android does.
using System;
using System.Reflection;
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

        /// <summary>The activity on screen (Android's resumed one): the one started last.</summary>
        public static Activity Resumed { get; private set; }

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

        /// <summary>
        /// Starts an activity as Android does: a singleTop one already on screen pauses and resumes; any other is
        /// created with the intent and runs OnCreate, OnStart and OnResume while the one it covers pauses, then stops.
        /// </summary>
        public static void Launch(Type type, Intent intent)
        {
            var previous = Resumed;
            previous?.PerformPause();
            if (previous != null && previous.GetType() == type && !previous.IsFinishing && type.GetCustomAttribute<ActivityAttribute>()?.LaunchMode == LaunchMode.SingleTop)
            {
                previous.PerformResume();
                return;
            }
            Resumed = (Activity)Activator.CreateInstance(type);
            Resumed.Attach(intent);
            Resumed.PerformCreate(null);
            Resumed.PerformStart();
            Resumed.PerformResume();
            previous?.PerformStop();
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
