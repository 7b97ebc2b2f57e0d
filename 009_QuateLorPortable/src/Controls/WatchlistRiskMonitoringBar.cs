using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Bar over the watchlist with the account's risk monitoring message (e.g. a margin call).
    /// </summary>
    public class WatchlistRiskMonitoringBar : Frame
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text), typeof(string), typeof(WatchlistRiskMonitoringBar), null);

        public WatchlistRiskMonitoringBar()
        {
            HasShadow = false;
            BackgroundColor = Color.FromHex("#FDE2E1");
            var message = new Label
            {
                TextColor = Color.FromHex("#C62828"),
                FontSize = 12,
                VerticalOptions = LayoutOptions.Center
            };
            message.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            Content = message;
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
    }
}
