namespace QuateLor.Portable.Models.Notification
{
    /// <summary>
    /// The full text of one notification (notification detail reply).
    /// </summary>
    public class NotiDetailModel
    {
    }
}
