using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Entry for quantities and amounts. TextAlignmentEntry sets the side the text keeps to (the
    /// same as HorizontalTextAlignment: Left is Start, Right is End).
    /// </summary>
    public class CustemEntryQuantity : CustomEntry
    {
        public static readonly BindableProperty TextAlignmentEntryProperty = BindableProperty.Create(
            nameof(TextAlignmentEntry), typeof(CustomAlignmentEntry), typeof(CustemEntryQuantity), CustomAlignmentEntry.Left,
            propertyChanged: OnTextAlignmentEntryChanged);

        public CustomAlignmentEntry TextAlignmentEntry
        {
            get { return (CustomAlignmentEntry)GetValue(TextAlignmentEntryProperty); }
            set { SetValue(TextAlignmentEntryProperty, value); }
        }

        private static void OnTextAlignmentEntryChanged(BindableObject bindable, object oldValue, object newValue)
        {
            switch ((CustomAlignmentEntry)newValue)
            {
                case CustomAlignmentEntry.Center:
                    ((Entry)bindable).HorizontalTextAlignment = TextAlignment.Center;
                    break;
                case CustomAlignmentEntry.Right:
                    ((Entry)bindable).HorizontalTextAlignment = TextAlignment.End;
                    break;
                default:
                    ((Entry)bindable).HorizontalTextAlignment = TextAlignment.Start;
                    break;
            }
        }
    }
}
