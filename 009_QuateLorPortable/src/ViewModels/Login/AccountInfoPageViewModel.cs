/*
 * Each time the page is navigated to, this hands its web-view base class the accounts cookie
 * setting and the mobile account-info URL from AppSettings. All other behaviour comes from that
 * base class.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Services.Account;
using Prism.Navigation;

namespace QuateLor.Portable.ViewModels.Login
{
    public class AccountInfoPageViewModel : WebViewModel
    {
        public AccountInfoPageViewModel(INavigationService navigationService, IPropertyService propertyService, IAccountService accountService) : base(navigationService, propertyService, accountService)
        {
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Runs after the base navigation handler, passing the page-specific cookie key and URL
            // to the base's two-argument overload.
            OnNavigatedTo(AppSettings.WebCookies.Accounts, AppSettings.AccountInfoUrlMobile);
        }
    }

}
