/*
 * Lets the user choose whether the place-order screen uses its default display. The choice is read
 * from the property service under "IsPlaceOrderDisplayDefault" on navigation and written back on
 * save. The display command sets the flag from a string parameter. Save stores the properties and
 * then navigates back, while go-back leaves without storing anything.
 */
using System;
using System.Threading.Tasks;
using QuateLor.Portable.Core;
using Prism.Commands;
using Prism.Navigation;

namespace QuateLor.Portable.ViewModels.Order
{
    public class PlaceOrderSettingsPopupViewModel : ViewModelBase
    {
        private readonly INavigationService _navigationService;
        private readonly IPropertyService _propertyService;

        private bool _isDefaultDisplay;
        public bool IsDefaultDisplay
        {
            get => _isDefaultDisplay;
            set => SetProperty(ref _isDefaultDisplay, value);
        }

        public System.Windows.Input.ICommand GoBackCommand { get; set; }

        public System.Windows.Input.ICommand SaveCommand { get; set; }

        public DelegateCommand<string> DisplayCommand { get; set; }
        public PlaceOrderSettingsPopupViewModel(INavigationService navigationService, IPropertyService propertyService)
            : base(navigationService)
        {
            _navigationService = navigationService;
            _propertyService = propertyService;

            SaveCommand = new DelegateCommand(async () =>
            {
                await Save();
            });

            GoBackCommand = new DelegateCommand(async () =>
            {
                await _navigationService.GoBackAsync();
            });
            
            DisplayCommand = new DelegateCommand<string>(isFull =>
            {
                // Only the exact string "1" sets the flag; null, empty, "0" or any other text
                // clears it.
                IsDefaultDisplay = !string.IsNullOrEmpty(isFull) && isFull.Equals("1");
            });
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            
            IsDefaultDisplay = _propertyService.GetValueAsync<bool>("IsPlaceOrderDisplayDefault");
        }

        private async Task Save()
        {
            // The value is set before SavePropertiesAsync so the save includes it, and navigation
            // waits until saving completes.
            _propertyService.SetValue("IsPlaceOrderDisplayDefault", IsDefaultDisplay);
            await _propertyService.SavePropertiesAsync();
            await _navigationService.GoBackAsync();
        }
    }
}
