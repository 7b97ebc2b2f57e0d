using Prism.Ioc;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.ViewModels.Info.StockDetail;
using QuateLor.Portable.ViewModels;

namespace QuateLor.Portable.Views.Info.StockDetail
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FinanceContentView : ContentView
	{
		FinanceViewModel _viewModel;
		public FinanceContentView()
		{
			// The full-year column header binds to Col10 on this view's BindingContext through the
			// ViewAll reference.
			InitializeComponent();
		}
	}
}
