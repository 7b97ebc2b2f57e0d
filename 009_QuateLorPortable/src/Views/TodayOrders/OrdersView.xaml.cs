/*
 * Builds the view in code as a two-row layout: a one-unit separator line, then a data grid of
 * order rows whose items, busy state and pull-to-refresh command bind to properties on the
 * inherited BindingContext. A loading overlay spans both rows and its visibility is bound the same
 * way. Each row's text color comes from its own row model through the QueryRowStyle event.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models.StockGatewayModel.ReportModel;
using FFImageLoading.Svg.Forms;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace QuateLor.Portable.Views.TodayOrders
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("Views/TodayOrders/OrdersView.xaml")]
    public partial class OrdersView : ContentView
    {
        /// <summary>
        /// The grid of today's orders (the page's BindingContext, TodayOrdersPageViewModel, feeds it).
        /// </summary>
        public SfDataGrid DataGrid { get; private set; }

        public OrdersView()
        {
            // DataGrid stays null until this call builds the tree.
            InitializeComponent();
        }

        /// <summary>
        /// Buy rows in blue, sell rows in red (ClientActivityModel.TextColorItem).
        /// </summary>
        private void ColorTextColumn(object sender, QueryRowStyleEventArgs e)
        {
            // Rows of any other type keep the grid style, and Handled is set only when a color was
            // applied.
            if (e.RowData is ClientActivityModel order)
            {
                e.Style.ForegroundColor = order.TextColorItem;
                e.Handled = true;
            }
        }

        private void InitializeComponent()
        {
            var grid = new Grid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                RowSpacing = 0
            };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var separator = new BoxView
            {
                BackgroundColor = (Color)GetResource("ColorFENNEVOLightGray"),
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start
            };
            Grid.SetRow(separator, 0);
            grid.Children.Add(separator);

            var dataGrid = new SfDataGrid
            {
                StyleId = "DataGrid",
                Margin = new Thickness(0, -3, 0, 0),
                AllowPullToRefresh = true,
                AutoGenerateColumns = false,
                ColumnSizer = ColumnSizer.Auto,
                FrozenColumnsCount = 1,
                GridStyle = (DataGridStyle)GetResource("StyleGridDataModify"),
                HeaderRowHeight = 34,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowHeight = 34,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            DataGrid = dataGrid;
            Grid.SetRow(dataGrid, 1);
            dataGrid.SetBinding(SfDataGrid.IsBusyProperty, "IsPullToRefreshOrder");
            dataGrid.SetBinding(SfDataGrid.ItemsSourceProperty, "TodayOrdersData");
            dataGrid.SetBinding(SfDataGrid.PullToRefreshCommandProperty, "GetDataTabTodayOrdersCommand");
            dataGrid.QueryRowStyle += ColorTextColumn;

            var symbolColumn = CreateColumn("Symbol", "astockcode", TextAlignment.Start);
            symbolColumn.MinimumWidth = 50;
            dataGrid.Columns.Add(symbolColumn);
            dataGrid.Columns.Add(CreateColumn("Volume", "aquantity", TextAlignment.End));
            dataGrid.Columns.Add(CreateColumn("Price", "aprice", TextAlignment.End));
            dataGrid.Columns.Add(CreateColumn("RemainQty", "aremainingqty", TextAlignment.End));
            dataGrid.Columns.Add(CreateColumn("Status", "StatusByLangue", TextAlignment.End));
            dataGrid.Columns.Add(CreateColumn("ProductType", "ProductTypeByLangue", TextAlignment.End));
            dataGrid.Columns.Add(CreateColumn("Exchange", "aexchange", TextAlignment.End));
            dataGrid.Columns.Add(CreateColumn("OrderType", "OrderTypeByLangue", TextAlignment.End));
            dataGrid.Columns.Add(CreateColumn("Time", "adatetime", TextAlignment.End));
            dataGrid.Columns.Add(CreateColumn("ORDERRESULTS", "Message", TextAlignment.End));
            dataGrid.Columns.Add(CreateColumn("OrderNo", "atranid", TextAlignment.End));
            grid.Children.Add(dataGrid);

            var loadView = new LoadView();
            Grid.SetRow(loadView, 0);
            Grid.SetRowSpan(loadView, 2);
            loadView.SetBinding(VisualElement.IsVisibleProperty, "IsRefreshDataOrder");
            grid.Children.Add(loadView);

            Content = grid;
        }

        /// <summary>
        /// The header text is resolved once, as a fixed string, when the column is built.
        /// </summary>
        private static GridTextColumn CreateColumn(string headerKey, string mappingName, TextAlignment alignment)
        {
            string font = (string)GetResource("FontFamilyRegular");
            return new GridTextColumn
            {
                Padding = new Thickness(10, 0, 8, 0),
                CellTextSize = 13,
                HeaderCellTextSize = 13,
                HeaderFont = font,
                HeaderText = (string)((IMarkupExtension)new TranslateExtension { Text = headerKey }).ProvideValue(null),
                HeaderTextAlignment = alignment,
                LoadUIView = true,
                MappingName = mappingName,
                RecordFont = font,
                TextAlignment = alignment
            };
        }

        /// <summary>
        /// The ResourceDictionary indexer throws KeyNotFoundException for a missing key.
        /// </summary>
        private static object GetResource(string key)
        {
            return Application.Current.Resources[key];
        }
    }
}
