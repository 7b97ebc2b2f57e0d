/*
 * Attribute choosing a password editor; it adds nothing to the shared text settings and only
 * routes the visitor to the password case.
 */
namespace DevExpress.XamarinForms.DataForm {
	public class DataFormPasswordEditorAttribute : DataFormTextEditorAttributeBase, Internal.IDataFormPasswordItemSettings {

		public DataFormPasswordEditorAttribute() : base(EditorType.Password) { }

		public override object Accept(Internal.IDataFormItemVisitor visitor) {
			return visitor.Visit((Internal.IDataFormPasswordItemSettings)this);
		}
	}
}
