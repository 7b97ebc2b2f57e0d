// Stand-in for Rg.Plugins.Popup (not served here): a popup is a ContentPage kept on PopupNavigation's stack;
// the device stand-in shows the top of that stack over the current page.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Animations;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
            BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

        public bool CloseWhenBackgroundIsClicked
        {
            get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
            set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
        }

        public bool HasSystemPadding { get; set; } = true;

        public bool IsAnimationEnabled { get; set; } = true;

        public ScaleAnimation Animation { get; set; }

        protected virtual Task OnAppearingAnimationEndAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual void OnDisappearingAnimationBegin()
        {
        }

        /// <summary>A popup lets back close it unless a subclass handles back itself.</summary>
        protected override bool OnBackButtonPressed()
        {
            return false;
        }

        internal void Appear()
        {
            SendAppearing();
            OnAppearingAnimationEndAsync();
        }

        internal void Disappear()
        {
            OnDisappearingAnimationBegin();
            SendDisappearing();
        }

        /// <summary>Back or a tap on the background: closes the popup unless it handles back itself.</summary>
        public bool SendBackgroundClick()
        {
            if (CloseWhenBackgroundIsClicked)
            {
                Services.PopupNavigation.Instance.RemovePageAsync(this);
                return true;
            }
            return false;
        }
    }
}
