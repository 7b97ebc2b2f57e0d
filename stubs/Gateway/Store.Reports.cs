// Stand-in for the broker's back office, account reports: every cash and stock movement of a client, read from the
// orders' matches, the transfers, the sale-proceeds advances and covered warrants (data/reports.json) and the monthly
// custody fees. Balances on a past day are the present balance less what moved since, so a statement always ends
// at what the client holds now.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Gateway
{
    public partial class Store
    {
        private ReportData _reports;

        /// <summary>Seed of the reports (advances, covered warrants, fee rates); read it under Lock.</summary>
        public ReportData Reports => _reports ??= Read<ReportData>("reports");

        /// <summary>The client's cash now, with what pending transfers hold counted as paid out.</summary>
        public decimal LedgerCash(Client client)
        {
            return client.Cash.Balance - TransferHold(client);
        }

        /// <summary>Every cash movement of the client, oldest first.</summary>
        public List<CashMove> CashMoves(Client client)
        {
            var moves = new List<CashMove>();
            foreach (var fill in OrdersOf(client).SelectMany(o => o.Fills))
            {
                var o = fill.Order;
                var value = fill.Quantity * fill.Price * 1000;
                var what = $"{fill.Quantity:N0} {o.StockCode} giá {fill.Price.ToString("0.00", CultureInfo.InvariantCulture)}";
                if (o.IsBuy)
                {
                    moves.Add(new CashMove(fill.Time, 0, value, "Mua " + what));
                    moves.Add(new CashMove(fill.Time, 0, value * FeeRate, "Phí mua " + what));
                }
                else
                {
                    moves.Add(new CashMove(fill.Time, value, 0, "Bán " + what));
                    moves.Add(new CashMove(fill.Time, 0, value * FeeRate, "Phí bán " + what));
                    moves.Add(new CashMove(fill.Time, 0, value * SellTaxRate, "Thuế bán " + what));
                }
            }
            foreach (var t in TransferOrders(client, DateTime.MinValue, DateTime.MaxValue, 0).Where(t => t.Status != TransferOrder.Cancelled))
            {
                moves.Add(new CashMove(t.Time, 0, t.Qty, $"Chuyển tiền đến {t.ReceiverName} - {t.ReceiverAcc}"));
                if (t.Fee > 0)
                {
                    moves.Add(new CashMove(t.Time, 0, t.Fee, $"Phí chuyển tiền đến {t.ReceiverAcc}"));
                }
            }
            foreach (var a in AdvancesOf(client))
            {
                moves.Add(new CashMove(a.ContractDate, a.Amount - a.Fee, 0, $"Ứng trước tiền bán, hợp đồng {a.ContractNo}"));
                if (a.SettleDate <= Now)
                {
                    moves.Add(new CashMove(a.SettleDate, 0, a.Amount, $"Hoàn ứng hợp đồng {a.ContractNo}"));
                }
            }
            foreach (var w in WarrantsOf(client).Where(w => w.Paid))
            {
                moves.Add(new CashMove(w.PaidDate, w.PaymentAmount - w.Tax, 0, $"Thanh toán chứng quyền {w.CWCode} đáo hạn"));
            }
            var month = new DateTime(Now.Year, Now.Month, 1);
            for (var i = 1; i <= 24; i++)
            {
                var fee = CustodyFee(client, month.AddMonths(-i));
                moves.Add(new CashMove(month.AddMonths(-i + 1).AddSeconds(-1), 0, fee.Money, $"Phí lưu ký tháng {fee.Month:MM/yyyy}"));
            }
            return moves.Where(m => m.Credit != 0 || m.Debit != 0).OrderBy(m => m.Time).ToList();
        }

        /// <summary>Every change of the client's shares (matches), oldest first; Quantity is negative for a sale.</summary>
        public List<StockMove> StockMoves(Client client)
        {
            return OrdersOf(client).SelectMany(o => o.Fills).Select(f => new StockMove
            {
                Time = f.Time,
                StockCode = f.Order.StockCode,
                Quantity = f.Order.IsBuy ? f.Quantity : -f.Quantity,
                Remarks = (f.Order.IsBuy ? "Mua " : "Bán ") + $"{f.Quantity:N0} {f.Order.StockCode} giá {f.Price.ToString("0.00", CultureInfo.InvariantCulture)}"
            }).OrderBy(m => m.Time).ToList();
        }

        /// <summary>Shares of each code the client held at the given time.</summary>
        public Dictionary<string, long> SharesAt(Client client, DateTime time)
        {
            var shares = client.Stocks.GroupBy(h => h.StockCode).ToDictionary(g => g.Key, g => g.Sum(h => h.Quantity));
            foreach (var m in StockMoves(client).Where(m => m.Time > time))
            {
                shares[m.StockCode] = (shares.TryGetValue(m.StockCode, out var q) ? q : 0) - m.Quantity;
            }
            return shares;
        }

        /// <summary>The custody fee of a month: the shares held at its end (now for this month) times the rate.</summary>
        public CustodyFeeLine CustodyFee(Client client, DateTime month)
        {
            var end = month.AddMonths(1).AddSeconds(-1);
            var shares = SharesAt(client, end < Now ? end : Now).Values.Sum();
            return new CustodyFeeLine
            {
                Month = month,
                Shares = shares,
                Money = Math.Round(shares * Reports.CustodyFeePerShare),
                Paid = end < Now
            };
        }

        /// <summary>The client's sale-proceeds advances: contract date, amount, fee (rate per day, at least the minimum).</summary>
        public List<Advance> AdvancesOf(Client client)
        {
            var seed = Reports.Clients.FirstOrDefault(c => c.ClientCode == client.ClientCode);
            var list = new List<Advance>();
            if (seed == null)
            {
                return list;
            }
            foreach (var a in seed.Advances.OrderByDescending(a => a.DaysAgo))
            {
                var date = Now.Date.AddDays(-a.DaysAgo).AddHours(10);
                var days = 2;
                list.Add(new Advance
                {
                    ContractNo = $"UT{client.ClientCode.Substring(client.ClientCode.Length - 4)}{date:yyMMdd}{list.Count + 1:00}",
                    ContractDate = date,
                    SettleDate = date.AddDays(days),
                    Amount = a.Amount,
                    Fee = Math.Max(Reports.AdvanceMinFee, Math.Round(a.Amount * Reports.AdvanceRate * days))
                });
            }
            return list;
        }

        /// <summary>The client's covered warrants with their maturity, price and what they pay out.</summary>
        public List<WarrantHolding> WarrantsOf(Client client)
        {
            var seed = Reports.Clients.FirstOrDefault(c => c.ClientCode == client.ClientCode);
            var list = new List<WarrantHolding>();
            foreach (var held in seed?.Warrants ?? new List<ReportWarrantHolding>())
            {
                var w = Reports.Warrants.FirstOrDefault(x => x.CWCode == held.CWCode);
                if (w == null)
                {
                    continue;
                }
                var maturity = Now.Date.AddDays(w.MaturityDays);
                var market = (FindStock(w.Underlying)?.LastPrice ?? 0) * 1000;
                var price = maturity < Now.Date ? w.SettlePrice : market;
                var intrinsic = Math.Max(0, (price - w.StrikePrice) / w.Ratio);
                var payment = Math.Round(held.Quantity * intrinsic);
                list.Add(new WarrantHolding
                {
                    CWCode = w.CWCode,
                    Underlying = w.Underlying,
                    Conversion = w.Conversion,
                    StrikePrice = w.StrikePrice,
                    Quantity = held.Quantity,
                    Maturity = maturity,
                    Expired = maturity < Now.Date,
                    Price = price,
                    IntrinsicValue = Math.Round(intrinsic, 2),
                    Moneyness = price > w.StrikePrice ? "ITM" : price == w.StrikePrice ? "ATM" : "OTM",
                    PaymentAmount = payment,
                    Tax = Math.Round(payment * SellTaxRate),
                    PaidDate = maturity.AddDays(5).AddHours(9)
                });
            }
            return list;
        }
    }

    public class CashMove
    {
        public CashMove(DateTime time, decimal credit, decimal debit, string remarks)
        {
            Time = time;
            Credit = Math.Round(credit);
            Debit = Math.Round(debit);
            Remarks = remarks;
        }

        public DateTime Time { get; }
        public decimal Credit { get; }
        public decimal Debit { get; }
        public string Remarks { get; }
    }

    public class StockMove
    {
        public DateTime Time { get; set; }
        public string StockCode { get; set; }
        public long Quantity { get; set; }
        public string Remarks { get; set; }
    }

    public class CustodyFeeLine
    {
        public DateTime Month { get; set; }
        public long Shares { get; set; }
        public decimal Money { get; set; }
        public bool Paid { get; set; }
    }

    public class Advance
    {
        public string ContractNo { get; set; }
        public DateTime ContractDate { get; set; }
        public DateTime SettleDate { get; set; }
        public decimal Amount { get; set; }
        public decimal Fee { get; set; }
    }

    public class WarrantHolding
    {
        public string CWCode { get; set; }
        public string Underlying { get; set; }
        public string Conversion { get; set; }
        public decimal StrikePrice { get; set; }
        public long Quantity { get; set; }
        public DateTime Maturity { get; set; }
        public bool Expired { get; set; }
        /// <summary>The underlying's price now, or its settlement price once expired (VND).</summary>
        public decimal Price { get; set; }
        public decimal IntrinsicValue { get; set; }
        public string Moneyness { get; set; }
        public decimal PaymentAmount { get; set; }
        public decimal Tax { get; set; }
        public DateTime PaidDate { get; set; }

        public bool Paid => Expired && PaidDate <= Store.Now;
    }

    /// <summary>data/reports.json.</summary>
    public class ReportData
    {
        /// <summary>VND per share per month.</summary>
        public decimal CustodyFeePerShare { get; set; }
        /// <summary>Advance fee per day of the amount advanced.</summary>
        public decimal AdvanceRate { get; set; }
        public decimal AdvanceMinFee { get; set; }
        public List<ReportWarrant> Warrants { get; set; } = new List<ReportWarrant>();
        public List<ReportClient> Clients { get; set; } = new List<ReportClient>();
    }

    public class ReportWarrant
    {
        public string CWCode { get; set; }
        public string Underlying { get; set; }
        public string Issuer { get; set; }
        public string Conversion { get; set; }
        public decimal Ratio { get; set; }
        public decimal StrikePrice { get; set; }
        /// <summary>Days from today to maturity; negative once expired.</summary>
        public int MaturityDays { get; set; }
        public decimal SettlePrice { get; set; }
    }

    public class ReportClient
    {
        public string ClientCode { get; set; }
        public List<ReportWarrantHolding> Warrants { get; set; } = new List<ReportWarrantHolding>();
        public List<ReportAdvance> Advances { get; set; } = new List<ReportAdvance>();
    }

    public class ReportWarrantHolding
    {
        public string CWCode { get; set; }
        public long Quantity { get; set; }
    }

    public class ReportAdvance
    {
        public int DaysAgo { get; set; }
        public decimal Amount { get; set; }
    }
}
