using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.TodayOrders
{
    /// <summary>
    /// Today's order book: the orders (OrdersView) and the intraday matches, one tab each ("page" 0 or 1).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TodayOrdersPage : ContentPage
    {
        public TodayOrdersPage()
        {
            InitializeComponent();
        }
    }
}
