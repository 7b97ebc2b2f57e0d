using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace QuateLor.Portable.Views.Info.Tracker
{
    /// <summary>
    /// The special-notice popup of the tracker board's header: its title over the notice kind
    /// ("CB" circuit breaker, "DB" dynamic band), closed by its button or the background.
    /// </summary>
    public class SpecialNoticePopupForm : PopupPage
    {
        public SpecialNoticePopupForm(string title, string noticeKind)
        {
            var close = new Button { Text = "OK" };
            close.Clicked += async (s, e) => await PopupNavigation.Instance.RemovePageAsync(this);
            Content = new StackLayout
            {
                BackgroundColor = Color.White,
                Padding = new Thickness(16),
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    new Label { Text = title, FontAttributes = FontAttributes.Bold },
                    new Label { Text = noticeKind },
                    close
                }
            };
        }

        public async void Show()
        {
            await PopupNavigation.Instance.PushAsync(this);
        }
    }
}
