/*
 * Shows the system update popup at most once until it is hidden, using a static flag shared by
 * every caller. DisplayPopupShovel returns false for a null dto and true when the popup is already
 * up. For CSStatus 0 with all six description, date and time fields filled, it clears the popup
 * stack and navigates to UpdateSystemPopupPage with the dto as a parameter, then returns true. Any
 * other case returns false.
 */
using System.Threading.Tasks;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Models.Dto;
using Prism.Navigation;

namespace QuateLor.Portable.Helpers
{
    public class UpdateSystemHelper
    {
        public static bool IsShowPopupShovel;

        public static async Task<bool> DisplayPopupShovel(INavigationService navigationService,
            UpdateSystemDto obj)
        {
            if (obj == null) return false;

            if (IsShowPopupShovel)
            {
                return true;
            }

            if (obj.CSStatus == 0)
            {
                if (!string.IsNullOrEmpty(obj.CSDescEN) && !string.IsNullOrEmpty(obj.CSDescVN) &&
                    !string.IsNullOrEmpty(obj.CSFromDate) &&
                    !string.IsNullOrEmpty(obj.CSFromTime) && !string.IsNullOrEmpty(obj.CSToTime) &&
                    !string.IsNullOrEmpty(obj.CSTodate))
                {
                    // The flag is set before the awaits, so a call that arrives during navigation
                    // returns true instead of opening a second popup.
                    IsShowPopupShovel = true;
                    await navigationService.ClearPopupStackAsync();
                    var param = new NavigationParameters
                    {
                        {ParameterConstants.UpdateSystemPopup, obj}
                    };
                    await navigationService.NavigateAsync("UpdateSystemPopupPage", param);
                    return true;
                }
            }
            else
            {
                IsShowPopupShovel = false;
            }

            return false;
        }

        public static async void HideDisplayPopupShovel(INavigationService navigationService)
        {
            await navigationService.ClearPopupStackAsync();
            IsShowPopupShovel = false;
        }
    }
}
