/*
 * Shows a popup that records its visibility in a shared flag, ignores the back button, and centers
 * its content in a fixed 270 by 355 box.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using QuateLor.Portable.Helpers;
namespace QuateLor.Portable.Views.Login
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class UpdateAppPage : PopupPage
	{
		public UpdateAppPage ()
		{
			InitializeComponent ();
		}
        protected override void OnAppearing()
        {
            base.OnAppearing();
            CheckVersionHelper.IsShowUpdatePopup = true;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            CheckVersionHelper.IsShowUpdatePopup = false;
        }
        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the hardware back button does not
            // dismiss the popup.
            return true;
        }
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            // Centers the fixed width, e.g. width 370 gives newX = x + 50.
            var newX = x + ((width - 270 ) / 2);
            var newY = y + ((height - 355) / 2);
            base.LayoutChildren(newX, newY, 270, 355);
        }
    }
}
