/*
 * Code-behind for a popup page whose layout is declared in its XAML; the constructor's only job is
 * to build that markup.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.ViewModels;
using Prism.Navigation;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.ConditionalOrder
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RightDetailPage : PopupPage
    {
        public RightDetailPage()
        {
            // Creates the controls declared in the XAML; without this call the popup would open
            // empty.
            InitializeComponent();
        }
    }
}
