/*
 * Supplies the adviser report view's handlers for the Syncfusion tab view's selection events; an
 * alias makes SelectionChangedEventArgs refer to Syncfusion's type, not Xamarin.Forms'.
 */
using Syncfusion.XForms.TabView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelectionChangedEventArgs = Syncfusion.XForms.TabView.SelectionChangedEventArgs;

namespace QuateLor.Portable.Views.AdviserReport
{
    public partial class AdviserReportView : ContentView
    {
        private void AdviserItem_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void AdviserItem_SelectionChanging(object sender, SelectionChangingEventArgs e)
        {
        }
    }
}
