using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.OddLot
{
    /// <summary>
    /// The odd-lot sale page: OddLotView over the page's view model, the sale history in the toolbar.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OddLotPage : ContentPage
    {
        public OddLotPage()
        {
            InitializeComponent();
        }
    }
}
