/*
 * View model for the change-password page, built like the other password pages: it has no fields
 * and passes all three services straight to WebViewModel.
 */
using Prism.Navigation;
using QuateLor.Portable.Core;
using QuateLor.Portable.Services.Account;
using QuateLor.Portable.Configurations;

namespace QuateLor.Portable.ViewModels.PassWord
{
    public class ChangePasswordViewModel : WebViewModel
    {
        public ChangePasswordViewModel(INavigationService navigationService,
                                        IPropertyService propertyService,
                                        IAccountService accountService)
            : base(navigationService, propertyService, accountService)
        {
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Once the base handler has run, this pairs the ChangePassMobile cookie entry with the
            // ChangePassMobile setting, which serves as the URL here.
            OnNavigatedTo(AppSettings.WebCookies.ChangePassMobile, AppSettings.ChangePassMobile);
        }
    }
}
