/*
 * Constructs the page and loads its layout from the paired XAML markup.
 */
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace QuateLor.Portable.Views.Indexes
{
    public partial class IndexesPage : ContentPage
    {
        public IndexesPage()
        {
            // Must run before any code uses elements named in the XAML.
            InitializeComponent();
        }
    }
}
