/*
 * Code-behind for a watchlist view with index tiles, a stock data grid and a popup. It flashes
 * index tiles and opens a detail popup for a tapped stock row, sizing the popup by whether the
 * stock has rights-exercise text. It also loads more grid rows on request and reorders rows after
 * a drag. The drag-over handler stores the dragged and target stock codes in fields that the
 * drop-complete handler reads, so a drop depends on drag-over having run first. The view model
 * comes from the binding context and is cached in a field shared by the load-more and drop
 * handlers.
 */
using System;
using QuateLor.Portable.Helpers;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.ViewModels.Info.Watchlist;
using Syncfusion.ListView.XForms;
using DevExpress.XamarinForms.DataGrid;
using Syncfusion.XForms.PopupLayout;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WatchlistView3 : ContentView
    {
        /// <summary>
        /// Set on each drag-over and read when the drop completes.
        /// </summary>
        private string _oldStockCode;
        private string _newStockCode;
        /// <summary>
        /// The load-more handler reassigns this every time it runs, while the drop handler fills it
        /// only if it is still null.
        /// </summary>
        private WatchlistPage2ViewModel _viewModel;
        public WatchlistView3()
        {
            InitializeComponent();
        }
        /// <summary>
        /// This handler and the four below it are identical: each ignores every property except
        /// Text and passes the sender to the colour helper with the same grey and index 1.
        /// </summary>
        private void IndexValue_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Text")
                BackgroundColorChangerHelper.ChangeBackGroundColorIndex(sender, "#4D4D4D", 1);
        }
        private void Change_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Text")
                BackgroundColorChangerHelper.ChangeBackGroundColorIndex(sender, "#4D4D4D", 1);
        }
        private void ChangePercent_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Text")
            BackgroundColorChangerHelper.ChangeBackGroundColorIndex(sender, "#4D4D4D", 1);
        }
        private void TotalQty_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Text")
                BackgroundColorChangerHelper.ChangeBackGroundColorIndex(sender, "#4D4D4D", 1);
        }
        private void TotalValue_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Text")
                BackgroundColorChangerHelper.ChangeBackGroundColorIndex(sender, "#4D4D4D", 1);
        }
        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            if (sender != null)
            {
                var myGrid = sender as Grid;
                var index = myGrid.BindingContext as IndexModel;

                if (index != null)
                {
                    // Upper-casing makes the code match below whatever its case, so "vn30" matches
                    // "VN30".
                    string indexCode = index.IndexCode.ToUpper();

                    // Only these six index codes get the tap highlight; other codes leave the tile
                    // unchanged.
                    if (indexCode.Equals("VNI") || indexCode.Equals("HNXINDEX") || indexCode.Equals("HNX") ||
                        indexCode.Equals("UPCOM") || indexCode.Equals("VN30") || indexCode.Equals("HNX30"))
                    {
                        myGrid.BackgroundColor = Color.FromHex("C9C9C9");
                        // The callback returns false, so the timer fires just once, clearing the
                        // highlight after 500 ms.
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            myGrid.BackgroundColor = Color.Transparent;
                            return false;
                        });
                    }
                }

            }
        }
        private void OpenPopup_OnTapped(object sender, EventArgs e)
        {
            try
            {
                var selectCell = sender as Grid;
                var vm = dataGrid.BindingContext as WatchlistPage2ViewModel;
                if (vm != null)
                {
                    if (Device.RuntimePlatform == "Android")
                    {
                        var heightTitle = StackLayoutTitle.Height;
                        var heightListView = ListViewIndexes.Height;
                    }
                    // A popup opens only when the watchlist has at least one stock and the sender
                    // is a Grid.
                    if (vm.StockWatchList != null && vm.StockWatchList.Any() && (object)selectCell != null)
                    {

                        var data = selectCell.BindingContext as CellData; 
                        if (data != null)
                        {
                            var item = data.Item as StockPriceMW;

                            // The view model is told about the selection before the popup is
                            // sized, and a null item passes a null code.
                            vm.StockItemSelected(item?.StockCode, 0);
                            
                            // With no rights-exercise name the popup is 190 high; otherwise it
                            // grows to 226 to show the rights data.
                            if (string.IsNullOrWhiteSpace(item?.RighExercName))
                            {
                                vm.HeightPopup = 190d;
                            }
                            else
                            {
                                vm.HeightPopup = 226d;
                                vm.RightExerceseData = item.RightExerciseData;
                                
                            }

                            // For example, on iOS this gives 84 + 0 + 45 = 129, and on other
                            // platforms it gives 84 + 55 + 50 = 189.
                            var topPopup = 84 + (Device.RuntimePlatform == "iOS" ? 0 : 55) + (Device.RuntimePlatform == "iOS" ? 45 : 50);
                            
                            PopupLayout.Show(88, topPopup);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported to the crash tracker, so a tap never brings the app
                // down.
                CrashesHelper.TrackError(ex);
            }
        }
        private void ClosePopup_OnTapped(object sender, EventArgs e)
        {
            PopupLayout.IsOpen = false;
        }
        private async void dataGrid_LoadMore(object sender, EventArgs e)
        {
            try
            {
                _viewModel = (WatchlistPage2ViewModel)this.BindingContext;

                if (_viewModel == null)
                {
                    return;
                }
                
                // Stops once every code in the extent list is loaded, so with 20 of 20 rows shown,
                // no further request is made.
                if (_viewModel.StockWatchList.Count == _viewModel.MarketWatchTableTemplates.CodeListExtent.Count)
                {
                    return;
                }

                await _viewModel.LoadMore();
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            finally
            {
                // Runs on every path, including the early returns, so the grid's refreshing
                // indicator is always cleared.
                dataGrid.IsRefreshing = false;
            }
        }
        private async void DataGrid_OnCompleteRowDragDrop(object sender, CompleteRowDragDropEventArgs e)
        {
            if (_viewModel == null)
            {
                _viewModel = (WatchlistPage2ViewModel)this.BindingContext;
            }
            
            // A row dropped back onto its own stock produces equal codes, and no move is made.
            if (_oldStockCode != _newStockCode)
                await _viewModel.Move(_oldStockCode, _newStockCode).ConfigureAwait(false);
        }

        private void DataGrid_OnDragRowOver(object sender, DropRowEventArgs e)
        {
            // Drag-over fires repeatedly while the row moves, so the last pair of codes seen is
            // the one the drop uses.
            _oldStockCode = (e.DragItem as StockPriceMW)?.StockCode;
            _newStockCode = (e.DropItem as StockPriceMW)?.StockCode;
        }
    }
}
