using Android.Content;
using Android.Views.InputMethods;
using Plugin.CurrentActivity;
using QuateLor.Portable.DependencyServices;

namespace QuateLor.Droid.DependencyServices
{
    /// <summary>
    /// Hides the soft keyboard of the current activity's window.
    /// </summary>
    public class KeyboardDismissalService : IKeyboardDismissalService
    {
        public void DismissKeyboard()
        {
            var activity = CrossCurrentActivity.Current.Activity;
            var inputMethodManager = activity?.GetSystemService(Context.InputMethodService) as InputMethodManager;
            inputMethodManager?.HideSoftInputFromWindow(activity.CurrentFocus?.WindowToken, HideSoftInputFlags.None);
        }
    }
}
