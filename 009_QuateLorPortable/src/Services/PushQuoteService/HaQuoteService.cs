namespace QuateLor.Portable.Services.PushQuoteService
{
    /// <summary>
    /// Live quote connection to the HNX hub; reconnection is driven by MarketStatusService.
    /// </summary>
    public class HaQuoteService : QuoteService, IHaQuoteService
    {
        public HaQuoteService()
            : base("https://gateway.example/hnx/signalr/hubs", "HubHNX2")
        {
        }
    }
}
