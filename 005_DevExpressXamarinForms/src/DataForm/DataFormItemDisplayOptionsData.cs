/*
 * Two plain carriers filled from DataFormDisplayOptionsAttribute: one holds nullable layout
 * settings, where null means the attribute left that setting unset, and the other holds the values
 * every item always has.
 */
using System;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataForm {
	/// <summary>
	/// Of these fields the attribute always fills LabelHorizontalAlignment; the rest stay null
	/// unless set.
	/// </summary>
	class DataFormItemDisplayOptionsSettings {
		public bool? ReserveBottomTextLine { get; set; }
		public bool? IsLabelVisible { get; set; }
		public double? EditorMinWidth { get; set; }
		public double? EditorMaxWidth { get; set; }
		public double? LabelMinWidth { get; set; }
		public double? LabelMaxWidth { get; set; }
		public DataFormItemLength? EditorWidth { get; set; }
		public GridLength? LabelWidth { get; set; }
		public DataFormLabelPosition? LabelPosition { get; set; }
		public System.Nullable<LayoutAlignment> LabelHorizontalAlignment { get; set; }
		public double? LabelIndent { get; set; }
	}
	class DataFormItemDisplayOptionsData {
		public bool IsVisible { get; set; }
		public bool IsReadonly { get; set; }
		public string LabelText { get; set; }
		public string HelpText { get; set; }
		public string LabelIcon { get; set; }
		public string GroupName { get; set; }
	}
}
