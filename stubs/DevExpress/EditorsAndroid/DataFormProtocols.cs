// Stand-in for Com.Devexpress.Editors.DataForm.Protocols (the editors' Android binding, not served): the contract
// between the Java data form and the editors it shows (an editor item, its listener and display-text provider, the
// factory that makes editors by kind, the picker's data) and the form's commit modes.
using System.Collections;
using Android.Content;
using Android.Views;

namespace Com.Devexpress.Editors.DataForm.Protocols
{
    /// <summary>One editor of the form: its view, value and state, set by the form.</summary>
    public abstract class DXDataFormEditorItem : Java.Lang.Object
    {
        protected DXDataFormEditorItem(View view)
        {
            View = view;
            ContainerView = view;
        }

        public virtual bool ReadOnly { get; set; }

        public virtual bool Active { get; set; }

        public virtual View View { get; set; }

        public virtual View ContainerView { get; set; }

        public virtual Java.Lang.Object Value { get; set; }

        public virtual DXDataFormDisplayTextProvider DisplayTextProvider { get; set; }

        public IDXDataFormEditorListener EditorListener { get; set; }

        public virtual void Configure(Java.Lang.Object settings)
        {
        }
    }

    /// <summary>The text the form shows for an editor's value, in the field's format.</summary>
    public abstract class DXDataFormDisplayTextProvider : Java.Lang.Object
    {
        public abstract string ActualDisplayFormat { get; }

        public abstract string GetEditorDisplayTextFor(Java.Lang.Object value);
    }

    public interface IDXDataFormEditorListener
    {
        void OnFocusChanged(View view, bool hasFocus);

        void OnValueChanged(View view, Java.Lang.Object value);
    }

    public abstract class DataFormEditorFactory : Java.Lang.Object
    {
        public abstract DXDataFormEditorItem Create(Context context, EditorType kind);
    }

    public enum EditorType
    {
        Text,
        Password,
        MultilineText,
        Date,
        Time,
        Numeric,
        Percent,
        Currency,
        Mask,
        Switch,
        Checkbox,
        Picker
    }

    public enum CommitMode
    {
        Manual,
        LostFocus,
        Input
    }

    /// <summary>An editor that picks from the form's list of items.</summary>
    public interface IDXDataFormPickerItem
    {
        void SetPickerDataProvider(IDXDataFormPickerDataProvider pickerProvider);
    }

    public interface IDXDataFormPickerDataProvider
    {
        IDXDataFormPickerDataSource PickerDataSource { get; }

        /// <summary>True when the items changed since the last call.</summary>
        bool SourceUpdated();
    }

    public interface IDXDataFormPickerDataSource
    {
        /// <summary>The .NET items the Java list wraps.</summary>
        IList UnwrapElements();
    }
}
