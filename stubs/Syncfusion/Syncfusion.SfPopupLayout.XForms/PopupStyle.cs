// Stand-in for Syncfusion.XForms.PopupLayout.PopupStyle (not served): the popup's border.
using Xamarin.Forms;

namespace Syncfusion.XForms.PopupLayout
{
    public class PopupStyle : BindableObject
    {
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(PopupStyle), Color.Default);

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public double BorderThickness { get; set; }

        public double CornerRadius { get; set; }
    }

    public enum AnimationMode
    {
        None,
        SlideOnLeft
    }
}
