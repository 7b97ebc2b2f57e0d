using System.Collections.Generic;

namespace QuateLor.Portable.Models
{
    /// <summary>
    /// The latest corporate right of each HNX or UPCOM stock (data.ashx?s=quote): stock code to its right entries (right key, e.g. "232", to the right's code).
    /// </summary>
    public class RightCodeDto : Dictionary<string, Dictionary<string, string>>
    {
    }
}
