/*
 * Defines a popup page whose XAML layout is compiled at build time and loaded by its constructor.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin.Detail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailContractPayPage : PopupPage
    {
        public DetailContractPayPage()
        {
            // Builds the XAML-defined elements, so they exist only after this call returns.
            InitializeComponent();
        }
    }
}
