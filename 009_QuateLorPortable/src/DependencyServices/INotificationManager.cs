namespace QuateLor.Portable.DependencyServices
{
    public interface INotificationManager
    {
        void InitializeChannel();
        int SendLocalNotification(string title, string message);
    }
}
