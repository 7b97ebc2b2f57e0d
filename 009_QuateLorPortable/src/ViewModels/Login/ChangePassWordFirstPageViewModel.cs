/*
 * Shows the first-login password change as a web page: on navigation it passes the base class the
 * first-login cookie setting and URL from AppSettings. It also adds a back command that returns to
 * the login page.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Services.Account;
using Prism.Commands;
using Prism.Navigation;
using System.Windows.Input;
namespace QuateLor.Portable.ViewModels.Login
{
    public class ChangePassWordFirstPageViewModel : WebViewModel
    {
        public ChangePassWordFirstPageViewModel(INavigationService navigationService, IPropertyService propertyService, IAccountService accountService) : base(navigationService, propertyService, accountService)
        {
            // The absolute "/LoginPage" path resets the Prism navigation stack.
            // ErrorCodeHelper.IsAppearingChangePwFirst is cleared only after that navigation
            // completes.
            BackCommand = new DelegateCommand(async () =>
            {
                await navigationService.NavigateAsync("/LoginPage");
                ErrorCodeHelper.IsAppearingChangePwFirst = false;
            });
        }
        public ICommand BackCommand { get; set; }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            OnNavigatedTo(AppSettings.WebCookies.ChangePassWordFirst, AppSettings.ChangePassWordAccountFirstUrl);
        }
    }
}
