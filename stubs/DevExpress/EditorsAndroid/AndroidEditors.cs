// Stand-in for DevExpress.Xamarin.Android.Editors (the editors' Android binding, not served): the Java data form view
// and the Java editor views that the Forms editors are drawn with. They exist only in the Java library, which is not
// here, so nothing can make one: they are the members 006 calls, nothing more.
using Android.Views;
using Com.Devexpress.Editors.DataForm.Protocols;

namespace DevExpress.Xamarin.Android.Editors
{
    public abstract class DataFormView : ViewGroup
    {
        protected DataFormView() : base(System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
        }

        public abstract CommitMode CommitMode { get; set; }

        public abstract CommitMode ValidationMode { get; set; }

        public abstract void Commit();

        public abstract void Commit(int groupIndex, int itemIndex);

        public abstract bool Validate();

        public abstract bool Validate(int groupIndex, int itemIndex);

        public abstract Java.Lang.Object GetEditorValue(int groupIndex, int itemIndex);

        public abstract void ResetEditorValue(int groupIndex, int itemIndex);

        public abstract void InvalidateEditor(int groupIndex, int itemIndex);

        public abstract void InvalidateGroup(int groupIndex);

        public abstract void GroupStructureChanged(int groupIndex);

        public abstract void GroupsStructureChanged();
    }

    public abstract class TextEditBase : ViewGroup
    {
        protected TextEditBase() : base(System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
        }
    }

    public abstract class DateEdit : View
    {
        public abstract Java.Util.Date Date { get; set; }

        public abstract long? DateInMillis { get; set; }
    }

    public abstract class TimeEdit : View
    {
        public abstract Java.Util.Date Time { get; set; }

        public abstract long? TimeInMillis { get; set; }
    }

    public abstract class ComboBoxEdit : View
    {
        public abstract int SelectedIndex { get; }
    }
}
