/*
 * Builds the conditional order book grid in code behind its XAML. The constructor loads the XAML
 * components and then adds template columns, each binding a row property to a cell template and a
 * translated header. The quantity and view-detail templates both receive the grid and this view
 * through a shared parents array. Two event handlers recolor the combo box text and focus the
 * stock code entry.
 */
using QuateLor.Portable.Helpers;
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
			// Must follow InitializeComponent, because DataGrid is only assigned when the XAML
			// loads.
			LoadColumns();
		}

		/// <summary>
		/// The book's columns, one per cell template of the view's parts: cancel icon, symbol, quantity, price,
		/// status, reason, order and send times, margin contract and the corporate-action link.
		/// </summary>
		private void LoadColumns()
		{
			// The same array instance goes to both nested templates.
			var parents = new object[] { DataGrid, this };
			DataGrid.Columns.Add(Column("IconSelection", "", CreateCancelIconTemplate()));
			DataGrid.Columns.Add(Column("Symbol", "SYMBOL", CreateSymbolTemplate()));
			DataGrid.Columns.Add(Column("Quantity", "VOLUME", new DataTemplate(new QuantityCellTemplate { parentValues = parents }.LoadDataTemplate)));
			DataGrid.Columns.Add(Column("PriceConvert", "PRICE", CreatePriceCellTemplate()));
			DataGrid.Columns.Add(Column("StatusConvert", "STATUS", CreateStatusCellTemplate()));
			DataGrid.Columns.Add(Column("Reason", "1111243", CreateReasonTemplate()));
			DataGrid.Columns.Add(Column("OrderTime", "TIME", CreateOrderTimeCellTemplate()));
			DataGrid.Columns.Add(Column("SENDORDERTIME", "SENDTIME", CreateSendOrderTimeTemplate()));
			DataGrid.Columns.Add(Column("ACONTRACTNO", "CONTRACTNUMBER", CreateContractNoTemplate()));
			// Maps "Symbol" a second time, for a separate detail-link column with its own header
			// key.
			DataGrid.Columns.Add(Column("Symbol", "1111154", new DataTemplate(new ViewDetailTemplate { parentValues = parents }.LoadDataTemplate)));
		}

		private static GridTemplateColumn Column(string mappingName, string headerKey, DataTemplate cellTemplate)
		{
			// An empty key gets a single-space header without translation. Any other key, such as
			// "PRICE", is resolved through TranslateExtension with a null service provider.
			var header = headerKey == "" ? " " : (string)((IMarkupExtension)new TranslateExtension { Text = headerKey }).ProvideValue(null);
			return new GridTemplateColumn { MappingName = mappingName, HeaderText = header, CellTemplate = cellTemplate };
		}

		private sealed partial class QuantityCellTemplate
		{
			internal object[] parentValues;
		}

		private sealed partial class ViewDetailTemplate
		{
			internal object[] parentValues;
		}

		/// <summary>
		/// Any selection change sets the text to black.
		/// </summary>
		private void comboBox_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
		{
			comboBox.TextColor = Color.Black;
		}

        private void TapGestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
            // Tapping the recognizer's element moves keyboard focus to the stock code entry.
            StockCodeEntry.Focus();
        }
    }
}
