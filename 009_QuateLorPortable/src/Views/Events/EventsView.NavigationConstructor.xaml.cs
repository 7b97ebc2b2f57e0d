/*
 * Gives the events view a constructor that builds its XAML-defined content, then keeps an injected
 * Prism navigation service in a private field.
 */
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Events
{
    public partial class EventsView : ContentView
    {
        private INavigationService _navigationService;
        public EventsView(INavigationService navigationService)
        {
            InitializeComponent();
            _navigationService = navigationService;
        }
    }
}
