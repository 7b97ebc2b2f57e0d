/*
 * Sets up the shared QuoteService base with the HA hub URL from AppSettings and hub name HubHNX2.
 */
using QuateLor.Portable.Configurations;

namespace QuateLor.Portable.Services.PushQuoteService
{
    public class HaQuoteService : QuoteService, IHaQuoteService
    {
        public HaQuoteService()
            : base(AppSettings.SignalRHubHaUrl, "HubHNX2")
        {
        }
    }
}
