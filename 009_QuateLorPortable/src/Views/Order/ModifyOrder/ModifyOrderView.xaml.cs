using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Order.ModifyOrder
{
    /// <summary>
    /// Content of ModifyOrderPage, built after its first activation: today's orders (tap one to modify or cancel
    /// it), the order-book menu and the buy/sell legend.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ModifyOrderView : ContentView
    {
        public ModifyOrderView()
        {
            InitializeComponent();
        }
    }
}
