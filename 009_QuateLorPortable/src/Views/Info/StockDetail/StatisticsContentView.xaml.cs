/*
 * Shows three Syncfusion data grids for price, order and foreign statistics, and exposes a
 * bindable statistics view model as DataSource. The constructor styles each grid and hooks its
 * GridLoaded event. Each handler then sets the grid's matching stack layout height to fit its
 * fetched rows plus the header.
 */
using Prism.Ioc;
using QuateLor.Portable.ViewModels.Info.StockDetail;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StatisticsContentView : ContentView
    {
        #region Properties

        /// <summary>
        /// Registered with no default value, so DataSource is null until a binding or caller sets
        /// it.
        /// </summary>
        public static readonly BindableProperty DataSourceProperty = BindableProperty.Create(
            nameof(DataSource),
            typeof(StatisticsContentViewViewModel),
            typeof(StatisticsContentView));

        public StatisticsContentViewViewModel DataSource
        {
            get => (StatisticsContentViewViewModel)GetValue(DataSourceProperty);
            set => SetValue(DataSourceProperty, value);
        }

        #endregion

        #region Constructors

        public StatisticsContentView()
        {
            InitializeComponent();
            PriceDataGrid.GridStyle = new CustomStyle();
            OrderDataGrid.GridStyle = new CustomStyle();
            ForeignDataGrid.GridStyle = new CustomStyle();

            // The named grids exist only after InitializeComponent, so the handlers are hooked
            // here.
            PriceDataGrid.GridLoaded += PriceDataGrid_OnGridLoaded;
            OrderDataGrid.GridLoaded += OrderDataGrid_OnGridLoaded;
            ForeignDataGrid.GridLoaded += ForeignDataGrid_OnGridLoaded;
        }

        #endregion


        #region Event handlers

        private void PriceDataGrid_OnQueryColumnDragging(object sender, QueryColumnDraggingEventArgs e)
        {
        }
        #endregion

        private void PriceDataGrid_OnGridLoaded(object sender, GridLoadedEventArgs e)
        {
            // The height counts DataFetchSize rows, not the rows actually loaded; e.g. 5 rows of
            // 40 plus a 50 header gives 250.
            var height = PriceDataGrid.DataFetchSize * PriceDataGrid.RowHeight + PriceDataGrid.HeaderRowHeight;
            StackLayoutPrice.HeightRequest = height;
        }

        private void OrderDataGrid_OnGridLoaded(object sender, GridLoadedEventArgs e)
        {
            var height = OrderDataGrid.DataFetchSize * OrderDataGrid.RowHeight + OrderDataGrid.HeaderRowHeight;
            // Uses the same rows-plus-header formula as the price grid.
            StackLayoutOrder.HeightRequest = height;
        }

        private void ForeignDataGrid_OnGridLoaded(object sender, GridLoadedEventArgs e)
        {
            var height = ForeignDataGrid.DataFetchSize * ForeignDataGrid.RowHeight + ForeignDataGrid.HeaderRowHeight;
            // Uses the same formula, applied to the foreign grid's stack layout.
            StackLayoutForeign.HeightRequest = height;
        }
    }
}
