/*
 * Factory that the native data form calls to get an editor for each EditorType. Every editor is
 * built around the same Xamarin.Forms DataFormView supplied at construction. Numeric, percent,
 * currency and mask kinds are told which keyboard to show. Kinds not matched explicitly get the
 * custom-view editor.
 */
using Com.Devexpress.Editors.DataForm.Protocols;
using DevExpress.XamarinForms.Editors.Android.DataForm.Editors;
using Xamarin.Forms;
using DataFormView = DevExpress.XamarinForms.DataForm.DataFormView;

namespace DevExpress.XamarinForms.Editors.Android.DataForm {
	class XamarinEditorsCreator : DataFormEditorFactory {
		readonly DataFormView xfDataForm;
		
		public XamarinEditorsCreator(DataFormView dataForm) {
			xfDataForm = dataForm;
		}

		public override DXDataFormEditorItem Create(global::Android.Content.Context context, EditorType kind) {
			return create(context, kind);
		}

		DXDataFormEditorItem create(global::Android.Content.Context context, EditorType kind) {
			if(kind == EditorType.Text)
				return new XamarinDataFormTextEdit(context, xfDataForm);
			if(kind == EditorType.Password)
				return new XamarinDataFormPasswordEdit(context, xfDataForm);
			if(kind == EditorType.MultilineText)
				return new XamarinDataFormMultilineEdit(context, xfDataForm);
			if(kind == EditorType.Date)
				return new XamarinDataFormDateEditor(context, xfDataForm);
			if(kind == EditorType.Time)
				return new XamarinDataFormTimeEditor(context, xfDataForm);
			if(kind == EditorType.Numeric)
				return new XamarinDataFormNumericEdit(context, xfDataForm, Keyboard.Numeric);
			// Percent and currency share the masked editor with a numeric keyboard, while plain
			// masks get the default keyboard.
			if(kind == EditorType.Percent || kind == EditorType.Currency)
				return new XamarinDataFormMaskedEdit(context, xfDataForm, Keyboard.Numeric);
			if(kind == EditorType.Mask)
				return new XamarinDataFormMaskedEdit(context, xfDataForm, Keyboard.Default);
			// Checkbox items are shown with the same switch editor as Switch items.
			if(kind == EditorType.Switch || kind == EditorType.Checkbox)
				return new XamarinDataFormSwitchEditor(context, xfDataForm);
			if(kind == EditorType.Picker)
				return new XamarinDataFormPickerEdit(context, xfDataForm);
			// Custom and any other unlisted kinds fall through to the custom view editor.
			return new XamarinDataFormCustomViewEditor(context, xfDataForm);
		}
	}
}
