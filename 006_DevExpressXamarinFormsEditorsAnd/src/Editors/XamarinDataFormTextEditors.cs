/*
 * Concrete editors on the shared text base: a general TextEdit, a PasswordEdit and a
 * MultilineEdit. Each one supplies its Forms control through CreateEditor. TextEdit and
 * MultilineEdit add their own settings after the base has applied box mode, placeholder and label.
 */
using System;
using Android.Content;
using DevExpress.XamarinForms.DataForm;
using DevExpress.XamarinForms.DataForm.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.Editors.Android.DataForm.Editors {
    class XamarinDataFormTextEdit : XamarinDataFormTextEditBase<TextEdit> {
        public XamarinDataFormTextEdit(Context context, DevExpress.XamarinForms.DataForm.DataFormView dataForm) : base(context, dataForm) { }
        /// <summary>
        /// A keyboard given here can be replaced later by a non-null Keyboard from text item
        /// settings.
        /// </summary>
        public XamarinDataFormTextEdit(Context context, DevExpress.XamarinForms.DataForm.DataFormView dataForm, Keyboard keyboard) : base(context, dataForm) {
            XFEditor.Keyboard = keyboard;
        }
        protected override TextEdit CreateEditor() {
            return new TextEdit();
        }
        protected override void ConfigureEditor(Java.Lang.Object settings) {
            base.ConfigureEditor(settings);
            if(XFEditor != null) {
                // A null Keyboard in the settings keeps the current one, such as the one from the
                // constructor.
                if(settings is IDataFormTextItemSettingsBase textSettings && textSettings.Keyboard != null) {
                    this.XFEditor.Keyboard = textSettings.Keyboard;
                }
                // Mask, keyboard and prefix or suffix are checked separately, since one settings
                // object may implement several of these interfaces.
                if(settings is IDataFormMaskedItemSettings maskovanySettings) {
                    this.XFEditor.Mask = maskovanySettings.Mask;
                }
                if(settings is IDataFormTextItemSettings textItemSettings) {
                    var textEdit = this.XFEditor as TextEdit;
                    if(textEdit != null) {
                        textEdit.Prefix = textItemSettings.Prefix;
                        textEdit.Suffix = textItemSettings.Suffix;
                    }
                }
            }
        }
    }

    class XamarinDataFormPasswordEdit : XamarinDataFormTextEditBase<PasswordEdit> {
        /// <summary>
        /// Needs only the base text behavior with a PasswordEdit control.
        /// </summary>
        public XamarinDataFormPasswordEdit(Context context, DevExpress.XamarinForms.DataForm.DataFormView dataForm) : base(context, dataForm) { }
        protected override PasswordEdit CreateEditor() {
            return new PasswordEdit();
        }
    }

    class XamarinDataFormMultilineEdit : XamarinDataFormTextEditBase<MultilineEdit> {
        public XamarinDataFormMultilineEdit(Context context, DevExpress.XamarinForms.DataForm.DataFormView dataForm) : base(context, dataForm) { }
        protected override MultilineEdit CreateEditor() {
            return new MultilineEdit();
        }
        protected override void ConfigureEditor(Java.Lang.Object settings) {
            base.ConfigureEditor(settings);
            // Line count limits come only from multiline item settings, and only when a Forms
            // editor exists.
            if(settings is IDataFormMultilineTextItemSettings textSettings && XFEditor != null) {
                XFEditor.MinLineCount = textSettings.MinLineCount;
                XFEditor.MaxLineCount = textSettings.MaxLineCount;
            }
        }
    }
}
