// Stand-in for the broker's custody records: each client's corporate-action rights (cash and stock dividends, rights
// issues, votes), purchase registrations against rights issues and cash-dividend advances (seeded from
// data/rights.json, then kept in memory). Dates in the seed are days from today, so the rights stay current.
using System;
using System.Collections.Generic;

namespace Gateway
{
    public class CustodyData
    {
        public AdvanceRule Advance { get; set; }
        /// <summary>Personal income tax withheld from cash dividends.</summary>
        public decimal TaxRate { get; set; }
        public List<CustodyClient> Clients { get; set; } = new List<CustodyClient>();
        public List<ErrorEntry> Errors { get; set; } = new List<ErrorEntry>();
    }

    /// <summary>
    /// Advances are taken between Begin and End (HH:mm, the stand-in's clock). The fee is DailyRate per day until the
    /// dividend is paid, on the amount credited: requested = credited * (1 + DailyRate * days).
    /// </summary>
    public class AdvanceRule
    {
        public string Begin { get; set; }
        public string End { get; set; }
        public decimal DailyRate { get; set; }
        public decimal FeeMin { get; set; }
        public string Purpose { get; set; }
    }

    public class CustodyClient
    {
        public string ClientCode { get; set; }
        public List<Right> Rights { get; set; } = new List<Right>();
        public List<RightRegistration> Registrations { get; set; } = new List<RightRegistration>();
        public List<DividendAdvance> Advances { get; set; } = new List<DividendAdvance>();
    }

    /// <summary>
    /// Kind CashDividend (PerShare VND a share), StockDividend, RightsIssue (one right a share held, RightsPerShare
    /// rights buy one new share at OfferPrice) or Vote. RecordDays and PayDays are days from today: the record date,
    /// and the payment date (for a rights issue, the last day to register and pay).
    /// </summary>
    public class Right
    {
        public const string CashDividend = "CashDividend";
        public const string StockDividend = "StockDividend";
        public const string RightsIssue = "RightsIssue";
        public const string Vote = "Vote";

        public long Id { get; set; }
        public string Code { get; set; }
        public string Kind { get; set; }
        public string StockCode { get; set; }
        public int RecordDays { get; set; }
        public int PayDays { get; set; }
        public long Held { get; set; }
        public string Rate { get; set; }
        public decimal PerShare { get; set; }
        public long RightsPerShare { get; set; }
        public decimal OfferPrice { get; set; }
        public string Status { get; set; }

        public DateTime RecordDate { get; set; }
        public DateTime PayDate { get; set; }

        /// <summary>New shares the rights give the right to buy.</summary>
        public long Buyable => RightsPerShare > 0 ? Held / RightsPerShare : 0;

        public decimal Gross => Held * PerShare;
    }

    /// <summary>A registration to buy shares of a rights issue; its money is taken from the cash balance.</summary>
    public class RightRegistration
    {
        public long Id { get; set; }
        public string RightCode { get; set; }
        public DateTime Time { get; set; }
        public long Quantity { get; set; }
        public decimal Money { get; set; }
        public string Description { get; set; }
    }

    /// <summary>Status 1 pending approval (cancellable), 2 approved, 3 cancelled.</summary>
    public class DividendAdvance
    {
        public const int Pending = 1;
        public const int Approved = 2;
        public const int Cancelled = 3;

        public long AdvId { get; set; }
        public long RightId { get; set; }
        public string RightCode { get; set; }
        public DateTime Time { get; set; }
        /// <summary>The amount taken from the dividend: what is credited plus the fee.</summary>
        public decimal Requested { get; set; }
        public decimal Fee { get; set; }
        public decimal Credited => Requested - Fee;
        public int Days { get; set; }
        public int Status { get; set; }
        public string Comment { get; set; }
    }
}
