using Plugin.CurrentActivity;
using QuateLor.Portable.DependencyServices;

namespace QuateLor.Droid.DependencyServices
{
    /// <summary>
    /// Closes the app: finishes the running activity and the ones below it.
    /// </summary>
    public class CloseApplication : ICloseApplication
    {
        public void CloseApp()
        {
            CrossCurrentActivity.Current.Activity?.FinishAffinity();
        }
    }
}
