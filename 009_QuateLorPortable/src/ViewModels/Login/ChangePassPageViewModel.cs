/*
 * Each time the page is navigated to, this passes its web-view base class the change-password
 * cookie setting and the mobile change-password URL from AppSettings. Everything else is inherited
 * from that base class.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Services.Account;
using Prism.Navigation;

namespace QuateLor.Portable.ViewModels.Login
{
    public class ChangePassPageViewModel : WebViewModel
    {
        public ChangePassPageViewModel(INavigationService navigationService, IPropertyService propertyService, IAccountService accountService) : base(navigationService, propertyService, accountService)
        {
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Runs after the base handler and supplies this page's cookie key and URL to the
            // base's two-argument overload.
            OnNavigatedTo(AppSettings.WebCookies.ChangePassWord, AppSettings.ChangePassMobile);
        }
    }

}
