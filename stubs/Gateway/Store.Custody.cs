// Stand-in for the broker's back office, custody: the clients' rights, registrations to buy rights-issue shares (paid
// from the cash balance at once) and advances against cash dividends not yet paid (pending until the back office
// approves them; the client may cancel a pending one). Results are error codes, 0 on success.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Gateway
{
    public partial class Store
    {
        private CustodyData _custody = new CustodyData();
        private long _nextRegistrationId = 1;
        private long _nextAdvanceId = 7001;

        /// <summary>Reads data/rights.json, dates its rights from today and adds its error texts to the trading table.</summary>
        public void LoadCustody()
        {
            lock (_lock)
            {
                _custody = Read<CustodyData>("rights");
                AddTradingErrors(_custody.Errors);
                foreach (var right in _custody.Clients.SelectMany(c => c.Rights))
                {
                    right.RecordDate = DateTime.Today.AddDays(right.RecordDays);
                    right.PayDate = DateTime.Today.AddDays(right.PayDays);
                }
            }
        }

        public AdvanceRule AdvanceRule => _custody.Advance;

        public decimal DividendTaxRate => _custody.TaxRate;

        /// <summary>The client's rights with a record date between the two days (inclusive), newest first.</summary>
        public List<Right> Rights(Client client, DateTime from, DateTime to)
        {
            lock (_lock)
            {
                return CustodyOf(client).Rights.Where(r => r.RecordDate >= from.Date && r.RecordDate <= to.Date)
                    .OrderByDescending(r => r.RecordDate).ToList();
            }
        }

        public Right FindRight(Client client, string code)
        {
            lock (_lock)
            {
                return CustodyOf(client).Rights.FirstOrDefault(r => string.Equals(r.Code, (code ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
            }
        }

        public List<RightRegistration> Registrations(Client client, string rightCode)
        {
            lock (_lock)
            {
                return CustodyOf(client).Registrations.Where(r => string.Equals(r.RightCode, rightCode, StringComparison.OrdinalIgnoreCase))
                    .OrderByDescending(r => r.Time).ToList();
            }
        }

        /// <summary>Shares of a rights issue already registered and paid for.</summary>
        public long Registered(Client client, Right right)
        {
            return Registrations(client, right.Code).Sum(r => r.Quantity);
        }

        /// <summary>The status as the back office words it: a rights issue follows what has been paid.</summary>
        public string RightStatus(Client client, Right right)
        {
            if (right.Kind != Right.RightsIssue)
            {
                return right.Status;
            }
            var registered = Registered(client, right);
            return registered == 0 ? right.Status : registered < right.Buyable ? "Đã nộp một phần" : "Đã nộp đủ tiền";
        }

        /// <summary>Registers to buy quantity shares of a rights issue for money VND, paid from the cash balance.</summary>
        public int RegisterRight(Client client, string rightCode, long quantity, decimal money, string description, out RightRegistration registration)
        {
            lock (_lock)
            {
                registration = null;
                var right = FindRight(client, rightCode);
                if (right == null || right.Kind != Right.RightsIssue)
                {
                    return -4001;
                }
                if (DateTime.Today > right.PayDate)
                {
                    return -4005;
                }
                if (quantity <= 0)
                {
                    return -4002;
                }
                if (quantity > right.Buyable - Registered(client, right))
                {
                    return -4003;
                }
                if (money != quantity * right.OfferPrice)
                {
                    return -4006;
                }
                if (money > AvailableCash(client))
                {
                    return -4004;
                }
                registration = new RightRegistration
                {
                    Id = _nextRegistrationId++,
                    RightCode = right.Code,
                    Time = DateTime.Now,
                    Quantity = quantity,
                    Money = money,
                    Description = description ?? ""
                };
                CustodyOf(client).Registrations.Add(registration);
                client.Cash.Balance -= money;
                return 0;
            }
        }

        /// <summary>Today's advance window on the stand-in's clock.</summary>
        public (DateTime Begin, DateTime End) AdvanceWindow()
        {
            lock (_lock)
            {
                return (DateTime.Today + Clock(_custody.Advance.Begin), DateTime.Today + Clock(_custody.Advance.End));
            }
        }

        public bool AdvanceOpen()
        {
            var (begin, end) = AdvanceWindow();
            return DateTime.Now >= begin && DateTime.Now <= end;
        }

        /// <summary>Sets the advance window (HH:mm); null or invalid values leave a bound as it is.</summary>
        public (string Begin, string End) SetAdvanceHours(string begin, string end)
        {
            lock (_lock)
            {
                if (TimeSpan.TryParse(begin, CultureInfo.InvariantCulture, out _))
                {
                    _custody.Advance.Begin = begin;
                }
                if (TimeSpan.TryParse(end, CultureInfo.InvariantCulture, out _))
                {
                    _custody.Advance.End = end;
                }
                return (_custody.Advance.Begin, _custody.Advance.End);
            }
        }

        /// <summary>The client's cash dividends that are not paid yet.</summary>
        public List<Right> AdvanceableDividends(Client client)
        {
            lock (_lock)
            {
                return CustodyOf(client).Rights.Where(r => r.Kind == Right.CashDividend && r.PayDate > DateTime.Today)
                    .OrderBy(r => r.PayDate).ToList();
            }
        }

        /// <summary>The dividend after tax.</summary>
        public decimal AfterTax(Right right)
        {
            return Math.Round(right.Gross * (1 - _custody.TaxRate), 0);
        }

        /// <summary>What the client's advances in the given status take from a dividend.</summary>
        public decimal Advanced(Client client, Right right, int status)
        {
            lock (_lock)
            {
                return CustodyOf(client).Advances.Where(a => a.RightId == right.Id && a.Status == status).Sum(a => a.Requested);
            }
        }

        /// <summary>The most that can still be advanced: the dividend after tax less approved and pending advances.</summary>
        public decimal MaxAdvance(Client client, Right right)
        {
            return AfterTax(right) - Advanced(client, right, DividendAdvance.Approved) - Advanced(client, right, DividendAdvance.Pending);
        }

        public static int DaysToPay(Right right)
        {
            return Math.Max(0, (right.PayDate - DateTime.Today).Days);
        }

        /// <summary>The fee on an amount requested: what is taken beyond requested / (1 + rate * days), at least FeeMin.</summary>
        public decimal AdvanceFee(decimal requested, int days)
        {
            var credited = Math.Round(requested / (1 + _custody.Advance.DailyRate * days), 0);
            return Math.Max(requested - credited, _custody.Advance.FeeMin);
        }

        /// <summary>
        /// An advance of requested VND (fee included) against a dividend; credited is what the client expects to
        /// receive and must agree with the fee to within 1 VND.
        /// </summary>
        public int PlaceAdvance(Client client, long rightId, decimal requested, decimal credited, out DividendAdvance advance)
        {
            lock (_lock)
            {
                advance = null;
                if (!AdvanceOpen())
                {
                    return -4011;
                }
                var right = AdvanceableDividends(client).FirstOrDefault(r => r.Id == rightId);
                if (right == null)
                {
                    return -4001;
                }
                if (requested <= 0)
                {
                    return -4012;
                }
                if (requested > MaxAdvance(client, right))
                {
                    return -4013;
                }
                var days = DaysToPay(right);
                var fee = AdvanceFee(requested, days);
                if (Math.Abs(requested - fee - credited) > 1)
                {
                    return -4014;
                }
                advance = new DividendAdvance
                {
                    AdvId = _nextAdvanceId++,
                    RightId = right.Id,
                    RightCode = right.Code,
                    Time = DateTime.Now,
                    Requested = requested,
                    Fee = fee,
                    Days = days,
                    Status = DividendAdvance.Pending
                };
                CustodyOf(client).Advances.Add(advance);
                return 0;
            }
        }

        /// <summary>The client's advances made between the two days (inclusive), newest first.</summary>
        public List<DividendAdvance> Advances(Client client, DateTime from, DateTime to)
        {
            lock (_lock)
            {
                return CustodyOf(client).Advances.Where(a => a.Time.Date >= from.Date && a.Time.Date <= to.Date)
                    .OrderByDescending(a => a.Time).ToList();
            }
        }

        /// <summary>Only a pending advance can be cancelled; what it took from the dividend is free again.</summary>
        public int CancelAdvance(Client client, long advId, string comment)
        {
            lock (_lock)
            {
                var advance = CustodyOf(client).Advances.FirstOrDefault(a => a.AdvId == advId);
                if (advance == null)
                {
                    return -4015;
                }
                if (advance.Status != DividendAdvance.Pending)
                {
                    return -4016;
                }
                advance.Status = DividendAdvance.Cancelled;
                advance.Comment = comment ?? "";
                return 0;
            }
        }

        private static TimeSpan Clock(string hours)
        {
            return TimeSpan.TryParse(hours, CultureInfo.InvariantCulture, out var time) ? time : TimeSpan.Zero;
        }

        /// <summary>The client's custody record; clients missing from the seed have no rights.</summary>
        private CustodyClient CustodyOf(Client client)
        {
            var owner = _custody.Clients.FirstOrDefault(c => string.Equals(c.ClientCode, client.ClientCode, StringComparison.OrdinalIgnoreCase));
            if (owner == null)
            {
                owner = new CustodyClient { ClientCode = client.ClientCode };
                _custody.Clients.Add(owner);
            }
            return owner;
        }
    }
}
