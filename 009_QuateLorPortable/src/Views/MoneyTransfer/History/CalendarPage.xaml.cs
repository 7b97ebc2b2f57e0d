/*
 * Shares one lazily created CalendarView through ContentPageCache, attaching it to the Calendar
 * layout after the appearing animation ends and detaching it when the disappearing animation
 * begins. Date-selection registration is switched on at attach and off at detach. Each appearance
 * also forces portrait orientation through a platform service.
 */
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.MoneyTransfer.History
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalendarPage
    {
        private bool _isFistInstance;

        public CalendarPage()
        {
            InitializeComponent();
        }

        protected override void OnDisappearingAnimationBegin()
        {
            base.OnDisappearingAnimationBegin();
            // The cache is empty until an appearing animation has ended once, so there may be
            // nothing to detach.
            if (ContentPageCache.Calendar != null)
            {
                ((CalendarView)ContentPageCache.Calendar).UnRegisterSelectDate();
                Calendar.Children.Remove(ContentPageCache.Calendar);
            }
        }

        protected override System.Threading.Tasks.Task OnAppearingAnimationEndAsync()
        {
            Load.IsVisible = false;
            if (ContentPageCache.Calendar == null)
            {
                var calendar = new CalendarView
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };

                // Later page instances reuse this cached view instead of building a new one.
                ContentPageCache.Calendar = calendar;
            }

            (ContentPageCache.Calendar as CalendarView).RegisterSelectDate();
            // It is removed again on disappearing, so it can be re-added on the next appearance.
            Calendar.Children.Add(ContentPageCache.Calendar);

            return base.OnAppearingAnimationEndAsync();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            DependencyService.Get<IOrientationHandler>().ForcePortrait();
        }
    }
}
