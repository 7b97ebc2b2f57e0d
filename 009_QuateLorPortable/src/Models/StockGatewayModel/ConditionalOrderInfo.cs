/*
 * Mutable data holder for one conditional stock order, carrying client, exchange, stock, quantity,
 * prices, side, status, validity dates and an error code and message; it has no logic, so any
 * checks on these values belong to the code that fills or reads it.
 */
namespace QuateLor.Portable.Models.StockGatewayModel
{
    public class ConditionalOrderInfo
    {
        public string ClientCode { get; set; }
        public string Exchange { get; set; }
        public string StockCode { get; set; }
        public long Quantity { get; set; }
        public string OrderTerms { get; set; }
        /// <summary>
        /// Price and ActivePrice are whole longs, so any scaling of fractional prices is up to
        /// callers.
        /// </summary>
        public long Price { get; set; }
        public long ActivePrice { get; set; }
        public int Greater { get; set; }
        public string ProductType { get; set; }
        public string ContractNo { get; set; }
        public string Broker { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMess { get; set; }
        public string BuySell { get; set; }
        public long Status { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string Symbol { get; set; }
        public long TranID { get; set; }
        public string ClientRowID { get; set; }
    }
}
