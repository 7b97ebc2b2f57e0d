/*
 * Code-behind for an odd-lot sell view. It shows the grid's fourth column as money and sends both
 * the sell button and the password entry's Completed event down one sell path. It also builds the
 * grid's cell views and shows a BoxView while the password entry has focus. The sell path goes on
 * only when the BindingContext is an OddLotPageViewModel.
 */
using System;
using System.Threading.Tasks;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Converters;
using QuateLor.Portable.ViewModels.OddLot;
using QuateLor.Portable.Views.Assets;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.OddLot
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OddLotView : ContentView
	{
        private bool _isFirst;
        private StackLayout SfData;
        private SfDataGrid DataGrid;
        private CustomEntry EntryPassWord;
        private Button ButtonSell;
        private BoxView Boxview;
        private ScrollView Scroll;
        private Element Page;
        public OddLotView ()
		{
            InitializeComponent();
            // The fourth column displays Price through StringToMoneyConvert, and TwoWay mode lets
            // edits write back to Price.
            DataGrid.Columns[3].DisplayBinding = new Binding()
            {
                Path = "Price",
                Mode = BindingMode.TwoWay,
                Converter = new StringToMoneyConvert()
            };

            // Pressing return in the password entry starts the same sell path as the sell button.
            EntryPassWord.Completed += async (sender, e) => await SellClicked();
		}

        private async void SellOddLot(object sender, EventArgs e)
        {
            await SellClicked();
        }

        public async Task SellClicked()
        {
            var viewModel = BindingContext as OddLotPageViewModel;
            // Without an OddLotPageViewModel as context there is nothing to sell, so the call ends
            // quietly.
            if (viewModel == null)
            {
                return;
            }

            await ValidateOddLotPassword(viewModel);
        }

        /// <summary>The sale runs as a tap on the sell button does (TapGestureRecognizer_Tapped).</summary>
        private Task ValidateOddLotPassword(OddLotPageViewModel viewModel)
        {
            // The handler's work is not awaited here, so the returned task is already complete.
            TapGestureRecognizer_Tapped(ButtonSell, EventArgs.Empty);
            return Task.CompletedTask;
        }

        private object LoadSelectionCell() => CreateSelectionTemplate().CreateContent();

        private object LoadStockCell() => TextCell("StockExtend", LayoutOptions.Start);

        private object LoadQuantityCell() => TextCell("Quantity", LayoutOptions.End);

        private object LoadPriceCell() => CreatePriceCellTemplate().CreateContent();

        private object LoadTotalValueCell() => CreateTotalValueCellTemplate().CreateContent();

        private object LoadMessageCell() => TextCell("Message", LayoutOptions.Start);

        private object LoadExchangeCell() => TextCell("Exchange", LayoutOptions.End);

        /// <summary>
        /// Every plain text cell binds its text to the given path and its colour to
        /// ColorFailSuccess, so all text columns share one colour rule.
        /// </summary>
        private static View TextCell(string path, LayoutOptions horizontal)
        {
            var cell = new ItemDataStockView { Horizontal = horizontal };
            cell.SetBinding(ItemDataStockView.TextProperty, path);
            cell.SetBinding(ItemDataStockView.ColorProperty, "ColorFailSuccess");
            return cell;
        }

        /// <summary>
        /// The BoxView stays visible only while the password entry has focus.
        /// </summary>
        private void PasswordEntry_Unfocused(object sender, FocusEventArgs e)
        {
            Boxview.IsVisible = false;
        }

        private void PasswordEntry_Focused(object sender, FocusEventArgs e)
        {
            Boxview.IsVisible = true;
        }
    }
}
