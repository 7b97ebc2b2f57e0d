/*
 * Page that registers itself as the app's current notification-settings page when built, and on
 * iOS pads its content by the safe-area insets except at the bottom.
 */
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.XForms.Buttons;
using QuateLor.Portable.Models.Enums;

namespace QuateLor.Portable.Views.Notification
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingNotiPage : ContentPage
    {
        App myApp;
        public SettingNotiPage()
        {
            InitializeComponent();
            myApp = Xamarin.Forms.Application.Current as App;
            // The cast yields null when the running application isn't App, and registration is
            // then skipped.
            if (myApp != null)
            {
                myApp.Page = CurrentPage.SettingNoti;
                myApp.CurrentShowPage = this;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
            {
                var insets = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());
                // Zeroing only the bottom inset lets content reach the lower screen edge while top
                // and sides stay inside the safe area.
                insets.Bottom = 0;
                Padding = insets;
            }
        }
    }
}
