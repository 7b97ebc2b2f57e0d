/*
 * An empty view model for order notifications, with no members.
 */
namespace QuateLor.Portable.ViewModels.Notification
{
    internal class OrderNotiPageViewModel
    {
        public OrderNotiPageViewModel()
        {
        }
    }
}
