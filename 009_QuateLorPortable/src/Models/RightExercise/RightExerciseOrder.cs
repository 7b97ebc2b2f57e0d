/*
 * Holds one right-exercise order and its result as a flat record that Newtonsoft.Json maps to and
 * from JSON; each attribute fixes the wire key, so renaming a property keeps the key.
 */
using Newtonsoft.Json;

namespace QuateLor.Portable.Models.RightExercise
{
    public class RightExerciseOrder
    {
        [JsonProperty("ClientCode")]
        public string ClientCode { get; set; }

        [JsonProperty("Account")]
        public string Account { get; set; }

        [JsonProperty("SessionNo")]
        public string SessionNo { get; set; }

        [JsonProperty("PurchaseRightCode")]
        public string PurchaseRightCode { get; set; }

        [JsonProperty("RegType")]
        public string RegType { get; set; }

        /// <summary>
        /// Quantities and amounts stay strings, so their text passes through without numeric
        /// parsing.
        /// </summary>
        [JsonProperty("RightAmount")]
        public string RightAmount { get; set; }

        [JsonProperty("MoneyAmount")]
        public string MoneyAmount { get; set; }

        [JsonProperty("Description")]
        public string Description { get; set; }

        [JsonProperty("TranQtyReg")]
        public string TranQtyReg { get; set; }

        [JsonProperty("TranAmtReg")]
        public string TranAmtReg { get; set; }

        /// <summary>
        /// Numeric unlike the rest; when a reply lacks this key it stays 0.
        /// </summary>
        [JsonProperty("ErrorCode")]
        public long ErrorCode { get; set; }

        [JsonProperty("ErrorMessage")]
        public string ErrorMessage { get; set; }
    }
}
