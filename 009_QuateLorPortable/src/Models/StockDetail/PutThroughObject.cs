using System.Collections.Generic;

namespace QuateLor.Portable.Models.StockDetail
{
    /// <summary>
    /// One stock's put-through (negotiated) trading on an exchange feed (data.ashx?s=pt): the
    /// row id (the stock code on HNX) and its fields as [field number, value] pairs, where field
    /// "1" is the stock code and "7" the put-through volume.
    /// </summary>
    public class PutThroughObject
    {
        public string RowID { get; set; }
        public List<List<object>> InfoList { get; set; }
    }
}
