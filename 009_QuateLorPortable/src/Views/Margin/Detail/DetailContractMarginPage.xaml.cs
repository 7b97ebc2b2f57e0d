using Prism.Navigation;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin.Detail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailContractMarginPage : PopupPage
    {
        public DetailContractMarginPage()
        {
            InitializeComponent();
        }
    }
}
