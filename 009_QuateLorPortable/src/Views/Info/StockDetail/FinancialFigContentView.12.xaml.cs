using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FinancialFigContentView : ContentView
    {
        public FinancialFigContentView()
        {
            // Builds the XAML grid; its labels bind to col2 through col7 of the inherited
            // BindingContext.
            InitializeComponent();
        }
    }
}
