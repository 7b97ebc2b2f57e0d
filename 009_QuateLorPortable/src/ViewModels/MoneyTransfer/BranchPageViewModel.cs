/*
 * Loads the branches of one bank within one province, both received through navigation, filters
 * them by name, and returns the chosen branch to an earlier page. OnNavigatedTo stores the "Bank"
 * and "Province" parameters in _bank and _province and calls GetListBranchs only when both keys
 * are present. SelectBranch later reuses those two fields, so the result carries all three
 * choices. When the app is on its main content page, SelectBranch first removes the bank and
 * province pages from the current tab's navigation stack, then goes back with the parameters.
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
using QuateLor.Portable.Views.MoneyTransfer.Search;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Xamarin.CommunityToolkit.Markup;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.MoneyTransfer
{
    public class BranchPageViewModel : ViewModelBase
    {
        private List<BranchInfo> _listBranchs;
        /// <summary>
        /// Holds every loaded branch, so searches filter the whole set and an empty search can
        /// restore it.
        /// </summary>
        private IEnumerable<BranchInfo> _listBranchInfos;

        private ITransferService _transferService;
        private IPropertyService _propertyService;
        private IPageDialogService _pageDialogService;

        private string _language;

        private BranchInfo _selectedItem;

        private ICommand SelectedCommand;
        public List<BranchInfo> ListBranchs
        {
            get => _listBranchs;
            set => SetProperty(ref _listBranchs, value);
        }
        public ICommand BackCommand { get; set; }
        public BranchInfo SelectedItem
        {
            get => _selectedItem;
            set
            {
                // Same one-shot pattern as the bank page: run the command, then clear the
                // selection so the same branch can be chosen again.
                if (_selectedItem != value)
                {
                    _selectedItem = value;
                    SelectedCommand.Execute(_selectedItem);
                    _selectedItem = null;
                    RaisePropertyChanged(nameof(SelectedItem));
                }
            }
        }

        private string _textSearch;

        public string TextSearch
        {
            get => _textSearch;
            set
            {
                SetProperty(ref _textSearch, value);
                Search(_textSearch);
            }
        }

        /// <summary>
        /// Filled in by OnNavigatedTo and read by SelectBranch. These stay null if the page was
        /// reached without the matching parameters.
        /// </summary>
        private BankInfo _bank;
        private ProvinceInfo _province;

        public BranchPageViewModel(INavigationService _navigationService,
                                   ITransferService transferService,
                                   IPropertyService propertyService,
                                   IPageDialogService pageDialogService) : base(_navigationService)
        {
            _transferService = transferService;
            _propertyService = propertyService;
            _pageDialogService = pageDialogService;
            _language = _propertyService.GetValueAsync<string>("Language");

            BackCommand = new DelegateCommand(async () => await NavigationService.GoBackAsync());
            SelectedCommand = new DelegateCommand<BranchInfo>(SelectBranch);
        }
        /// <summary>
        /// This is async void because it is the target of a DelegateCommand, so exceptions from
        /// navigation are not observed by any caller.
        /// </summary>
        private async void SelectBranch(BranchInfo branch)
        {
            var navigationParameters = new NavigationParameters();
            navigationParameters.Add("Bank", _bank);
            navigationParameters.Add("Province", _province);
            navigationParameters.Add("Branch", branch);

            var _app = Xamarin.Forms.Application.Current as App;
            // Pages are removed only when the app reports MainContent. The cast assumes the shown
            // page is a TabbedPage whose current tab is a NavigationPage.
            if (_app.Page == Models.Enums.CurrentPage.MainContent)
            {
                // BankPage.Bank and ProvincePage.Province are static page references. Each is
                // nulled after removal so a later selection does not try to remove it again.
                if (BankPage.Bank != null)
                {
                    (((TabbedPage)_app.CurrentShowPage).CurrentPage as NavigationPage).Navigation.RemovePage(BankPage.Bank);
                    BankPage.Bank = null;
                }
                if (ProvincePage.Province != null)
                {
                    (((TabbedPage)_app.CurrentShowPage).CurrentPage as NavigationPage).Navigation.RemovePage(ProvincePage.Province);
                    ProvincePage.Province = null;
                }
            }
            // With the bank and province pages gone from the stack, going back leaves this page
            // and hands Bank, Province and Branch to the page beneath.
            await NavigationService.GoBackAsync(navigationParameters);
        }
        public async override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // If "Bank" is present but "Province" is not, _bank is set and nothing is loaded, so
            // the list stays empty.
            if (parameters.ContainsKey("Bank"))
            {
                _bank = (BankInfo)parameters["Bank"];
                if (parameters.ContainsKey("Province"))
                {
                    _province = (ProvinceInfo)parameters["Province"];
                    await GetListBranchs(_bank, _province);
                }
            }
        }
        private async Task GetListBranchs(BankInfo bank, ProvinceInfo province)
        {
            // These checks show a notice with one button and return without calling the service.
            if(bank == null)
            {
                await _pageDialogService.DisplayAlertAsync("Thông báo", "Chưa chọn ngân hàng", "Thoát");
                return;
            }
            if(province == null)
            {
                await _pageDialogService.DisplayAlertAsync("Thông báo", "Chưa chọn Tỉnh/Thành Phố", "Thoát");
                return;
            }
            try
            {
                // The language string is parsed as an int on each load; a parse failure lands in
                // the catch below and is only tracked.
                var list = await _transferService.GetBankBranchListAsync(bank.BankCode, int.Parse(_language), province.CityCode);
                if (list != null && list.Any())
                {
                    var listProvinceInfo = new List<BranchInfo>();
                    var mapper = new MapperConfiguration(cfg => { cfg.CreateMap<Models.StockGatewayModel.BankBranchInfo, BranchInfo>(); }).CreateMapper();
                    foreach (var province1 in list)
                    {
                        var map = mapper.Map<Models.StockGatewayModel.BankBranchInfo, BranchInfo>(province1);
                        listProvinceInfo.Add(map);
                    }
                    if (listProvinceInfo.Any())
                    {
                        // Both fields point to the same list instance. Search always assigns new
                        // lists built with ToList, so the full list is never altered through
                        // ListBranchs.
                        _listBranchInfos = listProvinceInfo;
                        ListBranchs = listProvinceInfo;
                    }
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
        }
        public void Search(string text)
        {
            if (_listBranchInfos != null && _listBranchInfos.Count() > 0)
            {
                // This tests the field rather than the text parameter. The two are equal when the
                // call comes from the TextSearch setter.
                if (!string.IsNullOrWhiteSpace(_textSearch))
                {
                    var list = _listBranchInfos.Where(s => s.BranchName.ToLower().Contains(text.ToLower())).ToList();
                    // When no branch matches, ListBranchs keeps its previous contents instead of
                    // becoming empty. For example, typing "xyz" after "ha" still shows the "ha"
                    // matches.
                    if (list.Any())
                    {
                        ListBranchs = list;
                    }
                }
                else
                {
                    // Blank or whitespace-only text shows every loaded branch again.
                    ListBranchs = _listBranchInfos.ToList();
                }
            }
        }
    }
}
