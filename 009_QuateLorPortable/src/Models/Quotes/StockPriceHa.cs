using System.Collections.Generic;

namespace QuateLor.Portable.Models.Quotes
{
    /// <summary>
    /// A quote update pushed by the HNX hub (HNX and UPCOM stocks): stock code to its changed fields (numbered field to value).
    /// </summary>
    public class StockPriceHa : Dictionary<string, Dictionary<string, string>>
    {
    }
}
