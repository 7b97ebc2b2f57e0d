using System.Collections.Generic;

namespace QuateLor.Portable.Models.Notification
{
    /// <summary>
    /// Data of the latest-notifications reply.
    /// </summary>
    public class NotiModelTable
    {
        public IEnumerable<NotiModelExtension> Table { get; set; }
    }
}
