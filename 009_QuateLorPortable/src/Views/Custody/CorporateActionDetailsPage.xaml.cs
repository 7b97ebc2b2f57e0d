/*
 * Xamarin.Forms page whose content comes entirely from its XAML markup, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Custody
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CorporateActionDetailsPage : ContentPage
    {
        public CorporateActionDetailsPage()
        {
            // Builds the XAML-declared controls, so named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
