// Stand-in for the stock gateway's report controller, the account reports: assets (asset, stock_available,
// client_balance), the stock and cash statements over a range (stock_settlement, cash_settlement), covered warrants
// (search_status_cw, search_status_expries_cw), the fee and tax tariff (list_fee), the custody fee history
// (depository/fee/history) and the sale-proceeds advances (advance), all computed from the client's state in Store.
// Dates are dd/MM/yyyy; amounts and prices in VND.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Gateway
{
    public static partial class ReportEndpoints
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static void MapAccount(RouteGroupBuilder sg, Store store, Gate gate)
        {
            sg.MapGet("report/asset", gate.Signed((s, f) => Locked(store, () => Reply.Ok(new { Table = AssetStocks(store, s.Client), Table1 = AssetCash(store, s.Client) }))));
            sg.MapGet("report/stock_available", gate.Signed((s, f) => Locked(store, () => Reply.Ok(new
            {
                Table = s.Client.Stocks.Where(h => h.Quantity > 0).Select(h => new
                {
                    Scrip = h.StockCode,
                    StockType = s.Client.MarginContract != null ? "5.0" : "1.0",
                    OpenQuantity = h.Quantity,
                    AvailableQuantity = store.FreeShares(s.Client, h.StockCode),
                    PendingQuantity = h.Quantity - store.FreeShares(s.Client, h.StockCode)
                }).ToList(),
                Table1 = new List<object>()
            }))));
            sg.MapGet("report/client_balance", gate.Signed((s, f) => Table(store, () => new[] { ClientBalance(store, s.Client) })));
            sg.MapGet("report/stock_settlement", gate.Signed((s, f) => Between(store, f, "from_date", "to_date", (from, to) => StockStatement(store, s.Client, from, to))));
            sg.MapGet("report/cash_settlement", gate.Signed((s, f) => Between(store, f, "start_date", "end_date", (from, to) => CashStatement(store, s.Client, from, to))));
            sg.MapGet("report/search_status_cw", gate.Signed((s, f) => Table(store, () => store.WarrantsOf(s.Client)
                .Where(w => !w.Expired && Matches(w.CWCode, f["cw"]))
                .Select(w => new
                {
                    w.CWCode,
                    CWType = "Mua",
                    w.Conversion,
                    Maturity = w.Maturity.ToString("dd/MM/yyyy", Inv),
                    Quantity = w.Quantity.ToString(Inv),
                    StrikePrice = w.StrikePrice.ToString(Inv),
                    MarketPrice = Text(w.Price),
                    IntrinsicValue = w.IntrinsicValue.ToString("0.##", Inv),
                    w.Moneyness,
                    SecurityType = "1.0",
                    SettleStatus = "1.0"
                }))));
            sg.MapGet("report/search_status_expries_cw", gate.Signed((s, f) => Between(store, f, "from_date", "to_date", (from, to) => store.WarrantsOf(s.Client)
                .Where(w => w.Expired && w.Maturity >= from && w.Maturity <= to && Matches(w.CWCode, f["stock_code"]))
                .Select(w => new
                {
                    w.CWCode,
                    CWType = "Mua",
                    w.Conversion,
                    Maturity = w.Maturity.ToString("dd/MM/yyyy", Inv),
                    Quantity = w.Quantity.ToString(Inv),
                    StrikePrice = w.StrikePrice.ToString(Inv),
                    PaymentPrice = Text(w.Price),
                    PaymentAmount = w.PaymentAmount.ToString(Inv),
                    Tax = w.Tax.ToString(Inv),
                    Status = w.PaymentAmount == 0 ? "Không thực hiện" : w.Paid ? "Đã thanh toán" : "Chờ thanh toán",
                    w.Moneyness
                }))));
            sg.MapGet("report/list_fee", gate.Signed((s, f) => Table(store, () => Tariff(store))));
            sg.MapGet("depository/fee/history", gate.Signed((s, f) => Between(store, f, "start_date", "end_date", (from, to) => CustodyFees(store, s.Client, from, to, f["status"]))));
            sg.MapGet("report/advance", gate.Signed((s, f) => Between(store, f, "from_date", "to_date", (from, to) => store.AdvancesOf(s.Client)
                .Where(a => a.ContractDate.Date >= from && a.ContractDate.Date <= to)
                .OrderByDescending(a => a.ContractDate)
                .Select(a => new Dictionary<string, object>
                {
                    ["CONTRACTDATE"] = a.ContractDate.ToString("dd/MM/yyyy", Inv),
                    ["CONTRACTNUMBER"] = a.ContractNo,
                    ["TOTALAMOUNT"] = a.Amount,
                    ["ADVFREE"] = (store.Reports.AdvanceRate * 100).ToString("0.###", Inv) + "%",
                    ["ADVFEE"] = a.Fee,
                    ["ADVAMOUNT"] = a.Amount - a.Fee,
                    ["SETTLEDATE"] = a.SettleDate.ToString("dd/MM/yyyy", Inv)
                }))));
        }

        private static IResult Locked(Store store, Func<IResult> reply)
        {
            lock (store.Lock)
            {
                return reply();
            }
        }

        private static IResult Between(Store store, Fields f, string fromName, string toName, Func<DateTime, DateTime, IEnumerable<object>> rows)
        {
            if (!TryDate(f[fromName], out var from) || !TryDate(f[toName], out var to))
            {
                return Reply.Error(-1, $"{fromName} and {toName} must be dd/MM/yyyy");
            }
            return Table(store, () => rows(from, to));
        }

        private static bool Matches(string code, string filter)
        {
            return string.IsNullOrWhiteSpace(filter) || filter.Trim().Equals("ALL", StringComparison.OrdinalIgnoreCase)
                || code.Equals(filter.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        private static string Text(decimal value)
        {
            return Math.Round(value).ToString(Inv);
        }

        /// <summary>One row per holding (market and cost value, profit) and a last "TOTAL" row; keys as the gateway sends them.</summary>
        private static List<Dictionary<string, object>> AssetStocks(Store store, Client client)
        {
            var rows = new List<Dictionary<string, object>>();
            var today = store.StockMoves(client).Where(m => m.Time.Date == Store.Now.Date && m.Quantity > 0).ToList();
            foreach (var h in client.Stocks.Where(h => h.Quantity > 0))
            {
                var last = (store.FindStock(h.StockCode)?.LastPrice ?? h.AvgPrice) * 1000;
                var avg = h.AvgPrice * 1000;
                var free = store.FreeShares(client, h.StockCode);
                rows.Add(new Dictionary<string, object>
                {
                    ["SYMBOL"] = h.StockCode,
                    ["VAL"] = h.Quantity,
                    ["RE"] = 0,
                    ["MO"] = 0,
                    ["STOCKT0"] = today.Where(m => m.StockCode == h.StockCode).Sum(m => m.Quantity),
                    ["STOCKT1"] = 0,
                    ["STOCKT2"] = 0,
                    ["PENDINGQTTY"] = h.Quantity - free,
                    ["AVAILABLE_QTY"] = free,
                    ["LASTEST_PRICE"] = last,
                    ["TOTAL_LASTEST_PRICE"] = h.Quantity * last,
                    ["AVGPRICE"] = avg,
                    ["TOTAL_AVGPRICE"] = h.Quantity * avg,
                    ["IMCOME"] = h.Quantity * (last - avg),
                    ["RATE_IMCOME"] = avg == 0 ? 0 : Math.Round((last - avg) / avg * 100, 2),
                    ["GR"] = 1
                });
            }
            var market = rows.Sum(r => (decimal)r["TOTAL_LASTEST_PRICE"]);
            var cost = rows.Sum(r => (decimal)r["TOTAL_AVGPRICE"]);
            rows.Add(new Dictionary<string, object>
            {
                ["SYMBOL"] = "TOTAL",
                ["TOTAL_LASTEST_PRICE"] = market,
                ["TOTAL_AVGPRICE"] = cost,
                ["IMCOME"] = market - cost,
                ["RATE_IMCOME"] = cost == 0 ? 0 : Math.Round((market - cost) / cost * 100, 2),
                ["GR"] = 2
            });
            return rows;
        }

        /// <summary>
        /// Cash by type: 1 the cash (total, available, receivable T0-T2, dividends), 2 cash and stocks at market,
        /// 3 the margin debt, 4 the net assets.
        /// </summary>
        private static List<Dictionary<string, object>> AssetCash(Store store, Client client)
        {
            var cash = client.Cash;
            var sold = store.OrdersOf(client).Where(o => !o.IsBuy).SelectMany(o => o.Fills).Where(f => f.Time.Date == Store.Now.Date)
                .Sum(f => f.Quantity * f.Price * 1000 * (1 - Store.FeeRate - Store.SellTaxRate));
            var total = cash.Balance + cash.T0 + cash.T1 + cash.T2 + cash.Dividend;
            var stocks = client.Stocks.Sum(h => h.Quantity * (store.FindStock(h.StockCode)?.LastPrice ?? h.AvgPrice) * 1000);
            var debt = client.MarginContract?.Debt ?? 0;
            Dictionary<string, object> Row(int type, decimal totalCash) => new Dictionary<string, object>
            {
                ["CASHTYPE"] = type.ToString(Inv),
                ["TOTAL_CASH"] = Text(totalCash)
            };
            var first = Row(1, total);
            first["AVAILABLE_CASH"] = Text(store.FreeCash(client) - store.TransferHold(client));
            first["T0"] = Text(cash.T0 + sold);
            first["T1"] = Text(cash.T1);
            first["T2"] = Text(cash.T2);
            first["DIVIDEND"] = Text(cash.Dividend);
            return new List<Dictionary<string, object>> { first, Row(2, total + stocks), Row(3, debt), Row(4, total + stocks - debt) };
        }

        private static object ClientBalance(Store store, Client client)
        {
            var today = store.CashMoves(client).Where(m => m.Time.Date == Store.Now.Date).ToList();
            var boughtToday = store.OrdersOf(client).Where(o => o.IsBuy).SelectMany(o => o.Fills).Where(f => f.Time.Date == Store.Now.Date).ToList();
            var ledger = store.LedgerCash(client);
            return new
            {
                LedgerBalance = ledger - today.Sum(m => m.Credit - m.Debit),
                CashAdvance = store.AdvancesOf(client).Where(a => a.SettleDate > Store.Now).Sum(a => a.Amount - a.Fee),
                acashtransfer = store.TransferHold(client),
                StockVal = boughtToday.Sum(f => f.Quantity * f.Price * 1000),
                adhoc = client.Cash.Dividend,
                CashTrading = client.Cash.Balance - store.FreeCash(client),
                CashFee = Math.Round(boughtToday.Sum(f => f.Quantity * f.Price * 1000 * Store.FeeRate)),
                Adebt = Text(client.MarginContract?.Debt ?? 0),
                SDCTGD = store.FreeCash(client) - store.TransferHold(client),
                TMCTC = Math.Max(0, store.FreeCash(client) - store.TransferHold(client))
            };
        }

        /// <summary>Opening holdings (group 1), each movement (2), closing holdings (3); nothing when nothing moved.</summary>
        private static IEnumerable<object> StockStatement(Store store, Client client, DateTime from, DateTime to)
        {
            var end = to.Date.AddDays(1).AddTicks(-1);
            var moves = store.StockMoves(client).Where(m => m.Time >= from.Date && m.Time <= end).ToList();
            if (moves.Count == 0)
            {
                return new List<object>();
            }
            var margin = client.MarginContract != null;
            object Line(int group, DateTime date, string code, long qty, string upDown, string remarks) => new
            {
                Date = date.ToString("dd/MM/yyyy", Inv),
                Group = group,
                Stock = code,
                Normal = margin ? "0" : qty.ToString(Inv),
                Margin = margin ? qty.ToString(Inv) : "0",
                MorBank = "0",
                MorFENNEVO = "0",
                ReSecuriti = "0",
                UpDown = upDown,
                Remarks = remarks
            };
            var rows = new List<object>();
            rows.AddRange(store.SharesAt(client, from.Date.AddTicks(-1)).Where(p => p.Value != 0).OrderBy(p => p.Key)
                .Select(p => Line(1, from, p.Key, p.Value, "", "Số dư đầu kỳ")));
            rows.AddRange(moves.Select(m => Line(2, m.Time, m.StockCode, Math.Abs(m.Quantity), m.Quantity > 0 ? "+" : "-", m.Remarks)));
            rows.AddRange(store.SharesAt(client, end).Where(p => p.Value != 0).OrderBy(p => p.Key)
                .Select(p => Line(3, to, p.Key, p.Value, "", "Số dư cuối kỳ")));
            return rows;
        }

        /// <summary>Opening balance (group 1), each movement with the balance after it (2), closing balance (3).</summary>
        private static IEnumerable<object> CashStatement(Store store, Client client, DateTime from, DateTime to)
        {
            var end = to.Date.AddDays(1).AddTicks(-1);
            var all = store.CashMoves(client);
            var moves = all.Where(m => m.Time >= from.Date && m.Time <= end).ToList();
            if (moves.Count == 0)
            {
                return new List<object>();
            }
            var balance = store.LedgerCash(client) - all.Where(m => m.Time >= from.Date).Sum(m => m.Credit - m.Debit);
            var rows = new List<object>
            {
                new { Date = from.ToString("dd/MM/yyyy", Inv), Group = 1, TmpCredit = "", TmpDebit = "", AvaiBalanceExtend = Text(balance), Remarks = "Số dư đầu kỳ" }
            };
            foreach (var m in moves)
            {
                balance += m.Credit - m.Debit;
                rows.Add(new
                {
                    Date = m.Time.ToString("dd/MM/yyyy", Inv),
                    Group = 2,
                    TmpCredit = Text(m.Credit),
                    TmpDebit = Text(m.Debit),
                    AvaiBalanceExtend = Text(balance),
                    m.Remarks
                });
            }
            rows.Add(new { Date = to.ToString("dd/MM/yyyy", Inv), Group = 3, TmpCredit = "", TmpDebit = "", AvaiBalanceExtend = Text(balance), Remarks = "Số dư cuối kỳ" });
            return rows;
        }

        /// <summary>Per month of the range: the shares held and their fee, and the month's total; status 0 owed, 1 paid.</summary>
        private static IEnumerable<object> CustodyFees(Store store, Client client, DateTime from, DateTime to, string status)
        {
            var rows = new List<object>();
            for (var month = new DateTime(to.Year, to.Month, 1); month >= new DateTime(from.Year, from.Month, 1); month = month.AddMonths(-1))
            {
                if (month > Store.Now)
                {
                    continue;
                }
                var fee = store.CustodyFee(client, month);
                var paid = fee.Paid ? "1" : "0";
                if (int.TryParse(status, out var wanted) && wanted >= 0 && wanted.ToString(Inv) != paid)
                {
                    continue;
                }
                foreach (var kind in new[] { "1.0", "TOTAL" })
                {
                    rows.Add(new { Date = month.ToString("MM/yyyy", Inv), LOAICK1 = kind, TotalSecurities = fee.Shares.ToString(Inv), Money = Text(fee.Money), Status = paid });
                }
            }
            return rows;
        }

        /// <summary>The broker's fees and taxes, from the rates the stand-in charges.</summary>
        private static IEnumerable<object> Tariff(Store store)
        {
            var vi = CultureInfo.GetCultureInfo("vi-VN");
            string Pct(decimal rate, CultureInfo c) => (rate * 100).ToString("0.###", c);
            string Vnd(decimal amount, CultureInfo c) => amount.ToString("N0", c);
            var transfer = store.TransferFeeRule;
            var r = store.Reports;
            object Line(string typeVn, string typeEn, string payVn, string payEn, string feeVn, string feeEn) => new
            {
                FeeTypeVn = typeVn, FeeTypeEng = typeEn, PayTypeVn = payVn, PayTypeEng = payEn, FeeVn = feeVn, FeeEng = feeEn
            };
            var lines = new List<object>
            {
                Line("Phí giao dịch", "Trading fee", "Cổ phiếu, chứng chỉ quỹ, chứng quyền", "Shares, fund certificates, warrants",
                    Pct(Store.FeeRate, vi) + "% giá trị khớp", Pct(Store.FeeRate, Inv) + "% of the matched value"),
                Line("Thuế", "Tax", "Thuế thu nhập cá nhân khi bán", "Personal income tax on sales",
                    Pct(Store.SellTaxRate, vi) + "% giá trị bán", Pct(Store.SellTaxRate, Inv) + "% of the sale value"),
                Line("Phí lưu ký", "Custody fee", "Cổ phiếu, chứng chỉ quỹ, chứng quyền", "Shares, fund certificates, warrants",
                    r.CustodyFeePerShare.ToString("0.##", vi) + " đồng/cổ phiếu/tháng", r.CustodyFeePerShare.ToString("0.##", Inv) + " VND per share per month"),
                Line("Phí ứng trước tiền bán", "Sale-proceeds advance fee", "Theo số ngày ứng", "Per day advanced",
                    $"{Pct(r.AdvanceRate, vi)}%/ngày, tối thiểu {Vnd(r.AdvanceMinFee, vi)} đồng", $"{Pct(r.AdvanceRate, Inv)}% per day, at least VND {Vnd(r.AdvanceMinFee, Inv)}")
            };
            if (transfer != null)
            {
                lines.Add(Line("Phí chuyển tiền", "Transfer fee", "Chuyển ra ngân hàng", "To a bank account",
                    $"{Pct(transfer.Rate, vi)}% số tiền, tối thiểu {Vnd(transfer.Min, vi)}, tối đa {Vnd(transfer.Max, vi)} đồng",
                    $"{Pct(transfer.Rate, Inv)}% of the amount, VND {Vnd(transfer.Min, Inv)} to {Vnd(transfer.Max, Inv)}"));
                lines.Add(Line("Phí chuyển tiền", "Transfer fee", "Chuyển nội bộ", "Inside the broker",
                    Vnd(transfer.Internal, vi) + " đồng/lần", "VND " + Vnd(transfer.Internal, Inv) + " per transfer"));
            }
            return lines;
        }
    }
}
