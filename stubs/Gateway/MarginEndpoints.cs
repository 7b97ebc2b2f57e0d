// Stand-in for the stock gateway's margin and MarPro controllers: the client's margin contracts and mortgage loans
// (debit, extend, contract lists), repaying and renewing one, the stocks that can be mortgaged and a mortgage loan, the MarPro detail,
// its limit with the change requests, filing and cancelling one. A refused call carries the error code in Code and in
// Data.ErrorCode (ERRORCODE for a renewal), with the error table's text.
using System;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Gateway
{
    public static class MarginEndpoints
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static void Map(RouteGroupBuilder sg, Store store, Gate gate)
        {
            store.LoadMargin();

            sg.MapGet("margin/debit", gate.Signed((s, f) => Reply.Ok(new { Table = store.Loans(s.Client).Select(c => Debit(store, s.Client, c)) })));
            sg.MapGet("margin/extend", gate.Signed((s, f) => Reply.Ok(new { Table = store.Loans(s.Client).Select(c => Extend(store, c)) })));
            sg.MapGet("margin/contract", gate.Signed((s, f) => Reply.Ok(new
            {
                Table1 = store.Loans(s.Client).Select(c => new
                {
                    SOTK = s.Client.ClientCode,
                    MACK = c.StockCode,
                    EXCHANGE = store.FindStock(c.StockCode)?.Exchange,
                    MAKHOANVAY = c.Contract.ContractNo,
                    ASTARTDATE = Date(c.Contract.StartDate),
                    SODU = c.Quantity,
                    APAYPENDING = c.Contract.Debt,
                    AMARRATE = c.Contract.InterestRate,
                    ALEVELTEXT_VN = "",
                    ALEVELTEXT_EN = "",
                    ISSELLABLE = store.FreeShares(s.Client, c.StockCode) > 0 ? 1 : 0
                })
            })));
            sg.MapPost("margin/debit", gate.Signed((s, f) =>
            {
                var error = store.PayMargin(s, f["TradingPassword"], f["ContNum"], Number(f["PayAmount"]));
                return Result(store, error, new { ErrorCode = error, Message = error == 0 ? "Thành công" : store.Message(error) });
            }));
            sg.MapPost("margin/extend", gate.Signed((s, f) =>
            {
                var error = store.RenewMargin(s, f["TradingPassword"], f["ContNum"]);
                return Result(store, error, new { ERRORCODE = error });
            }));

            sg.MapGet("margin/mor", gate.Signed((s, f) =>
            {
                var table = s.Client.Stocks.Select(h => store.FindStock(h.StockCode))
                    .Where(stock => stock != null && TradeEndpoints.LendingRate(stock) > 0)
                    .Select(stock => new
                    {
                        Mor_Stock_Asecabb = stock.StockCode,
                        Mor_Stock_price = (stock.RefPrice * 1000).ToString("0", Inv),
                        Mor_Stock_ASPECIALRATE = TradeEndpoints.LendingRate(stock).ToString("0", Inv),
                        Mor_Stock_Avai_bal = store.Mortgageable(s.Client, stock.StockCode).ToString(Inv)
                    });
                return Reply.Ok(new { Table = table });
            }));
            sg.MapPost("margin/mor", gate.Signed((s, f) =>
            {
                var error = store.PlaceMortgage(s, f["TradingPassword"], f["StockCode"], (long)Number(f["StartQuantity"]), Number(f["StartAmount"]), Number(f["StartRate"]));
                return Result(store, error, new { ErrorCode = error });
            }));

            sg.MapGet("marpro/stock_detail", gate.Signed((s, f) =>
            {
                var stocks = s.Client.Stocks.Select(h => (Holding: h, Stock: store.FindStock(h.StockCode))).Where(x => x.Stock != null).ToList();
                var asset = stocks.Sum(x => x.Holding.Quantity * x.Stock.RefPrice * 1000);
                var lending = stocks.Sum(x => x.Holding.Quantity * x.Stock.RefPrice * 1000 * TradeEndpoints.LendingRate(x.Stock) / 100);
                var quota = store.Quota(s.Client);
                var debt = s.Client.MarginContract?.Debt ?? 0;
                var power = Math.Max(0, Math.Min(quota - debt, lending - debt)) + store.AvailableCash(s.Client);
                return Reply.Ok(new
                {
                    Table = new[]
                    {
                        new { Quota = quota, Debt = debt, AssetValue = asset, PurchasingPower = power, MarginRatio = asset == 0 ? 0 : Math.Round((asset - debt) * 100 / asset, 2) }
                    },
                    Table1 = stocks.Select(x => new
                    {
                        Symbol = x.Stock.StockCode,
                        KL = x.Holding.Quantity.ToString(Inv),
                        KLMuaChoVe = "0",
                        QuyenChoVe = "0",
                        GiaTriTT = (x.Holding.Quantity * x.Stock.RefPrice * 1000).ToString("0", Inv),
                        GiaTriTS = (x.Holding.Quantity * x.Stock.RefPrice * 1000 * TradeEndpoints.LendingRate(x.Stock) / 100).ToString("0", Inv),
                        TLSM = TradeEndpoints.LendingRate(x.Stock).ToString("0", Inv),
                        TLSMQ = TradeEndpoints.LendingRate(x.Stock).ToString("0", Inv),
                        SMBTCK = power.ToString("0", Inv),
                        Status = "1",
                        CKGD = store.FreeShares(s.Client, x.Stock.StockCode).ToString(Inv),
                        CKQuyen = "0",
                        CashForBuy_QLRR = store.AvailableCash(s.Client).ToString("0", Inv)
                    })
                });
            }));
            sg.MapGet("marpro/quota", gate.Signed((s, f) => Reply.Ok(new
            {
                Table = new[] { new { s.Client.ClientCode, Marmax = store.Quota(s.Client) } },
                Table1 = store.QuotaRequests(s.Client).OrderByDescending(q => q.Id).Select(q => new
                {
                    q.Id,
                    CreateDate = q.Created.ToString("dd/MM/yyyy", Inv),
                    ActiveDate = "",
                    q.QuotaOld,
                    q.QuotaRequest,
                    QuotaAccept = 0,
                    q.Status
                })
            })));
            sg.MapPost("marpro/quota", gate.Signed((s, f) =>
            {
                var quota = Number(f["Marmax"]);
                var error = store.RequestQuota(s, f["TradingPassword"], quota);
                return Result(store, error, new
                {
                    s.Client.ClientCode,
                    Marmax = quota,
                    CreateBy = s.Client.ClientCode,
                    ErrorCode = error,
                    ErrorMess = error == 0 ? "" : store.Message(error)
                });
            }));
            sg.MapDelete("marpro/quota", gate.Signed((s, f) =>
            {
                var error = store.CancelQuota(s.Client, (long)Number(f["ID"]));
                return Result(store, error, new { ErrorCode = error });
            }));
        }


        private static object Debit(Store store, Client client, MarginLoan loan)
        {
            var c = loan.Contract;
            var days = Store.InterestDays(c);
            return new
            {
                ADPID = client.ClientCode,
                ASECABB = loan.StockCode,
                EXCHANGE = store.FindStock(loan.StockCode)?.Exchange,
                ACONTNUM = c.ContractNo,
                ASTARTDATE = Date(c.StartDate),
                AENDDATE = Date(c.EndDate),
                ASTARTQUANTITY = loan.Quantity,
                ACHARGERATE = c.InterestRate,
                ACHARGE = Store.Interest(c, c.Debt),
                AQUANTITY = loan.Quantity,
                AMINDATE = 0,
                APAYPENDING = 0,
                SOCKDANGDATBAN = 0,
                ASTARTAMOUNT = c.CreditLimit,
                TIENTRAHTVDATHANHTOAN = 0,
                AAMOUNT = c.Debt,
                AMINCHARGE = 0,
                ACHARGE1 = 0,
                APRICE = loan.Price,
                AVALUE = loan.Price * loan.Quantity,
                ADEALRATE = c.ForceSellRatio,
                AWARNRATE = c.CallRatio,
                ALEVEL = loan.Level,
                ARATE = Rate(store, loan),
                ARATE1 = Rate(store, loan),
                ADATECOUNT = days,
                ALEVELTEXT = "",
                ALEVELTEXT_EN = ""
            };
        }

        private static object Extend(Store store, MarginLoan loan)
        {
            var c = loan.Contract;
            var term = store.RenewalTerm(c);
            return new
            {
                ACONTNUM = c.ContractNo,
                ASECABB = loan.StockCode,
                ASTARTDATE = Date(c.StartDate),
                AENDDATE = Date(c.EndDate),
                ACHARGERATE = c.InterestRate,
                ASTARTDATE1 = term.Start.ToString("dd/MM/yyyy", Inv),
                AENDDATE1 = term.End.ToString("dd/MM/yyyy", Inv),
                ACHARGERATE1 = store.RenewalRule.Rate,
                AAMOUNT = c.Debt,
                ACHARGE = Store.Interest(c, c.Debt),
                ADATECOUNT = Store.InterestDays(c),
                AISEXTEND = 1,
                ARATE1 = Rate(store, loan)
            };
        }

        /// <summary>The lending rate (%) of the stock the contract was lent on.</summary>
        private static decimal Rate(Store store, MarginLoan loan)
        {
            var stock = store.FindStock(loan.StockCode);
            return stock == null ? 0 : TradeEndpoints.LendingRate(stock);
        }

        private static string Date(string day)
        {
            return Store.Day(day).ToString("dd/MM/yyyy", Inv);
        }

        private static IResult Result(Store store, int error, object data)
        {
            return error == 0 ? Reply.Ok(data) : Reply.Error(error, store.Message(error), data);
        }

        /// <summary>0 for a missing or unreadable number (the checks then refuse it).</summary>
        private static decimal Number(string value)
        {
            return decimal.TryParse(value, NumberStyles.Number, Inv, out var number) ? number : 0;
        }
    }
}
