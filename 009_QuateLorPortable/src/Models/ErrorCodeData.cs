using System.Collections.Generic;

namespace QuateLor.Portable.Models
{
    /// <summary>
    /// Data of the trading error-code table reply.
    /// </summary>
    public class ErrorCodeData
    {
        public IEnumerable<ErrorCodeInfo> Table { get; set; }
    }
}
