using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Report;
using QuateLor.Portable.Services.Transfer;
using QuateLor.Portable.ViewModels.Login;
using QuateLor.Portable.ViewModels.MoneyTransfer.DetailTransfer;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.MoneyTransfer
{
    /// <summary>
    /// The money-transfer tab: cash to a bank account (BankContent; the account from the beneficiary directory or
    /// typed, the bank from the bank, province and branch pickers), to one of the receivers at the broker, or to the
    /// derivatives account (OtherContent). The fee is quoted and confirmed before the order goes with the trading
    /// password. A limited account (IsLimit) may only send to beneficiaries from the directory.
    /// </summary>
    public class TransferPageViewModel : ViewModelBase, IActiveAware
    {
        public const int BankTransfer = 0;
        public const int InternalTransfer = 1;
        public const int DerivativeTransfer = 2;

        private readonly ITransferService _transferService;
        private readonly IReportService _reportService;
        private readonly IPageDialogService _pageDialogService;
        private readonly ITranslateService _translateService;

        private BankContentModel _bankContent = new BankContentModel();
        private BankContentModel _otherContent = new BankContentModel();
        private int _transferType;
        private bool _isLimit;
        private bool _hasDerivative;
        private List<Models.StockGatewayModel.TransferTemplateInfo> _receivers;
        private Models.StockGatewayModel.TransferTemplateInfo _selectedReceiver;
        private string _cashAvailable;
        private bool _isActive;
        /// <summary>Busy flag of the commands that navigate or send, so a second tap is ignored.</summary>
        private bool _isFirst;

        public event EventHandler IsActiveChanged;

        public bool IsActive
        {
            get => _isActive;
            set
            {
                if (_isActive != value)
                {
                    _isActive = value;
                    IsActiveChanged?.Invoke(this, EventArgs.Empty);
                    // Every time the tab is chosen, as the balance and the receivers may have changed.
                    if (value)
                    {
                        LoadData();
                    }
                }
            }
        }

        public BankContentModel BankContent
        {
            get => _bankContent;
            set => SetProperty(ref _bankContent, value);
        }

        public BankContentModel OtherContent
        {
            get => _otherContent;
            set => SetProperty(ref _otherContent, value);
        }

        public int TransferType
        {
            get => _transferType;
            set
            {
                SetProperty(ref _transferType, value);
                RaisePropertyChanged(nameof(IsBankTransfer));
                RaisePropertyChanged(nameof(IsOtherTransfer));
                RaisePropertyChanged(nameof(IsInternalTransfer));
            }
        }

        public bool IsBankTransfer => TransferType == BankTransfer;
        public bool IsOtherTransfer => TransferType != BankTransfer;
        public bool IsInternalTransfer => TransferType == InternalTransfer;

        public bool IsLimit
        {
            get => _isLimit;
            set
            {
                SetProperty(ref _isLimit, value);
                RaisePropertyChanged(nameof(IsEnterAccount));
            }
        }

        /// <summary>The account number, holder and bank may be typed or picked only when the account is not limited.</summary>
        public bool IsEnterAccount => !IsLimit;

        /// <summary>The client has a derivatives account (EzFuture).</summary>
        public bool HasDerivative
        {
            get => _hasDerivative;
            set => SetProperty(ref _hasDerivative, value);
        }

        public List<Models.StockGatewayModel.TransferTemplateInfo> Receivers
        {
            get => _receivers;
            set => SetProperty(ref _receivers, value);
        }

        public Models.StockGatewayModel.TransferTemplateInfo SelectedReceiver
        {
            get => _selectedReceiver;
            set
            {
                SetProperty(ref _selectedReceiver, value);
                OtherContent.AccountNo = value?.AccountRcv;
                OtherContent.BeneficiaryName = value?.AccountRcvName ?? value?.TempAccountName;
            }
        }

        /// <summary>The cash that can be transferred now, as the asset report gives it.</summary>
        public string CashAvailable
        {
            get => _cashAvailable;
            set => SetProperty(ref _cashAvailable, value);
        }

        public ICommand SelectTransferTypeCommand { get; set; }
        public ICommand TransferCommand { get; set; }
        public ICommand TransferOtherCommand { get; set; }
        public ICommand NavigationHistoryCommand { get; set; }
        public ICommand NavigationDirectoriesCommand { get; set; }
        public ICommand NavigationBankCommand { get; set; }

        public TransferPageViewModel(INavigationService navigationService, ITransferService transferService, IReportService reportService,
            IPageDialogService pageDialogService, ITranslateService translateService) : base(navigationService)
        {
            _transferService = transferService;
            _reportService = reportService;
            _pageDialogService = pageDialogService;
            _translateService = translateService;

            SelectTransferTypeCommand = new DelegateCommand<string>(e => TransferType = int.Parse(e));
            TransferCommand = new DelegateCommand(async () => await Busy(TransferToBank));
            TransferOtherCommand = new DelegateCommand(async () => await Busy(TransferToOther));
            NavigationHistoryCommand = new DelegateCommand(async () => await Busy(() => NavigationService.NavigateAsync("HistoryTransfersPage")));
            NavigationDirectoriesCommand = new DelegateCommand(NavigationDirectories);
            NavigationBankCommand = new DelegateCommand(CallBankPage);
        }

        /// <summary>Opens the bank picker; the branch comes back to OnNavigatedTo with "Bank", "Province" and "Branch".</summary>
        public async void CallBankPage()
        {
            if (IsLimit)
            {
                return;
            }
            await Busy(() => NavigationService.NavigateAsync("BankPage"));
        }

        /// <summary>Opens the beneficiary directory; the one picked comes back to OnNavigatedTo as "Directory".</summary>
        public async void NavigationDirectories()
        {
            await Busy(() => NavigationService.NavigateAsync("DirectoriesPage"));
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters.ContainsKey("Branch") && parameters["Bank"] is BankInfo bank && parameters["Branch"] is BranchInfo branch)
            {
                var province = parameters["Province"] as ProvinceInfo;
                BankContent.SetBank(bank.BankCode, bank.BankName, province?.CityCode ?? branch.CityCode, branch.BranchName, branch.ClearCode);
            }
            else if (parameters.ContainsKey("Directory") && parameters["Directory"] is DirectoriesPageViewModel.Beneficiary beneficiary)
            {
                TransferType = BankTransfer;
                BankContent.AccountNo = beneficiary.NumberAccount;
                BankContent.BeneficiaryName = beneficiary.Name;
                BankContent.SetBank(beneficiary.BankCode, beneficiary.BankRcvName, beneficiary.CityCode, beneficiary.BranchName, beneficiary.ClearCode);
            }
        }

        private async void LoadData()
        {
            try
            {
                IsLimit = await _transferService.CheckNolimit() == 0;
                HasDerivative = await CheckServiceHelper.Check("EzFuture") == CheckServiceHelper.CheckProductRegister.Register;
                Receivers = (await _transferService.GetReceiverListAsync())?.ToList() ?? new List<Models.StockGatewayModel.TransferTemplateInfo>();
                await GetCashAvailable();
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        private async Task GetCashAvailable()
        {
            var cash = (await _reportService.GetAssetCashAsync())?.FirstOrDefault();
            CashAvailable = cash == null ? "" : new Converters.StringToMoneyConvert().Convert(cash.AvailableCash, typeof(string), null, CultureInfo.InvariantCulture) as string;
        }

        private async Task Busy(Func<Task> action)
        {
            if (_isFirst)
            {
                return;
            }
            _isFirst = true;
            try
            {
                await action();
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
            _isFirst = false;
        }

        /// <summary>
        /// Every field must be filled, in the form's order; the first empty one is named in an alert and the view is
        /// told (FocusTransfer) to take the user there. The fee is quoted (and the holder's name checked) before the
        /// user confirms.
        /// </summary>
        private async Task TransferToBank()
        {
            var content = BankContent;
            var empty = new List<string>();
            var hasAmount = TryAmount(content.CashBank, out var amount);
            if (!hasAmount)
            {
                empty.Add(nameof(BankContentModel.CashBank));
            }
            if (string.IsNullOrWhiteSpace(content.AccountNo))
            {
                empty.Add(nameof(BankContentModel.AccountNo));
            }
            if (string.IsNullOrWhiteSpace(content.BeneficiaryName))
            {
                empty.Add(nameof(BankContentModel.BeneficiaryName));
            }
            if (string.IsNullOrWhiteSpace(content.ClearCode))
            {
                empty.Add(nameof(BankContentModel.AddrBank));
            }
            if (string.IsNullOrWhiteSpace(content.TransferDescription))
            {
                empty.Add(nameof(BankContentModel.TransferDescription));
            }
            if (string.IsNullOrWhiteSpace(content.TradingPassword))
            {
                empty.Add(nameof(BankContentModel.TradingPassword));
            }
            if (empty.Any())
            {
                await _pageDialogService.DisplayAlertAsync(_translateService.Translate("MoneyTransfer"), EmptyMessage(empty[0], content.CashBank), "OK");
                MessagingCenter.Send(Application.Current as App, "FocusTransfer", empty);
                return;
            }

            var quote = await GetFee(amount, content.AccountNo, content.BankCode, content.CityCode, content.ClearCode, content.BeneficiaryName);
            if (quote == null)
            {
                return;
            }
            var fee = quote.Value;
            var message = string.Format(_translateService.Translate("CONFIRMTRANSFERMESSAGE"), Money(amount), content.BeneficiaryName,
                content.AccountNo, content.AddrBank, Money(fee.Fee));
            if (!await _pageDialogService.DisplayAlertAsync(_translateService.Translate("CONFIRMTRANSFER"), message, "OK", _translateService.Translate("Cancel")))
            {
                return;
            }
            var result = await _transferService.PlaceTransferOrderAsync(amount, fee.Fee, content.BeneficiaryName, content.AccountNo,
                fee.SenderBank, "", content.BankName, content.BranchName, content.CityCode, content.ClearCode,
                content.TransferDescription, content.TradingPassword);
            await Placed(result, content);
        }

        /// <summary>To a receiver at the broker (fee quoted as for a bank transfer) or to the derivatives account (no fee).</summary>
        private async Task TransferToOther()
        {
            var content = OtherContent;
            var hasAmount = TryAmount(content.CashBank, out var amount);
            string empty = null;
            if (IsInternalTransfer && string.IsNullOrWhiteSpace(content.AccountNo))
            {
                empty = "Receiver";
            }
            else if (!hasAmount)
            {
                empty = nameof(BankContentModel.CashBank);
            }
            else if (string.IsNullOrWhiteSpace(content.TransferDescription))
            {
                empty = nameof(BankContentModel.TransferDescription);
            }
            else if (string.IsNullOrWhiteSpace(content.TradingPassword))
            {
                empty = nameof(BankContentModel.TradingPassword);
            }
            if (empty != null)
            {
                await _pageDialogService.DisplayAlertAsync(_translateService.Translate("MoneyTransfer"), EmptyMessage(empty, content.CashBank), "OK");
                return;
            }

            long result;
            if (IsInternalTransfer)
            {
                var quote = await GetFee(amount, content.AccountNo, "", "", "", content.BeneficiaryName);
                if (quote == null)
                {
                    return;
                }
                var fee = quote.Value;
                var message = string.Format(_translateService.Translate("CONFIRMTRANSFERMESSAGE"), Money(amount), content.BeneficiaryName,
                    content.AccountNo, SelectedReceiver?.BankRcvName, Money(fee.Fee));
                if (!await _pageDialogService.DisplayAlertAsync(_translateService.Translate("CONFIRMTRANSFER"), message, "OK", _translateService.Translate("Cancel")))
                {
                    return;
                }
                result = await _transferService.PlaceTransferOrderAsync(amount, fee.Fee, content.BeneficiaryName, content.AccountNo,
                    fee.SenderBank, "", SelectedReceiver?.BankRcvName, "", "", "", content.TransferDescription, content.TradingPassword);
            }
            else
            {
                var message = string.Format(_translateService.Translate("CONFIRMDERIVATIVETRANSFER"), Money(amount));
                if (!await _pageDialogService.DisplayAlertAsync(_translateService.Translate("CONFIRMTRANSFER"), message, "OK", _translateService.Translate("Cancel")))
                {
                    return;
                }
                result = await _transferService.PlaceDerivativeTransferOrderAsync(amount, content.TransferDescription, content.TradingPassword);
            }
            await Placed(result, content);
        }

        /// <summary>The fee quote with the sending bank; null (after telling the user why) when it is refused.</summary>
        private async Task<(long Fee, string SenderBank)?> GetFee(long amount, string account, string bankCode, string cityCode, string clearCode, string name)
        {
            var response = await _transferService.GetFeeAsync(amount, account, bankCode, cityCode, clearCode, name);
            var fee = response?.Table?.FirstOrDefault();
            if (fee == null)
            {
                await _pageDialogService.DisplayAlertAsync(_translateService.Translate("MoneyTransfer"), AppResources.THEREWEREANERRORDURINGPROCESSING, "OK");
                return null;
            }
            if (fee.Code != 0)
            {
                await _pageDialogService.DisplayAlertAsync(_translateService.Translate("MoneyTransfer"),
                    string.IsNullOrWhiteSpace(fee.Msg) ? await ErrorCodeHelper.GetErrorMessage(fee.Code) : fee.Msg, "OK");
                return null;
            }
            var check = response.Table2?.FirstOrDefault();
            if (check != null && check.AccountCheck == 0)
            {
                await _pageDialogService.DisplayAlertAsync(_translateService.Translate("MoneyTransfer"), check.Msg, "OK");
                MessagingCenter.Send(Application.Current as App, "BeneficiaryNameFalse");
                return null;
            }
            return (fee.Fee, response.Table1?.FirstOrDefault()?.SenderBank ?? "");
        }

        /// <summary>0: the order is pending, the form is cleared for the next one and the balance reloaded; else the gateway's error text.</summary>
        private async Task Placed(long result, BankContentModel content)
        {
            if (result == 0)
            {
                await _pageDialogService.DisplayAlertAsync(_translateService.Translate("MoneyTransfer"), _translateService.Translate("TRANSFERSUCCESS"), "OK");
                content.CashBank = null;
                content.TransferDescription = null;
                content.TradingPassword = null;
                await GetCashAvailable();
                return;
            }
            // As elsewhere, a moment for a log-in page or another error dialog raised by the call to come first.
            await Task.Delay(TimeSpan.FromSeconds(1));
            if (!LoginPageViewModel.IsAppearingLogin && !ErrorCodeHelper.IsAppearingDialog)
            {
                await _pageDialogService.DisplayAlertAsync(_translateService.Translate("MoneyTransfer"), await ErrorCodeHelper.GetErrorMessage(result), "OK");
                if (result == -1006 && content == BankContent)
                {
                    MessagingCenter.Send(Application.Current as App, "FocusPassword");
                }
            }
        }

        private string EmptyMessage(string field, string amountText)
        {
            switch (field)
            {
                case nameof(BankContentModel.CashBank):
                    return _translateService.Translate(string.IsNullOrWhiteSpace(amountText) ? "PLEASETRANSFERAMOUNT" : "NOTIFY2");
                case nameof(BankContentModel.AccountNo):
                    return _translateService.Translate("PLEASEACCNUMBER");
                case nameof(BankContentModel.BeneficiaryName):
                    return _translateService.Translate("PLEASEBENEFICIARYNAME");
                case nameof(BankContentModel.AddrBank):
                    return _translateService.Translate("PLEASEBENEFICIARYBANK");
                case nameof(BankContentModel.TransferDescription):
                    return _translateService.Translate("PLEASETRANSFERDESCRIPTION");
                case nameof(BankContentModel.TradingPassword):
                    return _translateService.Translate("PLEASETRADINGPASSWORD");
                default:
                    return _translateService.Translate("PLEASERECEIVER");
            }
        }

        /// <summary>A whole positive amount; thousands separators are allowed.</summary>
        private static bool TryAmount(string text, out long amount)
        {
            amount = 0;
            var digits = (text ?? "").Replace(",", "").Replace(".", "").Trim();
            return long.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out amount) && amount > 0;
        }

        private static string Money(long amount)
        {
            return amount.ToString("N0", CultureInfo.InvariantCulture);
        }
    }
}
