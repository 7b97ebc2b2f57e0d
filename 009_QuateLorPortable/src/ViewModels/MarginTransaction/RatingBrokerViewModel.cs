/*
 * Sets a resource title and, on each navigation to the page, passes the RatingBroker cookie type
 * and address from AppSettings to the base web view model's two-argument OnNavigatedTo, which
 * loads the page.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Account;
using Prism.Navigation;

namespace QuateLor.Portable.ViewModels.MarginTransaction
{
    public class RatingBrokerViewModel : WebViewModel
    {
        public RatingBrokerViewModel(INavigationService navigationService, IPropertyService propertyService,
            IAccountService accountService) 
            : base(navigationService, propertyService, accountService)
        {
            Title = AppResources._1111181;
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            OnNavigatedTo(AppSettings.WebCookies.RatingBroker, AppSettings.RatingBroker);
        }
    }
}
