/*
 * Runs a stock search page: text typed in the search bar goes to the bound
 * StockSearchPageViewModel, and tapping a row passes that row's StockInfo to the view model's
 * selection command. On iOS, each appearance sets padding from the top safe-area inset only. A
 * "SearchStockWatchList" message from App sets the same padding, forces landscape and indents the
 * list. That message is subscribed only in the constructor and removed in OnDisappearing.
 */
using System;
using System.Threading.Tasks;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Core;
using QuateLor.Portable.Models;
using QuateLor.Portable.ViewModels.Info.Overview;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Application = Xamarin.Forms.Application;

namespace QuateLor.Portable.Views.Info
{
    public partial class StockSearchPage : ContentPage
    {
        /// <summary>
        /// Holds the most recently constructed instance, assigned in the constructor.
        /// </summary>
        public static Xamarin.Forms.Page StockSearch;

        public StockSearchPage()
        {
            InitializeComponent();
            StockSearch = this;
            MessagingCenter.Subscribe<App>(Application.Current, "SearchStockWatchList", (sender) =>
            {

                Device.BeginInvokeOnMainThread(() =>
                {
                    var safeInsets = this.On<iOS>().SafeAreaInsets();
                    // Zeroing the other edges keeps only the top inset, so content clears the
                    // status bar area without side or bottom padding.
                    safeInsets.Bottom = 0;
                    safeInsets.Left = 0;
                    safeInsets.Right = 0;
                    Padding = safeInsets;
                    var orientation = DependencyService.Get<IOrientationHandler>();
                    orientation.ForceLandscape();
                    listStock.Margin = new Thickness(24, 0, 0, 0);
                });
            });
        }

        async void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // BindingContext must be a StockSearchPageViewModel, or this cast throws.
            await ((StockSearchPageViewModel)BindingContext).SearchByText(e.NewTextValue).ConfigureAwait(false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (Device.RuntimePlatform == "iOS")
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    var safeInsets = this.On<iOS>().SafeAreaInsets();
                    safeInsets.Bottom = 0;
                    safeInsets.Left = 0;
                    safeInsets.Right = 0;
                    Padding = safeInsets;
                });
            }
            Task.Run(() => Task.Delay(1));
            searchBar.Focus();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Because the subscription is made only once in the constructor, after the first
            // disappearance this instance no longer reacts to the message.
            MessagingCenter.Unsubscribe<App>(Application.Current, "SearchStockWatchList");
            Task.Run(() => Task.Delay(1));
            searchBar.Unfocus();
        }

        async void TabDelete(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync();
        }

        void DetailStockCode_OnTapped(object sender, EventArgs e)
        {
            // The visible overlay doubles as a busy flag, so a second tap while one is being
            // handled is ignored.
            if (LoadView.IsVisible)
            {
                return;
            }
            LoadView.IsVisible = true;
            var vm = BindingContext as StockSearchPageViewModel;
            if (vm != null)
            {
                // This handler must be attached to a Grid whose BindingContext is the row's
                // StockInfo.
                var si = (sender as Grid).BindingContext as StockInfo;
                if (si != null)
                {
                    vm.StockSelectedCommand.Execute(si);
                }
            }
            LoadView.IsVisible = false;
        }
    }
}
