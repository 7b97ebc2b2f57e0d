/*
 * Shows the provinces for the bank passed in under "Bank", filters them by city name as the user
 * types, and opens the branch page with the bank and the chosen province. `OnNavigatedTo` loads
 * the list from the transfer service and maps each entry to the app's `ProvinceInfo`. The full
 * list is kept in `_listProvinceInfo` as the source for filtering, while `ListProvinces` holds
 * what is displayed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using AutoMapper;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.Services.Transfer;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;

namespace QuateLor.Portable.ViewModels.MoneyTransfer
{
    public class ProvincePageViewModel : ViewModelBase
    {
        /// <summary>
        /// Unfiltered result of the last successful load; `Search` rebuilds `ListProvinces` from
        /// it.
        /// </summary>
        IEnumerable<ProvinceInfo> _listProvinceInfo;
        public List<ProvinceInfo> ListProvinces
        {
            get => _listProvinces;
            set => SetProperty(ref _listProvinces, value);
        }

        /// <summary>
        /// Setting an item runs `SelectCommand` at once, then resets the field to null and raises a
        /// change. This clears the list's selection so the same row can be chosen again.
        /// </summary>
        public ProvinceInfo SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (_selectedItem != value)
                {
                    _selectedItem = value;
                    SelectCommand.Execute(SelectedItem);
                    _selectedItem = null;
                    RaisePropertyChanged(nameof(SelectedItem));
                }
            }
        }

        /// <summary>
        /// Every change of the text re-runs the filter against the full list.
        /// </summary>
        public string TextSearch
        {
            get => _textSearch;
            set
            {
                SetProperty(ref _textSearch, value);
                Search(_textSearch);
            }
        }
        
        List<ProvinceInfo> _listProvinces;
        readonly ITransferService _transferService;
        readonly IPropertyService _propertyService;
        readonly IPageDialogService _pageDialogService;
        string _language;
        ProvinceInfo _selectedItem;
        ICommand SelectCommand { get; set; }
        public ICommand BackCommand { get; set; }
        string _textSearch;
        BankInfo _bank;
        public ProvincePageViewModel(INavigationService _navigationService, ITransferService transferService, IPropertyService propertyService,
            IPageDialogService pageDialogService) : base(_navigationService)
        {
            _propertyService = propertyService;
            _pageDialogService = pageDialogService;
            _transferService = transferService;
            _language = _propertyService.GetValueAsync<string>("Language");
            // The bank received on arrival is forwarded with the province so the branch page gets
            // both.
            SelectCommand = new DelegateCommand<ProvinceInfo>((e) =>
            {
                var parameters = new NavigationParameters();
                parameters.Add("Bank", _bank);
                parameters.Add("Province", e);
                NavigationService.NavigateAsync("BranchPage", parameters);
            });

            BackCommand = new DelegateCommand(async () =>
            {
                await NavigationService.GoBackAsync();
            });
        }

        /// <summary>
        /// Requests provinces for the bank's code, with the stored language parsed as an int. A
        /// null bank only shows an alert. An empty or null reply leaves the current lists
        /// untouched, and any exception, such as a language value that is not numeric, is tracked
        /// instead of thrown.
        /// </summary>
        async Task GetListProvinces(BankInfo bank)
        {
            try
            {
                if (bank != null)
                {
                    var provinceInfos = await _transferService.GetProvinceListAsync(bank.BankCode,int.Parse(_language));
                    if (provinceInfos != null && provinceInfos.Any())
                    {
                        var provincesInfos = new List<ProvinceInfo>();
                        // Maps the gateway model onto the app model of the same name; the full
                        // type name tells the two apart.
                        var mapperConfig = new MapperConfiguration(cfg => { cfg.CreateMap<Models.StockGatewayModel.ProvinceInfo, ProvinceInfo>(); });

                        IMapper iMapper = mapperConfig.CreateMapper();
                        foreach (var provinceInfo in provinceInfos)
                        {
                            var provinceInfoDto = iMapper.Map<Models.StockGatewayModel.ProvinceInfo, ProvinceInfo>(provinceInfo);
                            provincesInfos.Add(provinceInfoDto);
                        }

                        if (provincesInfos.Any())
                        {
                            _listProvinceInfo = provincesInfos;
                            ListProvinces = provincesInfos;
                        }
                    }
                }
                else
                {
                    await _pageDialogService.DisplayAlertAsync("Thông báo","Chưa chọn ngân hàng","Thoát");
                }
            }
            catch(Exception e)
            {
                e.TrackError();
            }
        }

        /// <summary>
        /// Keeps provinces whose `CityName` contains the text, ignoring case, so "HA" matches any
        /// city name containing "ha". Blank text restores the full list. When nothing matches, the
        /// displayed list stays as it was rather than becoming empty. Nothing happens before the
        /// first load.
        /// </summary>
        public void Search(string nameBank)
        {
            if (_listProvinceInfo != null && _listProvinceInfo.Count() > 0)
            {
                if (!string.IsNullOrWhiteSpace(_textSearch))
                {
                    var search = _listProvinceInfo.Where((s => s.CityName.ToLower().Contains(nameBank.ToLower()))).ToList();
                    if (search.Any())
                    {
                        ListProvinces = search;
                    }
                }
                else
                {
                    ListProvinces = _listProvinceInfo.ToList();
                }
            }
        }

        /// <summary>
        /// Stores the bank for later navigation and loads its provinces; arriving without a "Bank"
        /// parameter keeps the earlier bank and list.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters.ContainsKey("Bank"))
            {
                _bank = (BankInfo)parameters["Bank"];
                await GetListProvinces(_bank);
            }
        }
    }
}
