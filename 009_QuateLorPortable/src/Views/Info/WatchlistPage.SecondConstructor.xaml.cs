/*
 * Builds the watchlist page with its own view model as binding context and runs that view model's
 * appearing command each time the page shows; a failure in either step publishes a "crash" message
 * carrying the page's constant.
 */
using System;
using QuateLor.Portable.ViewModels;
using Prism.Navigation;
using Syncfusion.ListView.XForms;
using Syncfusion.ListView.XForms.Control.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class WatchlistPage : ContentPage
	{
		private PageWatchlistViewModel _vm;

		public WatchlistPage()
		{
			try
			{
				InitializeComponent();
				// The same view model instance serves as the binding context and as the field that
				// OnAppearing uses later.
				BindingContext = _vm = new PageWatchlistViewModel(null);
			}
			catch (Exception ex)
			{
				Xamarin.Forms.MessagingCenter.Subscribe<object, string>(this, "crash", (m, msg) => { Xamarin.Forms.MessagingCenter.Unsubscribe<object, string>(this, "crash"); });
				Xamarin.Forms.MessagingCenter.Send(this, "crash", PageWatchlistConstant.PageWatchList);
			}
		}

		protected override void OnAppearing()
		{
			try
			{
				base.OnAppearing();
				// If construction threw, the field stays null and the appearing command is
				// skipped.
				if (_vm != null)
				{
					_vm.AppearingCommand.Execute(null);
				}
			}
			catch (Exception ex)
			{
				_vm.IsRefreshing = true;
				_vm.OnCheckRiskStatus();
				Xamarin.Forms.MessagingCenter.Subscribe<object, string>(this, "crash", (m, msg) => { Xamarin.Forms.MessagingCenter.Unsubscribe<object, string>(this, "crash"); });
				Xamarin.Forms.MessagingCenter.Send(this, "crash", PageWatchlistConstant.PageWatchList);
			}
		}
	}
}
