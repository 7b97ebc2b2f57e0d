using Android.App;
using Android.OS;

namespace QuateLor.Droid
{
    /// <summary>
    /// The launch screen: shows the splash theme while the app starts, then hands its intent (with a
    /// notification's extras) on to MainActivity and closes.
    /// </summary>
    [Activity(Theme = "@style/MainSplashScreenTheme")]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Intent.SetClass(this, typeof(MainActivity));
            StartActivity(Intent);
            Finish();
        }
    }
}
