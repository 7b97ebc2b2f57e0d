/*
 * Attribute choosing a plain text editor; the internal constructor lets other code in the assembly
 * reuse it with another EditorType.
 */
namespace DevExpress.XamarinForms.DataForm {
	public class DataFormTextEditorAttribute : DataFormTextEditorAttributeBase, Internal.IDataFormTextItemSettings {
		public DataFormTextEditorAttribute() : base(EditorType.Text)
		{
		}

		internal DataFormTextEditorAttribute(EditorType type) : base(type) { }
		public override object Accept(Internal.IDataFormItemVisitor visitor) {
			return visitor.Visit((Internal.IDataFormTextItemSettings)this);
		}
	}
}
