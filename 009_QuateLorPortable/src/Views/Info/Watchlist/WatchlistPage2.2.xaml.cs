using QuateLor.Portable.Controls;
using QuateLor.Portable.ViewModels;
using QuateLor.Portable.ViewModels.Info;
using QuateLor.Portable.ViewModels.Info.Watchlist;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WatchlistPage2 : ContentPage
    {
        /// <summary>
        /// Code-behind holds no logic; the screen's layout and bindings come from the XAML,
        /// compiled at build time by the XamlCompilation attribute.
        /// </summary>
        public WatchlistPage2()
        {
            // Must run first, since named XAML elements stay null until it builds the page.
            InitializeComponent();
        }
    }
}
