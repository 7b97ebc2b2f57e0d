using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Order
{
    /// <summary>
    /// The client's sellable holdings; tapping one goes back to the order form with its code and quantity.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvailableStockPopupPage : PopupPage
    {
        public AvailableStockPopupPage()
        {
            InitializeComponent();
        }
    }
}
