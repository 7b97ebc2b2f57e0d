/*
 * Declares a push-quote connection built on SignalR client types. Callers assign the settable
 * Action properties to receive quote strings, index prices and market messages, and
 * StateChangedAction receives SignalR StateChange values.
 */
using QuateLor.Portable.Models;
using Microsoft.AspNet.SignalR.Client;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.PushQuoteService
{
    public interface IQuoteService
    {
        System.Action<string> ReceiveQuoteHoAction { get; set; }
        System.Action<string> ReceiveQuoteHaAction { get; set; }
        System.Action<StateChange> StateChangedAction { get; set; }
        System.Action<IndexPriceDto> ReceiveEventAction { get; set; }
        System.Action<string> ReceiveMarketAction { get; set; }
        /// <summary>
        /// This overload takes an action receiving IndexPriceDto, the same type that
        /// ReceiveEventAction carries.
        /// </summary>
        Task StartConnection(System.Action<IndexPriceDto> action);
        Task StartConnection();
        void StopConnection();
    }
}
