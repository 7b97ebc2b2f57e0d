/*
 * Internal event data wrapping a CellData. Row, field, value and display text are read live from
 * it, while the colors and Handled are left for handlers to set.
 */
using System;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataGrid {
	class CustomizeCellEventArgs : EventArgs {
		readonly CellData cellData;
		internal CustomizeCellEventArgs(CellData cellData) {
			this.cellData = cellData;
		}
		public bool IsSelected { get; internal set; }
		public Color BackgroundColor { get; set; }
		public Color ForeColor { get; set; }
		public int RowHandle { get { return cellData.Index.RowHandle; } }
		public string FieldName { get { return cellData.Index.FieldName; } }
		public object Value { get { return cellData != null ? cellData.Value : null; } }
		public bool Handled { get; set; }
		/// <summary>
		/// Falls back in order: the explicit DisplayText, then Value.ToString(), then an empty
		/// string. For example, Value 3 with no display text gives "3".
		/// </summary>
		public string DisplayText {
			get { return cellData != null ? cellData.DisplayText == null ? 
						cellData.Value == null ? string.Empty : cellData.Value.ToString() : cellData.DisplayText : string.Empty; }
		}
	}
}
