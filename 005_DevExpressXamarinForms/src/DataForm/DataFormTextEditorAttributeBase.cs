/*
 * Shared base for text-like editor attributes, holding label, placeholder, affix and keyboard
 * strings; derived attributes set the EditorType and may override DefaultKeyboard.
 */
using System;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataForm {
	public abstract class DataFormTextEditorAttributeBase : Internal.EditorDataTypeAttribute, Internal.IDataFormTextItemSettingsBase {
		readonly KeyboardTypeConverter keyboardConverter = new KeyboardTypeConverter();
		internal virtual Keyboard DefaultKeyboard { get; } = Xamarin.Forms.Keyboard.Default;

		/// <summary>
		/// An empty or null Keyboard string gives DefaultKeyboard; otherwise the name is converted,
		/// and any exception from the converter also falls back to DefaultKeyboard, so an unknown
		/// name doesn't throw here.
		/// </summary>
		Keyboard Internal.IDataFormTextItemSettingsBase.Keyboard {
			get {
				if(string.IsNullOrEmpty(Keyboard))
					return DefaultKeyboard;
				try {
					return (Keyboard)keyboardConverter.ConvertFromInvariantString(Keyboard);
				}
				catch(Exception) {
					return DefaultKeyboard;
				}
			}
		}

		public string InplaceLabelText { get; set; }


		public string Placeholder { get; set; }

		public string Suffix { get; set; }

		public string Prefix { get; set; }

		public string Keyboard { get; set; }

		internal DataFormTextEditorAttributeBase(EditorType type) : base(type) { }
	}
}
