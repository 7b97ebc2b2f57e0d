/*
 * On Android only, scrolls the view's scroll container to the password or content layout when that
 * layout gains focus, and to its negated offset when it loses focus. It also exposes the XAML bank
 * content element through a public field.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.MoneyTransfer
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransfersView : ContentView
    {
        public BankContentView bankContentView;

        public TransfersView()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates BankContent from the XAML.
            bankContentView = BankContent;
        }
        private async void MyPw_Unfocused(object sender, FocusEventArgs e)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                // Target is the negated layout offset, so a Y of 120 gives -120; multiplying by
                // one changes nothing.
                await Scroll.ScrollToAsync(0, -layoutMyPwd.Y * 1, true);
            }
        }

        private async void MyPw_Focused(object sender, FocusEventArgs e)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                await Scroll.ScrollToAsync(0, layoutMyPwd.Y, true);
            }
        }

        private async void ContentUnfocused(object sender, FocusEventArgs e)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                await Scroll.ScrollToAsync(0, -LayoutContent.Y * 1, true);
            }
        }

        private async void ContentFocused(object sender, FocusEventArgs e)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                await Scroll.ScrollToAsync(0, LayoutContent.Y, true);
            }
        }
    }
}
