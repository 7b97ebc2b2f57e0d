/*
 * Builds the rights details page with a loading view, then swaps it for the page content once
 * after a fixed delay.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Custody
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RightsDetailsPage : ContentPage
    {
        public RightsDetailsPage()
        {
            InitializeComponent();

            // The 800 ms delay only sets when the views swap.
            Device.StartTimer(TimeSpan.FromMilliseconds(800), () =>
            {
                LoadingView.IsVisible = false;
                viewContent.IsVisible = true;
                // Returning false stops the timer, so the swap runs once.
                return false;
            });
        }
    }
}
