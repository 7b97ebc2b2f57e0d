namespace QuateLor.Portable.DependencyServices
{
    public interface ISettingsService
    {
        void OpenSettings();
        bool GetApplicationPermissionNotifications();
        bool GetApplicationSoundNotifications();
    }
}
