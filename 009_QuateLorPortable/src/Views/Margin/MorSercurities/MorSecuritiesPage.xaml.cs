/*
 * Forces portrait orientation each time the page appears, and on its first appearance replaces the
 * content with a MorSecuritiesView one second later. On disappearing it drops the App-sent
 * "MorSecuritiesPageViewModelErrorPassword" subscription.
 */
using System;
using QuateLor.Portable.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin.MorSercurities
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MorSecuritiesPage
    {
        public MorSecuritiesPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Once set, stays true, so the delayed content swap is scheduled only once per page
        /// instance.
        /// </summary>
        private bool _isFirst = false;

        protected override void OnAppearing()
        {
            base.OnAppearing();
            DependencyService.Get<IOrientationHandler>().ForcePortrait();
            
            if (!_isFirst)
            {
                _isFirst = true;
                
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {   
                    Content = new MorSecuritiesView();
                    // Returning false stops the timer after one run.
                    return false;
                });
            }
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<App>(Application.Current, "MorSecuritiesPageViewModelErrorPassword");
        }
        
    }
}
