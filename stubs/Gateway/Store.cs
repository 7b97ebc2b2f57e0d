// Stand-in for the broker's back office: all state the servers hold, seeded from data/*.json and kept in memory.
// This part: loading, messages, sessions and passwords.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace Gateway
{
    public partial class Store
    {
        public static readonly TimeSpan SessionLifetime = TimeSpan.FromHours(8);

        private readonly object _lock = new object();
        private readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();

        public List<Client> Clients { get; private set; }
        public List<Stock> Stocks { get; private set; }
        public List<MarketIndex> Indexes { get; private set; }
        public SystemState System { get; private set; }
        public List<NewsItem> News { get; private set; }
        /// <summary>Error tables by kind: "0" trading, "1" account, "2" derivatives.</summary>
        public Dictionary<string, List<ErrorEntry>> Errors { get; private set; }

        public object Lock => _lock;

        public static Store Load()
        {
            var store = new Store
            {
                Clients = Read<List<Client>>("clients"),
                Stocks = Read<List<Stock>>("stocks"),
                Indexes = Read<List<MarketIndex>>("indexes"),
                System = Read<SystemState>("system"),
                Errors = Read<Dictionary<string, List<ErrorEntry>>>("errors"),
                News = Read<List<NewsItem>>("news")
            };
            foreach (var stock in store.Stocks)
            {
                stock.Seed();
            }
            long noti = 1;
            foreach (var client in store.Clients)
            {
                foreach (var watchlist in client.Watchlists)
                {
                    watchlist.ID = (store._nextTemplateId++).ToString();
                }
                foreach (var notification in client.Notifications)
                {
                    notification.ID = noti++;
                }
            }
            return store;
        }

        private static T Read<T>(string name)
        {
            using var stream = typeof(Store).Assembly.GetManifestResourceStream("data." + name + ".json");
            using var reader = new StreamReader(stream);
            return JsonSerializer.Deserialize<T>(reader.ReadToEnd(), Reply.Json);
        }

        /// <summary>The error table's text for a code, in Vietnamese unless English is asked for.</summary>
        public string Message(long code, bool english = false)
        {
            var entry = Errors.Values.SelectMany(e => e).FirstOrDefault(e => e.ErrorCode == code);
            return entry == null ? code.ToString() : english ? entry.ErrorDescEN : entry.ErrorDescVN;
        }

        public Client FindClient(string code)
        {
            code = (code ?? "").Trim();
            return Clients.FirstOrDefault(c => string.Equals(c.ClientCode, code, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Null and an error code when the name or password is wrong.</summary>
        public Session LogIn(string loginName, string password, string userAgent, string ipClient, out int error)
        {
            lock (_lock)
            {
                var client = FindClient(loginName);
                if (client == null || password != client.Password)
                {
                    error = -1001;
                    return null;
                }
                var session = new Session
                {
                    Token = NewToken(),
                    SessionToken = NewToken(),
                    Client = client,
                    ExpiresAt = DateTime.UtcNow + SessionLifetime,
                    UserAgent = userAgent,
                    IpClient = ipClient
                };
                session.Jwt = Jwt(client.ClientCode, session.ExpiresAt);
                _sessions[session.Token] = session;
                error = 0;
                return session;
            }
        }

        /// <summary>
        /// The session of the Authorization token, or of the SessionToken field when no token is sent. Null when
        /// either is unknown, expired, or the two belong to different sessions.
        /// </summary>
        public Session FindSession(string token, string sessionToken)
        {
            lock (_lock)
            {
                Session session = null;
                if (!string.IsNullOrWhiteSpace(token))
                {
                    _sessions.TryGetValue(token.Trim(), out session);
                    if (session == null || (!string.IsNullOrEmpty(sessionToken) && sessionToken != session.SessionToken))
                    {
                        return null;
                    }
                }
                else if (!string.IsNullOrEmpty(sessionToken))
                {
                    session = _sessions.Values.FirstOrDefault(s => s.SessionToken == sessionToken);
                }
                if (session != null && session.ExpiresAt <= DateTime.UtcNow)
                {
                    _sessions.Remove(session.Token);
                    return null;
                }
                return session;
            }
        }

        public void LogOut(Session session)
        {
            lock (_lock)
            {
                _sessions.Remove(session.Token);
            }
        }

        /// <summary>Ends every session of the client; returns how many there were.</summary>
        public int Expire(string clientCode)
        {
            lock (_lock)
            {
                var expired = _sessions.Values.Where(s => string.Equals(s.Client.ClientCode, clientCode, StringComparison.OrdinalIgnoreCase)).ToList();
                foreach (var session in expired)
                {
                    _sessions.Remove(session.Token);
                }
                return expired.Count;
            }
        }

        public int SessionCount(Client client)
        {
            lock (_lock)
            {
                return _sessions.Values.Count(s => s.Client == client);
            }
        }

        /// <summary>
        /// The first-login change: the login password, and the trading password unless the client has none.
        /// Returns 0 or the account error code.
        /// </summary>
        public int ChangePasswordFirst(Session session, string loginName, string oldPass, string newPass, string oldTradePass, string newTradePass)
        {
            lock (_lock)
            {
                var client = session.Client;
                if (FindClient(loginName) != client)
                {
                    return -1001;
                }
                if (oldPass != client.Password)
                {
                    return -1003;
                }
                if (!IsStrongPassword(newPass))
                {
                    return -1004;
                }
                if (newPass == oldPass)
                {
                    return -1005;
                }
                if (client.ChangesTradingPassword)
                {
                    if (oldTradePass != client.TradingPassword)
                    {
                        return -1006;
                    }
                    if (newTradePass == null || newTradePass.Length != 6 || !newTradePass.All(char.IsDigit))
                    {
                        return -1007;
                    }
                    client.TradingPassword = newTradePass;
                }
                client.Password = newPass;
                client.FirstLogin = false;
                return 0;
            }
        }

        /// <summary>The accounts site's change of the log-in password; returns 0 or the account error code.</summary>
        public int ChangePasswordOnWeb(Client client, string oldPass, string newPass)
        {
            lock (_lock)
            {
                var error = oldPass != client.Password ? -1003 : !IsStrongPassword(newPass) ? -1004 : newPass == oldPass ? -1005 : 0;
                if (error == 0)
                {
                    client.Password = newPass;
                    client.MustChangePassword = false;
                }
                return error;
            }
        }

        public bool CheckTradingPassword(Session session, string clientCode, string tradingPassword)
        {
            lock (_lock)
            {
                return FindClient(clientCode) == session.Client && tradingPassword == session.Client.TradingPassword;
            }
        }

        /// <summary>At least 8 characters, with letters and digits.</summary>
        public static bool IsStrongPassword(string password)
        {
            return password != null && password.Length >= 8 && password.Any(char.IsLetter) && password.Any(char.IsDigit);
        }

        private static string NewToken()
        {
            return Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
        }

        /// <summary>An unsigned JWT naming the client; the app only passes it on.</summary>
        private static string Jwt(string clientCode, DateTime expiresAt)
        {
            string Part(string json) => Convert.ToBase64String(Encoding.UTF8.GetBytes(json)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            var exp = new DateTimeOffset(expiresAt).ToUnixTimeSeconds();
            return Part("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + Part("{\"sub\":\"" + clientCode + "\",\"exp\":" + exp + "}") + ".";
        }
    }
}
