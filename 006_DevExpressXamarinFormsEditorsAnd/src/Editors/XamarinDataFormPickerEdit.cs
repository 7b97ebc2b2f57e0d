/*
 * Hosts a Forms ComboBoxEdit as a data form picker item whose value is the selected index. Items
 * come from an IDXDataFormPickerDataProvider, which is stored when set and applied again each time
 * the editor gains focus. Every SelectedIndex change on the Forms editor is reported to
 * EditorListener. Incoming values are turned into an index that falls back to -1 when unusable.
 */
using Android.Content;
using Com.Devexpress.Editors.DataForm.Protocols;
using DevExpress.XamarinForms.DataForm;
using DevExpress.XamarinForms.DataForm.Internal;
using Java.Lang;
using System.ComponentModel;
using Xamarin.Forms;
using Object = System.Object;

namespace DevExpress.XamarinForms.Editors.Android.DataForm.Editors {
    class XamarinDataFormPickerEdit : XamarinDataFormEditorBase<ComboBoxEdit, DevExpress.Xamarin.Android.Editors.ComboBoxEdit>, IDXDataFormPickerItem {
        IDXDataFormPickerDataProvider pickerProvider;

        public override bool Active { get; set; }
        public XamarinDataFormPickerEdit(Context context, DevExpress.XamarinForms.DataForm.DataFormView dataForm) : base(context, dataForm) {
           this.XFEditor.PropertyChanged += XFEditor_PropertyChanged;
        }

        private void XFEditor_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if(e.PropertyName == nameof(ComboBoxEdit.SelectedIndex)) {
                if(EditorListener != null) {
                    // A selection ends editing: an Active item first reports focus lost, then
                    // reports the new index.
                    if(Active) {
                        EditorListener.OnFocusChanged(this.NativeView, false);
                    }
                    EditorListener.OnValueChanged(this.NativeView, this.XFEditor.SelectedIndex);

                }
            }
        }
        protected override void XFEditorOnFocused(object sender, FocusEventArgs e) {
            if(e.IsFocused) {
                // Re-applying the stored provider on focus reloads the items only if SourceUpdated
                // reports a change.
                SetPickerDataProvider(pickerProvider);
            }
            base.XFEditorOnFocused(sender, e);
        }
        protected override Java.Lang.Object GetValue() {
            // Reads the index from the native control, while SetValue writes it to the Forms
            // editor.
            return this.NativeView.SelectedIndex;
        }
        protected override void SetValue(Java.Lang.Object value) {
            this.XFEditor.SelectedIndex = ParseNewIndexValue(value);
        }

        private int ParseNewIndexValue(Java.Lang.Object value) {
            // Accepts any value whose text parses as an integer in 0..Count-1. Null, non-numeric
            // text, out-of-range numbers or a null CollectionWrapper give -1. With 3 items, "2"
            // yields 2 and "3" yields -1.
            if(value != null && int.TryParse(value.ToString(), out var comboBoxSelectedValue)) {
                if(XFEditor.CollectionWrapper == null || comboBoxSelectedValue < 0
                    || comboBoxSelectedValue >= XFEditor.CollectionWrapper.Count) {
                    return -1;
                }
                return comboBoxSelectedValue;
            }
            return -1;
        }

        protected override ComboBoxEdit CreateEditor() {
            return new ComboBoxEdit();
        }
        protected override void ConfigureEditor(Java.Lang.Object settings) {
            if(XFEditor == null) {
                return;
            }
            if(settings is BaseSettingsItem baseSetting) {
                // Box mode comes from any BaseSettingsItem, independently of the picker-specific
                // settings below.
                XFEditor.BoxMode = baseSetting.BoxMode;
            }
            if (settings is IDataFormPickerItemSettings pickerSettings) {
                XFEditor.LabelText = pickerSettings.InplaceLabelText;
                XFEditor.PlaceholderText = pickerSettings.Placeholder;
                this.XFEditor.DisplayMember = pickerSettings.DisplayMember;
                this.XFEditor.ValueMember = pickerSettings.ValueMember;
                this.XFEditor.ItemTemplate = pickerSettings.ItemTemplate;
                this.XFEditor.IsFilterEnabled = pickerSettings.IsFilterEnabled;
            }
        }
        public void SetPickerDataProvider(IDXDataFormPickerDataProvider pickerProvider) {
            this.pickerProvider = pickerProvider;
            if(pickerProvider != null) {  
                // ItemsSource is replaced only when SourceUpdated returns true, and a null
                // provider clears the items.
                if(pickerProvider.SourceUpdated()) {
                    this.XFEditor.ItemsSource = pickerProvider.PickerDataSource.UnwrapElements();
                }
            } else {
                this.XFEditor.ItemsSource = null;
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing) {
                // Unhooked before base disposal, so selection changes are no longer reported.
                this.XFEditor.PropertyChanged -= XFEditor_PropertyChanged;
            }
            base.Dispose(disposing);
        }
    }
}
