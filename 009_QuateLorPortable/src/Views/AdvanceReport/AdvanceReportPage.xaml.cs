/*
 * Shows the page's XAML content, then swaps in an AdvanceReportView one second after its first
 * appearance; every appearance also forces portrait orientation through a platform service.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.Core;

namespace QuateLor.Portable.Views.AdvanceReport
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdvanceReportPage : ContentPage
    {
        bool _isFirst = false;
        public AdvanceReportPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            if (!_isFirst)
            {
                _isFirst = true;
                // Returning false stops the timer, so the content swap runs only once.
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                        Content = new AdvanceReportView();
                    return false;
                });
            }
            base.OnAppearing();
            DependencyService.Get<IOrientationHandler>().ForcePortrait();
        }
    }
}
