using System.Collections.Generic;

namespace QuateLor.Portable.Models.Notification
{
    /// <summary>
    /// Data of the notification detail reply; its first row is the notification.
    /// </summary>
    public class NotiDetailTable
    {
        public IEnumerable<NotiDetailModel> Table { get; set; }
    }
}
