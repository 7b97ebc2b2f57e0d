using System.Collections.Generic;

namespace QuateLor.Portable.Models
{
    /// <summary>
    /// A live index update from a quote hub: index code to its changed fields (field name to
    /// value).
    /// </summary>
    public class IndexPriceDto : Dictionary<string, Dictionary<string, string>>
    {
    }
}
