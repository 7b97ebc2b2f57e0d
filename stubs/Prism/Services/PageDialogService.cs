// Stand-in for Prism (not served here): shows alerts with Page.DisplayAlert on the topmost page (popups first),
// on the main thread, so the platform answers them through Xamarin.Forms' alert message; an answered alert
// resumes its caller on the main thread at once (no thread-pool hop).
using System;
using System.Threading.Tasks;
using Prism.Common;
using Xamarin.Forms;

namespace Prism.Services
{
    internal class PageDialogService : IPageDialogService
    {
        public Task DisplayAlertAsync(string title, string message, string cancelButton)
        {
            return OnMainThread(page => page.DisplayAlert(title, message, cancelButton).ContinueWith(t => true, TaskContinuationOptions.ExecuteSynchronously));
        }

        public Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton)
        {
            return OnMainThread(page => page.DisplayAlert(title, message, acceptButton, cancelButton));
        }

        private static Task<bool> OnMainThread(Func<Page, Task<bool>> show)
        {
            Func<Task<bool>> run = () => show(PageUtilities.GetTopPage() ?? new ContentPage());
            return Device.IsInvokeRequired ? Device.InvokeOnMainThreadAsync(run) : run();
        }
    }
}
