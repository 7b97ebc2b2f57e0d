/*
 * A Xamarin.Forms content view whose layout comes from XAML compiled at build time.
 */
using QuateLor.Portable.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Assets
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockView : ContentView
    {
        public StockView()
        {
            // Creates the XAML-declared children, which do not exist until this call runs.
            this.InitializeComponent();
        }
    }
}
