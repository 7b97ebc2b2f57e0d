/*
 * Receives pushed market data over a SignalR hub connection and routes each 'updateSS' message to
 * callbacks by the message's Channel field. The callbacks are plain settable properties read when
 * each message arrives, so they can be assigned before or after the connection starts. The
 * constructor builds the connection and hub proxy at once, and StartConnection opens the
 * connection. StopConnection stops the old connection on a background task and immediately builds
 * a fresh one, so the service can be started again.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models;
using QuateLor.Portable.Services.RestApiService;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.PushQuoteService
{
    public class QuoteService : IQuoteService
    {
        private string _serviceEndpoint;
        private string _hubProxy;
        private string _receiveEvent;

        /// <summary>
        /// This field is replaced on every StopConnection. Handlers and StateChanged subscriptions
        /// attached to an earlier connection do not carry over, which is why the start methods
        /// subscribe StateChangedAction again.
        /// </summary>
        private HubConnection _hubConnection;
        private IHubProxy _stockTickerHubProxy;
        private Action<IndexPriceDto> _receiveEventAction;
        private Action<string> _receiveMarketAction;
        private Action<string> _receiveQuoteHaAction;
        private Action<string> _receiveQuoteHoAction;

        public Action<IndexPriceDto> ReceiveEventAction
        {
            get => _receiveEventAction;
            set => _receiveEventAction = value;
        }

        public Action<string> ReceiveMarketAction
        {
            get => _receiveMarketAction;
            set => _receiveMarketAction = value;
        }

        public Action<string> ReceiveQuoteHaAction
        {
            get
            {
                return _receiveQuoteHaAction;
            }
            set
            {
                _receiveQuoteHaAction = value;
            }
        }

        public Action<string> ReceiveQuoteHoAction
        {
            get
            {
                return _receiveQuoteHoAction;
            }
            set
            {
                _receiveQuoteHoAction = value;
            }
        }

        public Action<StateChange> StateChangedAction { get; set; }

        public QuoteService(string serviceEndpoint, string hubProxy)
        {
            _serviceEndpoint = serviceEndpoint;
            _hubProxy = hubProxy;
            // The event name must be set before InitHubConnect runs, because the handler
            // registered there reads _receiveEvent.
            _receiveEvent = "updateSS";
            InitHubConnect();
        }

        /// <summary>
        /// This overload registers another handler for the same event, in addition to the
        /// channel-routing one added by InitHubConnect. That handler deserializes every message's
        /// Change token and passes it to action, whatever the channel. Failures while starting are
        /// swallowed, so the returned task does not show whether the connection opened.
        /// </summary>
        public async Task StartConnection(Action<IndexPriceDto> action)
        {
            try
            {
                if (StateChangedAction != null)
                {
                    _hubConnection.StateChanged += StateChangedAction;
                }
                _stockTickerHubProxy.On<JToken>(_receiveEvent, data =>
                {
                    var indexDto = JsonConvert.DeserializeObject<IndexPriceDto>(data.SelectToken("Change").ToString());
                    action.Invoke(indexDto);
                });

                await _hubConnection.Start();
            }
            catch (Exception)
            {
            }
        }

        public async Task StartConnection()
        {
            try
            {
                // Acting only in the Disconnected state makes repeated calls do nothing while the
                // connection is connecting or connected.
                if (_hubConnection.State == ConnectionState.Disconnected)
                {
                    if (StateChangedAction != null)
                    {
                        _hubConnection.StateChanged += StateChangedAction;
                    }

                    // Without ReceiveEventAction, the thrown exception is caught by the empty
                    // catch below, so the call returns without starting the connection.
                    if (_receiveEventAction == null)
                    {
                        throw new Exception("ReceiveEventAction not init yet.");
                    }
                    await _hubConnection.Start();
                }
            }
            catch (Exception)
            {
            }
        }

        public void StopConnection()
        {
            // The current connection is copied to a local so the background task stops that
            // instance, even though InitHubConnect below replaces the field right away.
            var hubConnectBuff = _hubConnection;
            Task.Run(() =>
            {
                try
                {
                    hubConnectBuff.Stop();
                    hubConnectBuff.StateChanged -= StateChangedAction;
                    hubConnectBuff = null;
                }
                catch (Exception)
                {
                }
            });
            // A fresh, unstarted connection is built immediately, so the next StartConnection does
            // not wait for the old one to finish stopping.
            InitHubConnect();
        }

        private void InitHubConnect()
        {
            _hubConnection = new HubConnection(_serviceEndpoint);
            _stockTickerHubProxy = _hubConnection.CreateHubProxy(_hubProxy);

            _stockTickerHubProxy.On<JToken>(_receiveEvent, data =>
            {
                // A missing Channel or Change token makes ToString throw on null. That exception,
                // like one from any callback, lands in the empty catch and drops the message.
                try
                {
                    var channel = data.SelectToken("Channel").ToString();
                    // Only these two channel names count as index data; every other channel is
                    // treated as a quote.
                    if (channel == "S5G_IG_SIGNALR_INDEX" || channel == "S5G_GROUP_INDEX_66_UDP")
                    {
                        // For index channels, the raw Change JSON goes to ReceiveMarketAction
                        // first. It is deserialized into IndexPriceDto only when
                        // ReceiveEventAction is set.
                        var marketData = data.SelectToken("Change").ToString();
                        _receiveMarketAction?.Invoke(marketData);

                        if (_receiveEventAction != null)
                        {
                            var marketDto = JsonConvert.DeserializeObject<IndexPriceDto>(marketData);
                            _receiveEventAction.Invoke(marketDto);
                        }
                    }
                    else
                    {
                        var indexData = data.SelectToken("Change").ToString();
                        // 'S5G_GROUP_QUOTE_66_UDP' goes to the Ho callback, and any other
                        // non-index channel falls through to the Ha callback.
                        if (channel == "S5G_GROUP_QUOTE_66_UDP")
                        {
                            _receiveQuoteHoAction?.Invoke(indexData);
                        }
                        else
                        {
                            _receiveQuoteHaAction?.Invoke(indexData);
                        }
                    }
                }
                catch (Exception)
                {
                }
            });
        }
    }
}
