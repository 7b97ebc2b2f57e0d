/*
 * Hosts a Forms Switch as a data form boolean editor. Toggling reports the new state to
 * EditorListener, the value is read from IsToggled, and switch item settings supply the thumb and
 * on colors.
 */
using Android.Content;
using Android.Views;
using DevExpress.XamarinForms.DataForm;
using DevExpress.XamarinForms.DataForm.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.Editors.Android.DataForm.Editors {
    class XamarinDataFormSwitchEditor : XamarinDataFormEditorBase<global::Xamarin.Forms.Switch, global::Android.Views.View> {
        public XamarinDataFormSwitchEditor(Context context, DevExpress.XamarinForms.DataForm.DataFormView dataForm) : base(context, dataForm) {
            this.XFEditor.Toggled += XFEditorOnToggled;
        }

        void XFEditorOnToggled(object sender, ToggledEventArgs e) {
            if(EditorListener != null) {
                // Reports e.Value, the new toggle state.
                EditorListener.OnValueChanged(this.NativeView, e.Value);
            }
        }
        protected override Java.Lang.Object GetValue() {
            return XFEditor.IsToggled;
        }
        protected override void SetValue(Java.Lang.Object newValue) {
            // bool.TryParse ignores case, so "True" or "false" both work; null or any other text
            // turns the switch off.
            if(bool.TryParse(newValue?.ToString(), out var boolValue)) {
                XFEditor.IsToggled = boolValue;
            } else {
                XFEditor.IsToggled = false;
            }
        }
        protected override global::Xamarin.Forms.Switch CreateEditor() {
         return new global::Xamarin.Forms.Switch();
        }
        protected override void ConfigureEditor(Java.Lang.Object settings) {
            if(XFEditor == null) {
                return;
            }
            if(settings is IDataFormSwitchItemSettings switchSettings) {
                XFEditor.ThumbColor = switchSettings.ThumbColor;
                XFEditor.OnColor = switchSettings.OnColor;
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing) {
                // Unhooked before base disposal, which also detaches the switch from the form.
                this.XFEditor.Toggled -= XFEditorOnToggled;
            }
            base.Dispose(disposing);
        }
    }
}
