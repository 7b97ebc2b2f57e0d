/*
 * Binds the Forms TimeEdit and DateEdit to their Android controls for the data form. Values are
 * exchanged as the milliseconds held by the native view, and incoming values are written through
 * ParseValue. CreateEditor builds the Forms editor, ApplyFormatToEditor copies the display format
 * from DisplayTextProvider, and GetPropetyName names the Time or Date property. GetValue and
 * GetCurrentValue return the same millisecond reading.
 */
using System;
using Android.Content;
using DevExpress.XamarinForms.DataForm;
using DevExpress.XamarinForms.DataForm.Internal;
using Java.Lang;
using Java.Util;
using Xamarin.Forms;
using Object = System.Object;

namespace DevExpress.XamarinForms.Editors.Android.DataForm.Editors {
    class XamarinDataFormTimeEditor : XamarinDataFormDateTimeEditorBase<DevExpress.XamarinForms.Editors.TimeEdit, DevExpress.Xamarin.Android.Editors.TimeEdit> {
        public XamarinDataFormTimeEditor(Context context, DevExpress.XamarinForms.DataForm.DataFormView dataForm) : base(context, dataForm) { }
        protected override DevExpress.XamarinForms.Editors.TimeEdit CreateEditor() {
            return new DevExpress.XamarinForms.Editors.TimeEdit();
        }
        protected override Java.Lang.Object GetValue() {
            return NativeView.TimeInMillis;
        }
        protected override void SetValue(Java.Lang.Object value) {
            // A null value clears the native time directly instead of being passed to ParseValue.
            if(value == null) {
                NativeView.Time = null;
                return;
            }
            NativeView.TimeInMillis = ParseValue(value);
        }
        protected override void ApplyFormatToEditor() {
            // Without a DisplayTextProvider, the Forms editor keeps whatever Format it already
            // has.
            if(DisplayTextProvider != null) {
                XFEditor.Format = DisplayTextProvider.ActualDisplayFormat;
            }
        }
        protected override string GetPropetyName() {
            return nameof(TimeEdit.Time);
        }
        protected override Java.Lang.Object GetCurrentValue() {
            return NativeView.TimeInMillis;
        }
    }

    class XamarinDataFormDateEditor : XamarinDataFormDateTimeEditorBase<DevExpress.XamarinForms.Editors.DateEdit, DevExpress.Xamarin.Android.Editors.DateEdit> {
        public XamarinDataFormDateEditor(Context context, DevExpress.XamarinForms.DataForm.DataFormView dataForm) : base(context, dataForm) { }
        protected override DevExpress.XamarinForms.Editors.DateEdit CreateEditor() {
            return new DevExpress.XamarinForms.Editors.DateEdit();
        }
        protected override Java.Lang.Object GetValue() {
            return NativeView.DateInMillis;
        }
        protected override void SetValue(Java.Lang.Object value) {
            // A null value clears the native date directly instead of being passed to ParseValue.
            if(value == null) {
                NativeView.Date = null;
                return;
            }
            NativeView.DateInMillis = ParseValue(value);
        }
        protected override void ConfigureEditor(Java.Lang.Object settings) {
            // Base configuration runs first. Only date item settings then set MinDate and MaxDate;
            // any other settings leave both limits as they were.
            base.ConfigureEditor(settings);
            if(settings is IDataFormDateItemSettings dateSettings) {
                XFEditor.MinDate = dateSettings.MinDate;
                XFEditor.MaxDate = dateSettings.MaxDate;
            }
        }
        protected override void ApplyFormatToEditor() {
            XFEditor.DisplayFormat = DisplayTextProvider.ActualDisplayFormat;
        }
        protected override string GetPropetyName() {
            return nameof(DevExpress.XamarinForms.Editors.DateEdit.Date);
        }
        protected override Java.Lang.Object GetCurrentValue() {
            return NativeView.DateInMillis;
        }
    }
}
