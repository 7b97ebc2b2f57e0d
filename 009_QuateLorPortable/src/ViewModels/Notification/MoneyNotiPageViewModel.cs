/*
 * Holds no state or behavior; it only has a parameterless constructor.
 */
namespace QuateLor.Portable.ViewModels.Notification
{
    class MoneyNotiPageViewModel
    {
        public MoneyNotiPageViewModel()
        {
        }
    }
}
