/*
 * DividendceHistoryData exposes the rows under Table as AdvanceDividendceHistory items. Each item
 * is filled from its JsonProperty keys into string properties, so amounts, fees and statuses need
 * parsing before arithmetic or numeric comparison. WorkingTime stands apart: it holds two DateTime
 * values and has no JSON attributes.
 */
using Newtonsoft.Json;
using Prism.Mvvm;
using QuateLor.Portable.Helpers;
using System;
using System.Collections.Generic;

namespace QuateLor.Portable.Models.RightExerciseAdvance
{
    public class DividendceHistoryData
    {
        public IEnumerable<AdvanceDividendceHistory> Table { get; set; }
    }

    public class AdvanceDividendceHistory
    {
        [JsonProperty("ADVID")]
        public string Advid { get; set; }

        [JsonProperty("CONTRACTDATE")]
        public string ContractDate { get; set; }

        [JsonProperty("CONTRACTNUMBER")]
        public string ContractNumber { get; set; }

        [JsonProperty("STXINUNGTRUOC")]
        public string StxinUngTruoc { get; set; }

        [JsonProperty("ADVFEE")]
        public string AdvFee { get; set; }

        [JsonProperty("ADVAMOUNT")]
        public string AdvAmount { get; set; }

        [JsonProperty("PURCHASERIGHTCODE")]
        public string PurchaseRightCode { get; set; }

        [JsonProperty("UTACTIVEDATEVN")]
        public string Utactivedatevn { get; set; }

        [JsonProperty("IADVSTATUS")]
        public string IadvStatus { get; set; }

        [JsonProperty("ADVSTATUS2")]
        public string AdvStatus2 { get; set; }

        [JsonProperty("GDTYPE")]
        public string GdType { get; set; }

        [JsonProperty("STUT2")]
        public string Stut2 { get; set; }

        [JsonProperty("PUT2")]
        public string Put2 { get; set; }

        [JsonProperty("STNT2")]
        public string Stnt2 { get; set; }

        /// <summary>
        /// OrderBy is kept as text, so sorting rows by it compares strings: "10" sorts before "9"
        /// unless it is parsed first.
        /// </summary>
        [JsonProperty("ORDERBY")]
        public string OrderBy { get; set; }
    }

    /// <summary>
    /// Unset members hold DateTime.MinValue, and nothing here checks that BeginTime precedes
    /// EndTime.
    /// </summary>
    public class WorkingTime
    {
        public DateTime BeginTime { get; set; }
        public DateTime EndTime { get; set; }
    }
}
