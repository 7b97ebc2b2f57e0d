using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// In-page navigation bar: a blue strip with the page title, for pages shown without the
    /// navigation page's own bar.
    /// </summary>
    public class NavigationbarView : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text), typeof(string), typeof(NavigationbarView), null);

        public NavigationbarView()
        {
            var title = new Label
            {
                TextColor = Color.White,
                FontSize = 17,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            title.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            SetDynamicResource(BackgroundColorProperty, "ColorNavBarBlue");
            Padding = new Thickness(10, 12);
            Content = title;
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
    }
}
