// Stand-in for the broker's back office, margin lending: each margin client's contract (data/clients.json) with the
// stock it was lent on (data/margin.json) and the mortgage loans on held stocks, which become contracts too;
// repayments lower a contract's debt and the cash, renewals move its end date by the rule's term at the rule's rate.
// MarPro limit requests.
// Interest runs from the contract's start (or its last renewal) at its yearly rate. Results are error codes, 0 on success.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Gateway
{
    public partial class Store
    {
        public const int PayOverDebt = -7001;
        public const int PayNoCash = -7002;
        public const int UnknownContract = -7003;
        public const int PayNothing = -7004;
        public const int MortgageOverQuantity = -7005;
        public const int MortgageOverValue = -7006;
        public const int WrongQuota = -7007;
        public const int QuotaPending = -7008;
        public const int UnknownQuotaRequest = -7009;

        private MarginData _margin = new MarginData();
        private readonly List<MortgageLoan> _mortgages = new List<MortgageLoan>();
        private readonly List<QuotaChange> _quotaRequests = new List<QuotaChange>();
        private long _nextQuotaId = 1;

        /// <summary>Reads data/margin.json and adds its error texts to the trading error table.</summary>
        public void LoadMargin()
        {
            lock (_lock)
            {
                _margin = Read<MarginData>("margin");
                AddTradingErrors(_margin.Errors);
            }
        }

        public MarginRenewal RenewalRule => _margin.Renewal;

        /// <summary>The client's contracts with the stock each was lent on: the seed contract, then the mortgage loans.</summary>
        public List<MarginLoan> Loans(Client client)
        {
            lock (_lock)
            {
                var loans = new List<MarginLoan>();
                var seed = _margin.Contracts.FirstOrDefault(c => c.ClientCode == client.ClientCode);
                if (client.MarginContract != null && seed != null)
                {
                    loans.Add(new MarginLoan { Contract = client.MarginContract, StockCode = seed.StockCode, Quantity = seed.Quantity, Price = seed.Price, Level = seed.Level });
                }
                loans.AddRange(_mortgages.Where(m => m.Client == client));
                return loans;
            }
        }

        private MarginContract FindContract(Client client, string contractNo)
        {
            return Loans(client).Select(l => l.Contract).FirstOrDefault(c => c.ContractNo == contractNo);
        }

        public static DateTime Day(string text)
        {
            return DateTime.ParseExact(text, new[] { "yyyy-MM-dd", "dd/MM/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        /// <summary>Days the contract's interest has run.</summary>
        public static long InterestDays(MarginContract contract)
        {
            return Math.Max(1, (DateTime.Today - Day(contract.StartDate)).Days);
        }

        /// <summary>Interest (VND) on an amount over the contract's running days at its yearly rate.</summary>
        public static decimal Interest(MarginContract contract, decimal amount)
        {
            return Math.Round(amount * contract.InterestRate / 100 * InterestDays(contract) / 365, 0);
        }

        /// <summary>Repays part of the contract: the debt falls by the amount, the cash by it and its interest.</summary>
        public int PayMargin(Session session, string tradingPassword, string contractNo, decimal amount)
        {
            lock (_lock)
            {
                var client = session.Client;
                var contract = FindContract(client, contractNo);
                if (tradingPassword != client.TradingPassword)
                {
                    return WrongTradingPassword;
                }
                if (contract == null)
                {
                    return UnknownContract;
                }
                if (amount <= 0)
                {
                    return PayNothing;
                }
                if (amount > contract.Debt)
                {
                    return PayOverDebt;
                }
                var cost = amount + Interest(contract, amount);
                if (cost > AvailableCash(client))
                {
                    return PayNoCash;
                }
                contract.Debt -= amount;
                client.Cash.Balance -= cost;
                return 0;
            }
        }

        /// <summary>The term a renewal gives: from today or the end date if later, for the rule's days.</summary>
        public (DateTime Start, DateTime End) RenewalTerm(MarginContract contract)
        {
            var start = Day(contract.EndDate) > DateTime.Today ? Day(contract.EndDate) : DateTime.Today;
            return (start, start.AddDays(_margin.Renewal.TermDays));
        }

        /// <summary>Renews the contract: the interest so far is paid from the cash, the end date moves, the rate becomes the rule's.</summary>
        public int RenewMargin(Session session, string tradingPassword, string contractNo)
        {
            lock (_lock)
            {
                var client = session.Client;
                var contract = FindContract(client, contractNo);
                if (tradingPassword != client.TradingPassword)
                {
                    return WrongTradingPassword;
                }
                if (contract == null)
                {
                    return UnknownContract;
                }
                var charge = Interest(contract, contract.Debt);
                if (charge > AvailableCash(client))
                {
                    return PayNoCash;
                }
                var term = RenewalTerm(contract);
                client.Cash.Balance -= charge;
                contract.StartDate = DateTime.Today.ToString("yyyy-MM-dd");
                contract.EndDate = term.End.ToString("yyyy-MM-dd");
                contract.InterestRate = _margin.Renewal.Rate;
                return 0;
            }
        }

        /// <summary>Shares of a stock the client can still pledge: free shares less those already mortgaged.</summary>
        public long Mortgageable(Client client, string code)
        {
            lock (_lock)
            {
                return FreeShares(client, code) - _mortgages.Where(m => m.Client == client && m.StockCode == code).Sum(m => m.Quantity);
            }
        }

        public List<MortgageLoan> Mortgages(Client client)
        {
            lock (_lock)
            {
                return _mortgages.Where(m => m.Client == client).ToList();
            }
        }

        /// <summary>A loan on pledged shares: the amount is credited to the cash and owed on the new loan.</summary>
        public int PlaceMortgage(Session session, string tradingPassword, string code, long quantity, decimal amount, decimal rate)
        {
            lock (_lock)
            {
                var client = session.Client;
                var stock = FindStock(code);
                if (tradingPassword != client.TradingPassword)
                {
                    return WrongTradingPassword;
                }
                if (stock == null)
                {
                    return UnknownStock;
                }
                if (quantity <= 0 || quantity > Mortgageable(client, stock.StockCode))
                {
                    return MortgageOverQuantity;
                }
                if (amount <= 0 || amount > quantity * stock.RefPrice * 1000 * TradeEndpoints.LendingRate(stock) / 100)
                {
                    return MortgageOverValue;
                }
                _mortgages.Add(new MortgageLoan
                {
                    Client = client,
                    StockCode = stock.StockCode,
                    Quantity = quantity,
                    Price = stock.RefPrice * 1000,
                    Contract = new MarginContract
                    {
                        ContractNo = $"MG{client.ClientCode}-{_mortgages.Count(m => m.Client == client) + 1:00}",
                        StartDate = DateTime.Today.ToString("yyyy-MM-dd"),
                        EndDate = DateTime.Today.AddDays(_margin.Renewal.TermDays).ToString("yyyy-MM-dd"),
                        CreditLimit = amount,
                        Debt = amount,
                        InterestRate = _margin.Renewal.Rate
                    }
                });
                client.Cash.Balance += amount;
                return 0;
            }
        }

        /// <summary>The client's MarPro limit (VND); 0 when the client has none.</summary>
        public decimal Quota(Client client)
        {
            return _margin.MarPro.FirstOrDefault(q => q.ClientCode == client.ClientCode)?.Quota ?? 0;
        }

        public List<QuotaChange> QuotaRequests(Client client)
        {
            lock (_lock)
            {
                return _quotaRequests.Where(q => q.Client == client).ToList();
            }
        }

        /// <summary>Files a request for a new MarPro limit; it waits for approval (status 0).</summary>
        public int RequestQuota(Session session, string tradingPassword, decimal quota)
        {
            lock (_lock)
            {
                var client = session.Client;
                if (tradingPassword != client.TradingPassword)
                {
                    return WrongTradingPassword;
                }
                if (quota <= 0 || quota == Quota(client))
                {
                    return WrongQuota;
                }
                if (_quotaRequests.Any(q => q.Client == client && q.Status == 0))
                {
                    return QuotaPending;
                }
                _quotaRequests.Add(new QuotaChange { Id = _nextQuotaId++, Client = client, Created = DateTime.Now, QuotaOld = Quota(client), QuotaRequest = quota });
                return 0;
            }
        }

        /// <summary>Cancels a waiting request: it is removed.</summary>
        public int CancelQuota(Client client, long id)
        {
            lock (_lock)
            {
                var request = _quotaRequests.FirstOrDefault(q => q.Client == client && q.Id == id && q.Status == 0);
                if (request == null)
                {
                    return UnknownQuotaRequest;
                }
                _quotaRequests.Remove(request);
                return 0;
            }
        }
    }

    public class MarginData
    {
        public List<MarginLoanSeed> Contracts { get; set; } = new List<MarginLoanSeed>();
        public MarginRenewal Renewal { get; set; } = new MarginRenewal();
        public List<MarProQuota> MarPro { get; set; } = new List<MarProQuota>();
        public List<ErrorEntry> Errors { get; set; } = new List<ErrorEntry>();
    }

    /// <summary>The stock and quantity a client's margin contract was lent on, its price (VND) and level.</summary>
    public class MarginLoanSeed
    {
        public string ClientCode { get; set; }
        public string StockCode { get; set; }
        public long Quantity { get; set; }
        public decimal Price { get; set; }
        public int Level { get; set; }
    }

    /// <summary>What a renewal gives: the term in days and the new yearly rate (%).</summary>
    public class MarginRenewal
    {
        public int TermDays { get; set; }
        public decimal Rate { get; set; }
    }

    public class MarProQuota
    {
        public string ClientCode { get; set; }
        public decimal Quota { get; set; }
    }

    /// <summary>A contract and the stock it was lent on: its quantity, price (VND) and level (0 safe, 1 warning, 2 call).</summary>
    public class MarginLoan
    {
        public MarginContract Contract { get; set; }
        public string StockCode { get; set; }
        public long Quantity { get; set; }
        public decimal Price { get; set; }
        public int Level { get; set; }
    }

    /// <summary>A loan on pledged shares, for the rule's term at the rule's rate.</summary>
    public class MortgageLoan : MarginLoan
    {
        public Client Client { get; set; }
    }

    public class QuotaChange
    {
        public long Id { get; set; }
        public Client Client { get; set; }
        public DateTime Created { get; set; }
        public decimal QuotaOld { get; set; }
        public decimal QuotaRequest { get; set; }
        public int Status { get; set; }
    }
}
