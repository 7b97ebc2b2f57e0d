/*
 * Turns pushed quote strings into stock price updates for StockPriceHelper2. The constructor wires
 * ReceiveQuoteHaAction and ReceiveQuoteHoAction to private handlers, so invoking those properties
 * feeds this class. Ha quotes are deserialized and passed straight on. Ho quotes first have their
 * keys translated through a lookup loaded from RealmHelper. Ho quotes that arrive before the
 * lookup is available are cached and replayed ahead of the next quote that can be translated.
 */
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Helpers.Realms;
using QuateLor.Portable.Helpers.WatchLists;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.Quotes;
using QuateLor.Portable.Services.RestApiService;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace QuateLor.Portable.Services.PushQuotes
{
    public class PushQuotesService : IPushQuotesService
    {
        private IRestSharpProvider _restSharpProvider;
        private Action<string> _receiveQuoteHaAction;
        private Action<string> _receiveQuoteHoAction;
        /// <summary>
        /// Maps keys in Ho quotes to the keys passed to StockPriceHelper2. It is loaded by the
        /// first Ho quote and reloaded while it is null or empty.
        /// </summary>
        private Dictionary<string,string> StockIndexDic;
        /// <summary>
        /// Holds Ho quotes received while StockIndexDic is null, in arrival order, until
        /// UpdateStockPriceCache replays them.
        /// </summary>
        private List<StockPriceHo> _listPriceCache = new List<StockPriceHo>();
        
        /// <summary>
        /// Keeps a second flush from starting while an earlier one is still awaiting its updates.
        /// </summary>
        private bool _isProcessUpdate;

        public Action<string> ReceiveQuoteHaAction
        {
            get => _receiveQuoteHaAction;
            set => _receiveQuoteHaAction = value;
        }

        public Action<string> ReceiveQuoteHoAction
        {
            get => _receiveQuoteHoAction;
            set => _receiveQuoteHoAction = value;
        }

        public PushQuotesService(IRestSharpProvider restSharpProvider)
        {
            _restSharpProvider = restSharpProvider;
            // Adding to the null fields makes these handlers the whole delegate; assigning the
            // property later with = replaces them.
            ReceiveQuoteHaAction += async x => await ReceiveQuoteHa(x);
            ReceiveQuoteHoAction += async x => await ReceiveQuoteHo(x);
        }

        private async Task<bool> ReceiveQuoteHa(string quote)
        {
            try
            {
                var objSource = JsonConvert.DeserializeObject<StockPriceHa>(quote);
                await StockPriceHelper2.GetInstance().UpdateStockPrice(objSource).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }

            return true;
        }

        private async Task<bool> ReceiveQuoteHo(string quote)
        {
            // Malformed JSON is swallowed by the catch below, like any other failure.
            try
            {
                var objSource = JsonConvert.DeserializeObject<StockPriceHo>(quote);
                if (StockIndexDic == null || StockIndexDic.Count == 0)
                {
                    StockIndexDic = await GetStockCode();
                }

                // GetStockCode returns null while another load is in progress, so quotes arriving
                // during a load are cached rather than dropped.
                if (StockIndexDic == null)
                {
                    _listPriceCache.Add(objSource);
                    return false;
                }

                // Cached quotes are flushed before the current one, so updates reach
                // StockPriceHelper2 in arrival order.
                await UpdateStockPriceCache();

                return await UpdateStockPrice(objSource);
            }
            catch (Exception)
            {
            }

            return true;
        }

        private async Task<bool> UpdateStockPriceCache()
        {
            if (_isProcessUpdate)
            {
                return false;
            }

            _isProcessUpdate = true;

            try
            {

                if (_listPriceCache.Any())
                {
                    foreach (var item in _listPriceCache)
                    {
                        await UpdateStockPrice(item);
                    }

                    // If any replayed item throws, Clear is skipped and the whole cache stays for
                    // the next flush, including items already sent.
                    _listPriceCache.Clear();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                _isProcessUpdate = false;
            }

            return true;
        }

        private async Task<bool> UpdateStockPrice(StockPriceHo objSource)
        {
            var objDest = new StockPriceHo();
            // Each entry is re-keyed: an entry with key K and value V becomes an entry with key
            // StockIndexDic[K] and value V. A key missing from the lookup throws, and the whole
            // quote goes unsent.
            foreach (var item in objSource)
            {
                var stockIndexKey = StockIndexDic[item.Key];
                var codePrice = item.Value;
                objDest.Add(stockIndexKey, codePrice);
            }

            await StockPriceHelper2.GetInstance().UpdateStockPrice(objDest).ConfigureAwait(false);

            return true;
        }


        private bool _isLoading;

        /// <summary>
        /// Overlapping calls get null at once instead of starting a second query. The finally block
        /// clears the flag even when the query throws, so a later call can try again.
        /// </summary>
        public async Task<Dictionary<string, string>> GetStockCode()
        {
            if (_isLoading)
            {
                return null;
            }
            _isLoading = true;
            try
            {
                return await RealmHelper.Instance().GetRowIDHose();
            }
            finally
            {
                _isLoading = false;
            }
        }
    }
}
