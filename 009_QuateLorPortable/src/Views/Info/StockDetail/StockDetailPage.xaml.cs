/*
 * Code-behind for a stock detail page with a five-tab view. The first tab's trading view is
 * registered with the message center while the page is shown. The other four tabs build their
 * content only on first selection, after the view model has fetched that tab's data. Header taps
 * set the tab view's selected index, and the selection handler scrolls the header strip toward the
 * chosen tab and turns trading-tab updates on or off. Appearing and disappearing set App flags,
 * and OnSizeAllocated hides the header and navigation bar in landscape when App.IsHidden is set.
 */
using System;
using System.Linq;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.ViewModels.Info.StockDetail;
using Syncfusion.XForms.TabView;
using SelectionChangedEventArgs = Syncfusion.XForms.TabView.SelectionChangedEventArgs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockDetailPage : ContentPage
    {
        /// <summary>
        /// One-shot flags, one per lazily loaded tab, that are never reset. Each is set before its
        /// fetch is awaited, so selecting the same tab again during the fetch does not start a
        /// second load.
        /// </summary>
        private bool _isLoadedStatistics;
        private bool _isLoadedNews;
        private bool _isLoadedForeignOwnership;
        private bool _isLoadedFENNEVOResearch;
        /// <summary>
        /// Taken from BindingContext on each appearing and cleared on disappearing; the selection
        /// handler dereferences it without a null check.
        /// </summary>
        private StockDetailPageViewModel _viewModel;
        private AnimationText _animation;

        public StockDetailPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears the horizontal-view flag so the next stock detail page forces portrait again;
        /// returning false lets the default back navigation go ahead.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            App.IsViewHorizontalPage = false;
            return false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.IsShowStockDetail = true;
            // Portrait is forced unless the app is in horizontal view mode.
            if (!App.IsViewHorizontalPage)
            {
                DependencyService.Get<IOrientationHandler>().ForcePortrait();
            }

            // A null BindingContext leaves _viewModel null, and the check below then skips
            // registration.
            _viewModel = (StockDetailPageViewModel)BindingContext;
            try
            {
                // Wrapped in try so an error here, such as tab 0 not holding a TradingContentView,
                // is reported rather than thrown; OnDisappearing does the matching unregister.
                if (TabContents != null && _viewModel != null)
                {
                    ((TradingContentView)TabContents.Items.ElementAt(0).Content).RegisterMessageCenter();
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        /// <summary>
        /// Being async void, any exception would otherwise escape to the UI thread, so everything
        /// is caught and reported.
        /// </summary>
        private async void SelectionTabChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (e != null)
                {
                    switch (e.Index)
                    {
                        case 0:
                            // UpdateDataTradingTab is true only when tab 0 is selected and false
                            // for every other index.
                            Device.BeginInvokeOnMainThread(async () => await ScrollHeaderTab.ScrollToAsync(0, 0, true));
                            _viewModel.TradingContentViewViewModel.UpdateDataTradingTab = true;
                            break;
                        case 1:
                            Device.BeginInvokeOnMainThread(async () => await ScrollHeaderTab.ScrollToAsync(0, 0, true));
                            _viewModel.TradingContentViewViewModel.UpdateDataTradingTab = false;
                            if (!_isLoadedStatistics)
                            {
                                _isLoadedStatistics = true;
                                // Awaited before the view is built, so the new view binds to a
                                // view model that already holds the statistics.
                                await _viewModel.GetTabStatistics(); //Statistics
                                var statisticsContentView = new StatisticsContentView
                                {
                                    DataSource = _viewModel.StatisticsContentViewViewModel
                                };
                                TabContents.Items.ElementAt(1).Content = statisticsContentView;
                            }

                            break;
                        case 2:
                            // Centres the tab in the visible strip: offset = X - (pageWidth -
                            // tabWidth) / 2. With X 300, width 100 and page 400, the offset is
                            // 150, so the 150–550 viewport has the tab's midpoint at 350, its
                            // centre.
                            Device.BeginInvokeOnMainThread(async () =>
                                await ScrollHeaderTab.ScrollToAsync(
                                    TabForeignOwnership.X - (Application.Current.MainPage.Width - TabForeignOwnership.Width) / 2,
                                    0, true));
                            _viewModel.TradingContentViewViewModel.UpdateDataTradingTab = false;
                            if (!_isLoadedForeignOwnership)
                            {
                                _isLoadedForeignOwnership = true;
                                await _viewModel.GetTabForeign(); //Foreign Ownership
                                var foreignOwnershipContentView = new ForeignOwnershipContentView
                                {
                                    DataSource = _viewModel.ForeignOwnershipContentViewViewModel
                                };
                                TabContents.Items.ElementAt(2).Content = foreignOwnershipContentView;
                            }

                            break;
                        case 3:
                            // Aligns the research tab's right edge 10 units inside the page edge:
                            // offset = X + Width + 10 - pageWidth. With X 500, width 120 and page
                            // 400, the offset is 230, so the viewport ends at 630 and the tab ends
                            // at 620.
                            Device.BeginInvokeOnMainThread(async () => await ScrollHeaderTab.ScrollToAsync(
                                TabFENNEVOResearch.X - Application.Current.MainPage.Width + 10 + TabFENNEVOResearch.Width,
                                0, true));
                            _viewModel.TradingContentViewViewModel.UpdateDataTradingTab = false;
                            if (!_isLoadedNews)
                            {
                                _isLoadedNews = true;
                                await _viewModel.GetTabNews(); //News
                                var newsContentView = new NewsContentView
                                {
                                    DataSource = _viewModel.NewsContentViewViewModel
                                };
                                TabContents.Items.ElementAt(3).Content = newsContentView;
                            }

                            break;
                        case 4:
                            // Same scroll target as tab 3, so both positions use the research
                            // tab's coordinates.
                            Device.BeginInvokeOnMainThread(async () => await ScrollHeaderTab.ScrollToAsync(
                                TabFENNEVOResearch.X - Application.Current.MainPage.Width + 10 + TabFENNEVOResearch.Width,
                                0, true));
                            _viewModel.TradingContentViewViewModel.UpdateDataTradingTab = false;
                            if (!_isLoadedFENNEVOResearch)
                            {
                                _isLoadedFENNEVOResearch = true;
                                await _viewModel.GetTabFENNEVOResearch(); //FENNEVO Research
                                var fennevoResearchContentView = new FENNEVOResearchContentView
                                {
                                    DataSource = _viewModel.FENNEVOResearchContentViewViewModel
                                };
                                TabContents.Items.ElementAt(4).Content = fennevoResearchContentView;
                            }

                            break;
                        // Indices outside 0–4 do nothing.
                        default:
                            return;
                    }
                }
            }
            catch (Exception exception)
            {
                CrashesHelper.TrackError(exception);
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Runs on every size change, so rotating toggles the header height between 0 and 50
            // and hides or shows the navigation bar.
            if (width > height && App.IsHidden)
            {
                ScrollHeaderTab.HeightRequest = 0;
                NavigationPage.SetHasNavigationBar(this, false);
            }
            else
            {
                ScrollHeaderTab.HeightRequest = 50;
                NavigationPage.SetHasNavigationBar(this, true);
            }
        }

        /// <summary>
        /// Header taps only change SelectedIndex; loading and scrolling happen in the resulting
        /// selection change.
        /// </summary>
        private void ClickTabTrading(object sender, EventArgs e)
        {
            TabContents.SelectedIndex = 0;
        }

        private void ClickTabStatistics(object sender, EventArgs e)
        {
            TabContents.SelectedIndex = 1;
        }

        private void ClickTabForeignOwnership(object sender, EventArgs e)
        {
            TabContents.SelectedIndex = 2;
        }

        private void ClickTabCompanyNews(object sender, EventArgs e)
        {
            TabContents.SelectedIndex = 3;
        }

        private void ClickTabFPTSanalytics(object sender, EventArgs e)
        {
            TabContents.SelectedIndex = 4;
        }

        protected override void OnDisappearing()
        {
            App.IsShowStockDetail = false;
            // The type check guards the cast, so other content in tab 0 is simply left alone.
            if (TabContents.Items.ElementAt(0).Content is TradingContentView)
            {
                ((TradingContentView)TabContents.Items.ElementAt(0).Content)?.UnRegisterMessageCenter();
            }

            base.OnDisappearing();
            // OnAppearing reassigns _viewModel from BindingContext, so the page can reappear. The
            // load flags are kept, so tabs built earlier are not fetched again.
            _viewModel = null;

            _animation = null;
        }
    }
}
