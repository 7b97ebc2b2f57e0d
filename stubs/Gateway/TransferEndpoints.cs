// Stand-in for the stock gateway's transfer controller: bank, province and branch lists by language (1 Vietnamese,
// 2 English), the client's internal receivers and beneficiary directory, the fee, transfer orders to a bank, inside
// the broker or to the derivatives account, their history and cancelling. A refused call carries the error code in
// Code and in Data.ErrorCode (the app reads the latter), with the error table's text.
using System;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Gateway
{
    public static class TransferEndpoints
    {
        private static readonly string[] DateFormats = { "dd/MM/yyyy", "d/M/yyyy", "dd-MM-yyyy", "yyyy-MM-dd" };

        public static void Map(RouteGroupBuilder sg, Store store, Gate gate)
        {
            store.LoadTransfers();

            sg.MapGet("transfer/list/bank", gate.Signed((s, f) =>
            {
                var english = English(f);
                var code = f["bank_code"];
                var table = store.Banks.Where(b => string.IsNullOrEmpty(code) || b.BankCode == code)
                    .Select(b => new { b.BankCode, BankName = b.Name(english) })
                    .OrderBy(b => b.BankName, StringComparer.Create(CultureInfo.GetCultureInfo("vi-VN"), true));
                return Reply.Ok(new { Table = table });
            }));
            sg.MapGet("transfer/list/province", gate.Signed((s, f) =>
            {
                var english = English(f);
                var bank = store.Banks.FirstOrDefault(b => b.BankCode == f["bank_code"]);
                var table = (bank?.Provinces.Select(p => p.CityCode) ?? Enumerable.Empty<string>())
                    .Select(store.FindProvince).Where(p => p != null)
                    .Select(p => new { p.CityCode, CityName = p.Name(english) });
                return Reply.Ok(new { Table = table });
            }));
            sg.MapGet("transfer/list/branch", gate.Signed((s, f) =>
            {
                var english = English(f);
                var bank = store.Banks.FirstOrDefault(b => b.BankCode == f["bank_code"]);
                var province = bank?.Provinces.FirstOrDefault(p => p.CityCode == f["city_code"]);
                var table = (province?.Branches ?? new System.Collections.Generic.List<BankBranch>())
                    .Select(b => new { bank.BankCode, province.CityCode, BranchName = b.Name(english), b.ClearCode });
                return Reply.Ok(new { Table1 = table });
            }));

            sg.MapGet("transfer/list/receiver", gate.Signed((s, f) =>
            {
                var broker = store.TransferFeeRule.Broker;
                var table = store.Receivers(s.Client).Select((r, i) => new
                {
                    TBLID = i + 1,
                    TEMPLATENAME = r.Account.Name,
                    TEMPNAME = r.Account.Name,
                    CLIENTCODE = s.Client.ClientCode,
                    ACCOUNTRCV = r.Account.AccountNo,
                    ACCOUNTRCVNAME = r.Holder.ClientName,
                    TEMPACCOUNTNAME = r.Holder.ClientName,
                    BANKRCVNAME = broker,
                    TEMPTYPE = "2"
                });
                return Reply.Ok(new { Table = table });
            }));
            sg.MapGet("transfer/check_nolimit", gate.Signed((s, f) => Reply.Ok(new { NoLimit = store.NoLimit(s.Client) })));

            sg.MapGet("transfer/template", gate.Signed((s, f) => Reply.Ok(new { Table = store.Templates(s.Client).Select(t => Template(store, s.Client, t)) })));
            sg.MapPost("transfer/template", gate.Signed((s, f) =>
            {
                var error = store.AddTemplate(s.Client, f["TempName"], f["AccountRcv"], f["AccountName"], f["BankRcvname"], f["ClearCode"], out var tblId);
                return TemplateResult(store, s, f, error, tblId);
            }));
            sg.MapPut("transfer/template", gate.Signed((s, f) =>
            {
                long.TryParse(f["TblId"], out var tblId);
                var error = store.EditTemplate(s.Client, tblId, f["TempName"], f["AccountRcv"], f["AccountName"], f["BankRcvname"], f["ClearCode"]);
                return TemplateResult(store, s, f, error, tblId);
            }));
            sg.MapDelete("transfer/template", gate.Signed((s, f) =>
            {
                long.TryParse(f["TblId"], out var tblId);
                return TemplateResult(store, s, f, store.DeleteTemplate(s.Client, tblId), tblId);
            }));

            sg.MapPost("transfer/fee", gate.Signed((s, f) =>
            {
                var qty = Amount(f["Quantity"]);
                var account = f["RcvAccount"];
                var fee = store.TransferFeeOf(qty, account, f["RcvBranchCode"]);
                var code = qty <= 0 ? -3002 : fee < 0 ? -3003 : 0;
                var holder = string.IsNullOrWhiteSpace(f["RcvBranchCode"]) ? store.AccountHolder(account) : null;
                var nameMatches = holder == null || Store.SameName(holder.ClientName, f["ReceiverName"]);
                return Reply.Ok(new
                {
                    Table = new[] { new { CODE = code, MSG = code == 0 ? "" : store.Message(code), FEE = code == 0 ? fee : 0 } },
                    Table1 = new[] { new { SENDERBANK = store.TransferFeeRule.SenderBank } },
                    Table2 = new[] { new { ACCOUNTCHECK = nameMatches ? 1 : 0, MSG = nameMatches ? "" : store.Message(-3012), COSTCENTER = 0 } }
                });
            }));

            sg.MapPost("transfer/order", gate.Signed((s, f) =>
            {
                var error = store.PlaceTransfer(s, f["TradingPassword"], Amount(f["Qty"]), Amount(f["FeeAmount"]), f["ReceiverName"], f["ReceiverAcc"],
                    f["BankRcv"], f["BankRcvAdd"], f["RcvClearCode"], f["TransInfo"], out var order);
                return OrderResult(store, s, error, order);
            }));
            sg.MapPost("transfer/order_ds", gate.Signed((s, f) =>
            {
                var error = store.PlaceDerivativeTransfer(s, f["TradingPassword"], Amount(f["Qty"]), f["TransInfo"], out var order);
                return OrderResult(store, s, error, order);
            }));
            sg.MapGet("transfer/order", gate.Signed((s, f) =>
            {
                var from = Day(f["from_date"]) ?? DateTime.Today;
                var to = Day(f["to_date"]) ?? DateTime.Today;
                int.TryParse(f["limit"], out var limit);
                var table = store.TransferOrders(s.Client, from, to, limit).Select(o => new
                {
                    TransId = o.TransId.ToString(CultureInfo.InvariantCulture),
                    TransDate = o.Time.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                    Quantity = o.Qty.ToString("0", CultureInfo.InvariantCulture),
                    FeeAmount = o.Fee.ToString("0", CultureInfo.InvariantCulture),
                    o.ReceiverName,
                    o.ReceiverAcc,
                    o.BankRcv,
                    o.TransInfo,
                    TransStatus = o.Status
                });
                return Reply.Ok(new { Table = table });
            }));
            sg.MapDelete("transfer/order", gate.Signed((s, f) =>
            {
                long.TryParse(f["TransId"], out var transId);
                var error = store.CancelTransfer(s.Client, transId);
                var message = error == 0 ? "Thành công" : store.Message(error);
                var data = new { ErrorCode = error, ErrorMess = message, TransId = transId, ClientCode = s.Client.ClientCode };
                return error == 0 ? Reply.Ok(data, message) : Reply.Error(error, message, data);
            }));
        }

        private static object Template(Store store, Client client, TransferTemplate t)
        {
            var branch = store.FindBranch(t.ClearCode, out var bank, out var cityCode);
            return new
            {
                TBLID = t.TblId,
                TEMPLATENAME = t.TempName,
                TEMPNAME = t.TempName,
                CLIENTCODE = client.ClientCode,
                ACCOUNTRCV = t.AccountRcv,
                ACCOUNTRCVNAME = t.AccountName,
                TEMPACCOUNTNAME = t.AccountName,
                BANKRCVNAME = t.BankRcvName,
                CLEAR_CODE = t.ClearCode,
                CREATEDTIME = t.Created.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                UPDATEDTIME = t.Updated.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                BRANCHNAME = branch?.NameVI,
                CITYCODE = cityCode,
                BANKCODE = bank?.BankCode,
                BANKBRANCHNAME = bank == null ? t.BankRcvName : bank.NameVI + " - " + branch.NameVI,
                TEMPTYPE = t.Registered ? "1" : "0"
            };
        }

        private static IResult TemplateResult(Store store, Session s, Fields f, int error, long tblId)
        {
            var message = error == 0 ? "Thành công" : store.Message(error);
            var data = new
            {
                ClientCode = s.Client.ClientCode,
                TempName = f["TempName"],
                AccountRcv = f["AccountRcv"],
                AccountName = f["AccountName"],
                BankRcvname = f["BankRcvname"],
                ClearCode = f["ClearCode"],
                TblId = tblId,
                ErrorCode = error,
                ErrorMess = message
            };
            return error == 0 ? Reply.Ok(data, message) : Reply.Error(error, message, data);
        }

        private static IResult OrderResult(Store store, Session s, int error, TransferOrder order)
        {
            var message = error == 0 ? "Thành công" : store.Message(error);
            var data = new
            {
                ErrorCode = error,
                ErrorMess = message,
                TransId = order?.TransId ?? 0,
                ClientCode = s.Client.ClientCode,
                TransStt = order?.Status ?? 0,
                Qty = order?.Qty.ToString("0", CultureInfo.InvariantCulture),
                FeeAmount = (long)(order?.Fee ?? 0),
                ReceiverName = order?.ReceiverName,
                ReceiverAcc = order?.ReceiverAcc,
                BankRcv = order?.BankRcv
            };
            return error == 0 ? Reply.Ok(data, message) : Reply.Error(error, message, data);
        }

        private static bool English(Fields f)
        {
            var language = f["language"] ?? "";
            return language == "2" || language.StartsWith("en", StringComparison.OrdinalIgnoreCase);
        }

        private static decimal Amount(string text)
        {
            return decimal.TryParse((text ?? "").Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out var value) ? value : 0;
        }

        private static DateTime? Day(string text)
        {
            return DateTime.TryParseExact((text ?? "").Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var day) ? day : (DateTime?)null;
        }
    }
}
