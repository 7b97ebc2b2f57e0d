// Stand-in for Syncfusion.XForms.TabView.SfTabItem (not served): a tab's title and content.
using Xamarin.Forms;

namespace Syncfusion.XForms.TabView
{
    public class SfTabItem : BindableObject
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(SfTabItem));

        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(SfTabItem));

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public Color TitleFontColor { get; set; } = Color.Default;

        public string TitleFontFamily { get; set; }

        public double TitleFontSize { get; set; } = 14;

        public Color SelectionColor { get; set; } = Color.Default;
    }
}
