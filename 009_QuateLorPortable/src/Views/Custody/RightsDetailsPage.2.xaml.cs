using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Custody
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RightsDetailsPage : ContentPage
    {
        /// <summary>
        /// Code-behind for the custody rights details page; the layout is defined in XAML and
        /// compiled at build time.
        /// </summary>
        public RightsDetailsPage()
        {
            // Must run first, since it builds the XAML element tree.
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
