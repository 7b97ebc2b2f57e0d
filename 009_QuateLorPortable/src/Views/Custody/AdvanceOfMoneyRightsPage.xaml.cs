/*
 * Xamarin.Forms page code-behind; its layout is compiled from the paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Custody
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdvanceOfMoneyRightsPage : ContentPage
    {
        public AdvanceOfMoneyRightsPage()
        {
            // Builds the XAML-declared controls, which must exist before any code uses them.
            InitializeComponent();
        }
    }
}
