/*
 * A popup page for the Rg.Plugins.Popup library whose content comes entirely from its compiled
 * XAML.
 */
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace QuateLor.Portable.Views.Global
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateSystemPopupPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        public UpdateSystemPopupPage()
        {
            // Loads the XAML markup; elements it names are only set after this call.
            InitializeComponent();
        }
    }
}
