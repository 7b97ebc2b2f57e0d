using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuateLor.Portable.Models.Quotes
{
    /// <summary>
    /// HOSE row id to stock code, read from the HSX quote list, so quotes the HSX hub pushes by
    /// row id can be matched to their stock.
    /// </summary>
    [JsonConverter(typeof(StockIndexHOConverter))]
    public class StockIndexHO : Dictionary<string, string>
    {
    }
}
