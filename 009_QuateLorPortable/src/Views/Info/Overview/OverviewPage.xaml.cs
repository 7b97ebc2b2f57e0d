using QuateLor.Portable.ViewModels.Info.Overview;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Overview
{
    /// <summary>
    /// The Market tab: the index strip and the default watchlist (OverViewView), with search,
    /// code management, notifications and the futures app in the title bar. The watchlist is
    /// loaded when the tab first appears.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OverviewPage : ContentPage
    {
        private bool _isLoaded;

        public OverviewPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (!_isLoaded && BindingContext is OverviewPageViewModel viewModel)
            {
                _isLoaded = true;
                viewModel.RegisterMessagingCenter();
                await viewModel.InitMarketWatchList();
            }
        }
    }
}
