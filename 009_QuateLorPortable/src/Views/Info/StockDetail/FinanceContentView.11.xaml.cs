using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FinanceContentView : ContentView
    {
	    public FinanceContentView ()
	    {
			// Loads the XAML-defined grid, progress and no-signal views; named elements exist only
			// after this.
			InitializeComponent ();
		}
	}
}
