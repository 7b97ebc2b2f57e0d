/*
 * Lets the user pick a bank from a list in the language stored under the "Language" setting, and
 * filter that list by name. OnNavigatedTo calls GetListBanks, which maps gateway bank records to
 * BankInfo and stores them twice: in _listBankInfos as the full list and in ListBanks as the list
 * on screen. Each change to TextSearch calls Search, which rebuilds ListBanks from the full list.
 * Setting SelectedItem runs SelectCommand, which opens "ProvincePage" with the chosen bank under
 * the "Bank" key.
 */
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

namespace QuateLor.Portable.ViewModels.MoneyTransfer
{
    public class BankPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Holds every loaded bank, so each search filters from the whole set rather than from the
        /// last filtered result.
        /// </summary>
        private IEnumerable<BankInfo> _listBankInfos;
        private List<BankInfo> _listBank;
        private BankInfo _selectedItem;
        private string _language;

        private readonly ITransferService _transferService;
        private readonly IPropertyService _propertyService;
        private readonly ITranslateService _translateService;

        private string _textSearch;

        public List<BankInfo> ListBanks
        {
            get => _listBank;
            set => SetProperty(ref _listBank, value);
        }

        public string ClientCode { get; set; }

        public BankInfo SelectedItem
        {
            get => _selectedItem;
            set
            {
                // The selection works as a one-shot tap. It runs the command, then resets to null
                // and raises the change so the list shows nothing selected. Choosing the same bank
                // again therefore differs from null and fires again.
                if (_selectedItem != value)
                {
                    _selectedItem = value;
                    SelectCommand.Execute(_selectedItem);
                    _selectedItem = null;
                    RaisePropertyChanged(nameof(SelectedItem));
                }
            }
        }
        private ICommand SelectCommand { get; set; }
        public ICommand BackCommand { get; set; }

        public string TextSearch
        {
            get => _textSearch;
            set
            {
                SetProperty(ref _textSearch, value);
                // Search runs even when SetProperty found the value unchanged. Because it runs
                // after the assignment, _textSearch already holds the new text.
                Search(_textSearch);
            }
        }

        public BankPageViewModel(INavigationService _navigationService,
                                 ITransferService transferService,
                                 IPropertyService propertyService,
                                 ITranslateService translateService) : base(_navigationService)
        {
            _propertyService = propertyService;
            _translateService = translateService;
            _transferService = transferService;
            // The language is read only once, here. GetListBanks parses it as an int; a
            // non-numeric value throws there and is caught and tracked.
            _language = propertyService.GetValueAsync<string>("Language");

            BackCommand = new DelegateCommand(async () => await NavigationService.GoBackAsync());

            SelectCommand = new DelegateCommand<BankInfo>(async (e) =>
            {
                var navigationParameters = new NavigationParameters();
                navigationParameters.Add("Bank", e);
                await NavigationService.NavigateAsync("ProvincePage", navigationParameters);
            });
        }
        private async Task GetListBanks()
        {
            try
            {
                var list = await _transferService.GetBankListAsync(int.Parse(_language));
                if (list != null && list.Any())
                {
                    var listBankInfos = new List<BankInfo>();
                    // The mapping configuration is rebuilt on every load and copies members whose
                    // names match between the two BankInfo types.
                    var mapper = new MapperConfiguration(cfg => { cfg.CreateMap<Models.StockGatewayModel.BankInfo, BankInfo>(); }).CreateMapper();
                    foreach (var bank in list)
                    {
                        var map = mapper.Map<Models.StockGatewayModel.BankInfo, BankInfo>(bank);
                        listBankInfos.Add(map);
                    }
                    // The lists are replaced only when at least one bank was mapped. A null or
                    // empty response leaves any earlier lists as they were.
                    if (listBankInfos.Any())
                    {
                        _listBankInfos = listBankInfos;
                        ListBanks = _listBankInfos.ToList();
                    }
                }
            }
            catch (System.Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
        }
        public async override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // The bank list is fetched again on every arrival at the page, not just the first
            // time.
            await GetListBanks();
        }
        //Tìm kiếm ngân hàng
        public void Search(string nameBank)
        {
            // Before the first successful load, a search changes nothing.
            if (_listBankInfos != null && _listBankInfos.Any())
            {
                if (!string.IsNullOrWhiteSpace(nameBank))
                {
                    // Lowercasing both sides gives a case-insensitive substring match. For
                    // example, "abc" matches "ABC Bank" and "Xabc".
                    var list = _listBankInfos.Where(s => s.BankName.ToLower().Contains(nameBank.ToLower())).ToList();
                    ListBanks = list;
                }
                else
                {
                    // Blank or whitespace-only text restores the full list as a new List instance.
                    ListBanks = new List<BankInfo>(_listBankInfos);
                }
            }
        }
    }
}
