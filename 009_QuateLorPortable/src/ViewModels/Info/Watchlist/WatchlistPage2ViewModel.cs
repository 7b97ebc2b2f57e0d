using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Helpers.WatchLists;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.MarketWatch;

namespace QuateLor.Portable.ViewModels.Info.Watchlist
{
    /// <summary>
    /// The full price board: the index strip and every code of the default watchlist template,
    /// a page at a time, with live prices from the shared price helpers. A row's option popup
    /// opens the stock, deletes the code, or buys or sells it; a dragged row is saved in its new
    /// place.
    /// </summary>
    public class WatchlistPage2ViewModel : ViewModelBase
    {
        protected readonly IPropertyService PropertyService;
        protected readonly IPageDialogService PageDialogService;
        protected readonly ITranslateService TranslateService;
        protected readonly IMarketWatchService MarketWatchService;
        protected readonly IInfoService InfoService;
        private readonly List<string> _loadedCodes = new List<string>();
        private ObservableCollection<IndexModel> _indexWatchList = new ObservableCollection<IndexModel>();
        private ObservableCollection<StockPriceMW> _stockWatchList = new ObservableCollection<StockPriceMW>();
        private MarketWatchTableTemplate _marketWatchTableTemplates;
        private bool _requestScrollToHeader;
        private double _heightPopup;
        private string _titlePopupSelectItem;
        private Dictionary<string, RightExerciseInfoModel> _rightExerceseData;
        private string _selectedStockCode;
        private bool _isProcess;

        public WatchlistPage2ViewModel(INavigationService navigationService, IPropertyService propertyService, IPageDialogService pageDialogService,
            ITranslateService translateService, IMarketWatchService marketWatchService, IInfoService infoService) : base(navigationService)
        {
            PropertyService = propertyService;
            PageDialogService = pageDialogService;
            TranslateService = translateService;
            MarketWatchService = marketWatchService;
            InfoService = infoService;
            ItemIndexCommand = new DelegateCommand<object>(async index => await OpenIndex(index as IndexModel));
            IndexDetailCommand = new DelegateCommand(async () => await NavigationService.NavigateAsync("IndexesPage"));
            OptionItemCommand = new DelegateCommand<string>(async option => await OptionItem(option));
            RighExerciseCommand = new DelegateCommand(async () => await NavigationService.NavigateAsync("RightDetailPage",
                new NavigationParameters { { "stock", _selectedStockCode } }));
        }

        public ObservableCollection<IndexModel> IndexWatchList
        {
            get => _indexWatchList;
            set => SetProperty(ref _indexWatchList, value);
        }

        public ObservableCollection<StockPriceMW> StockWatchList
        {
            get => _stockWatchList;
            set => SetProperty(ref _stockWatchList, value);
        }

        /// <summary>
        /// The template the board shows: the default one, kept in the properties as the overview
        /// keeps it.
        /// </summary>
        public MarketWatchTableTemplate MarketWatchTableTemplates
        {
            get => _marketWatchTableTemplates;
            set => SetProperty(ref _marketWatchTableTemplates, value);
        }

        /// <summary>
        /// Set when a new list is shown, so the view scrolls back to the header.
        /// </summary>
        public bool RequestScrollToHeader
        {
            get => _requestScrollToHeader;
            set => SetProperty(ref _requestScrollToHeader, value);
        }

        public double HeightPopup
        {
            get => _heightPopup;
            set => SetProperty(ref _heightPopup, value);
        }

        public string TitlePopupSelectItem
        {
            get => _titlePopupSelectItem;
            set => SetProperty(ref _titlePopupSelectItem, value);
        }

        public Dictionary<string, RightExerciseInfoModel> RightExerceseData
        {
            get => _rightExerceseData;
            set => SetProperty(ref _rightExerceseData, value);
        }

        public DelegateCommand<object> ItemIndexCommand { get; }
        public DelegateCommand IndexDetailCommand { get; }
        public DelegateCommand<string> OptionItemCommand { get; }
        public DelegateCommand RighExerciseCommand { get; }

        /// <summary>
        /// The row whose option popup opens; the popup's title is its code.
        /// </summary>
        public void StockItemSelected(string stockCode, double positionY)
        {
            _selectedStockCode = stockCode;
            TitlePopupSelectItem = stockCode;
        }

        public void StockItemSelected(string stockCode, int position)
        {
            StockItemSelected(stockCode, (double)position);
        }

        /// <summary>
        /// Loads the template, the index strip and the first page of the board.
        /// </summary>
        protected async Task LoadData()
        {
            try
            {
                MarketWatchTableTemplates = await GetTemplate();
                await LoadIndexes();
                await LoadStocks();
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        /// <summary>
        /// Prices of the shown codes fetched again, as after a reconnect.
        /// </summary>
        protected async Task RefreshPrices()
        {
            IndexPriceHelper.Instance().RefreshData();
            foreach (var codes in _loadedCodes.ToList())
            {
                StockPriceHelper2.GetInstance().RemoveExistMarketWatch(codes);
                await StockPriceHelper2.GetInstance().UpdateStockPrice(codes, InfoService, Preferences.Get("IsWatchlistDisplayFull", false));
            }
        }

        /// <summary>
        /// The next page of codes, once the first one is shown and codes remain.
        /// </summary>
        public async Task LoadMore()
        {
            if (MarketWatchTableTemplates == null || StockWatchList.Count >= MarketWatchTableTemplates.CodeListExtent.Count)
            {
                return;
            }
            var page = new ObservableCollection<StockPriceMW>();
            var rows = new List<StockPriceMW>();
            var codes = StockPriceHelper2.GetInstance().GetStockPriceHome(ref page, ref rows, StockWatchList.Count);
            if (string.IsNullOrEmpty(codes))
            {
                return;
            }
            var suspended = await StockPriceHelper2.GetInstance().GetSuspendStocks(rows);
            StockPriceHelper2.GetInstance().CheckAvailableStock(ref page, suspended);
            foreach (var row in page)
            {
                StockWatchList.Add(row);
            }
            _loadedCodes.Add(codes);
            await StockPriceHelper2.GetInstance().UpdateStockPrice(codes, InfoService, Preferences.Get("IsWatchlistDisplayFull", false));
        }

        /// <summary>
        /// A row dragged from one code onto another: the grid has moved it already, so only the
        /// template's code order is saved, the dragged code taking the target code's place.
        /// </summary>
        public async Task Move(string oldStockCode, string newStockCode)
        {
            try
            {
                if (MarketWatchTableTemplates == null || string.IsNullOrEmpty(oldStockCode) || string.IsNullOrEmpty(newStockCode))
                {
                    return;
                }
                var codes = MarketWatchTableTemplates.CodeListExtent;
                var target = codes.IndexOf(newStockCode);
                if (!codes.Remove(oldStockCode) || target < 0)
                {
                    return;
                }
                codes.Insert(target, oldStockCode);
                MarketWatchTableTemplates.CodeList = string.Join(",", codes);
                StockPriceHelper2.GetInstance().StockCodeList.Remove(oldStockCode);
                StockPriceHelper2.GetInstance().StockCodeList.Insert(Math.Min(target, StockPriceHelper2.GetInstance().StockCodeList.Count), oldStockCode);
                await SaveTemplate();
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        /// <summary>
        /// Writes the template's code list to the server and, once accepted, to the properties the
        /// overview reads. A refused list shows the gateway's message.
        /// </summary>
        protected async Task<bool> SaveTemplate()
        {
            var template = MarketWatchTableTemplates;
            var result = await MarketWatchService.UpdateMarketWatch(template.ID, template.TemplateName, template.CodeList,
                PropertyService.GetValueAsync<string>("ClientCode"), "");
            if (result != 0)
            {
                await PageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, await ErrorCodeHelper.GetErrorMessage(result), "OK");
                return false;
            }
            PropertyService.SetValue("TemplateInfoCodeList", template.CodeList);
            PropertyService.SetValue("TemplateInfoID", template.ID);
            PropertyService.SetValue("TemplateGetInfoName", template.TemplateName);
            await PropertyService.SavePropertiesAsync();
            return true;
        }

        /// <summary>
        /// The default template from the server, made the default first if none is.
        /// </summary>
        private async Task<MarketWatchTableTemplate> GetTemplate()
        {
            var templates = await MarketWatchService.GetMarketWatch("");
            if (templates == null || !templates.Any())
            {
                return new MarketWatchTableTemplate();
            }
            var template = templates.FirstOrDefault(t => t.DefaultMarketWatch == "1");
            if (template == null)
            {
                template = templates[0];
                await MarketWatchService.SetDefaultMarketWatch(template.ID, PropertyService.GetValueAsync<string>("ClientCode"), "");
            }
            template.CodeList = template.CodeList?.ToUpper();
            return template;
        }

        private async Task LoadIndexes()
        {
            await IndexPriceHelper.Instance().GetDataIndex();
            var names = PropertyService.Exists("IndexesName") ? PropertyService.GetValueAsync<string>("IndexesName") : "";
            if (string.IsNullOrEmpty(names))
            {
                names = ",VNI,VN30,HNX,HNX30,UPCOM,";
            }
            var indexes = new ObservableCollection<IndexModel>();
            IndexPriceHelper.Instance().InstanceIndexObject(ref indexes, names.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList());
            IndexWatchList = indexes;
        }

        private async Task LoadStocks()
        {
            _loadedCodes.Clear();
            var codeList = MarketWatchTableTemplates?.CodeListExtent ?? new List<string>();
            if (codeList.Count == 0)
            {
                StockWatchList = new ObservableCollection<StockPriceMW>();
                return;
            }
            await StockPriceHelper2.GetInstance().InStanceStockPriceHome(codeList);
            var page = new ObservableCollection<StockPriceMW>();
            var rows = new List<StockPriceMW>();
            var codes = StockPriceHelper2.GetInstance().GetStockPriceHome(ref page, ref rows, 0);
            var suspended = await StockPriceHelper2.GetInstance().GetSuspendStocks(rows);
            StockPriceHelper2.GetInstance().CheckAvailableStock(ref page, suspended);
            RequestScrollToHeader = true;
            StockWatchList = page;
            _loadedCodes.Add(codes);
            StockPriceHelper2.GetInstance().RemoveExistMarketWatch(codes);
            await StockPriceHelper2.GetInstance().UpdateStockPrice(codes, InfoService, Preferences.Get("IsWatchlistDisplayFull", false));
        }

        /// <summary>
        /// The listed indexes have a detail page; the others only flash in the view.
        /// </summary>
        private async Task OpenIndex(IndexModel index)
        {
            var code = index?.IndexCode?.ToUpper();
            if (code == "VNI" || code == "HNXINDEX" || code == "HNX" || code == "UPCOM" || code == "VN30" || code == "HNX30")
            {
                await NavigationService.NavigateAsync("IndexDetailPage", new NavigationParameters { { "IndexCode", index.IndexCode } });
            }
        }

        /// <summary>
        /// "0" opens the stock, "1" deletes the code from the template, "2" and "3" open the order
        /// page to buy or sell it.
        /// </summary>
        private async Task OptionItem(string option)
        {
            if (_isProcess || string.IsNullOrEmpty(_selectedStockCode))
            {
                return;
            }
            _isProcess = true;
            try
            {
                switch (option)
                {
                    case "0":
                        await NavigationService.NavigateAsync("StockDetailPage", new NavigationParameters { { ParameterConstants.StockCode, _selectedStockCode } });
                        break;
                    case "1":
                        await DeleteCode(_selectedStockCode);
                        break;
                    case "2":
                    case "3":
                        await NavigationService.NavigateAsync("PlaceOrderPage", new NavigationParameters
                        {
                            { "STOCKCODE", _selectedStockCode },
                            { "BUYSELL", option == "2" ? "BUY" : "SELL" }
                        });
                        break;
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
            _isProcess = false;
        }

        /// <summary>
        /// The last code of a template cannot be deleted; otherwise the row goes once the server
        /// has the shorter list.
        /// </summary>
        private async Task DeleteCode(string stockCode)
        {
            if (StockWatchList.Count == 1)
            {
                await PageDialogService.DisplayAlertAsync(TranslateService.Translate("Notification"), TranslateService.Translate("DELETEERROR2"), "OK");
                return;
            }
            if (!await PageDialogService.DisplayAlertAsync(TranslateService.Translate("Notification"), string.Format(TranslateService.Translate("Delete"), stockCode),
                "OK", TranslateService.Translate("CANCEL")))
            {
                return;
            }
            var codes = MarketWatchTableTemplates.CodeListExtent;
            codes.Remove(stockCode);
            var oldCodeList = MarketWatchTableTemplates.CodeList;
            MarketWatchTableTemplates.CodeList = string.Join(",", codes);
            if (await SaveTemplate())
            {
                StockPriceHelper2.GetInstance().StockCodeList.Remove(stockCode);
                var row = StockWatchList.FirstOrDefault(s => s.StockCode == stockCode);
                if (row != null)
                {
                    StockWatchList.Remove(row);
                }
            }
            else
            {
                MarketWatchTableTemplates.CodeList = oldCodeList;
            }
        }
    }
}
