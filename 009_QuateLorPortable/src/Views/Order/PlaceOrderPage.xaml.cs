using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Order
{
    /// <summary>
    /// The PlaceOrders tab: the order form of PlaceOrderPageViewModel, also pushed by name from stock detail,
    /// asset and margin screens.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PlaceOrderPage : ContentPage
    {
        /// <summary>
        /// The order page last built; pages pushed from it (today's orders) trim its navigation stack.
        /// </summary>
        public static Page CurrentOrderPage;

        public PlaceOrderPage()
        {
            InitializeComponent();
            CurrentOrderPage = this;
        }
    }
}
