using System.Collections.Generic;

namespace QuateLor.Portable.Models
{
    /// <summary>
    /// Every HOSE stock's entry of the HSX quote list (data.ashx?s=quote&amp;l=All): stock code to its fields, its row id ("RowID") first and then its latest right ("BE" to the right's code).
    /// </summary>
    public class RightCodeHsxDto : Dictionary<string, Dictionary<string, string>>
    {
    }
}
