/*
 * Base for text-style data form editors. The value is kept in savedValue and written into the
 * Forms editor's Text. While the item is inactive, the text shows the formatted value. When Active
 * turns on, the raw value is shown for editing, and turning it off restores the formatted text.
 * Each of these rewrites is made with change notifications suppressed. Typed text flows back
 * through the Text property change into savedValue and to EditorListener.
 * XamarinDataFormMaskedEdit stores values stripped of their mask and skips the focus-driven
 * rewrites.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Views.InputMethods;
using DevExpress.XamarinForms.DataForm;
using Java.Lang;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Object = System.Object;

namespace DevExpress.XamarinForms.Editors.Android.DataForm.Editors {
    abstract class XamarinDataFormTextEditBase<TXFEditor> : XamarinDataFormEditorBase<TXFEditor, DevExpress.Xamarin.Android.Editors.TextEditBase>
        where TXFEditor : TextEditBase {
        protected Java.Lang.Object savedValue;
        /// <summary>
        /// Sets IsEnabled through the base and also the text editor's own IsReadOnly.
        /// </summary>
        public override bool ReadOnly { get => base.ReadOnly; set {
            base.ReadOnly = value;
            if(XFEditor != null) {
                XFEditor.IsReadOnly = value;
            }
        } }
        public override bool Active {
            get => base.Active;
            set {
                // Rewrites the text only when Active really changes, so assigning the same state
                // again leaves the text untouched.
                if(Active != value) {
                    base.Active = value;
                    UpdateState(Active);
                }
            }
        }
        protected virtual void ApplyWithoutNotification(bool useFormatted) {
            // The handler is detached while Text is set, so the programmatic change is neither
            // stored back into savedValue nor reported. A null savedValue gives null text.
            XFEditor.PropertyChanged -= XFEditor_PropertyChanged;
            XFEditor.Text = savedValue == null ? null : useFormatted ? GetFormattedText(savedValue) : savedValue.ToString();
            XFEditor.PropertyChanged += XFEditor_PropertyChanged;
        }
        public override Java.Lang.Object Value {
            get => GetValue();
            set => SetValue(value);
        }
        public XamarinDataFormTextEditBase(Context context, DevExpress.XamarinForms.DataForm.DataFormView dataForm) : base(context, dataForm) {
            this.XFEditor.PropertyChanged += XFEditor_PropertyChanged;
        }
        protected override DevExpress.Xamarin.Android.Editors.TextEditBase GetNativeView() {
            if(renderer is TextEditRenderer textEditRenderer) {
                return textEditRenderer.Control;
            }
            return base.GetNativeView();
        }
        protected override Java.Lang.Object GetValue() {
            // Yields null while the Forms editor has no text, even if savedValue holds something;
            // otherwise yields the saved value as a string.
            if ((XFEditor != null) && (XFEditor?.Text != null))
                return savedValue?.ToString();
            return null;
        }
        protected override void SetValue(Java.Lang.Object value) {
            if(XFEditor == null) {
                return;
            }
            savedValue = value;
            // While the user is editing, the new value is stored but the visible text is not
            // overwritten; it appears once Active turns off.
            if(Active) {
                return; 
            }
            ApplyWithoutNotification(true);
        }

        protected void XFEditor_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if(e.PropertyName == "Text") {
                // Replaces savedValue with the typed text, so after editing the value is the raw
                // string rather than the object originally assigned.
                this.savedValue = (Java.Lang.Object)this.XFEditor.Text;
                EditorListener?.OnValueChanged(this.NativeView, this.GetValue());
            }
        }

        protected virtual void UpdateState(bool isFocused) {
            var currentText = XFEditor.Text;
            // Focused shows the raw value, unfocused the formatted one.
            ApplyWithoutNotification(!isFocused);
            var newText = XFEditor.Text;
            // The keyboard is requested only when gaining focus changed the visible text, for
            // instance when formatted text was swapped for the raw value.
            if(isFocused && currentText != newText) {
                OpenSoftInput();
            }
        }
        void OpenSoftInput() {
            var manager = NativeView.Context.GetSystemService(Context.InputMethodService) as InputMethodManager;
            // The soft keyboard is shown for the focused child, and only if the native view
            // accepted focus.
            if(manager != null && NativeView.RequestFocus()) {
                var focusedChild = NativeView.FocusedChild;
                if(focusedChild != null) {
                    manager.ShowSoftInput(focusedChild, ShowFlags.Implicit);
                }
            }
        }
        protected override void ConfigureEditor(Java.Lang.Object settings) {
            if(settings is BaseSettingsItem baseSettingsItem) {
                XFEditor.BoxMode = baseSettingsItem.BoxMode;
            }
            // Box mode comes from any BaseSettingsItem, while placeholder and in-place label come
            // only from text item settings.
            if(settings is DevExpress.XamarinForms.DataForm.Internal.IDataFormTextItemSettingsBase textSettings && this.XFEditor is TextEditBase textEditBase) {
                textEditBase.PlaceholderText = textSettings.Placeholder;
                textEditBase.LabelText = textSettings.InplaceLabelText;
            }
        }
    }
    class XamarinDataFormMaskedEdit : XamarinDataFormTextEdit {
        public XamarinDataFormMaskedEdit(Context context, DevExpress.XamarinForms.DataForm.DataFormView dataForm, Keyboard keyboard) : base(context, dataForm) {
            this.XFEditor.Keyboard = keyboard;
        }
        /// <summary>
        /// Masked text is always written as stored, whatever useFormatted says.
        /// </summary>
        protected override void ApplyWithoutNotification(bool useFormatted) {
            XFEditor.PropertyChanged -= XFEditor_PropertyChanged;
            XFEditor.Text = savedValue?.ToString();
            XFEditor.PropertyChanged += XFEditor_PropertyChanged;
        }
        /// <summary>
        /// No rewrite on focus change, so the masked editor keeps its text as entered.
        /// </summary>
        protected override void UpdateState(bool isFocused) { }
        protected override void SetValue(Java.Lang.Object value) {
            if(XFEditor == null) {
                return;
            }
            // The stored value has the mask removed, so savedValue holds what the editor itself
            // would produce from that text.
            savedValue = (Java.Lang.Object) GetValueWithoutMask(value?.ToString());
            if(Active) {
                return; 
            }
            ApplyWithoutNotification(true);
        }

        /// <summary>
        /// Lets the editor's mask normalize the value: the masked text is assigned, the resulting
        /// Text is read back and the previous text is restored. The handler stays detached
        /// throughout, so neither assignment is stored or reported.
        /// </summary>
        string GetValueWithoutMask(string maskedValue) {
            if(maskedValue == null) {
                return null;
            }
            var currentValue = XFEditor.Text;
            XFEditor.PropertyChanged -= XFEditor_PropertyChanged;
            XFEditor.Text = maskedValue.ToString();
            var valueWithoutMask = XFEditor.Text;
            XFEditor.Text = currentValue;
            XFEditor.PropertyChanged += XFEditor_PropertyChanged;
            return valueWithoutMask;
        }
    }
}
