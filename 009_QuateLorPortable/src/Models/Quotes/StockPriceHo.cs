using System.Collections.Generic;

namespace QuateLor.Portable.Models.Quotes
{
    /// <summary>
    /// A quote update pushed by the HSX hub: HOSE row id (or, once translated, stock code) to its changed fields (numbered field to value).
    /// </summary>
    public class StockPriceHo : Dictionary<string, Dictionary<string, string>>
    {
    }
}
