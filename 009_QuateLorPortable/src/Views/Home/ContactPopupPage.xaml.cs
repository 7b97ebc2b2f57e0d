/*
 * Code-behind for a popup page whose constructor only loads the XAML layout, which the attribute
 * compiles ahead of time.
 */
using QuateLor.Portable.Helpers;
using Microsoft.AppCenter.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactPopupPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        public ContactPopupPage()
        {
            // Builds the controls declared in the XAML; named elements stay null until this call
            // runs.
            InitializeComponent();
        }
    }
}
