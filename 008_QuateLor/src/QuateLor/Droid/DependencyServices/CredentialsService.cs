using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Droid.Providers.Database;
using QuateLor.Portable.DependencyServices;

namespace QuateLor.Droid.DependencyServices
{
    /// <summary>
    /// Session and status data shared with the futures app: rows of the accounts table, which the account
    /// providers answer to other apps.
    /// </summary>
    public class CredentialsService : ICredentialsService
    {
        private readonly AccountDatabase _database = new AccountDatabase(Android.App.Application.Context);

        public void SaveDatacheckSession(string session)
        {
            _database.Save(AccountConstants.SynchronizeAccount, session);
        }

        public void DeleteDatacheckSession()
        {
            _database.Delete(AccountConstants.SynchronizeAccount);
        }

        public void SaveStatusApp(string status)
        {
            _database.Save(AccountConstants.StatusApp, status);
        }

        public void UpDateStatusApp(string status)
        {
            _database.Save(AccountConstants.StatusApp, status);
        }

        public void DeleteStatusApp()
        {
            _database.Delete(AccountConstants.StatusApp);
        }

        public void SaveNotiFu(string data)
        {
            _database.Save(TradingConstants.TypeNotiFu, data);
        }
    }
}
