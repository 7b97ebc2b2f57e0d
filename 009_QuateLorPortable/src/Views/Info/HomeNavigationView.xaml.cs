/*
 * Code-behind for a Xamarin.Forms view whose layout comes from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeNavigationView : ContentView
    {
        public HomeNavigationView()
        {
            // Builds the XAML-declared elements, so they exist only after this call.
            this.InitializeComponent();
        }
    }
}
