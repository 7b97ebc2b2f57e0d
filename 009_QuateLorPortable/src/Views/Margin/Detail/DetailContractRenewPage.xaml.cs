/*
 * Popup page with no logic of its own; its content comes from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin.Detail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailContractRenewPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        public DetailContractRenewPage()
        {
            // Builds the controls declared in the paired XAML.
            InitializeComponent();
        }
    }
}
