using System.Collections.Generic;

namespace QuateLor.Portable.Models.AccountManagement
{
    /// <summary>
    /// Data of the expired covered warrant reply.
    /// </summary>
    public class DataExpiredCovered
    {
        public IEnumerable<ExpiredCoveredModel> Table { get; set; }
    }
}
