using Prism.Commands;
using Prism.Navigation;
using QuateLor.Portable.Services.Version;

namespace QuateLor.Portable.ViewModels.Login
{
    /// <summary>
    /// The prompt shown when a newer version is published: its one button opens the store.
    /// </summary>
    public class UpdateAppPageViewModel : ViewModelBase
    {
        public DelegateCommand UpdateAppCommand { get; }

        public UpdateAppPageViewModel(INavigationService navigationService, IVersionService versionService) : base(navigationService)
        {
            UpdateAppCommand = new DelegateCommand(async () => await versionService.OpenStore());
        }

        /// <summary>No version check from the prompt itself.</summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
        }
    }
}
