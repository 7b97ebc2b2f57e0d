/*
 * Content page built from compiled XAML that ignores the hardware back button.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePassFirstPage2 : ContentPage
    {
        public ChangePassFirstPage2()
        {
            InitializeComponent();
        }
        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press as handled, so the page is never popped by it.
            return true;
        }
    }
}
