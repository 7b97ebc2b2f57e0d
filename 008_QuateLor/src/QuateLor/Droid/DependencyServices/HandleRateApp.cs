using Android.App;
using Android.Content;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.DependencyServices;

namespace QuateLor.Droid.DependencyServices
{
    /// <summary>
    /// Opens this app's store page, where the client rates it.
    /// </summary>
    public class HandleRateApp : IHandleRateApp
    {
        public void RateApp()
        {
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + AppSettings.TradingPackageName));
            intent.AddFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
        }
    }
}
