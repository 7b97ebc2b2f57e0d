using Newtonsoft.Json;
using System.Collections.ObjectModel;

namespace QuateLor.Portable.Models.Derivatves
{
    /// <summary>
    /// The JSON "Info" array is read into QuoteDSListAll as key and value pairs.
    /// </summary>
    public class QuoteDSList
    {
        /// <summary>
        /// id din
        /// </summary>
        public string RowID { get; set; }

        /// <summary>
        /// Cac tag trong DS
        /// </summary>
        [JsonProperty("Info")]
        public ObservableCollection<QuoteDS> QuoteDSListAll { get; set; }
    }

    /// <summary>
    /// One tag of a derivatives quote, kept as a pair of strings and not parsed.
    /// </summary>
    public class QuoteDS
    {
        /// <summary>
        /// dinh nghia tag trong DS (gieng FIX MSG)
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Ket qua tra ve cua tag tren
        /// </summary>
        public string Value { get; set; }
    }
}
