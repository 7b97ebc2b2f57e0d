/*
 * Deserialization targets for a history response: RightExerciseHistoryData exposes the rows under
 * Table, and each RightExerciseHistory maps one row's keys through JsonProperty attributes into a
 * mix of string and long fields.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Models.RightExercise
{
    public class RightExerciseHistoryData
    {
        public IEnumerable<RightExerciseHistory> Table { get; set; }
    }

    public class RightExerciseHistory
    {
        [JsonProperty("TRANDATE")]
        public string TranDate { get; set; }

        [JsonProperty("TRANTYPE")]
        public string TranType { get; set; }

        [JsonProperty("SUBTYPE")]
        public string Subtype { get; set; }

        [JsonProperty("TRANTYPETEXT")]
        public string TranTypeText { get; set; }

        /// <summary>
        /// The long fields need a number or a numeric string in the payload. An absent key leaves
        /// 0, but a null or non-numeric value makes Json.NET throw, which fails the whole
        /// deserialization and not just this row.
        /// </summary>
        [JsonProperty("RIGHTAMOUNT")]
        public long RightAmount { get; set; }

        [JsonProperty("MONEYAMOUNT")]
        public long MoneyAmount { get; set; }

        [JsonProperty("PAYMONEYAMOUNT")]
        public long PayMoneyAmount { get; set; }

        [JsonProperty("PAYRIGHTAMOUNT")]
        public long PayRightAmount { get; set; }

        [JsonProperty("TRANSSTATUSDETAIL")]
        public string TransStatusDetail { get; set; }

        /// <summary>
        /// TRANSFERRIGHTAMOUNT is a string while RIGHTAMOUNTAFTERTRANSFER is long, so the two
        /// cannot be combined without parsing the first.
        /// </summary>
        [JsonProperty("TRANSFERRIGHTAMOUNT")]
        public string TransferRightAmount { get; set; }

        [JsonProperty("RIGHTAMOUNTAFTERTRANSFER")]
        public long RightAmountAfterTransfer { get; set; }
    }
}
