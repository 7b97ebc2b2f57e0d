/*
 * Declares asynchronous conditional-order calls: history and corporate-action queries filtered by
 * symbol and string dates, deletion by a long Id returning bool, and placement returning an int.
 */
using QuateLor.Portable.Models.ConditionalOrder;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.ConditionalOrder
{
    public interface IConditionalOrderService
    {
        Task<IEnumerable<HistoryStoplossModel>> GetHistoryStoploss(int status, string startDate, string endDate, string symbol);
        Task<bool> DeleteOrderStoploss(long Id);
        Task<IEnumerable<CorporateAction>> GetCorporateActions(string symbol, string startDate, string endDate);
        /// <summary>
        /// The order price is passed as a string but the activation price as a long, so callers
        /// must format the two differently.
        /// </summary>
        Task<int> PlaceConditionalOrder(string strBuySell, string clientcode, string strStockCode, string exchange, long intQuantity, string orderTerms,string intPrice, long activePrice, int typeConditional, string strProductType, string marginContractNo, string broker);
    }
}
