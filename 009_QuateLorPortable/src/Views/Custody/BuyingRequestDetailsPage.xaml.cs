/*
 * A Xamarin.Forms page whose content comes entirely from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Custody
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BuyingRequestDetailsPage : ContentPage
    {
        public BuyingRequestDetailsPage()
        {
            // Builds the controls declared in the XAML; without this call the page stays empty.
            InitializeComponent();
        }
    }
}
