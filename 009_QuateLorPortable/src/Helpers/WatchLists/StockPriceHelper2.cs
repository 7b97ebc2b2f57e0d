/*
 * Keeps an in-memory table of watchlist stock rows, one StockPriceMW per code, which callers page
 * through and which price data updates in place. ListStockPriceMW holds the rows, and
 * StockDictionary maps each code to its row index; suspended codes move to a parallel list and
 * dictionary. InStanceStockPriceHome registers codes and starts a background rights lookup, and
 * GetStockPriceHome hands out pages of rows. The UpdateStockPrice overloads write quotes into
 * existing rows, either fetched from the info service in comma-joined batches or given as
 * dictionaries keyed by numeric field ids. One lazily created instance holds all this state until
 * ResetStockPrice drops it.
 */
using Prism.Ioc;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.Enums;
using QuateLor.Portable.Services.Database;
using QuateLor.Portable.Services.PushQuoteService;

namespace QuateLor.Portable.Helpers.WatchLists
{
    public class StockPriceHelper2
    {
        /// <summary>
        /// The status last pushed to the rows. SetStatusMarket compares it with the live status so
        /// that rows are updated only on a change.
        /// </summary>
        private StatusMarket _statusMarketOld;
        /// <summary>
        /// Reads the current status from the market status service on every access rather than
        /// storing it.
        /// </summary>
        private StatusMarket _statusMarket
        {
            get
            {
                return _marketStatusService.MarketStatus;
            }
        }
        /// <summary>
        /// Maximum number of rows GetStockPriceHome returns for one page.
        /// </summary>
        private int _pageSize = 150;
        /// <summary>
        /// Set while GetStockPriceHome builds a page. A call that arrives meanwhile returns an
        /// empty string.
        /// </summary>
        bool _isUpdateStock;
        IDatabaseService _databaseService;
        IMarketStatusService _marketStatusService;

        /// <summary>
        /// StockCodeList is the current display order and is cleared on every
        /// InStanceStockPriceHome call. StockCodeListAll only grows, gaining each code the first
        /// time it gets a row.
        /// </summary>
        public List<string> StockCodeList = new List<string>();
        public List<string> StockCodeListAll = new List<string>();

        /// <summary>
        /// Row storage. StockDictionary values are indexes into this list, so they must be shifted
        /// whenever a row is removed.
        /// </summary>
        List<StockPriceMW> ListStockPriceMW = new List<StockPriceMW>();
        List<StockPriceMW> ListStockPriceSuspendMW = new List<StockPriceMW>();
        Dictionary<string, int> StockSuspendDictionary = new Dictionary<string, int>();
        Dictionary<string, int> StockDictionary = new Dictionary<string, int>();
        /// <summary>
        /// Comma-joined code batches with a request already started. CheckExistMarketWatch uses it
        /// to reject repeats, and RefreshData clears it.
        /// </summary>
        List<string> ExistStockList = new List<string>();
        IInfoService _infoService;
        /// <summary>
        /// Codes of the page last built by GetStockPriceHome, each preceded by a comma, for example
        /// ",A,B".
        /// </summary>
        string _stockcodes;
        private StockPriceHelper2()
        {
            if (App.Current is App app)
            {
                _databaseService = app.Container.Resolve<IDatabaseService>();
                _infoService = app.Container.Resolve<IInfoService>();
                _marketStatusService = app.Container.Resolve<IMarketStatusService>();
                _statusMarketOld = _marketStatusService.MarketStatus;
            }
        }

        /// <summary>
        /// The next GetInstance then builds a fresh instance with empty lists and newly resolved
        /// services.
        /// </summary>
        public static void ResetStockPrice()
        {
            _stockPriceMW = null;
        }
        private static StockPriceHelper2 _stockPriceMW;
        public static StockPriceHelper2 GetInstance()
        {
            if (_stockPriceMW == null)
            {
                _stockPriceMW = new StockPriceHelper2();
            }
            return _stockPriceMW;
        }

        /// <summary>
        /// The outer key is a stock code and the inner dictionary maps numeric field ids to values.
        /// Codes that were never registered in StockCodeListAll are skipped.
        /// </summary>
        public Task<bool> UpdateStockPrice(Dictionary<string, Dictionary<string, string>> stockPrices)
        {
            try
            {
                if (stockPrices != null)
                {
                    foreach (var item in stockPrices)
                    {
                        var stockcode = StockCodeListAll.FirstOrDefault(x => x == item.Key);
                        if (!string.IsNullOrEmpty(stockcode))
                        {
                            var stockPrice = ListStockPriceMW?.FirstOrDefault(x => x.StockCode == stockcode);
                            if (stockPrice != null)
                            {
                                ConvertToStockPrice2(item.Value, ref stockPrice);
                            }
                            else
                            {
                                stockPrice = new StockPriceMW(stockcode);
                                ConvertToStockPrice2(item.Value, ref stockPrice);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            return Task.FromResult(true);
        }
        /// <summary>
        /// Copies each known field id to its property, and ignores unlisted ids. Dictionary order
        /// matters for id 13, which reads the ceiling, floor and reference values already on the
        /// row.
        /// </summary>
        private StockPriceMW ConvertToStockPrice2(Dictionary<string, string> dataStock, ref StockPriceMW stockPrice)
        {
            foreach (var item in dataStock)
            {
                switch (item.Key)
                {
                    case "1":
                        stockPrice.RefPrice = item.Value;
                        break;
                    case "2":
                        stockPrice.Ceiling = item.Value;
                        break;
                    case "3":
                        stockPrice.Floor = item.Value;
                        break;
                    case "5":
                        stockPrice.BuyPrice3 = item.Value;
                        break;
                    case "6":
                        stockPrice.BuyQtty3 = item.Value;
                        break;
                    case "7":
                        stockPrice.BuyPrice2 = item.Value;
                        break;
                    case "8":
                        stockPrice.BuyQtty2 = item.Value;
                        break;
                    case "9":
                        stockPrice.BuyPrice1 = item.Value;
                        break;
                    case "10":
                        stockPrice.BuyQtty1 = item.Value;
                        break;
                    case "11":
                        stockPrice.MatchPrice = item.Value;
                        break;
                    case "12":
                        stockPrice.MatchQty = item.Value;
                        break;
                    case "13":
                        stockPrice.ChangePrice = item.Value;

                        // UpDown is "c" when the change equals ceiling minus reference, "u" for
                        // other rises, "f" at floor minus reference, "d" for other falls and "r"
                        // for no change. Rounding to two decimals absorbs floating-point error in
                        // the subtraction. Example: reference 10.00 and ceiling 10.70 give 0.70
                        // after rounding, so a change of 0.70 is "c" and 0.50 is "u".
                        double changePriceMax = stockPrice.CeilingPriceValue - stockPrice.RefPriceValue;
                        double changePriceMin = stockPrice.FloorPriceValue - stockPrice.RefPriceValue;
                        if (stockPrice.ChangePriceValue > 0)
                        {
                            if (stockPrice.ChangePriceValue == Math.Round(changePriceMax, 2, MidpointRounding.AwayFromZero))
                            {
                                stockPrice.UpDown = "c";
                            }
                            else
                            {
                                stockPrice.UpDown = "u";
                            }
                        }
                        else if (stockPrice.ChangePriceValue < 0)
                        {
                            if (stockPrice.ChangePriceValue == Math.Round(changePriceMin, 2, MidpointRounding.AwayFromZero))
                            {
                                stockPrice.UpDown = "f";
                            }
                            else
                            {
                                stockPrice.UpDown = "d";
                            }
                        }
                        else
                        {
                            stockPrice.UpDown = "r";
                        }
                        break;
                    case "14":
                        stockPrice.SellPrice1 = item.Value;
                        break;
                    case "15":
                        stockPrice.SellQtty1 = item.Value;
                        break;
                    case "16":
                        stockPrice.SellPrice2 = item.Value;
                        break;
                    case "17":
                        stockPrice.SellQtty2 = item.Value;
                        break;
                    case "18":
                        stockPrice.SellPrice3 = item.Value;
                        break;
                    case "19":
                        stockPrice.SellQtty3 = item.Value;
                        break;
                    case "21":
                        stockPrice.TotalQtty = item.Value;
                        break;
                    case "22":
                        stockPrice.OpenPrice = item.Value;
                        break;
                    case "23":
                        stockPrice.HighestPrice = item.Value;
                        break;
                    case "24":
                        stockPrice.LowestPrice = item.Value;
                        break;
                    case "26":
                        stockPrice.ForeignBuyQtty = item.Value;
                        break;
                    case "27":
                        stockPrice.ForeignSellQtty = item.Value;
                        break;
                    default:
                        break;
                }
            }
            return stockPrice;
        }

        /// <summary>
        /// Starts one UpdateObjectStockPrice per non-null quote and waits for all of them. Any
        /// exception is reported to CrashesHelper, and the method still returns true.
        /// </summary>
        public async Task<bool> UpdateStockPrice(List<StockPrice3> stockPrices, bool isFullDisplay = false)
        {
            try
            {
                List<Task<bool>> infoMW = new List<Task<bool>>();
                foreach (var item in stockPrices)
                {
                    if (item != null)
                    {
                        infoMW.Add(UpdateObjectStockPrice(item, isFullDisplay));
                    }
                }
                await Task.WhenAll(infoMW);
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            return true;
        }
        /// <summary>
        /// Finds the row through StockDictionary, so codes without an active row are ignored.
        /// Unlike the dictionary path, UpDown and Average are copied straight from the quote, and
        /// the current market status is stamped on the row.
        /// </summary>
        public Task<bool> UpdateObjectStockPrice(StockPrice3 item, bool isFullDisplay)
        {
            var stockcode = item.StockCode;
            StockPriceMW stockPrice = null;
            if (StockDictionary.ContainsKey(stockcode))
            {
                stockPrice = ListStockPriceMW[StockDictionary[stockcode]];
            }
            if (stockPrice != null)
            {
                stockPrice.IsDisplayFull = isFullDisplay;
                stockPrice.RefPrice = item.RefPrice;
                stockPrice.Ceiling = item.Ceiling;
                stockPrice.Floor = item.Floor;
                stockPrice.UpDown = item.UpDown;

                stockPrice.BuyPrice3 = item.BuyPrice3;
                stockPrice.BuyQtty3 = item.BuyQtty3;
                stockPrice.BuyPrice2 = item.BuyPrice2;
                stockPrice.BuyQtty2 = item.BuyQtty2;
                stockPrice.BuyPrice1 = item.BuyPrice1;
                stockPrice.BuyQtty1 = item.BuyQtty1;
                stockPrice.MatchPrice = item.MatchPrice;
                stockPrice.MatchQty = item.MatchQty;
                stockPrice.ChangePrice = item.ChangePrice;

                stockPrice.SellPrice1 = item.SellPrice1;
                stockPrice.SellQtty1 = item.SellQtty1;
                stockPrice.SellPrice2 = item.SellPrice2;
                stockPrice.SellQtty2 = item.SellQtty2;
                stockPrice.SellPrice3 = item.SellPrice3;
                stockPrice.SellQtty3 = item.SellQtty3;

                stockPrice.TotalQtty = item.TotalQtty;
                stockPrice.OpenPrice = item.OpenPrice;
                stockPrice.HighestPrice = item.HighestPrice;
                stockPrice.LowestPrice = item.LowestPrice;
                stockPrice.Average = item.Average;

                stockPrice.ForeignBuyQtty = item.ForeignBuyQtty;
                stockPrice.ForeignSellQtty = item.ForeignSellQtty;
                stockPrice.StastusMarket = _statusMarket;
            }
            return Task.FromResult(true);
        }

        /// <summary>
        /// Rebuilds StockCodeList in the given order and skips null or empty codes. length is the
        /// next free row index and grows only when InsertStockPrice adds a row. Example: with 3
        /// rows, codes X (new), Y (known) and Z (new) give X index 3 and Z index 4, while Y keeps
        /// its row. Suspended codes still enter StockCodeList but get no row.
        /// </summary>
        public Task<bool> InStanceStockPriceHome(List<string> stockCodess)
        {
            try
            {
                //Reset lại số thứ tự từng mã chứng khoán nếu thay đổi StockCodeList
                int length = ListStockPriceMW.Count;
                StockCodeList.Clear();
                foreach (var item in stockCodess)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        StockCodeList.Add(item);
                        if (!InsertStockPrice(item, length))
                        {
                            length++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            finally
            {
                // Started in finally, so the rights lookup runs even if the loop threw. The method
                // returns without waiting for it.
                new Thread(() => GetRight()) { IsBackground = true }.Start();
            }

            return Task.FromResult(true);
        }
        /// <summary>
        /// Returns true when the code already has an active or suspended row. Otherwise it adds a
        /// row and maps the code to length, which must equal the row count before the add for the
        /// index to be right.
        /// </summary>
        private bool InsertStockPrice(string item, int length)
        {
            if (StockDictionary.ContainsKey(item) || StockSuspendDictionary.ContainsKey(item))
            {
                return true;
            }
            StockCodeListAll.Add(item);
            ListStockPriceMW.Add(new StockPriceMW(item, _statusMarket));
            StockDictionary.Add(item, length);
            return false;
        }

        /// <summary>
        /// Moves each given code's row from the active list to the suspended list and removes it
        /// from the displayed collection. Every code must be in StockDictionary, or the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        public void CheckAvailableStock(ref ObservableCollection<StockPriceMW> stockPriceMWs, List<string> stockCodes)
        {
            int length = ListStockPriceSuspendMW.Count();
            foreach (var item in stockCodes)
            {
                StockCodeList.Remove(item);
                int index = StockDictionary[item];
                StockPriceMW stockMW = ListStockPriceMW[index];
                if (!StockSuspendDictionary.ContainsKey(item))
                {
                    ListStockPriceSuspendMW.Add(stockMW);
                    // The suspended row is appended, so its index is the suspended list's previous
                    // count.
                    StockSuspendDictionary.Add(item, length++);
                    // RemoveAt shifts later rows down, so the removed code's entry is dropped and
                    // later indexes move down by one.
                    ListStockPriceMW.RemoveAt(index);
                    StockDictionary.Remove(item);
                    // Example: removing index 2 from rows 0 to 4 changes the entries for 3 and 4
                    // into 2 and 3.
                    foreach (var key in StockDictionary.Keys.ToList())
                    {
                        if (StockDictionary[key] > index)
                        {
                            StockDictionary[key] = StockDictionary[key] - 1;
                        }
                    }
                }
                stockPriceMWs.Remove(stockMW);
            }
        }

        /// <summary>
        /// Runs on a background thread and blocks on each lookup with Result. A row is marked
        /// checked only when data came back, so rows without data are tried again on the next call.
        /// RighExercName takes the first Info entry's Code for this stock.
        /// </summary>
        private void GetRight()
        {
            try
            {
                if (ListStockPriceMW != null && ListStockPriceMW.Any())
                {
                    foreach (var item in ListStockPriceMW)
                    {
                        if (!item.IsCheckRight)
                        {
                            var stockCode = item.StockCode;
                            var dictoyx = RightExerciseInfoHelper.GetRightInfo(stockCode).Result;
                            if (dictoyx != null)
                            {
                                item.RightExerciseData = dictoyx;
                                item.RighExercName = dictoyx[stockCode]?.Info[0]?.Code;
                                item.IsCheckRight = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
        }
        /// <summary>
        /// Adds up to _pageSize rows from StockCodeList, starting at startIndex, to stockMWls and
        /// replaces listTemp with just this page. It returns the page's codes, or an empty string
        /// when a build is running, startIndex is at or past the end, or an error occurs. Example:
        /// 400 codes with startIndex 300 give endIndex 400 (100 rows), and startIndex 0 gives
        /// endIndex 150.
        /// </summary>
        public string GetStockPriceHome(ref ObservableCollection<StockPriceMW> stockMWls, ref List<StockPriceMW> listTemp, int startIndex)
        {
            try
            {
                if (_isUpdateStock)
                {
                    return "";
                }
                _isUpdateStock = true;

                if (StockCodeList != null && StockCodeList.Any())
                {
                    int endIndex = 0;
                    int countStock = StockCodeList.Count;
                    int countReload = countStock - startIndex;
                    if (countReload > 0)
                    {
                        if (countReload >= _pageSize)
                        {
                            endIndex = startIndex + _pageSize;
                        }
                        else
                        {
                            endIndex = countStock;
                        }
                        //Reset lại chuỗi stockcode và danh sách lúc load trang MarketWatch
                        _stockcodes = string.Empty;
                        listTemp = new List<StockPriceMW>();
                        // The display mode is read once per page and applied to every row handed
                        // out.
                        bool isDisplayFull = Preferences.Get("IsWatchlistDisplayFull", false);
                        for (int i = startIndex; i < endIndex; i++)
                        {
                            var item = StockCodeList[i];
                            // Codes without an active row, such as those moved out by
                            // CheckAvailableStock, are left out of both the page and the code
                            // string.
                            if (StockDictionary.ContainsKey(item))
                            {
                                _stockcodes += "," + item;
                                var info = ListStockPriceMW[StockDictionary[item]];
                                if (info != null)
                                {
                                    info.IsDisplayFull = isDisplayFull;
                                    stockMWls.Add(info);
                                    listTemp.Add(info);
                                }
                            }
                        }

                        _isUpdateStock = false;

                        return _stockcodes;
                    }
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            _isUpdateStock = false;
            return "";
        }

        /// <summary>
        /// Returns the suspended codes among the given rows: those already in the suspended
        /// dictionary, plus active ones for which the database lookup returns null.
        /// IsCheckAvailable limits the database check to once per row.
        /// </summary>
        public async Task<List<string>> GetSuspendStocks(List<StockPriceMW> listStockPrice)
        {
            List<string> listTemp = new List<string>();
            int length = ListStockPriceSuspendMW.Count();
            foreach (var item in listStockPrice)
            {
                var stockCode = item.StockCode;

                if (StockSuspendDictionary.ContainsKey(stockCode))
                {
                    listTemp.Add(stockCode);
                }
                else if (StockDictionary.ContainsKey(stockCode))
                {
                    int index = StockDictionary[stockCode];
                    StockPriceMW info = ListStockPriceMW[index];
                    if (!info.IsCheckAvailable)
                    {
                        info.IsCheckAvailable = true;
                        if (await _databaseService.GetItemAsync(stockCode) == null)
                        {
                            ListStockPriceSuspendMW.Add(item);
                            StockSuspendDictionary.Add(stockCode, length++);
                            listTemp.Add(stockCode);
                        }
                    }
                }
            }
            return listTemp;
        }

        /// <summary>
        /// This is async void, so callers cannot await it or see its exceptions. Clearing
        /// ExistStockList first lets every batch be requested again. Only when isUpdate is true and
        /// codes exist, it requests prices in batches of 150 codes; for example, 320 codes send
        /// batches of 150, 150 and 20.
        /// </summary>
        public async void RefreshData(bool isUpdate = false)
        {
            ExistStockList.Clear();
            if (isUpdate && StockCodeList.Any())
            {
                if (App.Current is App app)
                {
                    var info = app.Container.Resolve<IInfoService>();
                    string stockcodes = "";
                    int i = 1;
                    foreach (var item in StockCodeList)
                    {
                        stockcodes += "," + item;
                        if (i % 150 == 0)
                        {
                            await UpdateStockPrice(stockcodes, info).ConfigureAwait(false);
                            stockcodes = "";
                        }
                        i++;
                    }
                    if (!string.IsNullOrEmpty(stockcodes))
                    {
                        await UpdateStockPrice(stockcodes, info).ConfigureAwait(false);
                    }
                }
            }
        }

        public bool IsLossDataStock;
        int _numReloadData = 0;
        /// <summary>
        /// Requests quotes for one comma-joined batch and applies them to the rows. A batch already
        /// in flight is skipped, and the last IsLossDataStock value is returned. On a null or empty
        /// result it retries recursively, and _numReloadData counts those retries. Once the count
        /// passes 5 it gives up, resets the count and reports loss. Example: starting from 0, seven
        /// empty responses in a row end in giving up.
        /// </summary>
        public async Task<bool> UpdateStockPrice(string stockCodes, IInfoService infoService, bool isFullDisplay = false)
        {
            bool fullDisplay = Preferences.Get("IsWatchlistDisplayFull", false);
            try
            {
                if (!string.IsNullOrEmpty(stockCodes))
                {
                    if (CheckExistMarketWatch(stockCodes))
                    {
                        return IsLossDataStock;
                    }
                    var stockPriceMW = await infoService.GetListQuoteMWs(stockCodes);
                    if (stockPriceMW == null || !stockPriceMW.Any())
                    {
                        // Unmarking is needed before the retry. Otherwise the recursive call would
                        // find the batch in ExistStockList and return at once.
                        RemoveExistMarketWatch(stockCodes);
                        if (_numReloadData > 5)
                        {
                            _numReloadData = 0;
                            IsLossDataStock = true;
                            return IsLossDataStock;
                            
                        }
                        _numReloadData = _numReloadData + 1;
                        IsLossDataStock = await UpdateStockPrice(stockCodes, infoService, fullDisplay);
                        return IsLossDataStock;
                    }
                    _numReloadData = 0;
                    await UpdateStockPrice(stockPriceMW.ToList(), fullDisplay).ConfigureAwait(false);
                    IsLossDataStock = false;
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                IsLossDataStock = true;
            }
            return IsLossDataStock;
        }
        /// <summary>
        /// Returns true if this exact batch string is already listed. Otherwise it records the
        /// string and returns false, so only the first caller proceeds. The string stays listed
        /// until RemoveExistMarketWatch or RefreshData clears it.
        /// </summary>
        public bool CheckExistMarketWatch(string codeList)
        {
            var isAvailable = !string.IsNullOrEmpty(ExistStockList.Where(x => x == codeList).FirstOrDefault()) ? 1 : 0;
            if (isAvailable == 0)
            {
                ExistStockList.Add(codeList);
            }
            return isAvailable != 0;
        }

        public void RemoveExistMarketWatch(string codeList)
        {
            ExistStockList.Remove(codeList);
        }
        /// <summary>
        /// Pushes the live market status to every row, but only when it differs from the value
        /// pushed last.
        /// </summary>
        public Task SetStatusMarket()
        {
            if (_statusMarket != _statusMarketOld)
            {
                _statusMarketOld = _statusMarket;
                if (ListStockPriceMW != null && ListStockPriceMW.Any())
                {
                    foreach (var item in ListStockPriceMW)
                    {
                        item.StastusMarket = _statusMarket;
                    }
                }
            }
            return Task.FromResult(0);
        }
    }
}
