using System.ComponentModel;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataGrid {
	/// <summary>
	/// Setting Cancel to true lets a handler reject the column being generated.
	/// </summary>
	public class AutoGeneratingColumnEventArgs : CancelEventArgs {
		public GridColumn Column { get; private set; }

		public AutoGeneratingColumnEventArgs(GridColumn column) {
			Column = column;
		}
	}
}
