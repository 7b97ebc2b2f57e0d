using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Events
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventsView : ContentView
    {
        /// <summary>
        /// XAML can only create this view through a parameterless constructor, so this one stays
        /// alongside the injected one.
        /// </summary>
        public EventsView()
        {
            InitializeComponent();
        }
        private INavigationService _navigationService;
        public EventsView(INavigationService navigationService)
        {
            // Neither constructor chains to the other, so each must load the XAML itself.
            InitializeComponent();
            _navigationService = navigationService;
        }
    }
}
