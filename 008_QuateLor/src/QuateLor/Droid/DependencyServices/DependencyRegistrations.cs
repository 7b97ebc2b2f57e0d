using QuateLor.Droid.DependencyServices;
using Xamarin.Forms;

// The Android services the shared code fetches through DependencyService; their own files carry no
// [assembly: Dependency], so they are registered here.
[assembly: Dependency(typeof(CredentialsService))]
[assembly: Dependency(typeof(ToastMessage))]
[assembly: Dependency(typeof(AppHandler))]
[assembly: Dependency(typeof(HandleRateApp))]
[assembly: Dependency(typeof(HandleLastestVersion))]
[assembly: Dependency(typeof(ClearCookies))]
[assembly: Dependency(typeof(SettingsService))]
[assembly: Dependency(typeof(QuateLor.Droid.Core.OrientationHandler))]

[assembly: Dependency(typeof(HandleFile))]
[assembly: Dependency(typeof(CloseApplication))]
[assembly: Dependency(typeof(KeyboardDismissalService))]
