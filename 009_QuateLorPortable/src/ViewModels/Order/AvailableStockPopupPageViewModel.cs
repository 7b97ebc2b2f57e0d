/*
 * Shows the user's stock balances in a popup, lets them filter the list by stock code, and passes
 * the picked row back to the previous page as sell-order parameters. On arrival it awaits the
 * balance caching call, maps the stored balances into DTOs kept as a master list, and shows that
 * full list. If a STOCKCODE parameter arrives without MarPro, it shows only the matching rows.
 * Selecting a row stores it and navigates back, and OnNavigatedFrom then adds that row's values to
 * the back-navigation parameters. Closing without a selection adds nothing.
 */
using AutoMapper;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Helpers.Constants;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Models.StockGatewayModel.ReportModel;
using QuateLor.Portable.Services.Database;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace QuateLor.Portable.ViewModels.Order
{
    public class AvailableStockPopupPageViewModel : ViewModelBase
    {

        #region Props

        private readonly INavigationService _navigationService;

        private IDatabaseService _databaseService;
        /// <summary>
        /// Master list filled by InitGridData. SearchStock rebuilds the displayed collection from
        /// it without rereading the database. It stays null when there are no balances or loading
        /// fails.
        /// </summary>
        private List<StockBalanceModelDto> _stockBalanceModelDtoListSearch;
        private string _stockCodeSearch;
        private int _isCash = -1;

        private ObservableCollection<StockBalanceModelDto> _stockBalanceModelDtoList;
        public ObservableCollection<StockBalanceModelDto> StockBalanceModelDtoList
        {
            get => _stockBalanceModelDtoList;
            set => SetProperty(ref _stockBalanceModelDtoList, value);
        }

        public DelegateCommand<object> SelectedStockBalanceCommand { get; set; }

        /// <summary>
        /// Set only by SelectedItem. OnNavigatedFrom uses it to decide whether any parameters are
        /// returned.
        /// </summary>
        private StockBalanceModelDto _stockBalanceModelDto;

        public string StockCodeSearch
        {
            get => _stockCodeSearch;
            set => SetProperty(ref _stockCodeSearch, value);
        }

        public DelegateCommand DisposePopupCommand { get; }
        public DelegateCommand<string> SearchStockCommand { get; }


        #endregion

        #region Variables

        private bool _isLoadingAvailableStock;
        /// <summary>
        /// Loading available stock process sign
        /// Default : True
        /// </summary>
        public bool IsLoadingAvailableStock
        {
            get => _isLoadingAvailableStock;
            set => SetProperty(ref _isLoadingAvailableStock, value);
        }

        private string _hasNavigationBar;

        #endregion



        public AvailableStockPopupPageViewModel(INavigationService navigationService,
            IDatabaseService databaseService) : base(navigationService)
        {
            _navigationService = navigationService;
            _databaseService = databaseService;

            SelectedStockBalanceCommand = new DelegateCommand<object>((obj) =>
            {
                SelectedItem(obj);
            });

            DisposePopupCommand = new DelegateCommand(DisposePopup);

            SearchStockCommand = new DelegateCommand<string>(SearchStock);

            IsLoadingAvailableStock = true;
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            StockBalanceModelDtoList = new ObservableCollection<StockBalanceModelDto>();

            // Awaited so that InitGridData reads balances only after the caching call has
            // finished.
            await _databaseService.CachingStockBalance();

            await InitGridData();

            // An empty code shows the whole master list.
            SearchStock("");

            // A prefill such as STOCKCODE "ab" fills the search box and keeps only rows whose
            // Scrip contains "ab", ignoring case. This happens only when MarPro is absent.
            if (parameters != null && !parameters.ContainsKey("MarPro") && parameters.ContainsKey("STOCKCODE"))
            {
                StockCodeSearch = parameters["STOCKCODE"].ToString();
                SearchStock(parameters["STOCKCODE"].ToString());
            }

            IsLoadingAvailableStock = false;
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            // Reached with null when the popup was closed through DisposePopupCommand, so the
            // caller gets no stock parameters.
            if (_stockBalanceModelDto == null)
                return;

            parameters.Add("STOCKCODE", _stockBalanceModelDto.Scrip);
            parameters.Add("QUANTITY", _stockBalanceModelDto.CurrentQuantity);
            parameters.Add("BUYSELL", ENUM_ORDER_TYPE.SELL.ToString());

            // MarNum is copied into ContractNo, so MarginContractNo is added only when MarNum is
            // not blank.
            _stockBalanceModelDto.ContractNo = _stockBalanceModelDto.MarNum;
            if (_stockBalanceModelDto != null && !string.IsNullOrWhiteSpace(_stockBalanceModelDto.ContractNo))
            {
                parameters.Add("MarginContractNo", _stockBalanceModelDto.ContractNo);
            }
            parameters.Add("LendingRatio", _stockBalanceModelDto.HTVRate);
        }



        private async void DisposePopup()
        {
            await _navigationService.GoBackAsync();
        }

        private void SearchStock(string stockCode)
        {
            // Until InitGridData has produced data, a search leaves the shown list unchanged.
            if (_stockBalanceModelDtoListSearch == null || !_stockBalanceModelDtoListSearch.Any())
                return;

            if (string.IsNullOrEmpty(stockCode))
            {
                StockBalanceModelDtoList =
                    new ObservableCollection<StockBalanceModelDto>(_stockBalanceModelDtoListSearch);

                return;
            }

            StockBalanceModelDtoList = new ObservableCollection<StockBalanceModelDto>();

            // Case-insensitive substring match on Scrip, e.g. "ab" matches "XABC" but not "XAC".
            var udpList = new List<StockBalanceModelDto>(
                _stockBalanceModelDtoListSearch.Where(s => s.Scrip.ToLower().Contains(stockCode.ToLower())).ToList());


            foreach (var item in udpList)
            {
                StockBalanceModelDtoList.Add(item);
            }
        }

        private async Task InitGridData()
        {
            try
            {
                var sbs = await _databaseService.GetAllStockBalances();

                if (sbs != null && sbs.Any())
                {
                    var data = new List<StockBalanceModelDto>();
                    // Each stored balance is mapped into a DTO by AutoMapper's name-matching
                    // convention.
                    foreach (var sb in sbs)
                    {
                        var config = new MapperConfiguration(cfg =>
                        {
                            cfg.CreateMap<StockBalanceModel, StockBalanceModelDto>();
                        });

                        var mapper = config.CreateMapper();

                        var model = mapper.Map<StockBalanceModel, StockBalanceModelDto>(sb);

                        data.Add(model);
                    }

                    // The master list is replaced only when the query returned rows. Otherwise it
                    // keeps its earlier value.
                    _stockBalanceModelDtoListSearch = data;
                }
            }
            catch (Exception e)
            {
                // The error is reported and swallowed, so navigation continues with whatever
                // master list existed before.
                CrashesHelper.TrackError(e);
            }
        }

        private void SelectedItem(object obj)
        {
            if (obj == null) return;

            // The tapped item must be a StockBalanceModelDto or the cast throws. Closing the popup
            // afterwards runs OnNavigatedFrom, which returns this row.
            _stockBalanceModelDto = (StockBalanceModelDto)obj;

            DisposePopup();
        }
    }
}
