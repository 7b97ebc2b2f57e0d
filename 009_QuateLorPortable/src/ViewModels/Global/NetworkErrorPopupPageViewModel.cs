/*
 * Backs the network-error popup and holds no state of its own.
 */
using Prism.Navigation;

namespace QuateLor.Portable.ViewModels.Global
{
    public class NetworkErrorPopupPageViewModel : ViewModelBase
    {
        public NetworkErrorPopupPageViewModel(INavigationService navigationService) : base(navigationService)
        {

        }

        /// <summary>
        /// This override does not call the base, so any navigation parameters are ignored.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
        }
    }
}
