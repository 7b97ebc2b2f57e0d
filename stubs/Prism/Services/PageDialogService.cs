// Stand-in for Prism (not served here): shows alerts with Page.DisplayAlert on the topmost page (popups first),
// so the platform answers them through Xamarin.Forms' alert message.
using System.Threading.Tasks;
using Prism.Common;
using Xamarin.Forms;

namespace Prism.Services
{
    internal class PageDialogService : IPageDialogService
    {
        public Task DisplayAlertAsync(string title, string message, string cancelButton)
        {
            return GetPage().DisplayAlert(title, message, cancelButton);
        }

        public Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton)
        {
            return GetPage().DisplayAlert(title, message, acceptButton, cancelButton);
        }

        private static Page GetPage()
        {
            return PageUtilities.GetTopPage() ?? new ContentPage();
        }
    }
}
