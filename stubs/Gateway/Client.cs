// Stand-in for the broker's client records: log-in, passwords, balances, product registrations, watchlists.
using System.Collections.Generic;
using System.Linq;

namespace Gateway
{
    public class Client
    {
        public string ClientCode { get; set; }
        public string ClientName { get; set; }
        public string Password { get; set; }
        public string TradingPassword { get; set; }
        /// <summary>True until the client has changed the passwords the broker issued.</summary>
        public bool FirstLogin { get; set; }
        /// <summary>Set by /_admin/requirepasswordchange: every call answers -1234567 until the client changes the
        /// password on the accounts site (/account/changePasswordOption).</summary>
        public bool MustChangePassword { get; set; }
        /// <summary>1: trades with an RSA token instead of a trading password.</summary>
        public int RsaToken { get; set; }
        /// <summary>0: no trading password is registered.</summary>
        public int Areason { get; set; }
        public string Email { get; set; }
        public string Mobile { get; set; }
        public List<Account> Accounts { get; set; } = new List<Account>();
        public CashBalance Cash { get; set; }
        public List<Holding> Stocks { get; set; } = new List<Holding>();
        public MarginContract MarginContract { get; set; }
        public List<ProductStatus> Products { get; set; } = new List<ProductStatus>();
        public List<Watchlist> Watchlists { get; set; } = new List<Watchlist>();
        public List<Notification> Notifications { get; set; } = new List<Notification>();
        public string DeviceId { get; set; }

        /// <summary>The first-login change covers the trading password too, unless the client has none.</summary>
        public bool ChangesTradingPassword => !(RsaToken == 1 || Areason == 0);

        public int UnreadCount => Notifications.Count(n => !n.Read);
    }

    public class Account
    {
        public string AccountNo { get; set; }
        public string Type { get; set; }
        public string Name { get; set; }
    }

    public class CashBalance
    {
        public decimal Balance { get; set; }
        public decimal T0 { get; set; }
        public decimal T1 { get; set; }
        public decimal T2 { get; set; }
        public decimal Dividend { get; set; }
    }

    public class Holding
    {
        public string StockCode { get; set; }
        public long Quantity { get; set; }
        public decimal AvgPrice { get; set; }
    }

    public class MarginContract
    {
        public string ContractNo { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public decimal CreditLimit { get; set; }
        public decimal Debt { get; set; }
        public decimal InterestRate { get; set; }
        public decimal MaintenanceRatio { get; set; }
        public decimal CallRatio { get; set; }
        public decimal ForceSellRatio { get; set; }
    }

    /// <summary>Lower-case names as the gateway sends them; status 1 or 5 means registered.</summary>
    public class ProductStatus
    {
        public string product { get; set; }
        public string status { get; set; }
    }

    public class Watchlist
    {
        public string ID { get; set; }
        public string TemplateName { get; set; }
        public string CodeList { get; set; }
        public bool Default { get; set; }
    }

    public class Notification
    {
        public long ID { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public string Type { get; set; }
        public bool Read { get; set; }
        public int DaysAgo { get; set; }
        /// <summary>"TRADE": a notice this app opens itself; others go to the futures app.</summary>
        public string TargetApp { get; set; } = "TRADE";
        public string Url { get; set; }
        /// <summary>When it was sent (Vietnam time); seeded ones are DaysAgo before the gateway started.</summary>
        public System.DateTime SentAt { get; set; }
    }
}
