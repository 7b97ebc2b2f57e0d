namespace QuateLor.Portable.DependencyServices
{
    /// <summary>
    /// Session and status data shared with the futures app through the account provider.
    /// </summary>
    public interface ICredentialsService
    {
        void SaveDatacheckSession(string session);
        void DeleteDatacheckSession();
        void SaveStatusApp(string status);
        void UpDateStatusApp(string status);
        void DeleteStatusApp();
        void SaveNotiFu(string data);
    }
}
