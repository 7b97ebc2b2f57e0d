// Stand-in for Android.Content.Context (Mono.Android): what the app may ask of Android: resources, system services,
// starting other activities, broadcasts to the app's receivers and the content providers.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content.Res;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";

        public const string InputMethodService = "input_method";

        public abstract Resources Resources { get; }

        public virtual ContentResolver ContentResolver => ContentResolver.Instance;

        public abstract Java.Lang.Object GetSystemService(string name);

        public abstract void StartActivity(Intent intent);

        public abstract Context CreateConfigurationContext(Configuration overrideConfiguration);

        /// <summary>Hands the intent to the app's enabled receivers that name it: by class, or by an action filter.</summary>
        public virtual void SendBroadcast(Intent intent)
        {
            foreach (var type in Android.App.Application.Package.GetTypes().Where(t => t.IsSubclassOf(typeof(BroadcastReceiver)) && !t.IsAbstract))
            {
                if (type.GetCustomAttribute<BroadcastReceiverAttribute>()?.Enabled == true && (intent.Component == type
                    || type.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action))))
                {
                    ((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(Android.App.Application.Context, intent);
                }
            }
        }
    }
}
