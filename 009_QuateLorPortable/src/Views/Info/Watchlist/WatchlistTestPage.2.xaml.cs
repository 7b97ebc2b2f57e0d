using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WatchlistTestPage : ContentPage
    {
        /// <summary>
        /// Layout comes entirely from the paired XAML; this class only loads it.
        /// </summary>
        public WatchlistTestPage()
        {
            // Must run before touching any named XAML element, which stays null until then.
            InitializeComponent();
        }
    }
}
