/*
 * Attribute choosing a multiline text editor whose line count runs from MinLineCount, zero unless
 * set, to MaxLineCount, Int32.MaxValue unless set.
 */
using System;

namespace DevExpress.XamarinForms.DataForm {
	public class DataFormMultilineEditorAttribute : DataFormTextEditorAttributeBase, Internal.IDataFormMultilineTextItemSettings {
		public int MaxLineCount { get; set; } = Int32.MaxValue;
		public DataFormMultilineEditorAttribute() : base(EditorType.MultilineText) { }

		public int MinLineCount { get; set; }

		public override object Accept(Internal.IDataFormItemVisitor visitor) {
			return visitor.Visit((Internal.IDataFormMultilineTextItemSettings)this);
		}
	}
}
