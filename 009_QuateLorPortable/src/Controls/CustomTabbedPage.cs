using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Tabbed page whose tab bar can be hidden (IsHidden), e.g. while a chart fills the screen in
    /// landscape.
    /// </summary>
    public class CustomTabbedPage : TabbedPage
    {
        public static readonly BindableProperty IsHiddenProperty = BindableProperty.Create(
            nameof(IsHidden), typeof(bool), typeof(CustomTabbedPage), false);

        public bool IsHidden
        {
            get { return (bool)GetValue(IsHiddenProperty); }
            set { SetValue(IsHiddenProperty, value); }
        }
    }
}
