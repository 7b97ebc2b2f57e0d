/*
 * Attribute choosing a switch editor with on and thumb colors, left at the default Color value
 * unless set, and a horizontal alignment starting at Fill.
 */
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataForm {
	public class DataFormSwitchEditorAttribute : Internal.EditorDataTypeAttribute, Internal.IDataFormSwitchItemSettings {
		public Color OnColor { get; set; }

		public Color ThumbColor { get; set; }

		public Xamarin.Forms.LayoutAlignment EditorHorizontalAlignment { get; set; } = Xamarin.Forms.LayoutAlignment.Fill;
		public DataFormSwitchEditorAttribute() : base(EditorType.Switch) { }

		public override object Accept(Internal.IDataFormItemVisitor visitor) {
			return visitor.Visit((Internal.IDataFormSwitchItemSettings)this);
		}
	}

}
