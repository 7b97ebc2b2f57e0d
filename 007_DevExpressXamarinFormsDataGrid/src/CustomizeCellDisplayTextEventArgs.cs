/*
 * Event data for a cell's index and value, with a settable DisplayText that a handler can replace.
 */
using System;

namespace DevExpress.XamarinForms.DataGrid {
	public class CustomizeCellDisplayTextEventArgs : EventArgs {
		public CellIndex Index { get; internal set; }
		public string DisplayText { get; set; }
		public object Value { get; internal set; }
	}
}
