using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin
{
    /// <summary>
    /// The margin contract screen's content, put in once the page has shown: the contracts, the
    /// pay tab and the renew tab, and the page's drop-down menu.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManageMarginView : ContentView
    {
        public ManageMarginView()
        {
            InitializeComponent();
        }
    }
}
