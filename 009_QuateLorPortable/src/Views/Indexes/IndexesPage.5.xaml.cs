using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace QuateLor.Portable.Views.Indexes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IndexesPage : ContentPage
    {
        public IndexesPage()
        {
            // Loads the XAML layout, which binds rows to the list view's BindingContext commands.
            InitializeComponent();
        }
    }
}
