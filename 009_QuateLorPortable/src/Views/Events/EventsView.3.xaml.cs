using Prism.Services;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.ListView.XForms;
using QuateLor.Portable.ViewModels.Events;

namespace QuateLor.Portable.Views.Events
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventsView : ContentView
    {
        #pragma warning disable

        /// <summary>
        /// View with no code-behind logic; the list, row layout and tap command are all declared in
        /// the XAML.
        /// </summary>
        public EventsView ()
        {
            // Must run first: it builds the XAML tree, including the list bound to
            // NewsSelectItemList.
            InitializeComponent ();
        }
    }
}
