/*
 * Attribute choosing a time editor; it adds nothing to the shared text settings and only routes
 * the visitor to the time case.
 */
namespace DevExpress.XamarinForms.DataForm {
	public class DataFormTimeEditorAttribute : DataFormTextEditorAttributeBase, Internal.IDataFormTimeItemSettings {
		public DataFormTimeEditorAttribute() : base(EditorType.Time) { }

		public override object Accept(Internal.IDataFormItemVisitor visitor) {
			return visitor.Visit((Internal.IDataFormTimeItemSettings)this);
		}
	}
}
