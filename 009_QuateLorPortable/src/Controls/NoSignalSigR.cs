using QuateLor.Portable.Resources;
using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Notice shown over a price view while the live price connection (SignalR) is down.
    /// </summary>
    public class NoSignalSigR : ContentView
    {
        public NoSignalSigR()
        {
            BackgroundColor = Color.White;
            Content = new Label
            {
                Text = AppResources.ERRORCONNECT,
                TextColor = Color.Gray,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
        }
    }
}
