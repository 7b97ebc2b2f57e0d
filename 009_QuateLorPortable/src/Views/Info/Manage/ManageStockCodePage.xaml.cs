using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Manage
{
    /// <summary>
    /// The codes of the default watchlist: add one through search, delete one, drag one to
    /// another place, or switch to another watchlist; going back saves the list.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManageStockCodePage : ContentPage
    {
        public ManageStockCodePage()
        {
            InitializeComponent();
        }
    }
}
