/*
 * Adds a private view model field to the partial FinanceContentView content view.
 */
using Prism.Ioc;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.ViewModels.Info.StockDetail;
using QuateLor.Portable.ViewModels;

namespace QuateLor.Portable.Views.Info.StockDetail
{
	public partial class FinanceContentView : ContentView
	{
		/// <summary>
		/// Starts as null, since no initializer assigns it.
		/// </summary>
		FinanceContentViewViewModel _viewModel;
	}
}
