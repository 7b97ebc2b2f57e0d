/*
 * Event data that starts a cell's style from a CellStyle, so handlers can read it and overwrite
 * the colors and fonts. The row's item is fetched through a delegate only when Item is read.
 */
using System;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataGrid {
	public class CustomCellStyleEventArgs : EventArgs {
		readonly Func<object> getItem;
		internal CustomCellStyleEventArgs(CellStyle cellStyle, int rowHandle, string fieldName, bool isSelected, Func<object> getItem) {
			this.getItem = getItem;
			RowHandle = rowHandle;
			FieldName = fieldName;
			// Selected cells start with the selection background and font colors, and other cells
			// with the normal ones. Font size, family, attributes and decorations are the same
			// either way.
			BackgroundColor = isSelected ? cellStyle.SelectionColor : cellStyle.BackgroundColor;
			FontColor = isSelected ? cellStyle.SelectionFontColor : cellStyle.FontColor;
			FontSize = cellStyle.FontSize;
			FontFamily = cellStyle.FontFamily;
			FontAttributes = cellStyle.FontAttributes;
			TextDecorations = cellStyle.TextDecorations;
		}
		public int RowHandle { get; }
		/// <summary>
		/// Calls the delegate on every read, so each read repeats the lookup.
		/// </summary>
		public object Item { get { return getItem(); } }
		public string FieldName { get; }
		public Color BackgroundColor { get; set; }
		public Color FontColor { get; set; }
		public double FontSize { get; set; }
		public string FontFamily { get; set; }
		public FontAttributes FontAttributes { get; set; }
		public TextDecorations TextDecorations { get; set; }
	}
}
