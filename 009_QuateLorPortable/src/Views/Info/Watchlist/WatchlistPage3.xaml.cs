/*
 * Registers the page with the running App as the watchlist page, then waits for Prism's active
 * flag to become true before building content. On first activation only, it replaces the page
 * content with WatchlistView3 one second later; appearing forces landscape unless a stock detail
 * is showing.
 */
using System;

using FFImageLoading.Svg.Forms;

using Prism;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using QuateLor.Portable.Core;
using QuateLor.Portable.Models.Enums;
using QuateLor.Portable.ViewModels.Info.Watchlist;

using Color = Xamarin.Forms.Color;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WatchlistPage3 : ContentPage, IActiveAware
    {
        App myApp;

        /// <summary>
        /// Set on first activation so later activations never reschedule or rebuild the view.
        /// </summary>
        bool _isFirst;
        bool _isActive;

        public event EventHandler IsActiveChanged;

        public bool IsActive
        {
            get { return this._isActive; }
            set
            {
                // The event fires only on a real change, so assigning the same value twice runs no
                // handler.
                if (this._isActive != value)
                {
                    this._isActive = value;
                    IsActiveChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        public static NavigationPage CurrentNavigationPage { get; private set; }

        public WatchlistPage3()
        {
            InitializeComponent();

            myApp = Application.Current as App;
            if (myApp != null)
            {
                myApp.Page = CurrentPage.WatchList;
                myApp.CurrentShowPage = this;
            }

            IsActiveChanged += (s, e) =>
            {
                if (IsActive && !_isFirst)
                {
                    _isFirst = true;

                    // Returning false makes the timer fire once.
                    Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                    {
                        Content = new WatchlistView3();

                        return false;
                    });
                }
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Landscape is skipped while a stock detail is shown.
            if (!App.IsShowStockDetail)
            {
                DependencyService.Get<IOrientationHandler>().ForceLandscape();
            }
        }
    }
}
