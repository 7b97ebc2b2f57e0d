using Syncfusion.SfDataGrid.XForms;
using Syncfusion.XForms.ComboBox;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.ConditionalOrder
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConditionalOrderBookView : ContentView
    {
		public ConditionalOrderBookView()
		{
			InitializeComponent();
			LoadColumns();
		}

		/// <summary>
		/// The book's columns, one per cell template of the view's parts: cancel icon, symbol, quantity, price,
		/// status, reason, order and send times, margin contract and the corporate-action link.
		/// </summary>
		private void LoadColumns()
		{
			var parents = new object[] { DataGrid, this };
			DataGrid.Columns.Add(Column("IconSelection", CreateCancelIconTemplate()));
			DataGrid.Columns.Add(Column("Symbol", CreateSymbolTemplate()));
			DataGrid.Columns.Add(Column("Quantity", new DataTemplate(new bde { parentValues = parents }.LoadDataTemplate)));
			DataGrid.Columns.Add(Column("PriceConvert", CreatePriceCellTemplate()));
			DataGrid.Columns.Add(Column("StatusConvert", CreateStatusCellTemplate()));
			DataGrid.Columns.Add(Column("Reason", CreateReasonTemplate()));
			DataGrid.Columns.Add(Column("OrderTime", CreateOrderTimeCellTemplate()));
			DataGrid.Columns.Add(Column("SENDORDERTIME", CreateSendOrderTimeTemplate()));
			DataGrid.Columns.Add(Column("ACONTRACTNO", CreateContractNoTemplate()));
			DataGrid.Columns.Add(Column("Symbol", new DataTemplate(new ViewDetailTemplate { parentValues = parents }.LoadDataTemplate)));
		}

		private static GridTemplateColumn Column(string mappingName, DataTemplate cellTemplate)
		{
			return new GridTemplateColumn { MappingName = mappingName, CellTemplate = cellTemplate };
		}

		private sealed partial class bde
		{
			internal object[] parentValues;
		}

		private sealed partial class ViewDetailTemplate
		{
			internal object[] parentValues;
		}

		private void comboBox_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
		{
			// Text stays black after the first selection; nothing here restores the styled colour.
			comboBox.TextColor = Color.Black;
		}

        private void TapGestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
            // Any header tap, date labels included, focuses the search box.
            StockCodeEntry.Focus();
        }
    }
}
