/*
 * Attribute choosing a masked text editor; the Mask string reaches the visitor together with the
 * shared text settings.
 */
namespace DevExpress.XamarinForms.DataForm {
	public class DataFormMaskedEditorAttribute : DataFormTextEditorAttributeBase, Internal.IDataFormMaskedItemSettings {
		public DataFormMaskedEditorAttribute() : base(EditorType.Mask) { }

		public string Mask { get; set; }

		public override object Accept(Internal.IDataFormItemVisitor visitor) {
			return visitor.Visit((Internal.IDataFormMaskedItemSettings)this);
		}
	}
}
