/*
 * Switches the current activity between immersive full-screen landscape and portrait, and records
 * the mode in App.IsLandscapePageSleep.
 */
using System;
using QuateLor.Portable;
using QuateLor.Portable.Core;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using static Xamarin.Forms.Device;

namespace QuateLor.Droid.Core
{
    public class OrientationHandler : IOrientationHandler
    {
        [Obsolete]
        public void ForceLandscape()
        {

            // The landscape switch is queued on the UI thread, so it can run after ForceLandscape
            // returns. ForcePortrait acts at once, on the calling thread.
            Device.BeginInvokeOnMainThread(
            () =>
            {

                var activity = CrossCurrentActivity.Current.Activity;
                App.IsLandscapePageSleep = true;
                activity.RequestedOrientation = Android.Content.PM.ScreenOrientation.Landscape;
                // The existing system UI flags are kept, and hide-navigation plus immersive-sticky
                // are ORed in. The navigation bar then reappears on a swipe and hides again
                // afterward.
                var uiOptions = (int)activity.Window.DecorView.SystemUiVisibility;
                uiOptions |= (int)Android.Views.SystemUiFlags.HideNavigation;
                uiOptions |= (int)Android.Views.SystemUiFlags.ImmersiveSticky;
                activity.Window.AddFlags(Android.Views.WindowManagerFlags.Fullscreen);

                activity.Window.DecorView.SystemUiVisibility = (Android.Views.StatusBarVisibility)uiOptions;
            });
        }

        public void ForcePortrait()
        {
            var activity = CrossCurrentActivity.Current.Activity;
            App.IsLandscapePageSleep = false;
            // Only the Fullscreen window flag is cleared here. The navigation flags set by
            // ForceLandscape stay on the decor view.
            activity.Window.ClearFlags(Android.Views.WindowManagerFlags.Fullscreen);
            activity.RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
        }
    }
}
