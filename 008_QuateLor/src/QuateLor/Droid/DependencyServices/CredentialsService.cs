using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.DependencyServices;
using Xamarin.Essentials;

namespace QuateLor.Droid.DependencyServices
{
    /// <summary>
    /// Session and status data shared with the futures app. The session is a secret, so it is kept in secure
    /// storage; the app's running status and the notification hand-off for the futures app are preferences.
    /// </summary>
    public class CredentialsService : ICredentialsService
    {
        public void SaveDatacheckSession(string session)
        {
            SecureStorage.SetAsync(AccountConstants.SynchronizeAccount, session);
        }

        public void DeleteDatacheckSession()
        {
            SecureStorage.Remove(AccountConstants.SynchronizeAccount);
        }

        public void SaveStatusApp(string status)
        {
            Preferences.Set(AccountConstants.StatusApp, status);
        }

        public void UpDateStatusApp(string status)
        {
            Preferences.Set(AccountConstants.StatusApp, status);
        }

        public void DeleteStatusApp()
        {
            Preferences.Remove(AccountConstants.StatusApp);
        }

        public void SaveNotiFu(string data)
        {
            Preferences.Set(TradingConstants.TypeNotiFu, data);
        }
    }
}
