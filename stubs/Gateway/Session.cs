// Stand-in for the gateway's log-in sessions: the token the app sends raw in Authorization, and the session token
// it sends in form fields and web cookies.
using System;

namespace Gateway
{
    public class Session
    {
        public string Token { get; set; }
        public string SessionToken { get; set; }
        public string Jwt { get; set; }
        public Client Client { get; set; }
        public DateTime ExpiresAt { get; set; }
        public string UserAgent { get; set; }
        public string IpClient { get; set; }
        /// <summary>Set by change_check_pass2: the trading password is not asked again in this session.</summary>
        public bool TradingPasswordSaved { get; set; }
    }
}
