using System.Collections.Generic;

namespace QuateLor.Portable.Models.Dto
{
    /// <summary>
    /// The index list one exchange feed returns (data.ashx?s=index).
    /// </summary>
    public class IndexDto : List<IndexModel>
    {
    }
}
