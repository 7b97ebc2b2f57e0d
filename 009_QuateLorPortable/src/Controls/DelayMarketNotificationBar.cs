using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Bar telling that market data is delayed: the message and, while IsClosingVisible is set,
    /// a close mark whose tap hides the bar.
    /// </summary>
    public class DelayMarketNotificationBar : Frame
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text), typeof(string), typeof(DelayMarketNotificationBar), null);

        public static readonly BindableProperty IsClosingVisibleProperty = BindableProperty.Create(
            nameof(IsClosingVisible), typeof(bool), typeof(DelayMarketNotificationBar), true);

        public DelayMarketNotificationBar()
        {
            HasShadow = false;
            BackgroundColor = Color.FromHex("#FFF4CE");
            var message = new Label
            {
                TextColor = Color.Black,
                FontSize = 12,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            message.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));

            var close = new Label
            {
                Text = "✕",
                AutomationId = "CloseDelayMarketNotification",
                TextColor = Color.Black,
                FontSize = 12,
                VerticalOptions = LayoutOptions.Center
            };
            close.SetBinding(IsVisibleProperty, new Binding(nameof(IsClosingVisible), source: this));
            close.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => IsVisible = false) });

            var row = new StackLayout { Orientation = StackOrientation.Horizontal };
            row.Children.Add(message);
            row.Children.Add(close);
            Content = row;
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public bool IsClosingVisible
        {
            get { return (bool)GetValue(IsClosingVisibleProperty); }
            set { SetValue(IsClosingVisibleProperty, value); }
        }
    }
}
