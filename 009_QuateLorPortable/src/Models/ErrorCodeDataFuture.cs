using System.Collections.Generic;

namespace QuateLor.Portable.Models
{
    /// <summary>
    /// Data of the derivatives error-code table reply.
    /// </summary>
    public class ErrorCodeDataFuture
    {
        public IEnumerable<ErrorCodeInfoFuture> Table { get; set; }
    }
}
