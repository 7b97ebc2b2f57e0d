/*
 * Backs a stock detail page made of tabbed sub-view-models. On navigation it takes a stock code
 * from the parameters and looks up that stock's record in the local database. It uses the record
 * to set a localized company name and an exchange-suffixed display code, and then builds and loads
 * the trading tab. The statistics, foreign-ownership, news and research tabs are each created by
 * their Get method on a call made while the tab is still null, using the raw stock code and
 * services held from the constructor. When IsActive turns true, the trading tab's price is
 * refreshed; on iOS, resuming the app sets IsActive.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.Services.Chart;
using QuateLor.Portable.Services.CompanyFinancial;
using QuateLor.Portable.Services.Database;
using QuateLor.Portable.Services.PushQuoteService;
using Prism;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Windows.Input;
using System.Threading.Tasks;
using QuateLor.Portable.Services.PutThroughs;
using Xamarin.Forms;
using Prism.Commands;

namespace QuateLor.Portable.ViewModels.Info.StockDetail
{
	public class StockDetailPageViewModel : ViewModelBase, IActiveAware
	{
		private readonly INavigationService _navigationService;
		private readonly IInfoService _infoService;
		/// <summary>
		/// Raw stock code from navigation; sub-view-models get this value rather than CompanyCode,
		/// which becomes a display string with the exchange appended.
		/// </summary>
		private string _stockCode { get; set; }
		private readonly ITranslateService _translateService;
		private readonly IDatabaseService _databaseService;
		private readonly IPropertyService _propertyService;
		private readonly ICompanyFinancialService _companyFinancialService;
        private readonly IPageDialogService _dialogService;
        private readonly IChartService _chartService;
        private readonly IPutThroughService _putThroughService;
        private readonly IInfoServiceHO _infoServiceHo;

        private string _companyCode;
		private string _companyName;

		private bool _isVisibleTitle;
		private string _imageSource;
		public string ImageSource
		{
			get => _imageSource;
			set => SetProperty(ref _imageSource, value);
		}

		private string _companyExchange;

		/// <summary>
		/// Reading this while it is true also sets ImageSource to the platform's back icon, so the
		/// icon is only assigned once something reads the property.
		/// </summary>
		public bool IsVisibleTitle
		{
			get
			{
				if (_isVisibleTitle)
				{
					if (Device.RuntimePlatform == "iOS")
					{
						ImageSource = "resource://QuateLor.Portable.Resources.Svg.icon_back_ios.svg";
					}
					else
					{
						ImageSource = "resource://QuateLor.Portable.Resources.Svg.icon_back_android.svg";
					}

				}

				return _isVisibleTitle;
			}
			set => SetProperty(ref _isVisibleTitle, value);
		}

		public ICommand BackCommand { get; set; }

		public string CompanyCode
		{
			get => _companyCode;
			set => SetProperty(ref _companyCode, value);
		}

		public string CompanyName
		{
			get => _companyName;
			set => SetProperty(ref _companyName, value);
		}

		public string CompanyExchange
		{
			get => _companyExchange;
			set => SetProperty(ref _companyExchange, value);
		}

		#region ViewModel

		private TradingContentViewViewModel _tradingContentViewViewModel;

		public TradingContentViewViewModel TradingContentViewViewModel
		{
			get => _tradingContentViewViewModel;
			set => SetProperty(ref _tradingContentViewViewModel, value);
		}

		private StatisticsContentViewViewModel _statisticsContentViewViewModel;

		public StatisticsContentViewViewModel StatisticsContentViewViewModel
		{
			get => _statisticsContentViewViewModel;
			set => SetProperty(ref _statisticsContentViewViewModel, value);
		}

		private NewsContentViewViewModel _newsContentViewViewModel;
		public NewsContentViewViewModel NewsContentViewViewModel
		{
			get => _newsContentViewViewModel;
			set => SetProperty(ref _newsContentViewViewModel, value);
		}

        private FENNEVOResearchContentViewViewModel fenneVoResearchContentViewViewModel;
        public FENNEVOResearchContentViewViewModel FENNEVOResearchContentViewViewModel
        {
            get => fenneVoResearchContentViewViewModel;
            set => SetProperty(ref fenneVoResearchContentViewViewModel, value);
        }

        private FrgnOwnerContentViewViewModel _foreignOwnershipContentViewViewModel;

		public FrgnOwnerContentViewViewModel ForeignOwnershipContentViewViewModel
		{
			get => _foreignOwnershipContentViewViewModel;
			set => SetProperty(ref _foreignOwnershipContentViewViewModel, value);
		}

		#endregion ViewModel

		private bool _isEnableSwipingAndroid;
		/// <summary>
		/// Only Android honours the stored value; every other platform reads true whatever was set.
		/// </summary>
		public bool IsEnableSwipingAndroid
		{
			get
			{
				if (Device.RuntimePlatform == Device.Android)
				{
					return _isEnableSwipingAndroid;
				}
				else
				{
					return true;
				}
			}
			set => SetProperty(ref _isEnableSwipingAndroid, value);
		}

		private bool _isActive;
		public bool IsActive
		{
			get => _isActive;
			// Prism's SetProperty calls IsActiveChange only when the value actually changes, so
			// setting true twice refreshes the price once.
			set => SetProperty(ref _isActive, value, IsActiveChange);
		}

		public event EventHandler IsActiveChanged;
		private IPageDialogService _pageDialogService;
		private IMarketStatusService _marketStatusService;
		/// <summary>
		/// Two IPageDialogService instances are kept: dialogService goes to the news and research
		/// tabs, pageDialogService to the trading tab.
		/// </summary>
		public StockDetailPageViewModel(INavigationService navigationService, IInfoService infoService,
			ITranslateService translateService, IDatabaseService databaseService, ICompanyFinancialService companyFinancialService,
			IPropertyService propertyService, IChartService chartService, IPutThroughService putThroughService, 
            IPageDialogService dialogService, IInfoServiceHO infoServiceHo, IMarketStatusService marketStatusService,
            IPageDialogService pageDialogService) : base(navigationService)
		{
			_pageDialogService = pageDialogService;
			_marketStatusService = marketStatusService;
			_navigationService = navigationService;
			_infoService = infoService;
			_translateService = translateService;
			_databaseService = databaseService;
            _chartService = chartService;
            _propertyService = propertyService;
            _putThroughService = putThroughService;
            _companyFinancialService = companyFinancialService;
			_dialogService = dialogService;
            _infoServiceHo = infoServiceHo;

            // GoBackAsync is started and not awaited; the command returns before navigation
            // completes.
            BackCommand = new DelegateCommand(() =>
            {
                NavigationService.GoBackAsync();
            });
        }

		/// <summary>
		/// The name lookup is awaited before the trading tab is built, and both run only when a
		/// "StockCode" parameter is present; otherwise the page stays empty.
		/// </summary>
		public override async void OnNavigatingTo(INavigationParameters parameters)
		{
			base.OnNavigatingTo(parameters);

			if (parameters != null && parameters.ContainsKey("StockCode"))
			{
				_stockCode = parameters["StockCode"] as string;
				// Starts as the bare code; GetCompanyName then appends the exchange, e.g. "ABC"
				// with exchange "hnx" becomes "ABC (HNX)".
				CompanyCode = _stockCode;
				await GetCompanyName().ConfigureAwait(false);
				await GetTabTrading().ConfigureAwait(false);
			}
		}

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // The trading tab is null until GetTabTrading has found a database record, so this
            // reset is skipped on the first arrival if loading is still pending.
            if(TradingContentViewViewModel == null) return;
            TradingContentViewViewModel.IsTrading = false;
        }

        /// <summary>
        /// Builds the trading tab at most once; if no record or no StockCode is found, it stays
        /// null and a later call tries again. Failures are reported through CrashesHelper and not
        /// rethrown.
        /// </summary>
        public async Task GetTabTrading()
		{
			try
            {
                if (TradingContentViewViewModel == null)
                {
                    var stockCode = await _databaseService.GetItemAsync(_stockCode);
                    if (stockCode != null)
                    {
                      if (stockCode.StockCode != null)
                      {
                          // The exchange must be known before construction because the trading
                          // view-model receives it as an argument.
                          CompanyExchange = stockCode.Exchange;

                          // UpdateDataTradingTab is set by the initializer, so it is already true
                          // when InitData runs.
                          TradingContentViewViewModel = new TradingContentViewViewModel(_navigationService, _infoService, _stockCode, _propertyService, _companyFinancialService, _chartService, _putThroughService, _infoServiceHo, CompanyExchange, _pageDialogService)
                          {
                              UpdateDataTradingTab = true
                          };

                          await TradingContentViewViewModel.InitData().ConfigureAwait(false);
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
		/// The property is assigned before InitData is awaited, so a second call made during
		/// loading finds it non-null and does not create another instance; unlike the trading tab,
		/// exceptions reach the caller.
		/// </summary>
		public async Task GetTabStatistics()
		{
			if (StatisticsContentViewViewModel == null)
			{
				StatisticsContentViewViewModel = new StatisticsContentViewViewModel(_navigationService, _infoService, _translateService, _stockCode);
				await StatisticsContentViewViewModel.InitData().ConfigureAwait(false);
			}
		}

		public async Task GetTabForeign()
		{
			if (ForeignOwnershipContentViewViewModel == null)
			{
				ForeignOwnershipContentViewViewModel = new FrgnOwnerContentViewViewModel(_navigationService, _stockCode, _propertyService, _companyFinancialService);
				await ForeignOwnershipContentViewViewModel.InitData().ConfigureAwait(false);
			}
		}

		public async Task GetTabNews()
		{
			if (NewsContentViewViewModel == null)
			{
				NewsContentViewViewModel = new NewsContentViewViewModel(_navigationService, _infoService, _propertyService, _dialogService, _stockCode);
				await NewsContentViewViewModel.InitData().ConfigureAwait(false);
			}
		}

        public async Task GetTabFENNEVOResearch()
        {

			if (FENNEVOResearchContentViewViewModel == null)
			{
                FENNEVOResearchContentViewViewModel = new FENNEVOResearchContentViewViewModel(_navigationService, _infoService, _propertyService, _dialogService, _stockCode);
                await FENNEVOResearchContentViewViewModel.InitData().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Repeats the database lookup by raw code; a missing record leaves CompanyName and
        /// CompanyCode unchanged.
        /// </summary>
        private async Task GetCompanyName()
		{
			var stockCode = await _databaseService.GetItemAsync(_stockCode);

			if (stockCode != null)
			{
				// With no stored "Language" key the Vietnamese id is assumed, so the Vietnamese
				// name is shown by default; any other id selects the English name.
				var currentLanguage = _propertyService.Exists("Language") ? _propertyService.GetValueAsync<int>("Language") : 
					AppSettings.LanguageVI.Id;

				if (currentLanguage.Equals(AppSettings.LanguageVI.Id))
				{
					CompanyName = stockCode.StockName_VI;
				}
				else
				{
					CompanyName = stockCode.StockName_EN;
				}
				// Appends to the current CompanyCode, so this relies on CompanyCode holding the
				// bare code set just before the call.
				CompanyCode = CompanyCode + " (" + stockCode.Exchange.ToUpper() + ")";
			}
		}
      
        /// <summary>
        /// On iOS, resuming sets IsActive; because the setter reacts only to a change, the price
        /// refresh happens only if IsActive was false.
        /// </summary>
        public override void OnResume()
		{
			base.OnResume();
			if (Device.RuntimePlatform.Equals(Device.iOS))
			{
				IsActive = true;
			}
		}

		/// <summary>
		/// Runs as async void from the setter, so the caller does not wait for the refresh; it is
		/// skipped while the trading tab has not been built.
		/// </summary>
		private async void IsActiveChange()
		{
			if (IsActive && TradingContentViewViewModel != null)
			{
				await TradingContentViewViewModel?.UpdateStockPrice(_stockCode);
			}
		}


	}
}
