// Stand-in for the component suite's text and time editors (DevExpress.XamarinForms.Editors, not served): the
// properties that the data form's Android editors (006) set and watch. Text and Time are bindable, so their changes
// are reported as the editors expect.
using System;
using DevExpress.XamarinForms.Core.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.Editors
{
    public abstract class TextEditBase : EditBase
    {
        public static readonly BindableProperty TextProperty = BindingUtils.Instance.CreateBindableProperty<TextEditBase, string>(e => e.Text, null, BindingMode.TwoWay);

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

        public bool IsReadOnly { get; set; }

        public Keyboard Keyboard { get; set; } = Keyboard.Default;
    }

    public class TextEdit : TextEditBase
    {
        public string Mask { get; set; }

        public string Prefix { get; set; }

        public string Suffix { get; set; }
    }

    public class PasswordEdit : TextEditBase
    {
    }

    public class MultilineEdit : TextEditBase
    {
        public int MinLineCount { get; set; }

        public int MaxLineCount { get; set; }
    }

    public class TimeEdit : EditBase
    {
        public static readonly BindableProperty TimeProperty = BindingUtils.Instance.CreateBindableProperty<TimeEdit, TimeSpan?>(e => e.Time, null, BindingMode.TwoWay);

        public TimeSpan? Time { get => (TimeSpan?)GetValue(TimeProperty); set => SetValue(TimeProperty, value); }

        public string Format { get; set; }
    }
}
