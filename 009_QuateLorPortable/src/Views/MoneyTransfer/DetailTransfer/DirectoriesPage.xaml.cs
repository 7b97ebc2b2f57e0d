/*
 * Code-behind for a Xamarin.Forms page whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.MoneyTransfer.DetailTransfer
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DirectoriesPage : ContentPage
    {
        public DirectoriesPage()
        {
            // Builds the XAML-declared content; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
