/*
 * Shows the feedback web page by running the base navigation handling and then passing the comment
 * cookie setting and the feedback address to the inherited web-view overload.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Services.Account;
using Prism.Navigation;

namespace QuateLor.Portable.ViewModels.Feedback
{
    public class FeedbackPageViewModel : WebViewModel
    {
        public FeedbackPageViewModel(INavigationService navigationService, IPropertyService propertyService, IAccountService accountService) : base(navigationService, propertyService, accountService)
        {
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // The two-argument OnNavigatedTo comes from WebViewModel and runs only after the base
            // call.
            OnNavigatedTo(AppSettings.WebCookies.Comment, AppSettings.FeedbackUrl);
        }
    }
}
