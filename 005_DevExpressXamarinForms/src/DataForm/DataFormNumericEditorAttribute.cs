/*
 * Attribute choosing a numeric editor; it changes the default keyboard to Numeric, which applies
 * whenever the Keyboard string is empty or can't be converted.
 */
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataForm {
	public class DataFormNumericEditorAttribute : DataFormTextEditorAttributeBase, Internal.IDataFormNumericItemSettings {
		internal override Keyboard DefaultKeyboard { get; } = Xamarin.Forms.Keyboard.Numeric;
		public DataFormNumericEditorAttribute() : base(EditorType.Numeric) { }

		public override object Accept(Internal.IDataFormItemVisitor visitor) {
			return visitor.Visit((Internal.IDataFormNumericItemSettings)this);
		}
	}
}
