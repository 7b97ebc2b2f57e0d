/*
 * Attribute choosing a picker editor with display and value member names and a filter flag;
 * through the settings interface the item template is always null, and Accept passes that
 * interface to the visitor.
 */
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataForm {
	public class DataFormComboBoxEditorAttribute : DataFormTextEditorAttributeBase, Internal.IDataFormPickerItemSettings {
		public DataFormComboBoxEditorAttribute() : base(EditorType.Picker) { }

		public string DisplayMember { get; set; }

		public string ValueMember { get; set; }

		public bool IsFilterEnabled { get; set; }

		DataTemplate Internal.IDataFormPickerItemSettings.ItemTemplate => null;

		public override object Accept(Internal.IDataFormItemVisitor visitor) {
			return visitor.Visit((Internal.IDataFormPickerItemSettings)this);
		}
	}
}
