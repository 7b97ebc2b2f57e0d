/*
 * Hosts the news screen: the constructor registers this page with the running App, and each
 * appearance forces portrait while the first one swaps in a NewsView half a second later.
 */
using QuateLor.Portable.Core;
using QuateLor.Portable.Models.Enums;
using QuateLor.Portable.Views.News;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info
{
	// 혹시 몰라서 name을 바꾸지 않음.
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NewsPage : ContentPage
	{
        bool _isFirst = false;
        App myApp;
        public NewsPage()
		{
			InitializeComponent();
			myApp = Application.Current as App;
            if (myApp != null)
            {
                myApp.Page = CurrentPage.News;
                myApp.CurrentShowPage = this;
            }
        }

		protected override void OnAppearing()
		{
			base.OnAppearing();

			DependencyService.Get<IOrientationHandler>().ForcePortrait();

			if (_isFirst == false)
			{
				// Set before the timer starts, so later appearances never schedule a second
				// NewsView.
				_isFirst = true;

				Device.StartTimer(TimeSpan.FromSeconds(0.5), () =>
					{
						Content = new NewsView();

						// Returning false stops the timer after this single run.
						return false;
					});
			}
		}

        protected override void OnDisappearing()
        {            
            base.OnDisappearing();
        }
    }
}
