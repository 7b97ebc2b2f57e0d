/*
 * Wraps the transfer endpoints of the stock gateway. Most methods build a list of RequestParameter
 * values, call the injected IRequestProvider on a path under the Transfer controller name, and
 * unwrap the reply. List queries return the Table or Table1 collection of the response data, or
 * null when the response or its data is missing. Order and template changes return the server's
 * ErrorCode, or -1 in that case. Beyond the provider and the controller name read in the
 * constructor, the service keeps no state between calls.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.RequestProvider;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.Transfer
{
    public class TransferService : ITransferService
    {
        private readonly IRequestProvider _request;
        /// <summary>
        /// Read once; every path below is built as "{_controller}/...", so all endpoints share this
        /// first segment.
        /// </summary>
        private readonly string _controller;

        public TransferService(IRequestProvider requestProvider)
        {
            _request = requestProvider;
            _controller = StockGatewaySettings.Instance.Controllers.Transfer;
        }

        public async Task<IEnumerable<BankInfo>> GetBankListAsync(int language)
        {
            // bank_code is sent as an empty string rather than left out. Of all the calls here,
            // only this one also sends app=mobile.
            var listParameters = new List<RequestParameter>() {
                    new RequestParameter("bank_code", ""),
                    new RequestParameter("language", language),
                    new RequestParameter("app", "mobile")
                };

            var response = await _request.GetAsync<BankData>($"{_controller}/list/bank", listParameters);
            if (response == null || response.Data == null) return null;
            return response.Data.Table;
        }

        public async Task<IEnumerable<ProvinceInfo>> GetProvinceListAsync(string bankCode, int language)
        {
            var listParameters = new List<RequestParameter>()
                {
                    new RequestParameter("bank_code", bankCode),
                    new RequestParameter("language", language)
                };
            var response = await _request.GetAsync<ProvinceData>($"{_controller}/list/province", listParameters);
            if (response == null || response.Data == null) return null;
            return response.Data.Table;
        }

        public async Task<IEnumerable<BankBranchInfo>> GetBankBranchListAsync(string bankCode, int language, string cityCode)
        {
            var listParameters = new List<RequestParameter>() {
                    new RequestParameter("bank_code", bankCode),
                    new RequestParameter("city_code", cityCode),
                    new RequestParameter("language", language)
                };

            // Branch results are read from Table1 of BankBranchResponse, not from Table as in the
            // other list calls.
            var response = await _request.GetAsync<BankBranchResponse>($"{_controller}/list/branch", listParameters);
            if (response == null || response.Data == null) return null;
            return response.Data.Table1;
        }

        public async Task<IEnumerable<TransferTemplateInfo>> GetReceiverListAsync()
        {
            var response = await _request.GetAsync<TransferTemplateResponse>($"{_controller}/list/receiver", null);
            // A missing response or missing data both give null.
            if (response == null || response.Data == null) return null;
            return response.Data.Table;
        }

        public async Task<FeeResponse> GetFeeAsync(long quantity, string rcvAccount, string rcvBankCode, string rcvProvinceCode, string rcvBranchCode, string receiverName)
        {
            // The province code goes under the key RcvProvinCode, spelled as written, and the
            // quantity under Quantity rather than the Qty key used by the order calls.
            var listParameters = new List<RequestParameter>()
                {
                    new RequestParameter("Quantity",  quantity),
                    new RequestParameter("RcvAccount",  rcvAccount),
                    new RequestParameter("RcvBankCode",  rcvBankCode),
                    new RequestParameter("RcvProvinCode",  rcvProvinceCode),
                    new RequestParameter("RcvBranchCode",  rcvBranchCode),
                    new RequestParameter("ReceiverName",  receiverName)
                };

            var response = await _request.PostAsync<FeeResponse>($"{_controller}/fee", listParameters);
            // Only a missing response is checked; a response whose Data is null also yields null,
            // so callers get null in both cases.
            if (response == null) return null;
            return response.Data;
        }

        public async Task<long> PlaceTransferOrderAsync(long quantity, long feeAmount, string receiverName, string rcvAccount,
            string bankTrans, string bankTransAdd, string bankRcv, string bankRcvAdd, string rcvProvinceCode, string rcvClearCode,
            string transInformation, string tradingPassword)
        {
            // The effective date is today's local date as two-digit day, two-digit month and
            // four-digit year joined by hyphens.
            var today = System.DateTime.Today.ToString("dd-MM-yyyy");
            // Several fields are sent as fixed values: TransTime, ModifiedTime, RcvId, RcvIdDate
            // and RcvIdPlace are empty strings, and TransStt, TransType and MoneyType are 1. The
            // caller supplies only the amounts, the parties, the bank details, the transfer text
            // and the password.
            var listParameters = new List<RequestParameter>()
                {
                    new RequestParameter("TransTime", ""),
                    new RequestParameter("TransStt", 1),
                    new RequestParameter("ModifiedTime", ""),
                    new RequestParameter("TransType", 1),
                    new RequestParameter("MoneyType", 1),
                    new RequestParameter("Qty", quantity),
                    new RequestParameter("DateEffect", today),
                    new RequestParameter("ReceiverName", receiverName),
                    new RequestParameter("ReceiverAcc", rcvAccount),
                    new RequestParameter("RcvId", ""),
                    new RequestParameter("RcvIdDate", ""),
                    new RequestParameter("RcvIdPlace", ""),
                    new RequestParameter("BankTrans", bankTrans),
                    new RequestParameter("BankTransAdd", bankTransAdd),
                    new RequestParameter("BankRcv", bankRcv),
                    new RequestParameter("BankRcvAdd", bankRcvAdd),
                    new RequestParameter("BankRcvPro", rcvProvinceCode),
                    new RequestParameter("FeeAmount", feeAmount),
                    new RequestParameter("TransInfo", transInformation),
                    new RequestParameter("RcvClearCode", rcvClearCode),
                    new RequestParameter("TradingPassword", tradingPassword)
                };

            var response = await _request.PostAsync<TransferOrderInfo>($"{_controller}/order", listParameters);
            // -1 is returned when no response or no data arrives; otherwise the server's ErrorCode
            // is passed through unchanged.
            if (response == null || response.Data == null)
                return -1;
            return response.Data.ErrorCode;
        }
        public async Task<IEnumerable<CashTransferInfo>> GetTransferOrderListAsync(string fromDate, string toDate, int limit)
        {
            var listParameters = new List<RequestParameter>()
                {
                    new RequestParameter("from_date", fromDate),
                    new RequestParameter("to_date", toDate),
                    new RequestParameter("limit", limit.ToString())
                };
            // Uses the same "order" path as PlaceTransferOrderAsync and CancelTransferOrderAsync;
            // only the HTTP verb tells the gateway whether to list, place or cancel orders.
            var response = await _request.GetAsync<CashTransferData>($"{_controller}/order", listParameters);
            if (response == null || response.Data == null) return null;
            return response.Data.Table;
        }

        public async Task<long> CancelTransferOrderAsync(int tranId)
        {
            var listParameters = new List<RequestParameter>()
                {
                    new RequestParameter("TransId", tranId),
                };
            // The order to cancel is named only by TransId. Through DeleteAsync it travels in the
            // request body, not the query string.
            var response = await _request.DeleteAsync<TransferOrderInfo>($"{_controller}/order", listParameters);
            if (response == null || response.Data == null) return -1;
            return response.Data.ErrorCode;
        }

        /// <summary>
        /// Returns null when there is no response or no data.
        /// </summary>
        public async Task<IEnumerable<TransferTemplateInfo>> GetTransferTemplateAsync()
        {
            // The "template" path serves all four template operations: GET lists, POST adds, PUT
            // edits and DELETE removes.
            var response = await _request.GetAsync<TransferTemplateResponse>($"{_controller}/template", null);
            if (response == null || response.Data == null) return null;
            return response.Data.Table;
        }

        public async Task<long> AddTransferTemplateAsync(string templateName, string accountRcv, string accountName, string bankRcvName, string clearCode)
        {
            var listParameters = new List<RequestParameter>()
                {
                    new RequestParameter("TempName", templateName),
                    new RequestParameter("AccountRcv", accountRcv),
                    new RequestParameter("AccountName", accountName),
                    new RequestParameter("BankRcvname", bankRcvName),
                    new RequestParameter("ClearCode", clearCode),
                };
            var response = await _request.PostAsync<TransferTemplateModifyResponse>($"{_controller}/template", listParameters);
            if (response == null || response.Data == null) return -1;
            return response.Data.ErrorCode;
        }

        public async Task<long> EditTransferTemplateAsync(string templateName, string accountRcv, string accountName, string bankRcvName, string clearCode, long tblId)
        {
            var listParameters = new List<RequestParameter>()
                {
                    new RequestParameter("TempName", templateName),
                    new RequestParameter("AccountRcv", accountRcv),
                    new RequestParameter("AccountName", accountName),
                    new RequestParameter("BankRcvname", bankRcvName),
                    new RequestParameter("ClearCode", clearCode),
                    new RequestParameter("TblId", tblId),
                };
            // Editing sends the same fields as AddTransferTemplateAsync plus TblId to pick the
            // template, and goes by PUT instead of POST.
            var response = await _request.PutAsync<TransferTemplateModifyResponse>($"{_controller}/template", listParameters);
            if (response == null || response.Data == null) return -1;
            return response.Data.ErrorCode;
        }

        public async Task<long> DeleteTransferTemplateAsync(long tblId)
        {
            var listParameters = new List<RequestParameter>()
                {
                    new RequestParameter("TblId", tblId),
                };
            // The template is chosen only by TblId, sent in the DELETE body.
            var response = await _request.DeleteAsync<TransferTemplateModifyResponse>($"{_controller}/template", listParameters);
            if (response == null || response.Data == null) return -1;
            return response.Data.ErrorCode;
        }

        public async Task<long> PlaceDerivativeTransferOrderAsync(long quantity, string transInfo, string tradingPassword)
        {
            // For this order the fee is always sent as 0, and the request goes to the separate
            // order_ds path instead of order.
            var listParameters = new List<RequestParameter>()
                {
                    new RequestParameter("Qty",  quantity),
                    new RequestParameter("FeeAmount",  0),
                    new RequestParameter("TransInfo",  transInfo),
                    new RequestParameter("TradingPassword",  tradingPassword)
                };
            var response = await _request.PostAsync<PlaceDerivativeTransferResponse>($"{_controller}/order_ds", listParameters);
            if (response == null || response.Data == null) return -1;
            return response.Data.ErrorCode;
        }
        /// <summary>
        /// Check account nolimit
        /// </summary>
        /// <returns> NoLimit, or -1 when there is no response </returns>
        public async Task<long> CheckNolimit()
        {
            var response = await _request.GetAsync<CheckNoLimitResponse>($"{_controller}/check_nolimit", null);
            // The NoLimit value is returned exactly as received, and -1 stands in when no response
            // or no data arrives.
            if (response == null || response.Data == null) return -1;
            return response.Data.NoLimit;
        }
    }
}
