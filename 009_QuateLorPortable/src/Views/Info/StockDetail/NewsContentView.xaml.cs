/*
 * Shows news for a stock detail screen: the bindable DataSource holds the view model, and
 * construction starts a load that fetches the news list in the background and stores it on that
 * view model.
 */
using QuateLor.Portable.Models;
using QuateLor.Portable.Resources;
using QuateLor.Portable.ViewModels.Info.StockDetail;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewsContentView : ContentView
    {
        /// <summary>
        /// One-way binding with a null default, so DataSource stays null until a binding or caller
        /// sets it.
        /// </summary>
        public static readonly BindableProperty DataSourceProperty =
            BindableProperty.Create("DataSource", typeof(NewsContentViewViewModel),
                typeof(NewsContentView), null, BindingMode.OneWay);

        public NewsContentViewViewModel DataSource
        {
            get { return (NewsContentViewViewModel)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        public NewsContentView()
        {
            InitializeComponent();
            // Not awaited, so the constructor returns while loading continues, and only the
            // DataSource value present at this moment is used.
            GetData();
        }

        private async Task GetData()
        {
            NewsContentViewViewModel viewModel = DataSource;
            // With no view model, nothing is fetched.
            if (viewModel == null)
            {
                return;
            }
            try
            {
                // Task.Run moves the synchronous fetch off the calling thread; failures are caught
                // below and only written to debug output.
                viewModel.NewsList = await Task.Run(() =>
                   {
                       return viewModel.GetData("1");
                   });
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex);
            }
        }
    }
}
