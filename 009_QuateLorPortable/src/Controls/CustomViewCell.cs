using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// List cell whose selection highlight can be turned off (HighlightSelection false), so a
    /// tapped row keeps its own colours.
    /// </summary>
    public class CustomViewCell : ViewCell
    {
        public static readonly BindableProperty HighlightSelectionProperty = BindableProperty.Create(
            nameof(HighlightSelection), typeof(bool), typeof(CustomViewCell), true);

        public bool HighlightSelection
        {
            get { return (bool)GetValue(HighlightSelectionProperty); }
            set { SetValue(HighlightSelectionProperty, value); }
        }
    }
}
