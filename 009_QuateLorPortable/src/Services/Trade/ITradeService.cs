/*
 * Declares order-entry calls that each return an int. Placing takes the full order, including
 * trading password and IP source; cancelling needs only client code, input source and transaction
 * id.
 */
using System.Threading.Tasks;
namespace QuateLor.Portable.Services.Trade
{
    public interface ITradeService
    {
        Task<int> PlaceOrder(string strAccount, string exchange, string strStockCode, long intQuantity,
            long intPrice, string strPriceType, string strProductType, string strBuySell, string strSource,
            string strTradingPassword, string marginContractNo, string strIPSource);
        Task<int> CancelOrder(string clientCode, string strInputFrom, long tranId);
        /// <summary>
        /// Takes both quantity and orgQuantity, so the implementation receives the new and prior
        /// quantities together with the transaction id.
        /// </summary>
        Task<int> ModifyOrder(string clientCode, string strExchange, long tranId,
                       string buysell, string stockcode, long quantity, long orgQuantity,
                       long price, string orderPlacedBy, string priceType, string marginContractNo,
                       string productType, string InputFrom, string strIPSource);
    }
}
