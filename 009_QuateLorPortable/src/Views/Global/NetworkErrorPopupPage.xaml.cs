using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Global
{
    /// <summary>
    /// Shown while the phone has no internet access; it closes when the access is back.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NetworkErrorPopupPage : PopupPage
    {
        public NetworkErrorPopupPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}
