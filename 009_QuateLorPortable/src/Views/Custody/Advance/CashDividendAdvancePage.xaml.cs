/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Custody.Advance
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CashDividendAdvancePage : ContentPage
    {
        public CashDividendAdvancePage()
        {
            // Builds the XAML-defined content; named elements are unset until this call runs.
            InitializeComponent();
        }
    }
}
