/*
 * Builds the page from its compiled XAML, makes two header labels open a special-notice popup when
 * tapped, and exposes the page through a static property.
 */
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models;
using QuateLor.Portable.Resources;
using Prism.Events;
using Syncfusion.SfListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Tracker
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WatchlistPage : ContentPage
    {
        public WatchlistPage()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because the two header label fields are only set
            // once the XAML has loaded.
            SetupGestureRecognizers();

            // Each new page overwrites the previous value, so Instance refers to the most recently
            // constructed page.
            Instance = this;
        }

        public static WatchlistPage Instance { get; private set; }

        void SetupGestureRecognizers()
        {
            VisualHeaderLabelCircuitBreaker.GestureRecognizers.Add(new TapGestureRecognizer { 
                Command  = new Command(() => { 
                    new SpecialNoticePopupForm(Translation.SpecialNotice,"CB").Show();
                })
            });

            VisualHeaderLabelDynamicBand.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => {
                    new SpecialNoticePopupForm(Translation.SpecialNotice,"DB").Show();
                })
            });
         }
    }

}
