/*
 * Sets up the shared QuoteService base with the HO hub URL from AppSettings and hub name HubHSX2.
 */
using QuateLor.Portable.Configurations;

namespace QuateLor.Portable.Services.PushQuoteService
{
    public class HoQuoteService : QuoteService, IHoQuoteService
    {
        public HoQuoteService()
            : base(AppSettings.SignalRHubHoUrl, "HubHSX2")
        {
        }
    }
}
