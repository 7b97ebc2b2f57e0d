using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Core;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.OddLot;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.OddLot
{
    /// <summary>
    /// The odd-lot sale page (OddLotView): the client's odd lots with a total row, the rows ticked for sale, the
    /// trading password and the sell button (red once a row is ticked). Each ticked row is sold on its own and shows
    /// its result in its message column. The toolbar opens the sale history.
    /// </summary>
    public class OddLotPageViewModel : ViewModelBase
    {
        private static readonly Color SellColor = Color.FromHex("#d71a21");

        private readonly IOddLotService _oddLotService;
        private readonly IPropertyService _propertyService;
        private readonly IPageDialogService _pageDialogService;
        private readonly ITranslateService _translateService;

        private List<OddLotInfoDto> _oddLotList = new List<OddLotInfoDto>();
        private bool _isViewNoti;
        private bool _isProcess;
        private bool _isViewPass = true;
        private string _passWord;

        public OddLotPageViewModel(INavigationService navigationService, IOddLotService oddLotService, IPropertyService propertyService,
            IPageDialogService pageDialogService, ITranslateService translateService) : base(navigationService)
        {
            _oddLotService = oddLotService;
            _propertyService = propertyService;
            _pageDialogService = pageDialogService;
            _translateService = translateService;
            ChoiceCommand = new DelegateCommand<OddLotInfoDto>(Choose);
            ViewPassCommand = new DelegateCommand(() => IsViewPass = !IsViewPass);
            HistoryCommand = new DelegateCommand(async () => await NavigationService.NavigateAsync("OddLotSaleHistoryPage"));
        }

        public ICommand ChoiceCommand { get; }
        public ICommand ViewPassCommand { get; }
        public ICommand HistoryCommand { get; }

        public List<OddLotInfoDto> OddLotList
        {
            get => _oddLotList;
            set => SetProperty(ref _oddLotList, value, () => RaisePropertyChanged(nameof(OddLotTableHeight)));
        }

        /// <summary>Header and rows at 45 each.</summary>
        public double OddLotTableHeight => (OddLotList.Count + 1) * 45 + 13;

        /// <summary>The client holds no odd lots: the notice shows instead of the grid.</summary>
        public bool IsViewNoti
        {
            get => _isViewNoti;
            set => SetProperty(ref _isViewNoti, value);
        }

        public bool IsProcess
        {
            get => _isProcess;
            set => SetProperty(ref _isProcess, value);
        }

        public bool IsViewPass
        {
            get => _isViewPass;
            set => SetProperty(ref _isViewPass, value, () => RaisePropertyChanged(nameof(LinkSvg)));
        }

        public string LinkSvg => IsViewPass
            ? "resource://QuateLor.Portable.Resources.Svg.icon_eye_view_private_blue.svg"
            : "resource://QuateLor.Portable.Resources.Svg.icon_eye_view_blue.svg";

        public string PassWord
        {
            get => _passWord;
            set => SetProperty(ref _passWord, value);
        }

        public Color BtnSellColor => OddLotList.Any(o => o.IsSelection) ? SellColor : Color.Gray;

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            await LoadAsync();
        }

        private async Task LoadAsync()
        {
            IsProcess = true;
            var rows = (await _oddLotService.GetListOddlotAvailable() ?? Enumerable.Empty<Models.StockGatewayModel.OddLotInfoTemplate>())
                .Select(o => new OddLotInfoDto { Stock = o.Stock, Quantity = o.Quantity, HoldingQuantity = o.HoldingQuantity, Price = o.Price, Exchange = o.Exchange })
                .ToList();
            var total = rows.Sum(r => r.CalculateValue());
            if (rows.Count > 0)
            {
                rows.Add(new OddLotInfoDto { Stock = "Total", TotalValue = total.ToString() });
            }
            OddLotList = rows;
            IsViewNoti = rows.Count == 0;
            RaisePropertyChanged(nameof(BtnSellColor));
            IsProcess = false;
        }

        private void Choose(OddLotInfoDto row)
        {
            if (row == null || row.IsTotal || !row.IsEnable)
            {
                return;
            }
            row.IsSelection = !row.IsSelection;
            RaisePropertyChanged(nameof(BtnSellColor));
        }

        /// <summary>Sells every ticked row; false when nothing was sold (no row, no password, or every sale refused).</summary>
        public async Task<bool> SellOddLot()
        {
            var chosen = OddLotList.Where(o => o.IsSelection).ToList();
            if (chosen.Count == 0)
            {
                return false;
            }
            if (string.IsNullOrEmpty(PassWord))
            {
                await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.PLEASEINPUTTRADINGPASSWORD, AppResources.CLOSE);
                return false;
            }
            var clientCode = _propertyService.GetValueAsync<string>(AccountConstants.Clientcode);
            var sold = false;
            foreach (var row in chosen)
            {
                long.TryParse(row.Quantity, out var quantity);
                long.TryParse(row.HoldingQuantity, out var held);
                long.TryParse(row.Price, out var price);
                var result = await _oddLotService.AddOddLotOrder(clientCode, PassWord, row.Exchange, row.Stock, quantity - held, price);
                row.IsSelection = false;
                row.Message = result == 0 ? _translateService.Translate("ORDERSUCCESS") : await ErrorCodeHelper.GetErrorMessage(result);
                sold |= result == 0;
            }
            RaisePropertyChanged(nameof(BtnSellColor));
            if (sold)
            {
                PassWord = "";
            }
            return sold;
        }
    }
}
