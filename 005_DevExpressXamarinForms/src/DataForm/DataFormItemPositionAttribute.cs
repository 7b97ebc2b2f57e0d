/*
 * Attribute placing an item by row order, row span and order within the row, each zero unless set.
 */
using System;

namespace DevExpress.XamarinForms.DataForm {
	public class DataFormItemPositionAttribute : Attribute {
		public int RowOrder { get; set; }
		public int RowSpan { get; set; }
		public int ItemOrderInRow { get; set; }
	}
}
