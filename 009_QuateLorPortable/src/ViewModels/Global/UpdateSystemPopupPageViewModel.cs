/*
 * Prepares the update-system popup when navigation begins. It reads the stored language id, takes
 * an UpdateSystemDto from the navigation parameters, and copies the description for that language
 * into Desc for the view to show. If reading the parameter throws, the error goes to the crash
 * helper instead of being raised.
 */
using AutoMapper;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models.Dto;
using Prism.Commands;
using Prism.Navigation;
using System;
namespace QuateLor.Portable.ViewModels.Global
{
    public class UpdateSystemPopupPageViewModel : ViewModelBase
    {
        private IPropertyService _propertyService;
        private UpdateSystemDto _updateSystem;
        public UpdateSystemDto UpdateSystem
        {
            get => _updateSystem;
            set => SetProperty(ref _updateSystem, value);
        }
        /// <summary>
        /// Set in OnNavigatingTo from the stored "Language" property, or the Vietnamese setting's
        /// id when no such property exists.
        /// </summary>
        private int _currentLanguageId;

        public UpdateSystemPopupPageViewModel(INavigationService navigationService, IPropertyService propertyService) : base(navigationService)
        {
            _propertyService = propertyService;
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
        }

        public override void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
            _currentLanguageId = _propertyService.Exists("Language") ? _propertyService.GetValueAsync<int>("Language") : AppSettings.LanguageVI.Id;
            // When the parameters are null or lack the key, UpdateSystem keeps whatever value it
            // already had.
            if (parameters != null && parameters.ContainsKey(AppConstants.ParameterConstants.UpdateSystemPopup))
            {
                try
                {
                    UpdateSystem = parameters.GetValue<UpdateSystemDto>(AppConstants.ParameterConstants.UpdateSystemPopup);
                    if (UpdateSystem != null)
                    {
                        // Only the two known language ids pick a description, and any other id
                        // leaves Desc as received. Desc is written on the same DTO instance that
                        // the property exposes.
                        if (_currentLanguageId == AppSettings.LanguageVI.Id)
                            UpdateSystem.Desc = UpdateSystem.CSDescVN;
                        else if (_currentLanguageId == AppSettings.LanguageEN.Id)
                            UpdateSystem.Desc = UpdateSystem.CSDescEN;
                    }
                }
                catch (Exception ex)
                {
                    Helpers.Appcenter.CrashesHelper.TrackError(ex);
                }
            }
        }

    }
}
