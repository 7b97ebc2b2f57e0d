namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// The gateway's answer to the account calls (log-in, session check, first log-in check).
    /// ErrorCode 0 means the call succeeded; otherwise Message says why.
    /// </summary>
    public class AccountInfo
    {
        public int ErrorCode { get; set; }
        public string Message { get; set; }
        public string ClientCode { get; set; }
        public string ClientName { get; set; }
        public string SessionToken { get; set; }
        public string Token { get; set; }
        public string Jwt { get; set; }
        public bool IsFirstLogin { get; set; }
        public int RsaToken { get; set; }
        public int Areason { get; set; }
        public bool IsCheckSessionSuccess { get; set; }
        public bool IsRsaTokenTradingPassword { get; set; }
    }
}
