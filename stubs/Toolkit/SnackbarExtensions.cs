// Stand-in for Xamarin.CommunityToolkit's snackbar (not served): ShowSnackbar shows the message on the
// element's page as an alert with an OK button (the device stand-in shows alerts as popups).
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Extensions
{
    public static class SnackbarExtensions
    {
        public static void ShowSnackbar(this VisualElement element, string message)
        {
            Element current = element;
            while (current != null && !(current is Page))
            {
                current = current.Parent;
            }
            (current as Page)?.DisplayAlert(string.Empty, message, "OK");
        }
    }
}
