/*
 * Declares two settable string callbacks, one per quote feed, for an implementation to invoke.
 */
using System;

namespace QuateLor.Portable.Services.PushQuotes
{
    public interface IPushQuotesService
    {
        Action<string> ReceiveQuoteHaAction { get; set; }
        Action<string> ReceiveQuoteHoAction { get; set; }
    }
}
