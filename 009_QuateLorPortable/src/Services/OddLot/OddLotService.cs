/*
 * Places, cancels and lists odd-lot orders through the gateway's odd-lot controller. The two order
 * methods return an int status with three possible sources. It is the error code from Data when
 * the response Code is 0, the response Code otherwise, and -1 when the response is null or
 * anything throws, since their catch blocks swallow every exception. The two list methods return
 * the response Table on Code 0, and an empty list on any other code, a null response or an
 * exception. Callers can therefore enumerate the result without a null check unless Table itself
 * is null.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.RequestProvider;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.OddLot
{
    public class OddLotService : IOddLotService
    {
        private readonly IRequestProvider _provider;
        private readonly string _controller;

        public OddLotService(IRequestProvider provider)
        {
            _provider = provider;
            _controller = StockGatewaySettings.Instance.Controllers.OddLot;
        }

        public async Task<int> AddOddLotOrder(string clientCode, string tradingPassword, string exchange, string stockCode, long quantity, long price)
        {
            try
            {
                // TradingAccount is always sent as the fixed text 'INTERNET'; the client code
                // travels as OrderPlacedBy.
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("TradingAccount", "INTERNET"),
                    new RequestParameter("Exchange", exchange),
                    new RequestParameter("StockCode", stockCode),
                    new RequestParameter("Quantity", quantity),
                    new RequestParameter("Price", price),
                    new RequestParameter("OrderPlacedBy", clientCode),
                    new RequestParameter("TradingPassword", tradingPassword)
                };
                // This new instance is overwritten by the awaited result on the next line, so a
                // null from the provider still reaches the null check.
                var result = new ResponseModel<OddLotOrderInfoTemplate>();
                result = await _provider.PostAsync<OddLotOrderInfoTemplate>($"{_controller}/order", parameters);
                if (result != null)
                {
                    if (result.Code == 0)
                    {
                        // With Code 0, the status comes from Data.ErrorCode converted to text and
                        // parsed back to an int. If Data is null or the text is not an integer,
                        // the exception falls into the empty catch and the method returns -1.
                        return int.Parse(result.Data.ErrorCode.ToString() ?? "");
                    }
                    else { return result.Code; }
                }
                
            }
            catch { }

            // -1 stands for both a null response and any exception, so callers cannot tell these
            // cases apart from the value alone.
            return -1;

        }

        /// <summary>
        /// Placing and cancelling use the same 'order' path; POST places an order, while DELETE
        /// here cancels the one identified by tranID together with the placer's client code.
        /// </summary>
        public async Task<int> CancelOddlotOrder(string clientCode, string tradingPassword, long tranID)
        {
            try
            {
                var parameters = new List<RequestParameter>
                    {
                        new RequestParameter("TranID", tranID),
                        new RequestParameter("OrderPlacedBy", clientCode),
                        new RequestParameter("TradingPassword", tradingPassword)
                    };
                var result = new ResponseModel<OddLotOrderInfoTemplate>();
                result = await _provider.DeleteAsync<OddLotOrderInfoTemplate>($"{_controller}/order", parameters);
                if (result != null)
                {
                    if (result.Code == 0)
                    {
                        // This is the same status rule as AddOddLotOrder: Data's error code on
                        // Code 0, the response Code otherwise, and -1 below for a null response or
                        // any exception.
                        return int.Parse(result.Data.ErrorCode.ToString() ?? "");
                    }
                    else { return result.Code; }
                }
                
            }
            catch { }

            return -1;

        }

        public async Task<IEnumerable<OddLotInfoTemplate>> GetListOddlotAvailable()
        {
            try
            {
                // The symbol filter is fixed at 'ALL', so this method cannot ask for a single
                // stock.
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("symbol","ALL"),
                };
                var result = new ResponseModel<OddLotInfoTemplateResource>();
                result = await _provider.GetAsync<OddLotInfoTemplateResource>($"{_controller}/list", parameters);
                if (result != null)
                {
                    if (result.Code == 0)
                    {
                        // A null Table here is returned as is; only non-zero codes, null responses
                        // and exceptions become an empty list.
                        return result.Data.Table;
                    }
                    else { return new List<OddLotInfoTemplate> (); }
                }
            }
            catch
            {
                return new List<OddLotInfoTemplate>();
            }
            return new List<OddLotInfoTemplate>();
        }

        public async Task<IEnumerable<OddLotStatusInfoTemplate>> GetListOddlotOrder(string fromDate, string toDate)
        {
            try
            {
                // Every filter except the date range is fixed at 'ALL'. fromDate and toDate are
                // sent as the given strings, so their format must match what the gateway expects.
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("ClientCode","ALL"),
                    new RequestParameter("order_status","ALL"),
                    new RequestParameter("symbol","ALL"),
                    new RequestParameter("from_date",fromDate),
                    new RequestParameter("to_date",toDate),
                    new RequestParameter("exchange","ALL"),
                };
                var result = new ResponseModel<OddLotStatusInfoResource>();
                // A GET on the 'order' path lists orders, while POST and DELETE on the same path
                // place and cancel them.
                result = await _provider.GetAsync<OddLotStatusInfoResource>($"{_controller}/order", parameters);
                if (result != null)
                {
                    if (result.Code == 0)
                    {
                        return result.Data.Table;
                    }
                    else { return new List<OddLotStatusInfoTemplate> (); }
                }
                
            }
            catch
            {
                return new List<OddLotStatusInfoTemplate>();
            }
            return new List<OddLotStatusInfoTemplate>();
        }
    }
}
