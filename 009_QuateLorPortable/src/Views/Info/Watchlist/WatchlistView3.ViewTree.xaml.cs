using DevExpress.XamarinForms.DataGrid;
using QuateLor.Portable.Helpers;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    /// <summary>
    /// The board's view tree: the index strip above the price grid, one template column per
    /// board column built by the template parts, and the option popup of a row.
    /// </summary>
    public partial class WatchlistView3 : ContentView
    {
        private StackLayout StackLayoutTitle;
        private SfListView ListViewIndexes;
        private DataGridView dataGrid;
        private SfPopupLayout PopupLayout;

        private void InitializeComponent()
        {
            ListViewIndexes = new SfListView
            {
                StyleId = "ListViewIndexes",
                Orientation = Syncfusion.ListView.XForms.Orientation.Horizontal,
                ItemSize = 230,
                HeightRequest = 50,
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.None,
                IsScrollBarVisible = false,
                ItemTemplate = CreateIndexItemTemplate(),
                FooterTemplate = CreateIndexDetailTemplate()
            };
            ListViewIndexes.SetBinding(SfListView.ItemsSourceProperty, new Binding("IndexWatchList"));

            StackLayoutTitle = new StackLayout
            {
                StyleId = "StackLayoutTitle",
                Orientation = StackOrientation.Horizontal,
                BackgroundColor = (Color)GetResource("ColorWatchlistBg"),
                Children = { ListViewIndexes }
            };

            dataGrid = new DataGridView
            {
                StyleId = "dataGrid",
                AllowDragDropRows = true,
                IsLoadMoreEnabled = true,
                SelectionMode = DevExpress.XamarinForms.DataGrid.SelectionMode.None,
                AutoGenerateColumnsMode = AutoGenerateColumnsMode.None,
                RowHeight = 40,
                BackgroundColor = (Color)GetResource("ColorWatchlistBg"),
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            dataGrid.SetBinding(DataGridView.ItemsSourceProperty, new Binding("StockWatchList"));
            dataGrid.LoadMore += dataGrid_LoadMore;
            dataGrid.DragRowOver += DataGrid_OnDragRowOver;
            dataGrid.CompleteRowDragDrop += DataGrid_OnCompleteRowDragDrop;
            AddColumn("StockCode", "Symbol1", new DataTemplate(CreateStockCell));
            AddColumn("RefPrice", "Ref", CreateRefPriceCellTemplate());
            AddColumn("Ceiling", "Ceil", new DataTemplate(new PriceCeilingFloorTemplate { parentValues = new object[] { dataGrid, this }, root = this }.LoadDataTemplate));
            AddColumn("BuyPrice3", "Buy3", CreateBuyPrice3CellTemplate());
            AddColumn("BuyPrice2", "Buy2", CreateBuyPrice2Template());
            AddColumn("BuyPrice1", "Buy1", CreateBuyPrice1CellTemplate());
            AddColumn("MatchPrice", "Matched1", new DataTemplate(LoadMatchPriceTemplate));
            AddColumn("ChangePrice", "Change", CreateChangePriceCellTemplate());
            AddColumn("SellPrice1", "Sell1", new DataTemplate(CreateSellPrice1Cell));
            AddColumn("SellPrice2", "Sell2", CreateSellPrice2Template());
            AddColumn("SellPrice3", "Sell3", CreateSellPrice3CellTemplate());
            AddColumn("TotalQtty", "TotalQty", CreateTotalQuantityCellTemplate());
            AddColumn("OpenPrice", "Open1", new DataTemplate(CreateOpenPriceCell));
            AddColumn("HighestPrice", "Highest", new DataTemplate(CreateHighestPriceCell));
            AddColumn("ForeignBuyQtty", "ForeignBuy", new DataTemplate(CreateForeignBuyCell));

            var content = new Grid { RowSpacing = 0 };
            content.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            content.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            content.Children.Add(StackLayoutTitle, 0, 0);
            content.Children.Add(dataGrid, 0, 1);

            PopupLayout = new SfPopupLayout
            {
                StyleId = "PopupLayout",
                PopupView = new PopupView
                {
                    ShowHeader = false,
                    ShowFooter = false,
                    ContentTemplate = new DataTemplate(new OptionPopupTemplate { parentValues = new object[] { this }, root = this }.LoadDataTemplate)
                },
                Content = content
            };
            Content = PopupLayout;
        }

        private void AddColumn(string fieldName, string captionKey, DataTemplate cellTemplate)
        {
            dataGrid.Columns.Add(new TemplateColumn
            {
                FieldName = fieldName,
                Caption = (string)((IMarkupExtension)new TranslateExtension { Text = captionKey }).ProvideValue(null),
                CellTemplate = cellTemplate
            });
        }

        private sealed partial class PriceCeilingFloorTemplate
        {
            internal object[] parentValues;
            internal WatchlistView3 root;
        }

        private sealed partial class OptionPopupTemplate
        {
            internal object[] parentValues;
            internal WatchlistView3 root;
        }
    }
}
