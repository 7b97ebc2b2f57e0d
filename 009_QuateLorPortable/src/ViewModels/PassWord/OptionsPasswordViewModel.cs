/*
 * View model for the password options page; like its siblings it holds nothing itself and defers
 * to WebViewModel with the injected services.
 */
using Prism.Navigation;
using QuateLor.Portable.Core;
using QuateLor.Portable.Services.Account;
using QuateLor.Portable.Configurations;

namespace QuateLor.Portable.ViewModels.PassWord
{
    public class OptionsPasswordViewModel : WebViewModel
    {
        public OptionsPasswordViewModel(INavigationService navigationService,
                                        IPropertyService propertyService,
                                        IAccountService accountService) : 
                                        base(navigationService, propertyService, accountService)
        {
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // After the base handler, the inherited overload is given the OptionsPassword cookie
            // entry and the OptionsPassword setting as the page URL.
            OnNavigatedTo(AppSettings.WebCookies.OptionsPassword, AppSettings.OptionsPassword);
        }
    }
}
