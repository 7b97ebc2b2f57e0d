/*
 * A Xamarin.Forms content page whose layout comes from compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuPage : ContentPage
    {
        public MenuPage()
        {
            // Builds the page's XAML-declared controls, so named elements exist only after this
            // call.
            InitializeComponent();
        }
    }
}
