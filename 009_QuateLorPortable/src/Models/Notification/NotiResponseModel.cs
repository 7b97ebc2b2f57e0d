namespace QuateLor.Portable.Models.Notification
{
    /// <summary>
    /// Data of the unread-count, read-status and device registration replies: the number of
    /// unread notifications.
    /// </summary>
    public class NotiResponseModel
    {
        public int Count { get; set; }
    }
}
