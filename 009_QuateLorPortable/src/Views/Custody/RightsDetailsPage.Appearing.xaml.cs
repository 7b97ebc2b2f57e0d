/*
 * Overrides the page's appearing hook, which only passes the call on to ContentPage.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Custody
{
    public partial class RightsDetailsPage : ContentPage
    {
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
