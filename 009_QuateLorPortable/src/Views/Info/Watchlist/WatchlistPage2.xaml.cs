/*
 * Code-behind for a landscape watchlist page. It keeps the list's header rows lined up with the
 * horizontal scroll of the content and sizes the list to its first row. Tapping a stock row
 * toggles an option popup and passes the row's label and the saved vertical scroll position to the
 * view model. When a bound index value changes, its cell briefly changes background. _scrolledX is
 * written by the scroll handler and read when rows appear, and _positionScrollY is written on
 * scroll and read when a row is tapped.
 */
using System;
using System.ComponentModel;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Models.Enums;
using QuateLor.Portable.ViewModels.Info.Watchlist;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WatchlistPage2 : ContentPage
    {
        /// <summary>
        /// Set only when the running Application is an App; otherwise null, and the page does not
        /// register itself.
        /// </summary>
        private App myApp;
        /// <summary>
        /// Last horizontal scroll offset; every header row is shifted by it, and it is reapplied to
        /// any header row that drifts from it when items appear.
        /// </summary>
        private double _scrolledX = 0;
        /// <summary>
        /// Points to ListViewIndexes only between OnAppearing and OnDisappearing and is null the
        /// rest of the time, so the static field does not keep the control alive after the page
        /// leaves.
        /// </summary>
        private static SfListView _listViewIndexes;
        /// <summary>
        /// Last vertical scroll offset from ScrollView_OnScrolled, passed to the view model when a
        /// stock row is tapped.
        /// </summary>
        double _positionScrollY = 0;
        public WatchlistPage2()
        {
            InitializeComponent();
            // The 'as' cast gives null rather than throwing when Application.Current is another
            // type, and the null check then skips setting Page and CurrentShowPage.
            myApp = Application.Current as App;
            if (myApp != null)
            {
                myApp.Page = CurrentPage.WatchList;
                myApp.CurrentShowPage = this;
            }
        }
        public static void RefreshListviewIndexes()
        {
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            _listViewIndexes = ListViewIndexes;
            // Runs on every appearance, so returning to this page forces landscape again.
            DependencyService.Get<IOrientationHandler>().ForceLandscape();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            _listViewIndexes = null;
        }

        private void ContentScrollView_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var scrollView = (ScrollView)sender;
            // Only ScrollX changes matter here; every other property change on the scroll view is
            // ignored.
            if (e.PropertyName.Equals(ScrollView.ScrollXProperty.PropertyName))
            {
                _scrolledX = scrollView.ScrollX;
                // Each header row gets the same offset as the scroll, e.g. ScrollX 120 sets
                // TranslationX 120 on every header row.
                foreach (StackLayout stack in ContentListView.HeaderRowItems)
                {
                    stack.TranslationX = _scrolledX;
                }

                // Only the second header child is shifted; the count check keeps the index in
                // range when the layout has fewer than two children.
                if (HeaderAbsoluteLayout.Children.Count > 1)
                {
                    HeaderAbsoluteLayout.Children[1].TranslationX = _scrolledX;
                }
            }
        }

        private void ContentListView_OnItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            var index = e.ItemIndex;
            // Runs only when the appearing item's index also falls within the header row range;
            // other indexes leave the headers untouched.
            if (index >= 0 && index < ContentListView.HeaderRowItems.Count)
            {
                for (var i = 0; i < ContentListView.HeaderRowItems.Count; i++)
                {
                    // Any nonzero difference counts, so only rows that are out of step with
                    // _scrolledX are written.
                    if (Math.Abs(ContentListView.HeaderRowItems[i].TranslationX - _scrolledX) > 0)
                    {
                        ContentListView.HeaderRowItems[i].TranslationX = _scrolledX;
                    }
                }
            }
        }

        private void ContentListView_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Width is recomputed whenever a new ItemsSource is bound.
            if (e.PropertyName.Equals(ItemsView<Cell>.ItemsSourceProperty.PropertyName))
            {
                double totalWidth = 0;
                // Width is the sum of the StackLayout children of the first item row, e.g. stacks
                // of 100, 80 and 60 give 240. Other child types add nothing, and with no rows the
                // width becomes 0.
                if (ContentListView.ItemRows.Count > 0)
                {
                    foreach (var child in ContentListView.ItemRows[0].Children)
                    {
                        if (child is StackLayout stack)
                        {
                            totalWidth += stack.Width;
                        }
                    }
                }

                ContentListView.WidthRequest = totalWidth;
                // BindingContext must be a WatchlistPage2ViewModel here, because the direct cast
                // throws for any other type.
                if (((WatchlistPage2ViewModel)BindingContext).RequestScrollToHeader)
                {
                    // Scrolls CustomScrollView to its own element without animation; the returned
                    // task is not awaited.
                    CustomScrollView.ScrollToAsync(CustomScrollView, ScrollToPosition.MakeVisible, false);
                }
            }
        }

        private void ContentListView_OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clears the selection so no row stays selected and the same row can raise the event
            // again.
            ContentListView.SelectedItem = null;
        }

        private void ScrollView_OnScrolled(object sender, ScrolledEventArgs e)
        {
            var scrollView = (ScrollView)sender;
            _positionScrollY = scrollView.ScrollY;
        }

        private void MenuOrder_OnTapped(object sender, EventArgs e)
        {
            try
            {
                // When the popup is hidden, the row's data is loaded first; when it is visible,
                // the tap only hides it through the toggle below.
                if (!OptionItemPopup.IsVisible)
                {
                    // Assumes the tapped StackLayout's first child is a Grid whose first child is
                    // a Label bound to the row DTO. Any other shape throws here and is caught
                    // below.
                    var menu = (((StackLayout)sender).Children[0] as Grid).Children[0] as Label;
                    var item = menu.BindingContext as StockPrice2WatchlistDto;
                    var menuLabel = menu.Text;
                    var vm = (WatchlistPage2ViewModel)BindingContext;
                    if (vm != null)
                    {
                        // The label text picks the stock, and the saved vertical offset travels
                        // with it to the view model.
                        vm.StockItemSelected(menuLabel, _positionScrollY);
                        // The right-exercise label is shown only when the item has a name, and
                        // only then is its data copied to the view model.
                        if (string.IsNullOrWhiteSpace(item.RighExercName))
                        {
                            lbRightExercise.IsVisible = false;
                        }
                        else
                        {
                            lbRightExercise.IsVisible = true;
                            vm.RightExerceseData = item.RightExerciseData;
                        }

                    }
                }
                OptionItemPopup.IsVisible = !OptionItemPopup.IsVisible;
            }
            catch (System.Exception ex)
            {
                // An exception before the toggle is logged instead of propagated, so the popup
                // keeps its previous visibility.
                CrashesHelper.TrackError(ex);
            }
        }
        private void WatchList_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A label whose parent is a StackLayout has that parent passed with true; any other
            // label gets null and false. Non-label senders are ignored.
            var label = sender as Label;
            if (label != null)
            {
                if (label.Parent != null)
                {
                    var parent = label.Parent as StackLayout;
                    if (parent != null)
                    {
                        BackgroundColorChangerHelper.SetBackgroundColorChange(sender, e, parent, true);
                        return;
                    }
                }

                BackgroundColorChangerHelper.SetBackgroundColorChange(sender, e, null, false);
            }
        }
        private void WatchListBGLight_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var label = sender as Label;
            // Unlike WatchList_PropertyChanged, labels without a StackLayout parent get no call at
            // all.
            if (label != null && label.Parent != null)
            {
                var parent = label.Parent as StackLayout;
                if (parent != null)
                {
                    BackgroundColorChangerHelper.SetBackgroundColorChange1(sender, e, parent);
                }
            }
        }
        private void IndexValue_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // On the first Text change, IndexValue_Old is empty and is seeded with the current
            // value, so no flash follows. Later, a differing value (e.g. Old "1200.5", new
            // "1201.0") is stored and the sender's background is changed by the helper.
            if (e.PropertyName == "Text")
            {
                if (sender == null)
                {
                    return;
                }
                var indexItem = (sender as Span)?.BindingContext as IndexModel;
                if (indexItem == null)
                {
                    return;
                }

                indexItem.IndexValue_Old = string.IsNullOrEmpty(indexItem.IndexValue_Old)
                    ? indexItem.IndexValue
                    : indexItem.IndexValue_Old;
                if (!string.Equals(indexItem.IndexValue, indexItem.IndexValue_Old))
                {
                    indexItem.IndexValue_Old = indexItem.IndexValue;
                    BackgroundColorChangerHelper.ChangeBackGroundColorIndex(sender, "#4D4D4D", 1d);
                }
            }
        }
        private void Change_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Same seed-then-compare rule as IndexValue_OnPropertyChanged, applied to Change and
            // Change_Old.
            if (e.PropertyName == "Text")
            {
                if (sender == null)
                {
                    return;
                }
                var indexItem = (sender as Span)?.BindingContext as IndexModel;
                if (indexItem == null)
                {
                    return;
                }

                indexItem.Change_Old = string.IsNullOrEmpty(indexItem.Change_Old)
                    ? indexItem.Change
                    : indexItem.Change_Old;
                if (!string.Equals(indexItem.Change, indexItem.Change_Old))
                {
                    indexItem.Change_Old = indexItem.Change;
                    BackgroundColorChangerHelper.ChangeBackGroundColorIndex(sender, "#4D4D4D", 1d);
                }
            }
        }
        private void ChangePercent_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Same seed-then-compare rule, applied to ChangePercent and ChangePercent_Old.
            if (e.PropertyName == "Text")
            {
                if (sender == null)
                {
                    return;
                }
                var indexItem = (sender as Span)?.BindingContext as IndexModel;
                if (indexItem == null)
                {
                    return;
                }

                indexItem.ChangePercent_Old = string.IsNullOrEmpty(indexItem.ChangePercent_Old)
                    ? indexItem.ChangePercent
                    : indexItem.ChangePercent_Old;
                if (!string.Equals(indexItem.ChangePercent, indexItem.ChangePercent_Old))
                {
                    indexItem.ChangePercent_Old = indexItem.ChangePercent;
                    BackgroundColorChangerHelper.ChangeBackGroundColorIndex(sender, "#4D4D4D", 1d);
                }
            }
        }
        private void TotalQty_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Same seed-then-compare rule, applied to TotalQty and TotalQty_Old.
            if (e.PropertyName == "Text")
            {
                if (sender == null)
                {
                    return;
                }
                var indexItem = (sender as Span)?.BindingContext as IndexModel;
                if (indexItem == null)
                {
                    return;
                }

                indexItem.TotalQty_Old = string.IsNullOrEmpty(indexItem.TotalQty_Old)
                    ? indexItem.TotalQty
                    : indexItem.TotalQty_Old;
                if (!string.Equals(indexItem.TotalQty, indexItem.TotalQty_Old))
                {
                    indexItem.TotalQty_Old = indexItem.TotalQty;
                    BackgroundColorChangerHelper.ChangeBackGroundColorIndex(sender, "#4D4D4D", 1d);
                }
            }
        }
        private void TotalValue_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Same seed-then-compare rule, applied to TotalValue and TotalValue_Old.
            if (e.PropertyName == "Text")
            {
                if (sender == null)
                {
                    return;
                }
                var indexItem = (sender as Span)?.BindingContext as IndexModel;
                if (indexItem == null)
                {
                    return;
                }

                indexItem.TotalValue_Old = string.IsNullOrEmpty(indexItem.TotalValue_Old)
                    ? indexItem.TotalValue
                    : indexItem.TotalValue_Old;
                if (!string.Equals(indexItem.TotalValue, indexItem.TotalValue_Old))
                {
                    indexItem.TotalValue_Old = indexItem.TotalValue;
                    BackgroundColorChangerHelper.ChangeBackGroundColorIndex(sender, "#4D4D4D", 1d);
                }
            }
        }
        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            if (sender != null)
            {
                var templateStack = sender as Grid;
                var item = templateStack.BindingContext as IndexModel;
                if (item != null)
                {
                    // The comparison is made on the upper-cased code, so lowercase codes also
                    // match the six listed names. Other codes get no highlight.
                    var name = item.IndexCode.ToUpper();
                    if (name.Equals("VNI") || name.Equals("HNXINDEX") || name.Equals("HNX") || name.Equals("UPCOM")|| name.Equals("VN30")|| name.Equals("HNX30"))
                    {
                        templateStack.BackgroundColor = Color.FromHex("C9C9C9");
                        // The highlight lasts 500 ms. Returning false stops the timer after one
                        // run, resetting the background to Transparent.
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            templateStack.BackgroundColor = Color.Transparent;
                            return false;
                        });
                    }
                }

            }
        }
    }
}
