using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.MoneyTransfer.DetailTransfer
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddDirectoriesPage : ContentPage
    {
        public AddDirectoriesPage()
        {
            // Builds the controls declared in XAML; named elements are null before this runs.
            InitializeComponent();
        }
    }
}
