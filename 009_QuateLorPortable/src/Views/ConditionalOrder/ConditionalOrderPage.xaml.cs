using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.ConditionalOrder
{
    /// <summary>
    /// The EzStoploss page: the place form (PlaceConditionalView) and the order book (ConditionalOrderBookView),
    /// one tab each ("page" 0 or 1).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConditionalOrderPage : ContentPage
    {
        public ConditionalOrderPage()
        {
            InitializeComponent();
        }
    }
}
