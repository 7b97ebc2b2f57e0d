/*
 * Declares settable market-state properties, start and stop calls, a settable StateMarketAction,
 * and subscribe and unsubscribe methods that take System.Action callbacks.
 */
using QuateLor.Portable.Models.Enums;

namespace QuateLor.Portable.Services.PushQuoteService
{
    public interface IMarketStatusService
    {
        StatusMarket MarketStatus { get; set; }
        bool IsOpenMarketStatus { get; set; }
        System.Action StateMarketAction { get; set; }
        void StartMarket();
        void StopMarket();
        void SubscribeEventMarket(System.Action subscriber);
        void UnSubscribeEventMarket(System.Action unSubcriber);
    }
}
