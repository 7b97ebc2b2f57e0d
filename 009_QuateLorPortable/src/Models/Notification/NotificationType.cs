namespace QuateLor.Portable.Models.Notification
{
    /// <summary>
    /// The kinds of notification the app opens a screen for. Each value is the server's type code
    /// (a notification's Type text), so "2000".ToEnum&lt;NotificationType&gt;() gives PayMoneyTra.
    /// </summary>
    public enum NotificationType
    {
        SuccessfulOrderMatching = 1,
        BalanceAtTheBeginningOfTheDay = 2,
        PayMoneyTra = 2000,
        WithdrawMoneyTra = 2001,
        PayMoneyFu = 2100,
        WithdrawMoneyFu = 2101,
        SuccessfulOrderEzstoploss = 6000,
        FailOrderEzstoploss = 6001,
        InvestmentReport = 9400
    }
}
