/*
 * Attribute choosing a checkbox editor for a property; its alignment starts as Fill, and Accept
 * hands the visitor its checkbox settings.
 */
namespace DevExpress.XamarinForms.DataForm {
	class DataFormCheckboxEditorAttribute : Internal.EditorDataTypeAttribute, Internal.IDataFormCheckboxItemSettings {

		public Xamarin.Forms.LayoutAlignment EditorHorizontalAlignment { get; set; } = Xamarin.Forms.LayoutAlignment.Fill;

		public DataFormCheckboxEditorAttribute() : base(EditorType.Checkbox) { }
		public override object Accept(Internal.IDataFormItemVisitor visitor) {
			return visitor.Visit((Internal.IDataFormCheckboxItemSettings)this);
		}
	}
}
