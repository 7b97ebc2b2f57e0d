using Xamarin.Forms;

namespace QuateLor.Portable.Helpers
{
    /// <summary>
    /// A page title for the navigation bar: Title in white, bold, centred vertically.
    /// </summary>
    public class TitleLabel : Label
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
            nameof(Title), typeof(string), typeof(TitleLabel), null, propertyChanged: (b, o, n) => ((TitleLabel)b).Text = (string)n);

        public TitleLabel()
        {
            TextColor = Color.White;
            FontAttributes = FontAttributes.Bold;
            VerticalTextAlignment = TextAlignment.Center;
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }
    }
}
