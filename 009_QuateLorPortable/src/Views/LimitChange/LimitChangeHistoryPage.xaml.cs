/*
 * Shows limit-change history in a grid whose three quota columns are displayed through
 * StringToMoneyConvert, and on each appearance pads the page for the iOS safe area and locks it to
 * portrait.
 */
using QuateLor.Portable.Converters;
using QuateLor.Portable.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.LimitChange
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LimitChangeHistoryPage : ContentPage
    {
        public LimitChangeHistoryPage()
        {
            InitializeComponent();
            // These bindings are set after InitializeComponent, which builds dataGrid, so the grid
            // must already have at least four columns.
            dataGrid.Columns[1].DisplayBinding = new Binding()
            {
                Path = "QuotaOld",
                Converter = new StringToMoneyConvert()
            };
            dataGrid.Columns[2].DisplayBinding = new Binding()
            {
                Path = "QuotaRequest",
                Converter = new StringToMoneyConvert()
            };
            dataGrid.Columns[3].DisplayBinding = new Binding()
            {
                Path = "QuotaAccept",
                Converter = new StringToMoneyConvert()
            };
        }

        protected override void OnAppearing()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                Thickness page = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());
                // The bottom inset is zeroed so that only the top and side insets pad the page and
                // content reaches the bottom edge.
                page.Bottom = 0;
                Padding = page;
            }
            base.OnAppearing();
            // The platform's orientation handler is looked up again each time the page appears.
            DependencyService.Get<IOrientationHandler>().ForcePortrait();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }
    }
}
