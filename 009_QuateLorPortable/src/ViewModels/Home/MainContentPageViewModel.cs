/*
 * Each time navigation reaches the main content page, deletes a file through the platform
 * IHandleFile dependency service. If the app reports the main content page as current, it then
 * pops the first tab's navigation stack back to its root.
 */
using System;
using Prism.Navigation;
using QuateLor.Portable.Core;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Models.Enums;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.Home
{
    public class MainContentPageViewModel : ViewModelBase
    {
        public MainContentPageViewModel(INavigationService navigationService) : base(navigationService)
        {
        }

        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
            DependencyService.Get<IHandleFile>().Delete();

            var app = Xamarin.Forms.Application.Current as App;
            if (app.Page == CurrentPage.MainContent)
            {
                // The casts require CurrentShowPage to be a TabbedPage whose first child is a
                // NavigationPage, or an InvalidCastException is thrown.
                await ((NavigationPage)((TabbedPage)app.CurrentShowPage).Children[0]).PopToRootAsync();
            }
        }
    }
}
