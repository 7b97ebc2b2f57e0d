/*
 * Popup page without logic of its own; its content comes from build-time compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PlaceOrderSettingsPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        public PlaceOrderSettingsPopup()
        {
            // Builds the XAML-declared elements; named controls stay null until this runs.
            InitializeComponent();
        }
    }
}
