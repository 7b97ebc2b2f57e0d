/*
 * Backs a stock-detail trading tab. InitData loads three things in order while IsRunningActivity
 * is held true: the live quote for StockCode through the shared StockPriceHelper2 singleton, then
 * the first ratios row from the financial service, then a put-through value for HNX or HOSE
 * listings only. The loaded Stock feeds the buy and sell commands. Buy takes SellPrice levels and
 * Sell takes BuyPrice levels, and both route to the place-order screen in one of three ways
 * depending on the page the app shows. IsTrading keeps those commands from overlapping. Other
 * members toggle chart orientation, show the first rights-exercise note in a dialog, and filter a
 * local chart series by date.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Services.CompanyFinancial;
using Prism.Navigation;
using Prism.Commands;
using Prism.Services;
using Xamarin.Forms;
using QuateLor.Portable.Core;
using QuateLor.Portable.Models.Enums;
using QuateLor.Portable.Services.Chart;
using QuateLor.Portable.Models.QuademexGatewayModel;
using QuateLor.Portable.Services.PutThroughs;
using QuateLor.Portable.Models.StockDetail;
using QuateLor.Portable.Views.Order;
using IntelliAbb.Xamarin.Controls.Tabbar;
using QuateLor.Portable.Models.StockGatewayModel.ReportModel;
using QuateLor.Portable.Helpers.WatchLists;
using AutoMapper.Configuration;
using Rg.Plugins.Popup.Services;
using QuateLor.Portable.Resources;
using Syncfusion.ListView.XForms.Helpers.UwpHelpers;

namespace QuateLor.Portable.ViewModels.Info.StockDetail
{
    public class TradingContentViewViewModel : ViewModelBase
    {
        private readonly INavigationService _navigationService;

        private readonly IInfoService _infoService;
        private readonly ICompanyFinancialService _financialService;
        private readonly IPutThroughService _putThroughService;

        /// <summary>
        /// Quote for StockCode, replaced on each GetData; after a failed load it is an empty
        /// StockPriceMW, so the commands see a non-null but blank quote.
        /// </summary>
        private StockPriceMW _stock;
        private RatiosDto _ratiosDto;
        private bool _isRunningActivity;
        /// <summary>
        /// Public re-entrancy flag for Buy and Sell: set before navigation starts and cleared when
        /// it ends, and also reset by InitData after loading.
        /// </summary>
        public bool IsTrading = false;
        /// <summary>
        /// Language id read once in the constructor; it drives ChartLocale and the text chosen in
        /// ShowRightInfo.
        /// </summary>
        private int _language;
        private string _righExercName;
        public string StockCode { get; }
        public string Exchange { get; }
        private bool _expandchart = true;
        /// <summary>
        /// True is the starting state and maps to portrait; ExpandChart flips it together with the
        /// forced device orientation.
        /// </summary>
        public bool Expandchart
        {
            get { return _expandchart; }
            set
            {
                SetProperty(ref _expandchart, value);
            }
        }

        public bool IsRunningActivity
        {
            get => _isRunningActivity;
            set => SetProperty(ref _isRunningActivity, value);
        }

        private List<StockChartModel> _stockCharts;
        /// <summary>
        /// Full chart series that UpdateChart filters by date; StockCharts holds only the filtered
        /// result that the view binds to.
        /// </summary>
        List<StockChartModel> _stockChartsLocal;
        public List<StockChartModel> StockCharts
        {
            get => _stockCharts;
            set => SetProperty(ref _stockCharts, value);
        }

        public String ChartLocale
        {
            // Returns "VI" only when the stored language is the Vietnamese id; any other id gives
            // "EN".
            get => _language != AppSettings.LanguageVI.Id ? "EN" : "VI";
        }


        public StockPriceMW Stock
        {
            get => _stock;
            set => SetProperty(ref _stock, value);
        }

        public RatiosDto RatiosDto
        {
            get => _ratiosDto;
            set => SetProperty(ref _ratiosDto, value);
        }

        public DelegateCommand<string> BuyCommand { get; }

        public DelegateCommand<string> SellCommand { get; }

        public bool UpdateDataTradingTab { get; set; }

        private IPropertyService _propertyService;
        private string putThrough;
        private IPageDialogService _pageDialogService;
        public String PutThrough
        {
            get => putThrough;
            set => SetProperty(ref putThrough, value);
        }

        /// <summary>
        /// One-shot switch read by UpdateChart: when set, the next call takes the fixed 520-entry
        /// window and clears the switch again.
        /// </summary>
        private bool IsYearFilter = false;
        public TradingContentViewViewModel(INavigationService navigationService,
            IInfoService infoService, String stockCode,
            IPropertyService propertyService,
            ICompanyFinancialService financialService,
            IChartService chartService,
            IPutThroughService putThroughService,
            IInfoServiceHO infoServiceHo, string companyExchange,
            IPageDialogService pageDialogService)
            : base(navigationService)
        {
            _pageDialogService=pageDialogService;
            _navigationService = navigationService;
            _infoService = infoService;
            _propertyService = propertyService;
            _financialService = financialService;
            StockCode = stockCode;
            Exchange = companyExchange;
            _putThroughService = putThroughService;
            // Placeholder DTO so bindings have an object before GetDataBasic maps real ratios; the
            // DTO needs the property service, which is also why the mapper later constructs it
            // explicitly.
            RatiosDto = new RatiosDto(_propertyService);
            BuyCommand = new DelegateCommand<string>(async (str) => await Buy(str));
            SellCommand = new DelegateCommand<string>(async (str) => await Sell(str));
            // Falls back to the Vietnamese id when no "Language" value has been stored.
            _language = _propertyService.Exists("Language") ? _propertyService.GetValueAsync<int>("Language") : AppSettings.LanguageVI.Id;
            RightInfoCommand = new DelegateCommand(ShowRightInfo);
        }

        public DelegateCommand RightInfoCommand { get; set; }

        private async void ShowRightInfo()
        {
            // Returns silently when there is no quote or no rights-exercise entry, so the command
            // does nothing before data loads.
            if (Stock?.RightExerciseData == null || !Stock.RightExerciseData.Any())
                return;
            // Only the first entry is shown; its Key goes into the dialog title and its first Info
            // item into the body.
            var avc = Stock.RightExerciseData.FirstOrDefault();
            if (avc.Value?.Info == null || !avc.Value.Info.Any())
                return;
            // Joins the right name and note with a line break, e.g. RightVn + "\n" +
            // Info[0].VnInfo for Vietnamese, or the En pair for any other language.
            var info = _language == AppSettings.LanguageVI.Id ? avc.Value.RightVn + "\n" + avc.Value.Info[0].VnInfo : avc.Value.RightEn + "\n" + avc.Value.Info[0].EnInfo;
            await _pageDialogService.DisplayAlertAsync(AppResources.SYMBOL + " " + avc.Key, info, "OK");
        }



        public void ExpandChart()
        {
            // True switches to landscape and clears the flag; false switches back to portrait and
            // sets it.
            if (Expandchart)
            {
                Expandchart = false;
                DependencyService.Get<IOrientationHandler>().ForceLandscape();
            }
            else
            {
                Expandchart = true;
                DependencyService.Get<IOrientationHandler>().ForcePortrait();
            }
        }


        public async Task InitData()
        {
            // Held true across all loads and reset in finally, so the busy indicator clears even
            // when a put-through lookup throws.
            IsRunningActivity = true;
            try
            {
                // Quote first, then ratios, then put-through; with ConfigureAwait(false) the later
                // steps may resume off the UI thread.
                await GetData().ConfigureAwait(false);
                await GetDataBasic().ConfigureAwait(false);
                // Only HNX and HOSE have a put-through source; any other exchange leaves
                // PutThrough unchanged.
                if (Exchange == "HNX")
                    await GetPutThroughHNX().ConfigureAwait(false);
                else if (Exchange == "HOSE")
                    await GetPutThroughHSX().ConfigureAwait(false);
                // Clears any trade guard left over from before the reload.
                IsTrading = false;
            }
            finally
            {
                IsRunningActivity = false;
            }

        }

        private async Task GetData()
        {
            try
            {
                // With no code there is no request, and Stock keeps its current value.
                if (string.IsNullOrEmpty(StockCode)) return;
                // Registers the single code with the shared helper, then reads its list back;
                // index 0 is taken as this stock because only one code was requested.
                await StockPriceHelper2.GetInstance().InStanceStockPriceHome(new List<string> { StockCode }).ConfigureAwait(false);
                var frozenStocks = new ObservableCollection<StockPriceMW>();
                var stocks = new List<StockPriceMW>();
                string watchListUpdate = StockPriceHelper2.GetInstance().GetStockPriceHome(ref frozenStocks, ref stocks, 0);
                // An empty result throws here, and the catch turns that into a blank StockPriceMW
                // and a tracked error.
                Stock = frozenStocks[0];
                // The string returned by GetStockPriceHome is passed on as the code value to
                // refresh.
                await UpdateStockPrice(watchListUpdate).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Stock = new StockPriceMW();
                CrashesHelper.TrackError(ex);
            }
        }

        public async Task UpdateStockPrice(String stockCode)
        {
            await StockPriceHelper2.GetInstance().UpdateStockPrice(stockCode, _infoService, false);
            // Raised by hand because IsLossDataStock only mirrors the helper's flag and has no
            // setter that could notify.
            this.RaisePropertyChanged(nameof(IsLossDataStock));
        }

        public bool IsLossDataStock
        {
            get
            {
                if (StockPriceHelper2.GetInstance().IsLossDataStock)
                {
                    return true;
                }
                else return false;
            }
        }

        private async Task Buy(string key)
        {
            // A second tap while a navigation is in progress is dropped.
            if (IsTrading)
            {
                return;
            }

            if (Stock == null)
            {
                return;
            }

            IsTrading = true;
            INavigationParameters parameters = new NavigationParameters
            {
                {"STOCKCODE", Stock.StockCode},
                {"BUYSELL", "BUY"},
            };

            // Buy prefills from the sell side: key "1" takes SellPrice1, and so on up to "3"; any
            // other key adds no PRICE entry.
            switch (key)
            {
                case "1":
                    parameters.Add("PRICE", Stock.SellPrice1);
                    break;
                case "2":
                    parameters.Add("PRICE", Stock.SellPrice2);
                    break;
                case "3":
                    parameters.Add("PRICE", Stock.SellPrice3);
                    break;
            }

            var app = Application.Current as App;

            // From the watch list, more than two stacked pages means going back with the
            // parameters; otherwise PlaceOrderPage is pushed. From the main tabs whose current
            // tab's root is PlaceOrderPage it goes back. Every other case sends
            // "ChangeTabPlaceOrder" with the parameters for a subscriber.
            if (app.Page == CurrentPage.WatchList)
            {
                if (((App)Application.Current).CurrentShowPage.Navigation.NavigationStack.Count > 2)
                {
                    await _navigationService.GoBackAsync(parameters);
                }
                else await _navigationService.NavigateAsync("PlaceOrderPage", parameters);

            }
            else if (app.Page == CurrentPage.MainContent
                     && ((NavigationPage)((TabbedPage)app.CurrentShowPage).CurrentPage).RootPage is PlaceOrderPage)
            {
                await _navigationService.GoBackAsync(parameters);
            }
            else
            {
                MessagingCenter.Send((App)Application.Current, "ChangeTabPlaceOrder", parameters);
            }
            IsTrading = false;
        }

        private async Task Sell(string key)
        {
            if (IsTrading)
            {
                return;
            }

            if (Stock == null)
            {
                return;
            }

            IsTrading = true;
            INavigationParameters parameters = new NavigationParameters
            {
                {"STOCKCODE", Stock.StockCode},
                {"BUYSELL", "SELL"},
            };
            // Mirror of Buy: a sell prefills BuyPrice1 to BuyPrice3 by key and is routed to the
            // order page the same three ways.
            switch (key)
            {
                case "1":
                    parameters.Add("PRICE", Stock.BuyPrice1);
                    break;
                case "2":
                    parameters.Add("PRICE", Stock.BuyPrice2);
                    break;
                case "3":
                    parameters.Add("PRICE", Stock.BuyPrice3);
                    break;
            }
            var app = Application.Current as App;

            if (app.Page == CurrentPage.WatchList)
            {
                if (((App)Application.Current).CurrentShowPage.Navigation.NavigationStack.Count > 2)
                {
                    await _navigationService.GoBackAsync(parameters);
                }
                else await _navigationService.NavigateAsync("PlaceOrderPage", parameters);

            }
            else if (app.Page == CurrentPage.MainContent
                     && ((NavigationPage)((TabbedPage)app.CurrentShowPage).CurrentPage).RootPage is PlaceOrderPage)
            {
                await _navigationService.GoBackAsync(parameters);
            }
            else
            {
                MessagingCenter.Send((App)Application.Current, "ChangeTabPlaceOrder", parameters);
            }
            IsTrading = false;
        }

        private async Task GetDataBasic()
        {
            try
            {
                var res = await _financialService.GetTabRatiosView(StockCode);

                // A null result, a missing table or an empty table leaves RatiosDto as it was.
                if (res != null && res.Table != null && res.Table.Any())
                {
                    // ConstructUsing makes AutoMapper build the target through the constructor
                    // that takes the property service instead of a parameterless one.
                    Mapper mapper = new Mapper(new MapperConfiguration(cfg =>
                        cfg.CreateMap<Ratios, RatiosDto>()
                        .ConstructUsing(x => new RatiosDto(_propertyService))));
                    // Only the first row is mapped.
                    RatiosDto = mapper.Map<Ratios, RatiosDto>(res.Table.ToArray()[0]);
                }
            }
            catch (Exception ex)
            {
                // Failures are tracked and swallowed, so InitData goes on to the put-through step.
                CrashesHelper.TrackError(ex);
            }
        }

        private async Task GetPutThroughHSX()
        {
            // Maps each code to the index of the first PutExec entry that carries it.
            Dictionary<string, int> _dictionary = new Dictionary<string, int>();
            try
            {
                var putThroughHsx = await _putThroughService.GetPutThroughHSX();
                if (putThroughHsx != null)
                {
                    ObservableCollection<PutThroughObject> putThroughObjList =
                        new ObservableCollection<PutThroughObject>();
                    putThroughObjList = putThroughHsx.PutExec;

                    for (int i = 0; i < putThroughObjList.Count; i++)
                    {
                        PutThroughObject putObject = putThroughObjList[i];
                        for (int j = 0; j < putObject.InfoList.Count; j++)
                        {
                            var infoList = putObject.InfoList[j];
                            // A two-item pair tagged "1" supplies the key. The first new key ends
                            // the scan of that entry; a key already seen lets the scan continue.
                            if (infoList.Count == 2 && infoList[0].ToString().Equals("1"))
                            {
                                if (!_dictionary.ContainsKey(infoList[1].ToString()))
                                {
                                    _dictionary.Add(infoList[1].ToString(), i);
                                    break;
                                }
                            }
                        }
                    }

                    // Example: entry 3 with pairs ["1","ABC"] and ["7","5"] gives
                    // _dictionary["ABC"] = 3. A StockCode of "ABC" then sets PutThrough to "5",
                    // and no match leaves PutThrough unchanged.
                    if (_dictionary.TryGetValue(StockCode, out int index))
                    {
                        PutThroughObject putObject = putThroughObjList[index];
                        for (int k = 0; k < putObject.InfoList.Count; k++)
                        {
                            var putload = putObject.InfoList[k];
                            if (putload.Count == 2 && putload[0].ToString().Equals("7"))
                            {
                                PutThrough=putload[1].ToString();
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        private async Task GetPutThroughHNX()
        {

            try
            {
                var putThroughHNX = await _putThroughService.GetPutThroughHNX();
                if (putThroughHNX != null)
                {
                    ObservableCollection<PutThroughObject> putThroughObjList =
                        new ObservableCollection<PutThroughObject>(putThroughHNX);

                    for (int i = 0; i < putThroughObjList.Count; i++)
                    {
                        PutThroughObject putObject = putThroughObjList[i];
                        // Rows match on RowID text. There is no break after a match, so when
                        // several rows match, the last one with a "7" pair sets PutThrough.
                        if (putObject.RowID.ToString().Equals(StockCode))
                        {
                            for (int j = 0; j < putObject.InfoList.Count; j++)
                            {
                                var putload = putObject.InfoList[j];
                                // Only two-item pairs tagged "7" count; the break ends the scan of
                                // this row only.
                                if (putload.Count == 2 && putload[0].ToString().Equals("7"))
                                {
                                    PutThrough = putload[1].ToString();
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Rebuilds StockCharts from _stockChartsLocal; nothing happens when the local series is
        /// null or empty.
        /// </summary>
        private async Task UpdateChart(DateTime date)
        {
            if (_stockChartsLocal != null && _stockChartsLocal.Count > 0)
            {
                var stockCharts = new List<StockChartModel>();
                var range = new List<StockChartModel>();
                if (IsYearFilter)
                {
                    // Cleared first, so the year window applies to this call only.
                    IsYearFilter = false;
                    //lay 520 tuan gan nhat trong bang 
                    stockCharts = _stockChartsLocal.GetRange(_stockChartsLocal.Count - 521, 520);
                    range = stockCharts;
                    // range is the same list as stockCharts. This loop drops leading entries dated
                    // before date in place, stopping at the first entry on or after date.
                    while (range.Count > 0 && DateTime.Compare(date, range[0].Date) > 0)
                    {
                        range.RemoveAt(0);
                    }
                }
                else
                {
                    // Walks back from the end and stops at the first entry dated before date, so
                    // the result holds the trailing run of entries on or after date in reverse
                    // order. Example: dates 1, 2, 3, 4 with date 3 give [4, 3].
                    for (int i = _stockChartsLocal.Count - 1; i >= 0; i--)
                    {
                        if (DateTime.Compare(date, _stockChartsLocal[i].Date) < 0 ||
                            DateTime.Compare(date, _stockChartsLocal[i].Date) == 0)
                        {
                            stockCharts.Add(_stockChartsLocal[i]);
                            continue;
                        }

                        break;
                    }

                    StockCharts = stockCharts;
                    return;
                }

                StockCharts = range;
            }
        }
    }
}
