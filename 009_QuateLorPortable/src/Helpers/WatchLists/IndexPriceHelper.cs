/*
 * Keeps one shared set of market index models, keyed by index code, and supplies them to
 * watch-list screens. IIndexService supplies data in two loads. HSX comes from a cached raw JSON
 * string and HNX comes as a model list. UpdateIndePrice merges both into _listIndexAll, whose
 * positions _indexDictionary records. Streamed updates through UpdateIndexPrice(IndexPriceDto)
 * then change those same instances in place. Callers receive the shared instances through the
 * InstanceIndexObject methods, so an update reaches every list holding them. Boolean flags, not
 * locks, serialize loading, and RefreshData or ResetData must clear them before another load runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Index;
using Newtonsoft.Json;
using Prism.Ioc;

namespace QuateLor.Portable.Helpers.WatchLists
{
    public class IndexPriceHelper
    {
        /// <summary>
        /// Lazily created single instance returned by Instance.
        /// </summary>
        private static IndexPriceHelper _indexPriceHelper;
        private IIndexService _indexService;
        private List<IndexModel> _listIndexAll = new List<IndexModel>();
        private List<IndexModel> _listIndexHnx = new List<IndexModel>();
        private List<IndexModel> _listIndexHsx = new List<IndexModel>();
        /// <summary>
        /// Maps an index code to its position in _listIndexAll; entries are only appended, so a
        /// stored position stays valid.
        /// </summary>
        private Dictionary<string, int> _indexDictionary = new Dictionary<string, int>();
        private bool _isLoadingData;
        private bool _isLoadingHose;
        private bool _isLoadingHnx;
        /// <summary>
        /// Keeps two raw HSX fetches from running at once.
        /// </summary>
        private bool _isLoadingDataHose;
        /// <summary>
        /// Count consecutive empty responses per exchange; five empty fetches in a row end a load
        /// attempt.
        /// </summary>
        private int _numReloadDataHsx;
        private int _numReloadDataHnx;
        /// <summary>
        /// Raw HSX JSON cached between calls; ConvertDataIndexHSX and GetMarketStatus both read it,
        /// and only RefreshData or ResetData clear it.
        /// </summary>
        private string _dataHose;
        private bool _isGetDataIndex;
        /// <summary>
        /// Set when the last GetDataIndex had a failed or thrown load, cleared when both exchanges
        /// loaded.
        /// </summary>
        public bool IsLossDataIndex;

        /// <summary>
        /// The constructor needs Xamarin.Forms Application.Current to be App with its container
        /// ready on the first call.
        /// </summary>
        public static IndexPriceHelper Instance()
        {
            if (_indexPriceHelper == null)
            {
                _indexPriceHelper = new IndexPriceHelper();
            }

            return _indexPriceHelper;
        }

        private IndexPriceHelper()
        {
            var app = Xamarin.Forms.Application.Current as App;
            _indexService = app.Container.Resolve<IIndexService>();
        }

        /// <summary>
        /// Fills listIndex with the shared model for each requested code. An unknown code gets a
        /// zeroed placeholder, appended to _listIndexAll and registered at the next position, so a
        /// later load or update fills the same object the caller already shows. Example: with 3
        /// stored indexes, two unknown names get positions 3 and 4. A name repeated in
        /// nameIndexList takes the dictionary branch the second time, so both entries share one
        /// instance.
        /// </summary>
        public void InstanceIndexObject(ref System.Collections.ObjectModel.ObservableCollection<IndexModel> listIndex,
            List<string> nameIndexList)
        {
            var totalIndex = _listIndexAll.Count();
            foreach (var indexName in nameIndexList)
            {
                if (_indexDictionary.ContainsKey(indexName))
                {
                    var index = _indexDictionary[indexName];
                    var indexPrice = _listIndexAll[index];
                    listIndex.Add(indexPrice);
                }
                else
                {
                    var indexPrice = new IndexModel
                    {
                        IndexCode = indexName,
                        Change = "0",
                        ChangePercent = "0",
                        TotalQty = "0",
                        TotalValue = "0"
                    };
                    listIndex.Add(indexPrice);
                    _listIndexAll.Add(indexPrice);
                    _indexDictionary.Add(indexName, totalIndex++);
                }
            }
        }

        /// <summary>
        /// Replaces the caller's reference with the shared HNX list only when that list has data;
        /// otherwise the caller's list is left as it is.
        /// </summary>
        public void InstanceIndexObjectHnx(ref List<IndexModel> listIndex)
        {
            if (_listIndexHnx.Any())
            {
                listIndex = _listIndexHnx;
            }
        }

        public void InstanceIndexObjectHsx(ref List<IndexModel> listIndex)
        {
            if (_listIndexHsx.Any())
            {
                listIndex = _listIndexHsx;
            }
        }

        //Cap nhap gia index
        public void UpdateIndexPrice(IndexPriceDto obj)
        {
            // Updates that arrive before any index is known are dropped, as are codes not in
            // _indexDictionary.
            if (_listIndexAll.Any())
            {
                // Each entry maps an index code to property names and string values; only the
                // properties present are written, and the rest keep their values.
                foreach (var indexInfo in obj)
                {
                    var data = obj[indexInfo.Key];
                    var dictionary = data.Keys.ToList();
                    if (_indexDictionary.ContainsKey(indexInfo.Key))
                    {
                        var index = _indexDictionary[indexInfo.Key];
                        var indexPrice = _listIndexAll[index];
                        foreach (var nameProperty in dictionary)
                        {
                            // IndexPropertyHelper.PropertyIndex turns a property name into a slot
                            // from 0 to 4; any other number falls through the switch and changes
                            // nothing.
                            switch (IndexPropertyHelper.PropertyIndex[nameProperty])
                            {
                                case 0:
                                    indexPrice.Change = data[nameProperty];
                                    break;
                                case 1:
                                    indexPrice.ChangePercent = data[nameProperty];
                                    break;
                                case 2:
                                    indexPrice.IndexValue = data[nameProperty];
                                    break;
                                case 3:
                                    indexPrice.TotalQty = data[nameProperty];
                                    break;
                                case 4:
                                    // Total value is stored with the localized AppResources.BIL
                                    // unit appended, so the string ends with that unit and is not
                                    // a bare number.
                                    indexPrice.TotalValue = $"{data[nameProperty]} {AppResources.BIL}";
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Merges a loaded list into the shared store. For a known code, the fields are copied into
        /// the existing instance, so references held by screens stay valid. A new code is appended
        /// using the incoming instance itself. The task is always true and already completed.
        /// </summary>
        public Task<bool> UpdateIndePrice(List<IndexModel> listIndex)
        {
            var totalIndex = _listIndexAll.Count();
            foreach (var indexPrice in listIndex)
            {
                if (_indexDictionary.ContainsKey(indexPrice.IndexCode))
                {
                    var index = _indexDictionary[indexPrice.IndexCode];
                    var indexPriceReplace = _listIndexAll[index];
                    UpdateIndexPrice(indexPrice, ref indexPriceReplace);
                }
                else
                {
                    _indexDictionary.Add(indexPrice.IndexCode, totalIndex++);
                    _listIndexAll.Add(indexPrice);
                }
            }

            return Task.FromResult(true);
        }

        /// <summary>
        /// Copies only the five price fields; IndexCode and any other properties of obj stay
        /// unchanged.
        /// </summary>
        private void UpdateIndexPrice(IndexModel newData, ref IndexModel obj)
        {
            obj.IndexValue = newData.IndexValue;
            obj.Change = newData.Change;
            obj.ChangePercent = newData.ChangePercent;
            obj.TotalQty = newData.TotalQty;
            obj.TotalValue = newData.TotalValue;
        }

        public async Task GetDataIndex()
        {
            try
            {
                // Guards against overlapping calls; a thrown exception clears the loading flags so
                // later calls can load again.
                if (!_isGetDataIndex)
                {
                    _isGetDataIndex = true;
                    // After a full success _isLoadingData stays true, so later calls skip loading
                    // until RefreshData or ResetData clears it; a partial failure clears it so the
                    // next call loads again.
                    if (!_isLoadingData)
                    {
                        _isLoadingData = true;
                        // HSX is awaited before HNX, and both must succeed for IsLossDataIndex to
                        // be cleared.
                        var isSuccessHsx = await GetDataIndexHsx();
                        var isSuccessHnx = await GetDataIndexHnx();
                        if (isSuccessHnx && isSuccessHsx)
                        {
                            IsLossDataIndex = false;
                        }
                        else
                        {
                            _isLoadingData = false;
                            IsLossDataIndex = true;
                        }
                    }

                    _isGetDataIndex = false;
                }
            }
            catch (System.Exception e)
            {
                CrashesHelper.TrackError(e);
                _isLoadingHnx = false;
                _isLoadingHose = false;
                _isLoadingData = false;
                IsLossDataIndex = true;
                _isGetDataIndex = false;
            }
        }

        /// <summary>
        /// A null or empty response triggers a recursive retry. After five empty fetches in a row
        /// the counter resets and false is returned. After a success _isLoadingHnx stays true, so a
        /// later call returns true without fetching until RefreshData or ResetData clears it. A
        /// call made while a load is running also returns true at once.
        /// </summary>
        public async Task<bool> GetDataIndexHnx()
        {
            if (!_isLoadingHnx)
            {
                _isLoadingHnx = true;
                if (_numReloadDataHnx < 5)
                {
                    var indexModelList = await _indexService.GetIndexHnx();
                    if (indexModelList != null && indexModelList.Any())
                    {
                        _numReloadDataHnx = 0;
                        var isUpdated = await UpdateIndePrice(indexModelList);
                        // Stores the shared instances after merging, so InstanceIndexObjectHnx hands
                        // out the same instances that receive updates.
                        _listIndexHnx = indexModelList.Select(i => _listIndexAll[_indexDictionary[i.IndexCode]]).ToList();
                        return isUpdated;
                    }
                    else
                    {
                        _numReloadDataHnx += 1;
                        _isLoadingHnx = false;
                        // The flag is cleared first so the recursive call gets past the guard
                        // above.
                        return await GetDataIndexHnx();
                    }
                }
                else
                {
                    _numReloadDataHnx = 0;
                    _isLoadingHnx = false;
                }
            }
            return _isLoadingHnx;
        }

        /// <summary>
        /// Follows the same retry rules as GetDataIndexHnx, with HSX models parsed from the cached
        /// raw JSON.
        /// </summary>
        public async Task<bool> GetDataIndexHsx()
        {
            if (!_isLoadingHose)
            {
                _isLoadingHose = true;
                if (_numReloadDataHsx < 5)
                {
                    var indexModel = await ConvertDataIndexHSX();
                    if (indexModel != null && indexModel.Any())
                    {
                        _numReloadDataHsx = 0;
                        var isUpdated = await UpdateIndePrice(indexModel);
                        _listIndexHsx = indexModel.Select(i => _listIndexAll[_indexDictionary[i.IndexCode]]).ToList();
                        return isUpdated;
                    }
                    else
                    {
                        _numReloadDataHsx += 1;
                        _isLoadingHose = false;
                        // When _dataHose already holds a non-empty string that gives no models,
                        // the retries reuse that string without fetching again and end as a
                        // failure after five passes.
                        return await GetDataIndexHsx();
                    }
                } 
                else
                {
                    _numReloadDataHsx = 0;
                    _isLoadingHose = false;
                }
            }
            return _isLoadingHose;
        }

        //Convert du lieu index hsx
        public async Task<IndexDto> ConvertDataIndexHSX()
        {
            // An empty cache triggers a fetch; a filled cache is parsed again on each call.
            if (string.IsNullOrEmpty(_dataHose))
            {
                _dataHose = await GetDataIndexHose();
            }

            if (!string.IsNullOrEmpty(_dataHose))
            {
                return JsonConvert.DeserializeObject<IndexDto>(_dataHose);
            }

            return null;
        }

        /// <summary>
        /// Reads the control code from the same raw HSX JSON, parsed as a flat string-to-string
        /// map. Returns null when the key is absent, or when nothing is cached and the fetch gives
        /// nothing.
        /// </summary>
        public async Task<string> GetMarketStatus()
        {
            if (string.IsNullOrEmpty(_dataHose))
            {
                _dataHose = await GetDataIndexHose();
            }

            if (!string.IsNullOrEmpty(_dataHose))
            {
                var data = JsonConvert.DeserializeObject<Dictionary<string, string>>(_dataHose);
                if (data != null && data.ContainsKey("STAT_ControlCode"))
                {
                    return data["STAT_ControlCode"];
                }
            }

            return null;
        }

        /// <summary>
        /// Returns an empty string when a fetch is already running, when _dataHose is already
        /// filled, or when the service throws, so callers read it as no data rather than an error.
        /// </summary>
        private async Task<string> GetDataIndexHose()
        {
            var _result = "";
            if (!_isLoadingDataHose)
            {
                _isLoadingDataHose = true;
                try
                {
                    if (string.IsNullOrEmpty(_dataHose))
                    {
                        // The service result is turned into its string form here, and callers
                        // parse it later.
                        _result = (await _indexService.GetIndexHose()).ToString();
                    }
                }
                catch (System.Exception)
                {
                }
                _isLoadingDataHose = false;
            }

            return _result;
        }

        /// <summary>
        /// Because the method is async void, callers cannot await it. It clears the load flags and
        /// the cached HSX JSON before reloading; the retry counters and _isGetDataIndex keep their
        /// values.
        /// </summary>
        public async void RefreshData()
        {
            _isLoadingHnx = false;
            _isLoadingHose = false;
            _dataHose = null;
            _isLoadingData = false;
            await GetDataIndex();
        }

        /// <summary>
        /// Clears the same state as RefreshData but does not reload, so the next GetDataIndex or
        /// GetMarketStatus fetches fresh data.
        /// </summary>
        public void ResetData()
        {
            _isLoadingHnx = false;
            _isLoadingHose = false;
            _dataHose = null;
            _isLoadingData = false;
        }
    }
}
