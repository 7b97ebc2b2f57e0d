/*
 * Wraps the JSON "Table" array of cached price entries so the whole payload can be deserialized.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace QuateLor.Portable.Models
{
    public class CachePriceOrderResource
    {
        [JsonProperty("Table")]
        public IEnumerable<CachePriceOrder> Table { get; set; }
    }
}
