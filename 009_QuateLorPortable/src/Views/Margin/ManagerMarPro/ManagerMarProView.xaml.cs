/*
 * Code-behind for a tab view that loads stock detail data through its bound view model only when
 * the second tab is first opened.
 */
using QuateLor.Portable.ViewModels.Margin.ManagerMarPro;
using Syncfusion.XForms.TabView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin.ManagerMarPro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManagerMarProView : ContentView
    {
        public ManagerMarProView()
        {
            InitializeComponent();
        }

        private void SelectionTabChanged(object sender, Syncfusion.XForms.TabView.SelectionChangedEventArgs e)
        {
            // The cast throws if BindingContext is another type.
            var viewModel = (MarginMarProPageViewModel)BindingContext;

            // Index is zero-based, so 1 is the second tab.
            if (e.Index == 1)
            {
                // A null or empty list triggers the fetch. A filled list skips it, so returning to
                // the tab does not reload.
                if (viewModel.StockMarProDetailDto == null || viewModel.StockMarProDetailDto.Count == 0)
                {
                    viewModel.GetDetailStock();
                }
            }
        }
    }
}
