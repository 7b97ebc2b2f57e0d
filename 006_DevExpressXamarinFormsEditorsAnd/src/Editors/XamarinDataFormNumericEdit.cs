/*
 * Text editor whose Forms editor gets the supplied Keyboard at construction; a non-null Keyboard
 * in later settings replaces it.
 */
using Android.Content;
using DevExpress.XamarinForms.DataForm;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.Editors.Android.DataForm.Editors {
    class XamarinDataFormNumericEdit : XamarinDataFormTextEdit {
        public XamarinDataFormNumericEdit(Context context, DevExpress.XamarinForms.DataForm.DataFormView dataForm, Keyboard keyboard) : base(context, dataForm) {
            XFEditor.Keyboard = keyboard;
        }
    }
}
