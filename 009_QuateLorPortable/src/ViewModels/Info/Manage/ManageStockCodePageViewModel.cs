/*
 * Lets the user edit the stock codes of a watch-list template kept on a market-watch server. On
 * the first arrival, GetTemplateInfo loads the templates, picks or sets a default one, and
 * InitStockList splits its comma-separated CodeList into StockCodeList. Codes are added by a round
 * trip through the search page: MenuAddStockCode opens it in add mode, and it goes back with a
 * StockCode parameter that OnNavigatedTo passes to AddCodeToCategory. Deleting works on
 * StockCodeList alone. Nothing reaches the server until the user goes back or switches template;
 * UpdateMarketWatch then joins the list, sends it, and mirrors the template into three stored
 * properties.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.MarketWatch;
using Xamarin.Forms;
using QuateLor.Portable.Views.Info;

namespace QuateLor.Portable.ViewModels.Info.Manage
{
    public class ManageStockCodePageViewModel : ViewModelBase
    {
        #region Private field

        /// <summary>
        /// The list being edited; UpdateMarketWatch joins it back into the template's CodeList, so
        /// edits exist only here until a save.
        /// </summary>
        private ObservableCollection<StockManageDto> _stockCodeList;
        private bool _isShowTemplateListLayout;
        private ObservableCollection<MarketWatchTableTemplate> _templateList;
        private readonly INavigationService _navigationService;
        private readonly IPropertyService _propertyService;
        private readonly IMarketWatchService _marketWatchService;
        private readonly IPageDialogService _pageDialogService;
        private readonly ITranslateService _translateService;
        private MarketWatchTableTemplate _templateSelected;
        /// <summary>
        /// Read once at construction and used by the load, default and update calls;
        /// TemplateSelectedChange reads the stored value again instead.
        /// </summary>
        private string _clientCode;
        /// <summary>
        /// Set when the page is reached with the ManageStockFromWatchlist key, and passed to the
        /// search page as "SearchStockManageWatchList".
        /// </summary>
        private bool _isFromWatchlist;
        #endregion

        #region Public 

        /// <summary>
        /// Stays null until GetTemplateInfo finishes, which sets it to a non-null template on every
        /// path, including its catch; OnNavigatingTo treats null as the first arrival.
        /// </summary>
        public MarketWatchTableTemplate TemplateSelected
        {
            get { return _templateSelected; }
            set { SetProperty(ref _templateSelected, value); }
        }

        public ObservableCollection<MarketWatchTableTemplate> TemplateList
        {
            get => _templateList;
            set => SetProperty(ref _templateList, value);
        }
        public ObservableCollection<StockManageDto> StockCodeList
        {
            get => _stockCodeList;
            set => SetProperty(ref _stockCodeList, value);
        }
        public bool IsShowTemplateListLayout
        {
            get => _isShowTemplateListLayout;
            set => SetProperty(ref _isShowTemplateListLayout, value);
        }

        public DelegateCommand MenuAddCommand { get; set; }
        public DelegateCommand SelectShowListStockCommand { get; set; }
        public DelegateCommand<MarketWatchTableTemplate> SelectTemplateCommand { get; set; }
        public DelegateCommand MenuBackCommand { get; set; }
        public DelegateCommand<StockManageDto> RequestDeleteCodeCommand { get; set; }
        public DelegateCommand<StockManageDto> DeleteStockCodeCommand { get; set; }
        #endregion
        public ManageStockCodePageViewModel(INavigationService navigationService,
                                            IPropertyService propertyService,
                                            IMarketWatchService marketWatchService,
                                            IPageDialogService pageDialogService,
                                            ITranslateService translateService) : base(navigationService)
        {
            #region Init

            _navigationService = navigationService;
            _propertyService = propertyService;
            _marketWatchService = marketWatchService;
            _pageDialogService = pageDialogService;
            _translateService = translateService;
            IsShowTemplateListLayout = false;
            _isFromWatchlist = false;
            // Read once here; a client code stored after construction is not seen by the calls
            // that use this field.
            _clientCode = _propertyService.GetValueAsync<string>("ClientCode");
            TemplateList = new ObservableCollection<MarketWatchTableTemplate>();
            #endregion
            MenuAddCommand = new DelegateCommand(async () => await MenuAddStockCode());
            MenuBackCommand = new DelegateCommand(async () => await SaveChanged());
            RequestDeleteCodeCommand = new DelegateCommand<StockManageDto>(RequestDeleteCode);
            DeleteStockCodeCommand = new DelegateCommand<StockManageDto>(async (stockManageDto) => await DeleteStockCode(stockManageDto));

            // Only shows or hides the template picker; the choice itself goes through
            // SelectTemplateCommand.
            SelectShowListStockCommand = new DelegateCommand(()=>
            {
                IsShowTemplateListLayout = !IsShowTemplateListLayout;
            });
            SelectTemplateCommand = new DelegateCommand<MarketWatchTableTemplate>(async (obj) => await TemplateSelectedChange(obj));
        }

       /// <summary>
       /// Closes the picker first, so it also closes on a null template, an empty ID or a failed
       /// call. A refused save keeps the current template, but the next step asks the server to
       /// make the picked one the default.
       /// </summary>
       private async Task TemplateSelectedChange(MarketWatchTableTemplate marketWatchTableTemplate)
        {
            IsShowTemplateListLayout = false;
            if (marketWatchTableTemplate == null || string.IsNullOrEmpty(marketWatchTableTemplate.ID))
            {
                return;
            }
            // Saves the current template's edits before switching, so the codes being shown are
            // not lost. A refused save keeps this template and its edits.
            if (!await UpdateMarketWatch())
            {
                return;
            }
            // Zero means success, as in every other server call here. On any other result the
            // edits are already saved, the old template stays selected, and nothing is stored.
            var result = await _marketWatchService.SetDefaultMarketWatch(marketWatchTableTemplate.ID, _propertyService.GetValueAsync<string>("ClientCode"), "");
            if (result == 0)
            {
                TemplateSelected = marketWatchTableTemplate;
                InitStockList(marketWatchTableTemplate);

                // The same three keys UpdateMarketWatch writes, so the stored template always
                // matches the last one saved or switched to.
                _propertyService.SetValue("TemplateInfoCodeList", marketWatchTableTemplate.CodeList);
                _propertyService.SetValue("TemplateInfoID", marketWatchTableTemplate.ID);
                _propertyService.SetValue("TemplateGetInfoName", marketWatchTableTemplate.TemplateName);
                await _propertyService.SavePropertiesAsync();
            }
        }

        private void RequestDeleteCode(StockManageDto stockManageDto)
        {
            Device.StartTimer(TimeSpan.FromSeconds(2), () =>
            {
                return false;
            });
        }
        /// <summary>
        /// Async void, as the navigation override requires; Prism does not wait for the template
        /// load to finish.
        /// </summary>
        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
            // Broadcasts the key through MessagingCenter with the current App as sender, and
            // remembers the origin so the search page gets it too.
            if (parameters != null && parameters.ContainsKey(AppConstants.ParameterConstants.ManageStockFromWatchlist))
            {
                _isFromWatchlist = true;
                MessagingCenter.Send<App>(Xamarin.Forms.Application.Current as App, AppConstants.ParameterConstants.ManageStockFromWatchlist);
            }
            // Loads the templates on the first arrival only: coming back from search keeps the codes
            // being edited, and OnNavigatedTo adds the one passed back.
            if (TemplateSelected == null)
            {
                await GetTemplateInfo();
            }
        }
        /// <summary>
        /// The search page goes back with StockCode when it was opened in add mode; any other
        /// parameters are ignored.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters is null)
            {
                return;
            }
            //receive stock code from Search page
            if (parameters.ContainsKey(AppConstants.ParameterConstants.StockCode))
            {
                var stockCode = parameters.GetValue<string>(AppConstants.ParameterConstants.StockCode);
                await AddCodeToCategory(stockCode);
            }
        }

        /// <summary>
        /// Replaces TemplateList, TemplateSelected and StockCodeList together, so the view never
        /// shows a code list from a template that is no longer selected.
        /// </summary>
        private async Task GetTemplateInfo()
        {
            try
            {
                var templateList = await _marketWatchService.GetMarketWatch("");
                if (templateList != null && templateList.Any())
                {
                    TemplateList = templateList;
                }
                else
                {
                    TemplateList = new ObservableCollection<MarketWatchTableTemplate>();
                }
                if (templateList != null && templateList.Any())
                {
                    // A template counts as the default when DefaultMarketWatch is the string "1";
                    // if several are marked, the first wins.
                    var checkDefaultTemplate = templateList.FirstOrDefault(x=> x.DefaultMarketWatch == "1");
                    if (checkDefaultTemplate!= null)
                    {
                        // Only the default template's codes are uppercased here; AddCodeToCategory
                        // uppercases new codes, so its duplicate check matches them.
                        checkDefaultTemplate.CodeList = checkDefaultTemplate.CodeList.ToUpper();
                        TemplateSelected = checkDefaultTemplate;
                    }
                    else
                    {
                        if (templateList.Count > 0)
                        {
                            // With no default on the server, the first template is made the
                            // default. If that call fails, an empty template is selected, as when
                            // there are none.
                            var fistForDefault = templateList[0];
                            var result = await _marketWatchService.SetDefaultMarketWatch(fistForDefault.ID, _clientCode, "");
                            if (result == 0)
                            {
                                TemplateSelected = fistForDefault;
                            }
                            else
                            {
                                TemplateSelected = new MarketWatchTableTemplate();
                            }
                        }
                    }
                    // Runs for both the found and the newly set default; InitStockList also copes
                    // with the empty template chosen after a failed call.
                    InitStockList(TemplateSelected);
                }
                else
                {
                    // An empty template and an empty code list keep TemplateSelected and
                    // StockCodeList from being null when there are no templates.
                    TemplateSelected = new MarketWatchTableTemplate();
                    StockCodeList = new ObservableCollection<StockManageDto>();
                }
            }
            catch(Exception e)
            {
                CrashesHelper.TrackError(e);
                TemplateList = new ObservableCollection<MarketWatchTableTemplate>();
                TemplateSelected = new MarketWatchTableTemplate();
                StockCodeList = new ObservableCollection<StockManageDto>();
            }
        }

        /// <summary>
        /// Splits on commas and drops empty entries, so the trailing comma UpdateMarketWatch writes
        /// adds no blank row. For example, "ACB,VNM," gives ACB and VNM. Spaces are not trimmed. A
        /// null template or empty CodeList gives an empty list, never null.
        /// </summary>
        private void InitStockList(MarketWatchTableTemplate templateSelected)
        {
            if (templateSelected is null || string.IsNullOrEmpty(templateSelected.CodeList))
            {
                StockCodeList = new ObservableCollection<StockManageDto>();
                return;
            }
            var listStockSymbolDtos = templateSelected.CodeList
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(symbol => new StockManageDto() { StockCode = symbol, IsDropping = false })
                .ToList();
            StockCodeList = new ObservableCollection<StockManageDto>(listStockSymbolDtos);
        }


        /// <summary>
        /// SearchToAdd makes the search page go back with the chosen code instead of opening the
        /// detail page; the flag tells it where the user started.
        /// </summary>
        private async Task MenuAddStockCode()
        {
            var parameters = new NavigationParameters { { AppSettings.SearchToAdd, "" }, { "SearchStockManageWatchList", _isFromWatchlist } };
            await _navigationService.NavigateAsync(nameof(StockSearchPage), parameters);
        }

        /// <summary>
        /// Joins the codes into "ACB,VNM," and puts a comma in front, so both sides are delimited.
        /// For example, "vnm" becomes ",VNM,", is found, and raises the alert, while "VN" gives
        /// ",VN," and is added. Without the delimiters, "VN" would match inside "VNM". New codes go
        /// to the end and are saved only on back or a template switch.
        /// </summary>
        private async Task AddCodeToCategory(string stockCode)
        {
            if (string.IsNullOrEmpty(stockCode))
            {
                return;
            }
            var existCode = StockCodeList.Aggregate("", (current, stockManageDto) => current + (stockManageDto.StockCode + ","));
            stockCode = stockCode.ToUpper();
            if (("," + existCode).Contains("," + stockCode + ","))
            {
                await _pageDialogService.DisplayAlertAsync(_translateService.Translate("Notification"),
                    _translateService.Translate("ERROR_ADDSTOCKCODE"), "OK");
                return;
            }
            StockCodeList.Add(new StockManageDto() { StockCode = stockCode, IsDropping = false });
            return;
        }

        /// <summary>
        /// Refuses to remove the only code left, so the user cannot empty a template this way. When
        /// the list is already empty, Remove finds nothing.
        /// </summary>
        private async Task DeleteStockCode(StockManageDto stockManageDto)
        {
            if (StockCodeList.Count == 1)
            {
                await _pageDialogService.DisplayAlertAsync(_translateService.Translate("Notification"),
                    _translateService.Translate("DELETEERROR2"), "OK");
                return;
            }
            StockCodeList.Remove(stockManageDto);
        }
        /// <summary>
        /// Passes ManageStockCode set to true to the previous page, and only after the save was
        /// accepted or threw.
        /// </summary>
        private async Task SaveChanged()
        {
            // A refused save keeps the page open with its edits.
            if (!await UpdateMarketWatch())
            {
                return;
            }
            var parameters = new NavigationParameters();
            parameters.Add(AppConstants.ParameterConstants.ManageStockCode, true);
            await NavigationService.GoBackAsync(parameters);
        }

        /// <summary>
        /// Returns false only when the server refused a non-empty code list; the user is then
        /// shown the gateway's message. An empty list is never sent, so it is not refused.
        /// </summary>
        private async Task<bool> UpdateMarketWatch()
        {
            // Each code is followed by a comma, so ACB and VNM give "ACB,VNM,", and an empty list
            // gives "".
            var codeList = StockCodeList.Aggregate("", (current, stockManageDto) => current + (stockManageDto.StockCode + ","));
            // The template is changed locally before the call, so it holds the new list even when
            // the server refuses it.
            TemplateSelected.CodeList = codeList;
            try
            {
                var result = await _marketWatchService.UpdateMarketWatch(TemplateSelected.ID, TemplateSelected.TemplateName, codeList, _clientCode, "");
                // On success the stored template mirrors the codes just sent, in the same keys
                // TemplateSelectedChange writes.
                if (result == 0)
                {
                    _propertyService.SetValue("TemplateInfoCodeList", codeList);
                    _propertyService.SetValue("TemplateInfoID", TemplateSelected.ID);
                    _propertyService.SetValue("TemplateGetInfoName", TemplateSelected.TemplateName);
                    await _propertyService.SavePropertiesAsync();
                }
                else if (StockCodeList.Any())
                {
                    await _pageDialogService.DisplayAlertAsync(_translateService.Translate("Notification"), await ErrorCodeHelper.GetErrorMessage(result), "OK");
                    return false;
                }
            }
            catch (Exception e)
            {
                // An exception is only tracked and the method still returns true, so going back or
                // switching template goes ahead after a failed call.
                CrashesHelper.TrackError(e);
            }
            return true;
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }
    }
}
