// Stand-in for Android's own context behind every activity and the application: the screen's resources, the system
// services, and starting activities. An intent naming an activity of the app launches it on the main thread
// (Activity.Launch); nothing else runs on this "phone", so a view intent prints "OPEN <uri>" (the device shows it) and
// any other intent prints "START <action> <data>" ("START <class>" for one naming another class).
using System;
using Android.Content;
using Android.Content.Res;

namespace Android.App
{
    internal sealed class ContextImpl : Context
    {
        private static readonly NotificationManager s_notificationManager = new NotificationManager();
        private static readonly Android.Views.InputMethods.InputMethodManager s_inputMethodManager = new Android.Views.InputMethods.InputMethodManager();
        private readonly Resources _resources;

        public ContextImpl(Configuration configuration)
        {
            _resources = new Resources(configuration);
        }

        public override Resources Resources => _resources;

        public override Java.Lang.Object GetSystemService(string name)
        {
            return name == NotificationService ? s_notificationManager : name == InputMethodService ? s_inputMethodManager : null;
        }

        public override void StartActivity(Intent intent)
        {
            if (intent.Action == Intent.ActionView && intent.Data != null)
            {
                Console.WriteLine("OPEN " + intent.Data);
            }
            else if (intent.Component != null && typeof(Activity).IsAssignableFrom(intent.Component))
            {
                new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => Activity.Launch(intent.Component, intent));
            }
            else if (intent.Component != null)
            {
                Console.WriteLine("START " + intent.Component.FullName);
            }
            else
            {
                Console.WriteLine(("START " + intent.Action + " " + intent.Data).TrimEnd());
            }
        }

        public override Context CreateConfigurationContext(Configuration overrideConfiguration)
        {
            return new ContextImpl(overrideConfiguration);
        }
    }
}
