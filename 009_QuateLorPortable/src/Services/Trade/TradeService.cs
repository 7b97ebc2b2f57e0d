/*
 * Sends stock orders to the gateway's trade controller: placing, cancelling and modifying them
 * through the injected request provider. Placing picks one of three routes from the product type,
 * and cancelling uses DELETE. Modifying is split by exchange: HSX gets a POST with full order
 * details, and every other exchange gets a PUT with only quantity and price. Every request carries
 * a transaction key derived from the account and the fixed TradingAccount value INTERNET. Replies
 * are reduced to one int: the order's ErrorCode when the transport Code is 0, otherwise that Code,
 * and -1 when the response is null or an exception is caught.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.RequestProvider;

namespace QuateLor.Portable.Services.Trade
{
    public class TradeService : ITradeService
    {
        readonly IRequestProvider _provider;
        private readonly string _controller;
        public TradeService(IRequestProvider requestProvider)
        {
            _provider = requestProvider;
            // Read once from the singleton settings at construction; every route below is built
            // under this path.
            _controller = StockGatewaySettings.Instance.Controllers.Trade;
        }
        /// <summary>
        /// Đặt lệnh giao dịch
        /// </summary>
        /// <param name="strAccount">Tài khoản giao dịch</param>
        /// <param name="exchange">Sàn giao dịch</param>
        /// <param name="strStockCode">Mã cổ phiếu</param>
        /// <param name="intQuantity">Số lượng</param>
        /// <param name="intPrice">Giá</param>
        /// <param name="strPriceType">Kiểu giá. Tham khảo ở Enumeration.PriceType</param>
        /// <param name="strProductType">Kiểu sản phẩm</param>
        /// <param name="strBuySell">Mua/Bán</param>
        /// <param name="strSource">Source</param>
        /// <param name="strTradingPassword">Mật khẩu giao dịch</param>
        /// <param name="marginContractNo">Số hợp đồng vay ký quỹ</param>
        /// <param name="strIPSource">IP thiết bị</param>
        /// <returns>Thành công trả ErrorCode = 0, Thất bại trả ErrorCode &lt;&gt; 0</returns>
        public async Task<int> PlaceOrder(string strAccount, string exchange, string strStockCode, long intQuantity, long intPrice, string strPriceType,
            string strProductType, string strBuySell, string strSource, string strTradingPassword, string marginContractNo,
             string strIPSource)
        {
            try
            {
                // The exchange is normalised first: HSX stays HSX, and HNX.LISTED and HNX.UPCOM
                // both become HNX. Any other value leaves strExchange empty, and the order is
                // still sent with an empty Exchange.
                exchange = StockHelper.GetExchange(exchange);
                var strExchange = "";
                if (exchange == "HSX")
                {
                    strExchange = "HSX";
                }
                else if (exchange == "HNX.LISTED" || exchange == "HNX.UPCOM")
                {
                    strExchange = "HNX";
                }
                // OrderPlacedBy repeats the account code, and TradingAccount and MarketSegment are
                // fixed strings. The transaction key is computed from the account on every call.
                var requestParameters = new List<RequestParameter>
                {
                    new RequestParameter("ClientCode",strAccount),
                    new RequestParameter("Exchange",strExchange),
                    new RequestParameter("StockCode",strStockCode),
                    new RequestParameter("Quantity",intQuantity),
                    new RequestParameter("OrderPlacedBy",strAccount),
                    new RequestParameter("Price",intPrice),
                    new RequestParameter("PriceType",strPriceType),
                    new RequestParameter("ProductType",strProductType),
                    new RequestParameter("TradingAccount","INTERNET"),
                    new RequestParameter("MarketSegment","NORMAL"),
                    new RequestParameter("Source",strSource),
                     new RequestParameter("IpSource", strIPSource),
                    new RequestParameter("BuySell",strBuySell),
                    new RequestParameter("TradingPassword",strTradingPassword),
                    new RequestParameter("TransactionKey",TransactionKeyHelper.GetStringTransactionKey(strAccount))
                };
                // If strProductType matches none of the three configured product types, no request
                // is sent. The freshly constructed model is then what gets checked below, so the
                // result rests on that model's default Code and Data.
                var resp = new ResponseModel<OrderInfo>();
                if (strProductType == AppSettings.CashProductType.Value)
                {
                   
                    resp = await _provider.PostAsync<OrderInfo>($"{_controller}/order", requestParameters);
                }
                else if (strProductType == AppSettings.MarMorProductType.Value)
                {
                    // Only margin sell orders carry the contract number. The comparison is
                    // case-sensitive, so "sell" skips it, and a null strBuySell throws
                    // NullReferenceException, which the catch turns into -1.
                    if (strBuySell.Equals("SELL"))
                    {
                        requestParameters.Add(new RequestParameter("MarginContractNo", marginContractNo));
                    }
                    resp = await _provider.PostAsync<OrderInfo>($"{_controller}/order/margin", requestParameters);
                }
                else if (strProductType == AppSettings.MarProProductType.Value)
                {
                    resp = await _provider.PostAsync<OrderInfo>($"{_controller}/order/marpro", requestParameters);
                }
                if (resp != null)
                {
                    // Code is the transport-level result and Data.ErrorCode the order-level one. A
                    // success Code with null Data throws, and the catch reports that as -1. For
                    // example, Code 0 with ErrorCode 0 returns 0, while Code 5 returns 5 whatever
                    // Data holds.
                    if (resp.Code == 0)
                    {
                        return resp.Data.ErrorCode;
                    }
                    return resp.Code;
                }
                return -1;
            }
            catch
            {
                // Unlike the right-exercise service, exceptions here are swallowed without being
                // reported, and the caller sees only -1.
                return -1;
            }
        }
        public async Task<int> CancelOrder(string clientCode, string strInputFrom, long tranId)
        {
            try
            {
                var requestParameters = new List<RequestParameter>
                {
                    new RequestParameter("ClientCode",clientCode),
                    new RequestParameter("TranID",tranId),
                    new RequestParameter("OrderPlacedBy",clientCode),
                    new RequestParameter("TradingAccount","INTERNET"),
                    new RequestParameter("InputFrom",strInputFrom),
                    new RequestParameter("TransactionKey",TransactionKeyHelper.GetStringTransactionKey(clientCode))
                };
                var resp = new ResponseModel<OrderInfo>();
                // The cancel goes out as a DELETE on the same order route used for cash placement,
                // identified by TranID, with OrderPlacedBy set to the client code.
                resp = await _provider.DeleteAsync<OrderInfo>($"{_controller}/order", requestParameters);
                if (resp != null)
                {
                    if (resp.Code == 0)
                    {
                        return resp.Data.ErrorCode;
                    }
                    return resp.Code;
                }
                return -1;
            }
            catch
            {
                return -1;
            }
        }
        public async Task<int> ModifyOrder(string clientCode, string strExchange, long tranId, string buysell, string stockcode,
            long quantity, long orgQuantity, long price, string orderPlacedBy, string priceType,
            string marginContractNo, string productType, string InputFrom, string strIPSource)
        {
            // ChangeExchangeModify returns only HSX, HNX or an empty string. Every value other
            // than HSX, including an unrecognised exchange, is therefore routed to the HNX/UPCOM
            // modify path.
            strExchange = ChangeExchangeModify(strExchange);
            if (strExchange.Equals("HSX") || strExchange.Equals("HOSE"))
            {
                // The transaction key is computed here, outside the callee's try block, so an
                // exception from TransactionKeyHelper reaches the caller instead of becoming -1.
                return await ModifyOrderHSX(clientCode, strExchange, tranId, buysell, stockcode,
                    quantity, orgQuantity, price, orderPlacedBy, priceType, marginContractNo,
                    productType, InputFrom, strIPSource, TransactionKeyHelper.GetStringTransactionKey(clientCode));
            }
            // This path sends only the identifiers, the new and original quantity, and the price.
            // Buy/sell, stock code, price type, margin contract, product type and IP source are
            // not passed on.
            return await ModifyOrderHNXUPCOM(clientCode, strExchange, tranId, quantity, orgQuantity, price, orderPlacedBy, InputFrom,
                TransactionKeyHelper.GetStringTransactionKey(clientCode));
        }
        /// <summary>
        /// Modifies an HSX order by POSTing to order_hsx with the full order description, including
        /// MarginContractNo and ProductType whatever the product type. The reply is read the same
        /// way PlaceOrder reads it.
        /// </summary>
        private async Task<int> ModifyOrderHSX(string clientCode, string strExchange, long tranId, string buysell, string stockcode, long quantity,
            long orgQuantity, long price, string orderPlacedBy, string priceType, string marginContractNo, string productType, string InputFrom, string strIPSource, string strTransactionKey)
        {
            try
            {
                var requestParameters = new List<RequestParameter>
                {
                    new RequestParameter("ClientCode",clientCode),
                    new RequestParameter("TranID",tranId),
                    new RequestParameter("Exchange",strExchange),
                    new RequestParameter("BuySell",buysell),
                    new RequestParameter("StockCode",stockcode),
                    new RequestParameter("Quantity",quantity),
                    new RequestParameter("OrgQuantity",orgQuantity),
                    new RequestParameter("Price",price),
                    new RequestParameter("OrderPlacedBy",orderPlacedBy),
                    new RequestParameter("PriceType",priceType),
                    new RequestParameter("MarginContractNo",marginContractNo),
                    new RequestParameter("ProductType",productType),
                    new RequestParameter("TradingAccount","INTERNET"),
                    new RequestParameter("MarketSegment","NORMAL"),
                    new RequestParameter("InputFrom",InputFrom),
                    new RequestParameter("IPSource",strIPSource),
                    new RequestParameter("TransactionKey",strTransactionKey)
                };
                var resp = new ResponseModel<OrderInfo>();
                resp = await _provider.PostAsync<OrderInfo>($"{_controller}/order_hsx", requestParameters);
                if (resp != null)
                {
                    if (resp.Code == 0)
                    {
                        return resp.Data.ErrorCode;
                    }
                    return resp.Code;
                }
                return -1;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Maps a raw exchange through StockHelper.GetExchange to the gateway's two codes. It
        /// returns only string literals and never null, so the Equals calls in ModifyOrder cannot
        /// throw on its result. For example, HNX.UPCOM gives HNX, and an unrecognised name gives an
        /// empty string.
        /// </summary>
        private string ChangeExchangeModify(string exchange)
        {
            var strExchange = StockHelper.GetExchange(exchange);
            if (strExchange == "HSX")
            {
                return "HSX";
            }
            else if (strExchange == "HNX.LISTED" || strExchange == "HNX.UPCOM")
            {
                return "HNX";
            }
            return "";
        }
        /// <summary>
        /// Modifies non-HSX orders with an HTTP PUT on the shared order route. One path thus serves
        /// POST for cash placement, PUT for modification and DELETE for cancellation, depending on
        /// the verb.
        /// </summary>
        private async Task<int> ModifyOrderHNXUPCOM(string clientCode, string strExchange, long tranId, long quantity,
            long orgQuantity, long price, string orderPlacedBy, string InputFrom, string strTransactionKey)
        {
            try
            {
                var requestParameters = new List<RequestParameter>
                {
                    new RequestParameter("ClientCode",clientCode),
                    new RequestParameter("TranID",tranId),
                    new RequestParameter("Exchange",strExchange),
                    new RequestParameter("Quantity",quantity),
                    new RequestParameter("OrgQuantity",orgQuantity),
                    new RequestParameter("Price",price),
                    new RequestParameter("OrderPlacedBy",orderPlacedBy),
                    new RequestParameter("TradingAccount","INTERNET"),
                    new RequestParameter("InputFrom",InputFrom),
                    new RequestParameter("TransactionKey",strTransactionKey)
                };
                var resp = new ResponseModel<OrderInfo>();
                resp = await _provider.PutAsync<OrderInfo>($"{_controller}/order", requestParameters);
                if (resp != null)
                {
                    if (resp.Code == 0)
                    {
                        // Same reply reduction as the other methods: ErrorCode on Code 0, the Code
                        // otherwise, and -1 for a null response.
                        return resp.Data.ErrorCode;
                    }
                    return resp.Code;
                }
                return -1;
            }
            catch
            {
                return -1;
            }
        }
    }

  
}
