/*
 * Exposes the app-wide contact center list from AppSettings to a contact popup and, at
 * construction, reads the saved language id, falling back to the Vietnamese language id when none
 * is stored. ContactCenterDisplay adds display text taken from the Vietnamese center name.
 */
using Prism.Navigation;
using System.Collections.Generic;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;

namespace QuateLor.Portable.ViewModels.Home
{
    public class ContactCenterDisplay : ContactCenter
    {
        public string DisplayText { get => CenterName_VI; }
    }

    public class ContactPopupPageViewModel : ViewModelBase
    {
        private readonly IPropertyService _propertyService;
        private int _language;
        /// <summary>
        /// Reads AppSettings.ContactCenters on every get instead of keeping a field.
        /// </summary>
        public List<ContactCenter> ContactCenters { get => AppSettings.ContactCenters; }

        public ContactPopupPageViewModel(INavigationService navigationService, IPropertyService propertyService) : base(navigationService)
        {
            _propertyService = propertyService;
            _language = _propertyService.Exists("Language") ? _propertyService.GetValueAsync<int>("Language") : AppSettings.LanguageVI.Id;
        }
    }
}
