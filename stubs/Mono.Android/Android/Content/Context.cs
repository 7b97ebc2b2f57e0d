// Stand-in for Android.Content.Context (Mono.Android): what the app may ask of Android: resources, system services
// and starting other activities.
using Android.Content.Res;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";

        public abstract Resources Resources { get; }

        public abstract Java.Lang.Object GetSystemService(string name);

        public abstract void StartActivity(Intent intent);

        public abstract Context CreateConfigurationContext(Configuration overrideConfiguration);
    }
}
