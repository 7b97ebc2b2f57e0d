/*
 * Keeps the header rows of a landscape watchlist page aligned with the horizontal scrolling of its
 * content, and refreshes an index list once a second while the page is visible. The scroll handler
 * stores the horizontal offset in _scrolledX, and the item-appearing handler reuses that value to
 * shift rows that are created later. OnAppearing starts the timer and forces landscape, and
 * OnDisappearing stops the timer and restores portrait.
 */
using System;
using System.ComponentModel;
using System.Linq;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Core;
using QuateLor.Portable.Infrastructure;
using QuateLor.Portable.ViewModels.Info;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WatchlistTestPage : ContentPage
    {
        private readonly Timer timerIndexes;
        /// <summary>
        /// Last horizontal scroll offset, kept so that rows appearing after a scroll get the same
        /// shift.
        /// </summary>
        private double _scrolledX;

        public WatchlistTestPage()
        {
            InitializeComponent();

            // The timer is created once and then started and stopped by the appearance events
            // rather than being recreated.
            timerIndexes = new Timer(TimeSpan.FromSeconds(1), () => { ListViewIndexes.RefreshView(); });
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // The Started check keeps a page that appears again from starting the timer a second
            // time.
            if (timerIndexes != null && !timerIndexes.Started)
            {
                timerIndexes.Start();
            }

            DependencyService.Get<IOrientationHandler>().ForceLandscape();

            // BindingContext must be a WatchlistTestVM, or this cast throws.
            await ((WatchlistTestVM) BindingContext).CheckTimer();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            if (timerIndexes != null && timerIndexes.Started)
            {
                timerIndexes.Stop();
            }

            DependencyService.Get<IOrientationHandler>().ForcePortrait();
        }

        private void ContentScrollView_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var scrollView = (ScrollView) sender;

            if (e.PropertyName.Equals(ScrollView.ScrollXProperty.PropertyName))
            {
                _scrolledX = scrollView.ScrollX;

                foreach (var row in ContentListView.HeaderRowItems)
                {
                    row.TranslationX = _scrolledX;
                }

                // Only the second child follows the scroll, and the count guard avoids an index
                // error when there are fewer than two children.
                if (HeaderAbsoluteLayout.Children.Count > 1)
                {
                    HeaderAbsoluteLayout.Children[1].TranslationX = _scrolledX;
                }
            }
        }

        private void ContentListView_OnItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            var index = e.ItemIndex;

            // Indexes outside the header rows are skipped; with 3 header rows, index 5 changes
            // nothing.
            if (index >= 0 && index < ContentListView.HeaderRowItems.Count)
            {
                var diff = Math.Abs(ContentListView.HeaderRowItems[index].TranslationX - _scrolledX);
                if (diff > 0d)
                {
                    ContentListView.HeaderRowItems[index].TranslationX = _scrolledX;
                }
            }
        }

        private void ContentListView_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(ListView.ItemsSourceProperty.PropertyName))
            {
                var first = 0d;

                if (ContentListView.ItemRows.Count > 0)
                {
                    foreach (var child in ContentListView.ItemRows.First().Children)
                    {
                        if (child is StackLayout layout)
                        {
                            first += layout.Width;
                        }
                    }
                }

                // The width is the sum of the first row's StackLayout widths, so 120 and 80 give
                // 200, and it is 0 when there are no rows.
                ContentListView.WidthRequest = first;
            }
        }
    }
}
