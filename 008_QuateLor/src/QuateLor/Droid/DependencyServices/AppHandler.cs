using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using QuateLor.Portable.DependencyServices;

namespace QuateLor.Droid.DependencyServices
{
    /// <summary>
    /// Opens another app by its link (the futures app's "ezmobilefuture://"), or its store page.
    /// </summary>
    public class AppHandler : IAppHandler
    {
        private const string FuturesPackageName = "com.example.ezmobilefuture";

        public Task<bool> LaunchApp(string url)
        {
            try
            {
                var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                intent.AddFlags(ActivityFlags.NewTask);
                Application.Context.StartActivity(intent);
                return Task.FromResult(true);
            }
            catch (Exception)
            {
                // No installed app takes the link.
                return Task.FromResult(false);
            }
        }

        public Task LaunchStore()
        {
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + FuturesPackageName));
            intent.AddFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
            return Task.CompletedTask;
        }
    }
}
