using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.ConditionalOrder;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.RequestProvider;

namespace QuateLor.Portable.Services.ConditionalOrder
{
    /// <summary>
    /// Conditional (EzStoploss) orders on the gateway's trade controller: place, history, cancel, and the stock's
    /// corporate actions. Lists come back empty and the place call returns -1 when the call fails.
    /// </summary>
    public class ConditionalOrderService : IConditionalOrderService
    {
        private readonly IRequestProvider _provider;
        private readonly string _controller;

        public ConditionalOrderService(IRequestProvider provider)
        {
            _provider = provider;
            _controller = StockGatewaySettings.Instance.Controllers.Trade;
        }

        public async Task<IEnumerable<HistoryStoplossModel>> GetHistoryStoploss(int status, string startDate, string endDate, string symbol)
        {
            try
            {
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("status", status),
                    new RequestParameter("from_date", startDate),
                    new RequestParameter("to_date", endDate),
                    new RequestParameter("symbol", symbol)
                };
                var result = await _provider.GetAsync<TableModel<List<HistoryStoplossModel>>>($"{_controller}/stoploss", parameters);
                return result?.Code == 0 && result.Data?.Table != null ? result.Data.Table : new List<HistoryStoplossModel>();
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                return new List<HistoryStoplossModel>();
            }
        }

        public async Task<bool> DeleteOrderStoploss(long Id)
        {
            try
            {
                var parameters = new List<RequestParameter> { new RequestParameter("TranID", Id) };
                var result = await _provider.DeleteAsync<ConditionalOrderInfo>($"{_controller}/stoploss", parameters);
                return result?.Code == 0 && result.Data?.ErrorCode == 0;
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                return false;
            }
        }

        public async Task<IEnumerable<CorporateAction>> GetCorporateActions(string symbol, string startDate, string endDate)
        {
            try
            {
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("symbol", symbol),
                    new RequestParameter("from_date", startDate),
                    new RequestParameter("to_date", endDate)
                };
                var result = await _provider.GetAsync<TableModel<List<CorporateAction>>>($"{_controller}/corporate_action", parameters);
                return result?.Code == 0 && result.Data?.Table != null ? result.Data.Table : new List<CorporateAction>();
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                return new List<CorporateAction>();
            }
        }

        /// <summary>
        /// The gateway's ErrorCode (0 placed), its Code when the reply carries no data, -1 when the call fails.
        /// typeConditional is 1 when the order fires as the price rises to activePrice, 0 as it falls to it.
        /// </summary>
        public async Task<int> PlaceConditionalOrder(string strBuySell, string clientcode, string strStockCode, string exchange, long intQuantity, string orderTerms, string intPrice, long activePrice, int typeConditional, string strProductType, string marginContractNo, string broker)
        {
            try
            {
                exchange = StockHelper.GetExchange(exchange);
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("BuySell", strBuySell),
                    new RequestParameter("ClientCode", clientcode),
                    new RequestParameter("StockCode", strStockCode),
                    new RequestParameter("Exchange", exchange == "HSX" ? "HSX" : "HNX"),
                    new RequestParameter("Quantity", intQuantity),
                    new RequestParameter("OrderTerms", orderTerms),
                    new RequestParameter("Price", intPrice),
                    new RequestParameter("ActivePrice", activePrice),
                    new RequestParameter("Greater", typeConditional),
                    new RequestParameter("ProductType", strProductType),
                    new RequestParameter("ContractNo", marginContractNo),
                    new RequestParameter("Broker", broker)
                };
                var result = await _provider.PostAsync<ConditionalOrderInfo>($"{_controller}/stoploss", parameters);
                if (result == null)
                {
                    return -1;
                }
                return result.Data != null ? result.Data.ErrorCode : result.Code;
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                return -1;
            }
        }
    }
}
