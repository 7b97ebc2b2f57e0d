/*
 * Tracks whether the market is open and which session it is in, and keeps two push-quote hub
 * connections alive. The constructor hooks handlers onto both hub services and hands them the
 * quote callbacks from IPushQuotesService. A status code reaches GetMarket in one of two ways: as
 * a STAT_ControlCode row pushed on the Ho hub, or by a fetch through IndexPriceHelper when the Ho
 * hub connects. GetMarket sets IsOpenMarketStatus and MarketStatus, then notifies
 * StockPriceHelper2. StartMarket and StopMarket set the _isStartConnect flag, which decides
 * whether a disconnected hub is restarted.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers.WatchLists;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.Enums;
using QuateLor.Portable.Services.PushQuotes;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.PushQuoteService
{
    public class MarketStatusService : IMarketStatusService
    {
        private IHoQuoteService _hoQuoteService;
        private IHaQuoteService _haQuoteService;
        /// <summary>
        /// True between StartMarket and StopMarket; while it is set, a hub that reports
        /// Disconnected is stopped and started again.
        /// </summary>
        private bool _isStartConnect;
        /// <summary>
        /// Single subscriber, shared by the property and SubscribeEventMarket, called after a
        /// pushed status row is applied.
        /// </summary>
        private Action _stateMarketAction;

        public Action StateMarketAction { get { return _stateMarketAction; } set { _stateMarketAction = value; } }
        public Action<IndexPriceDto> ReceiveHoAction { get; set; }
        public Action<IndexPriceDto> ReceiveHaAction { get; set; }
        public bool IsOpenMarketStatus { get; set; }
        public StatusMarket MarketStatus { get; set; }

        public MarketStatusService(IHoQuoteService hoQuoteService, IHaQuoteService haQuoteService,
            IPushQuotesService pushQuotesService)
        {
            _hoQuoteService = hoQuoteService;
            _haQuoteService = haQuoteService;
            // Only the Ho hub delivers market-status messages; both hubs deliver index updates and
            // connection-state changes.
            _hoQuoteService.ReceiveMarketAction += ReceiveMarketAction;
            _hoQuoteService.StateChangedAction += StateChangedHoAction;
            _hoQuoteService.ReceiveEventAction += ReceiveHoEventAction;
            _haQuoteService.StateChangedAction += StateChangedHaAction;
            _haQuoteService.ReceiveEventAction += ReceiveHaEventAction;

            // Plain assignment replaces any quote callback already set on each hub.
            _haQuoteService.ReceiveQuoteHaAction = pushQuotesService.ReceiveQuoteHaAction;
            _hoQuoteService.ReceiveQuoteHoAction = pushQuotesService.ReceiveQuoteHoAction;
        }
        private void ReceiveHoEventAction(IndexPriceDto obj)
        {
            if(obj != null)
            {
                IndexPriceHelper.Instance().UpdateIndexPrice(obj);
            }
        }

        private void ReceiveHaEventAction(IndexPriceDto obj)
        {
            if (obj != null)
            {
                IndexPriceHelper.Instance().UpdateIndexPrice(obj);
            }
        }

        private async void ReceiveMarketAction(string obj)
        {
            try
            {
                if (!string.IsNullOrEmpty(obj))
                {
                    // Expects a JSON array of string arrays, such as [["STAT_ControlCode","P"]];
                    // only the first STAT_ControlCode row is applied, and its second entry is the
                    // status code.
                    var dataObj = JsonConvert.DeserializeObject<IList<IList<string>>>(obj);
                    if (dataObj == null) return;
                    foreach (var item in dataObj)
                    {
                        if (item[0] == "STAT_ControlCode")
                        {
                            await GetMarket(item[1]);

                            if (StateMarketAction != null)
                            {
                                _stateMarketAction();
                            }
                            break;
                        }
                    }
                }
            }
            catch
            { 
            }
        }

        private async void StateChangedHaAction(StateChange obj)
        {
            // After each connect, index and stock data are reloaded in full.
            if (obj.NewState == ConnectionState.Connected)
            {
                IndexPriceHelper.Instance().RefreshData();
                StockPriceHelper2.GetInstance().RefreshData(true);
            }
            else if (obj.NewState == ConnectionState.Disconnected && this._isStartConnect)
            {
                // A deliberate StopMarket raises Disconnected too, but the flag is already cleared
                // by then, so no restart follows.
                _haQuoteService.StopConnection();
                await _haQuoteService.StartConnection();
            }
        }

        private async void StateChangedHoAction(StateChange obj)
        {
            if (obj.NewState == ConnectionState.Connected)
            {
                // No code is passed, so GetMarket fetches the current status before the data
                // reload; only the Ho hub does this.
                await GetMarket();

                //Load lại từ đầu của Stock & index
                IndexPriceHelper.Instance().RefreshData();
                StockPriceHelper2.GetInstance().RefreshData(true);
            }
            else if (obj.NewState == ConnectionState.Disconnected && this._isStartConnect)
            {
                _hoQuoteService.StopConnection();
                await _hoQuoteService.StartConnection();
            }
        }

        private async Task GetMarket(string marketStatus = null)
        {
            try
            {
                try
                {
                    // Null or empty input means no pushed code, so the status is fetched instead.
                    if (string.IsNullOrEmpty(marketStatus))  
                    {
                        marketStatus = await IndexPriceHelper.Instance().GetMarketStatus();
                    }

                    if (!string.IsNullOrEmpty(marketStatus))
                    {
                        marketStatus = marketStatus.ToUpper();
                        // Wrapping the code in commas makes it match only a whole entry of the
                        // comma-separated list, so "P" matches ",P," but not part of a longer
                        // code. A code found in neither list leaves both properties unchanged.
                        if (AppConstants.TradingConstants.MarketStatusOnOutTime.Contains("," + marketStatus + ","))
                        {
                            IsOpenMarketStatus = false;
                            MarketStatus = StatusMarket.Other;
                        }
                        else if (AppConstants.TradingConstants.MarketStatusOnRealtime.Contains("," + marketStatus + ","))
                        {
                            IsOpenMarketStatus = true;
                            // Within the realtime list, P maps to Ato, A maps to Atc, and any
                            // other code counts as open with Other.
                            if (string.Equals(marketStatus, "P"))
                            {
                                MarketStatus = StatusMarket.Ato;//"ATO";
                            }
                            else if (string.Equals(marketStatus, "A"))
                            {
                                MarketStatus = StatusMarket.Atc;//"ATC";
                            }
                            else
                            {
                                MarketStatus = StatusMarket.Other;//"Open";
                            }
                        }
                    }
                    else
                    {
                        IsOpenMarketStatus = true;
                        MarketStatus = StatusMarket.Other;
                    } ;
                }
                catch
                {
                }
            }
            finally
            {
                // Runs on every path, including after a swallowed failure, so StockPriceHelper2 is
                // updated whether or not the properties changed.
                await StockPriceHelper2.GetInstance().SetStatusMarket();
            }
        }

        public void StartMarket()
        {
            try
            {
                // The flag is set first so that a disconnect during start-up triggers a reconnect.
                // StartConnection is not awaited, so this returns before either hub is connected.
                _isStartConnect = true;
                _hoQuoteService.StartConnection();
                _haQuoteService.StartConnection();
            }
            catch
            {
            }
        }

        public void StopMarket()
        {
            try
            {
                // The flag is cleared before stopping so that the Disconnected events these stops
                // raise do not restart the hubs.
                _isStartConnect = false;
                _hoQuoteService.StopConnection();
                _haQuoteService.StopConnection();
            }
            catch
            {
            }
        }
        public void SubscribeEventMarket(Action subscriber)
        {
            // Assignment replaces any earlier subscriber, so only the latest one is notified.
            StateMarketAction = subscriber;
        }

        public void UnSubscribeEventMarket(Action unSubcriber)
        {
            StateMarketAction -= unSubcriber;
        }
    }
}
