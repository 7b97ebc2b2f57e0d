// Stand-in for Xamarin.Forms.Forms (Xamarin.Forms.Platform.Android): Init installs what Xamarin.Forms needs from the
// platform, on the main thread: platform services (main-thread queue, timers, text measuring), the screen, system
// styles, the store behind Application.Properties, the app's drawables, logging to stderr, and alerts shown as dialogs.
using System;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            if (IsInitialized)
            {
                return;
            }
            if (Looper.MainLooper == null)
            {
                Looper.PrepareMainLooper();
            }
            Device.PlatformServices = new AndroidPlatformServices(new Handler(Looper.MainLooper));
            Device.Info = new AndroidDeviceInfo(activity.Resources.DisplayMetrics);
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, ResourcesProvider>();
            DependencyService.Register<IDeserializer, Deserializer>();
            Log.Listeners.Add(new DelegateLogListener((category, message) => Console.Error.WriteLine("[" + category + "] " + message)));
            PopupManager.Subscribe();
            ResourceManager.Init(activity.GetType().Assembly);
            IsInitialized = true;
        }

        internal static string AppDataDirectory
        {
            get
            {
                var path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "QuateLor");
                System.IO.Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
