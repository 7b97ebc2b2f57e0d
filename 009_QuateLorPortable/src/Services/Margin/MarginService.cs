/*
 * Wraps the margin endpoints of the stock gateway: listing margin contracts and securities,
 * reading a stock's margin rate, placing a mortgage order, and paying or renewing a margin
 * contract. Each method builds a list of `RequestParameter`s, sends it with GET or POST through
 * the injected `IRequestProvider` to the margin controller route plus a suffix, and unwraps the
 * `Data` of the reply. Lookups return null when the reply or its data is missing. The mortgage and
 * renewal actions return the server's error code, or -1 when there is no data. Payment returns the
 * raw `PayMarginResponse`.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.RequestProvider;
using QuateLor.Portable.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.Extensions;

namespace QuateLor.Portable.Services.Margin
{
    public class MarginService : IMarginService
    {
        private readonly IRequestProvider _request;
        /// <summary>
        /// `_controller` is the route prefix, read once at construction. The same suffix serves
        /// both a list query and an action: GET and POST on `/mor`, `/debit` and `/extend`.
        /// </summary>
        private readonly string _controller;

        public MarginService(IRequestProvider requestProvider)
        {
            _request = requestProvider;
            _controller = StockGatewaySettings.Instance.Controllers.Margin;
        }

        /// <summary>
        /// Lấy danh sách mã chứng khoán ký quỹ bán
        /// </summary>
        public async Task<IEnumerable<MarginContract>> GetMarginContractListForSellAsync()
        {
            var response = await _request.GetAsync<MarginContractResponse>($"{_controller}/contract");
            // This reply type exposes its rows as `Table1`, not `Table` as in the other queries.
            // The result is null when the reply or its data is missing.
            return response?.Data?.Table1;
        }

        /// <summary>
        /// Lấy tỷ lệ ký quỹ chứng khoán (phục vụ bán ký quỹ)
        /// </summary>
        public async Task<double> GetMarginRateByStockAsync(string stockCode)
        {
            var parameters = new List<RequestParameter>
            {
                new RequestParameter("symbol",stockCode)
            };
            var response = await _request.GetAsync<TableModel<IEnumerable<MarginRate>>>($"{_controller}/rate", parameters);
            // Only the first row's `MARate` is used. For example, rows with rates 0.5 and 0.4 give
            // 0.5. A missing reply, missing data or an empty table gives 0, which looks the same
            // as a real rate of zero.
            if (response != null && response.Data != null && response.Data.Table != null && response.Data.Table.Any())
                return response.Data.Table.First().MARate;
            else
                return 0;
        }

        /// <summary>
        /// Lấy danh sách mã chứng khoán cho mua ký quỹ
        /// </summary>
        public async Task<IEnumerable<Mor_StockInfo>> GetStockForMortgageAsync()
        {
            // The symbol is always sent empty and `symbol_type` is always -1. The caller cannot
            // narrow this query.
            var parameters = new List<RequestParameter>
            {
                new RequestParameter("symbol",""),
                new RequestParameter("symbol_type",-1)
            };
            var response = await _request.GetAsync<TableModel<IEnumerable<Mor_StockInfo>>>($"{_controller}/mor", parameters);
            return response?.Data?.Table;
        }

        /// <summary>
        /// Thực hiện mua ký quỹ mã chứng khoán
        /// </summary>
        public async Task<int> PlaceMortgageOrderAsync(string sessionNo, string stockType, string clientCode, string stockCode, long startQuantity, double startPrice, long startValue,
            double startRate, double startAmount, string exchange, long sttId, long sttLegId, long sttSeq, string sttDte, string tradingPassword, string orderSource, int type)
        {
            var parameters = new List<RequestParameter>
            {
                new RequestParameter("SessionNo",sessionNo),
                new RequestParameter("ConType",stockType),
                new RequestParameter("ClientCode",clientCode),
                new RequestParameter("StartDate",DateTime.Today.ToString("dd/MM/yyyy")),
                new RequestParameter("StockCode",stockCode),
                new RequestParameter("StartQuantity",startQuantity),
                new RequestParameter("StartPrice",startPrice),
                new RequestParameter("StartValue",startValue),
                new RequestParameter("StartRate",startRate),
                new RequestParameter("StartAmount",startAmount),
                new RequestParameter("CreateBy",clientCode),
                new RequestParameter("CoyCde","NORLELIO"),
                new RequestParameter("MktCde",exchange),
                new RequestParameter("SttId",sttId),
                new RequestParameter("SttLegId",sttLegId),
                new RequestParameter("SttSeg",sttSeq),
                new RequestParameter("SttDte",sttDte),
                new RequestParameter("TransType",3),
                new RequestParameter("SourceTrade",orderSource),
                new RequestParameter("TradingPassword",tradingPassword),
                new RequestParameter("Paid",MarginHelper.GetStringMortgageSecuritiesKey(clientCode,stockCode,type))
            };
            var response = await _request.PostAsync<PlaceMortgageOrderResponse>($"{_controller}/mor", parameters);
            // This returns the server's `ErrorCode` when data is present and -1 when the reply or
            // its data is null.
            return response?.Data?.ErrorCode ?? -1;
        }

        #region Hợp đồng cấp tín dụng
        /// <summary>
        /// Lấy danh sách hợp đồng ký quỹ
        /// </summary>
        public async Task<IEnumerable<MarginContractInfo>> GetListMarginContractAsync(int state = -1)
        {
            // Every filter except `state` is sent empty. The default of -1 is passed through as it
            // is.
            var parameters = new List<RequestParameter>
            {
                new RequestParameter("MarNum",""),
                new RequestParameter("SecAbb",""),
                new RequestParameter("state",state),
                new RequestParameter("FromDate",""),
                new RequestParameter("ToDate","")
            };
            var response = await _request.GetAsync<TableModel<IEnumerable<MarginContractInfo>>>($"{_controller}/debit", parameters);
            return response?.Data?.Table;
        }

        /// <summary>
        /// Thực hiện thanh toán hợp đồng ký quỹ
        /// </summary>
        public async Task<PayMarginResponse> PayMarginContractAsync(string sessionNo, string contractNo, string startDate, long countDate,
            long payAmount, double chargeRate, long charge, int source, string createBy, string tradingPassword, string orderSource)
        {
            var parameters = new List<RequestParameter>
            {
                new RequestParameter("SessionNo",sessionNo),
                new RequestParameter("ContNum",contractNo),
                new RequestParameter("StartDate",startDate),
                new RequestParameter("CountDate",countDate),
                new RequestParameter("PayAmount",payAmount),
                new RequestParameter("ChargeRate",chargeRate),
                new RequestParameter("Charge",charge),
                new RequestParameter("Source",source),
                new RequestParameter("CreateBy",createBy),
                new RequestParameter("TransType","3"),
                new RequestParameter("SourceTrd",orderSource),
                new RequestParameter("TradingPassword",tradingPassword),
                new RequestParameter("Paid",MarginHelper.GetStringPay_RenewKey(contractNo))
            };
            var response = await _request.PostAsync<PayMarginResponse>($"{_controller}/debit", parameters);
            // The whole `PayMarginResponse` is handed back, or null when the reply carries no
            // data. Callers read the outcome from it.
            return response?.Data;
        }

        /// <summary>
        /// Lấy danh sách hợp đồng ký quỹ có thể gia hạn
        /// </summary>
        public async Task<IEnumerable<MarginContractRenewInfo>> GetMarginContractListForRenewAsync(int state = -1)
        {
            // This sends the same filters as the debit list, but under lowercase snake_case keys.
            var parameters = new List<RequestParameter>
            {
                new RequestParameter("marnum",""),
                new RequestParameter("secabb",""),
                new RequestParameter("state",state),
                new RequestParameter("from_date",""),
                new RequestParameter("to_date","")
            };
            var response = await _request.GetAsync<TableModel<IEnumerable<MarginContractRenewInfo>>>($"{_controller}/extend", parameters);
            return response?.Data?.Table;
        }

        /// <summary>
        /// Thực hiện gia hạn hợp đồng ký quỹ
        /// </summary>
        public async Task<int> RenewMarginContractAsync(string sessionNo, string contractNo, string stockCode, string startDate, string endDate, double chargeRate,
            string startDate1, string endDate1, double chargeRate1, double amount, double charge, long countDate, string tradingPassword, string orderSource)
        {
            var parameters = new List<RequestParameter>
            {
                new RequestParameter("SessionNo",sessionNo),
                new RequestParameter("ContNum",contractNo),
                new RequestParameter("StockCode",stockCode),
                new RequestParameter("StartDate",startDate),
                new RequestParameter("EndDate",endDate),
                new RequestParameter("ChargeRate",chargeRate),
                new RequestParameter("StartDate1",startDate1),
                new RequestParameter("EndDate1",endDate1),
                new RequestParameter("ChargeRate1",chargeRate1),
                new RequestParameter("Amount",amount),
                new RequestParameter("Charge",charge),
                new RequestParameter("CountDate",countDate),
                new RequestParameter("TransType","3"),
                new RequestParameter("SourceTrd",orderSource),
                new RequestParameter("TradingPassword",tradingPassword),
                new RequestParameter("Paid",MarginHelper.GetStringPay_RenewKey(contractNo))
            };
            var response = await _request.PostAsync<MarginContractRenewResponse>($"{_controller}/extend", parameters);
            // This returns the server's `ERRORCODE` when data is present, and falls through to -1
            // when the reply or its data is null.
            if (response?.Data != null)
                return response.Data.ERRORCODE;
            return -1;
        }
        #endregion
    }
}
