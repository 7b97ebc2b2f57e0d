using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Margin;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.Margin
{
    /// <summary>
    /// The stocks the client can pledge for a mortgage loan: a chosen stock takes the quantity to
    /// pledge, then the loan amount (at most what that quantity lends); the orders go with the
    /// trading password and each row shows its result. The page's menu leads to the contracts and
    /// the limit change.
    /// </summary>
    public class MorSecuritiesPageViewModel : ViewModelBase
    {
        private readonly IMarginService _marginService;
        private readonly IPageDialogService _dialogService;
        private readonly IPropertyService _propertyService;
        private ObservableCollection<Mor_StockInfoDto> _morStocks;
        private string _password;
        private bool _isShowMenu;
        private bool _isLoading;

        public MorSecuritiesPageViewModel(INavigationService navigationService, IMarginService marginService,
            IPageDialogService dialogService, IPropertyService propertyService) : base(navigationService)
        {
            _marginService = marginService;
            _dialogService = dialogService;
            _propertyService = propertyService;
            SelectCommand = new DelegateCommand<Mor_StockInfoDto>(Select);
            UnfocusedQttyCommand = new DelegateCommand<Mor_StockInfoDto>(QuantityEntered);
            TextChangedQttyCommand = new DelegateCommand<Mor_StockInfoDto>(QuantityChanged);
            UnfocusedMorChargeCommand = new DelegateCommand<Mor_StockInfoDto>(e => e.MorChargePrev = e.MorCharge);
            TextChangedMorChargeCommand = new DelegateCommand<Mor_StockInfoDto>(ChargeChanged);
            PlaceMortgageCommand = new DelegateCommand(async () => await PlaceMortgage());
            MenuCommand = new DelegateCommand(() => IsShowMenu = !IsShowMenu);
            MenuMarginCommand = new DelegateCommand<string>(async tab =>
            {
                IsShowMenu = false;
                await NavigationService.NavigateAsync(tab == "1" ? "/MainPage/NavigationPage/ManageMarginPage" : "/MainPage/NavigationPage/LimitChangePage");
            });
        }

        public ICommand SelectCommand { get; }
        public ICommand UnfocusedQttyCommand { get; }
        public ICommand TextChangedQttyCommand { get; }
        public ICommand UnfocusedMorChargeCommand { get; }
        public ICommand TextChangedMorChargeCommand { get; }
        public ICommand PlaceMortgageCommand { get; }
        public ICommand MenuCommand { get; }
        public ICommand MenuMarginCommand { get; }

        public ObservableCollection<Mor_StockInfoDto> MorStocks
        {
            get => _morStocks;
            set => SetProperty(ref _morStocks, value);
        }

        public string Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }

        public bool IsShowMenu
        {
            get => _isShowMenu;
            set => SetProperty(ref _isShowMenu, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            await LoadStocks();
        }

        private async Task LoadStocks()
        {
            try
            {
                IsLoading = true;
                var stocks = await _marginService.GetStockForMortgageAsync();
                MorStocks = new ObservableCollection<Mor_StockInfoDto>((stocks ?? Enumerable.Empty<Mor_StockInfo>()).Select(e => new Mor_StockInfoDto(_dialogService)
                {
                    Mor_Stock_Asecabb = e.Mor_Stock_Asecabb,
                    Mor_Stock_price = e.Mor_Stock_price,
                    Mor_Stock_ASPECIALRATE = e.Mor_Stock_ASPECIALRATE,
                    Mor_Stock_Avai_bal = e.Mor_Stock_Avai_bal,
                    StringMorStockQtty = "0"
                }));
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
            IsLoading = false;
        }

        /// <summary>Choosing a stock opens its quantity; choosing it again clears it.</summary>
        private void Select(Mor_StockInfoDto item)
        {
            if (item == null)
                return;
            item.IsChoiceMor = !item.IsChoiceMor;
            item.IsEnable = item.IsChoiceMor;
            item.IsEnableCharge = false;
            item.StringMorStockQtty = "0";
            item.StringMorChange = "0";
            item.Message = null;
        }

        /// <summary>A quantity within the available balance opens the loan amount, offered at its most.</summary>
        private void QuantityEntered(Mor_StockInfoDto item)
        {
            if (item == null || item.MorStockQtty <= 0)
                return;
            item.MorStockQttyPrev = item.MorStockQtty;
            item.IsEnableCharge = true;
            item.StringMorChange = item.MorChargeAvailable.ToString();
        }

        /// <summary>A quantity above the available balance is refused: the entry goes back to the last one accepted.</summary>
        private async void QuantityChanged(Mor_StockInfoDto item)
        {
            if (item == null || item.InputQtty <= item.AvaiExtend)
                return;
            item.StringMorStockQtty = item.MorStockQtty.ToString();
            await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.INVALIDQUANTITY, AppResources.CLOSE);
        }

        /// <summary>An amount above what the whole balance lends is refused the same way.</summary>
        private async void ChargeChanged(Mor_StockInfoDto item)
        {
            if (item == null || item.InputCharge <= item.MaxMorCharge)
                return;
            item.StringMorChange = item.MorCharge.ToString();
            await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.NOTIFY2, AppResources.CLOSE);
        }

        private async Task PlaceMortgage()
        {
            var chosen = MorStocks?.Where(e => e.IsChoiceMor && e.MorStockQtty > 0).ToList();
            if (chosen == null || !chosen.Any())
            {
                await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.CHOOSECONTRACT, AppResources.CLOSE);
                return;
            }
            if (string.IsNullOrEmpty(Password))
            {
                await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.PLEASEINPUTTRADINGPASSWORD, AppResources.CLOSE);
                MessagingCenter.Send((App)Application.Current, "MorSecuritiesPageViewModelErrorPassword");
                return;
            }
            try
            {
                IsLoading = true;
                var sessionNo = _propertyService.GetValueAsync<string>("SessionToken");
                var clientCode = _propertyService.GetValueAsync<string>("ClientCode");
                foreach (var item in chosen)
                {
                    if (!item.IsEnableCharge)
                        QuantityEntered(item);
                    var code = await _marginService.PlaceMortgageOrderAsync(sessionNo, "MOR", clientCode, item.Mor_Stock_Asecabb,
                        item.MorStockQtty, item.Mor_Stock_priceExtend, item.MorStockQtty * item.Mor_Stock_priceExtend, item.RateExtend,
                        item.InputCharge, "", 0, 0, 0, DateTime.Today.ToString("dd/MM/yyyy"), Password, "M", 1);
                    item.Message = code == 0 ? AppResources.ORDERSUCCESS
                        : code == -1 ? AppResources.THEREWEREANERRORDURINGPROCESSING : await ErrorCodeHelper.GetErrorMessage(code);
                }
                // A loan taken is not sent again: the list is read anew (no row chosen) and keeps each result.
                if (chosen.Any(e => e.IsSuccess))
                {
                    Password = "";
                    await LoadStocks();
                    foreach (var row in MorStocks)
                    {
                        var sent = chosen.FirstOrDefault(c => c.Mor_Stock_Asecabb == row.Mor_Stock_Asecabb);
                        if (sent != null)
                            row.Message = sent.Message;
                    }
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
            IsLoading = false;
        }
    }
}
