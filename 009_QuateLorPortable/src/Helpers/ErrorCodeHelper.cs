using System;
using System.Threading.Tasks;
using Prism.Ioc;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Database;
using Xamarin.Forms;

namespace QuateLor.Portable.Helpers
{
    /// <summary>
    /// Turns a gateway error code into the message the user reads, from the error tables kept
    /// in the local database, and holds the flags that stop error dialogs from stacking.
    /// </summary>
    public static class ErrorCodeHelper
    {
        /// <summary>
        /// True while an error dialog is on screen; callers then skip showing another.
        /// </summary>
        public static bool IsAppearingDialog { get; set; }

        /// <summary>
        /// True while the forced change-password-at-first-log-in page is shown.
        /// </summary>
        public static bool IsAppearingChangePwFirst { get; set; }

        /// <summary>
        /// The code's message in the app's current language (Vietnamese or English); the generic
        /// processing-error text when the code is unknown or the tables are not loaded.
        /// </summary>
        public static async Task<string> GetErrorMessage(long code)
        {
            var culture = LanguageHelper.CurrentCulture();
            var vietnamese = culture.TwoLetterISOLanguageName == "vi";
            try
            {
                var app = Application.Current as App;
                var errorCode = app == null ? null : await app.Container.Resolve<IDatabaseService>().GetItemErrorCode(code);
                var message = errorCode == null ? null : (vietnamese ? errorCode.ErrorDescVN : errorCode.ErrorDescEN);
                if (!string.IsNullOrWhiteSpace(message))
                {
                    return message;
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            return AppResources.ResourceManager.GetString("THEREWEREANERRORDURINGPROCESSING", culture);
        }
    }
}
