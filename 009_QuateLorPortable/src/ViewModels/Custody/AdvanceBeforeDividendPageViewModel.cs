using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.RightExerciseAdvance;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Account;
using QuateLor.Portable.Services.RightExerciseAdvance;
using Xamarin.Forms;
using static QuateLor.Portable.Configurations.AppConstants;

namespace QuateLor.Portable.ViewModels.Custody
{
    /// <summary>
    /// The advance order of one cash dividend (the row CashDividendAdvancePage passes): the amount requested, the fee
    /// and the amount credited (requested / (1 + daily fee rate * days)), the trading password, and the result on the
    /// row (NotifyConfirm).
    /// </summary>
    public class AdvanceBeforeDividendPageViewModel : ViewModelBase
    {
        private readonly IRightExerciseAdvanceServices _advanceServices;
        private readonly IAccountService _accountService;
        private readonly IPageDialogService _dialogService;
        private readonly IPropertyService _propertyService;
        private List<CashAdvanceDividend> _lsCashAdvanceDividend = new List<CashAdvanceDividend>();
        private CashAdvanceDividend _selected;
        private double _feePercent;
        private string _advanceValueRequested;
        private string _tradingPassword;
        private bool _isBusy;

        public AdvanceBeforeDividendPageViewModel(INavigationService navigationService, IRightExerciseAdvanceServices advanceServices,
            IAccountService accountService, IPageDialogService dialogService, IPropertyService propertyService)
            : base(navigationService)
        {
            _advanceServices = advanceServices;
            _accountService = accountService;
            _dialogService = dialogService;
            _propertyService = propertyService;
            ConfirmCommand = new DelegateCommand(async () => await ConfirmAsync());
            ErrorCommand = new DelegateCommand<CashAdvanceDividend>(async row => await ShowResultAsync(row));
            HistoryCommand = new DelegateCommand(async () => await NavigationService.NavigateAsync("HistoryCashDividendAdvancePage"));
            BackCommand = new DelegateCommand(async () => await NavigationService.GoBackAsync());
        }

        public ICommand ConfirmCommand { get; }

        public ICommand ErrorCommand { get; }

        public ICommand HistoryCommand { get; }

        public ICommand BackCommand { get; }

        public List<CashAdvanceDividend> LsCashAdvanceDividend
        {
            get => _lsCashAdvanceDividend;
            set => SetProperty(ref _lsCashAdvanceDividend, value);
        }

        public CashAdvanceDividend Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }

        /// <summary>The amount to take from the dividend (fee included), as typed; the row follows it.</summary>
        public string AdvanceValueRequested
        {
            get => _advanceValueRequested;
            set
            {
                SetProperty(ref _advanceValueRequested, value);
                Compute(ParseAmount(value));
            }
        }

        public string TradingPassword
        {
            get => _tradingPassword;
            set => SetProperty(ref _tradingPassword, value);
        }

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Also on coming back from the history, where an advance may have been cancelled.
            if (parameters.ContainsKey(ParameterConstants.CashAdvance))
            {
                Selected = parameters.GetValue<CashAdvanceDividend>(ParameterConstants.CashAdvance);
            }
            await LoadAsync(null);
        }

        /// <summary>Reads the dividend again (its maximum changes with every advance) and the fee rate.</summary>
        private async Task LoadAsync(string notifyConfirm)
        {
            try
            {
                IsBusy = true;
                var data = await _advanceServices.GetAdvanceDividend();
                _feePercent = NumberHelpers.ConvertToDouble(data?.Table?.FirstOrDefault()?.FeePercent);
                var row = data?.Table1?.FirstOrDefault(r => r.Purchaserightid == Selected?.Purchaserightid) ?? Selected;
                if (row != null)
                {
                    row.NotifyConfirm = notifyConfirm;
                    Selected = row;
                }
                LsCashAdvanceDividend = row == null ? new List<CashAdvanceDividend>() : new List<CashAdvanceDividend> { row };
                Compute(ParseAmount(AdvanceValueRequested));
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private static long ParseAmount(string text)
        {
            return long.TryParse((text ?? "").Replace(",", "").Replace(".", "").Trim(), out var amount) ? amount : -1;
        }

        /// <summary>Puts the amount on the row with its fee and the amount credited; an invalid amount counts as 0.</summary>
        private void Compute(long requested)
        {
            if (Selected == null)
            {
                return;
            }
            requested = Math.Max(0, requested);
            var days = NumberHelpers.ConvertToDouble(Selected.Const);
            var credited = (long)Math.Round(requested / (1 + _feePercent * days), 0);
            Selected.AdvanceValueRequested = requested.ToString();
            Selected.AmountToBeCredited = credited;
            Selected.AdvanceFee = requested - credited;
        }

        private async Task ConfirmAsync()
        {
            if (IsBusy || Selected == null)
            {
                return;
            }
            var requested = ParseAmount(AdvanceValueRequested);
            if (requested <= 0)
            {
                await Alert(AppResources.NOTIFY2);
                return;
            }
            var maximum = (long)NumberHelpers.ConvertToDouble(Selected.Sotiencotheut);
            if (requested > maximum)
            {
                AdvanceValueRequested = maximum.ToString();
                await Alert(AppResources.NOTIFY1);
                return;
            }
            if (string.IsNullOrEmpty(TradingPassword))
            {
                await Alert(AppResources.PLEASEINPUTTRADINGPASSWORD);
                return;
            }
            var workingTime = await _advanceServices.GetWorkingTime();
            if (workingTime != null && (DateTime.Now < workingTime.BeginTime || DateTime.Now > workingTime.EndTime))
            {
                await Alert(AppResources.TIMEOUTADVANCE);
                return;
            }
            var question = string.Format(AppResources.CONFIRMADVANCE, requested.ToString("N0", AppSettings.EnglishCultureInfo), Selected.Purchaserightcode,
                Selected.AdvanceFee.ToString("N0", AppSettings.EnglishCultureInfo), Selected.AmountToBeCredited.ToString("N0", AppSettings.EnglishCultureInfo));
            if (!await _dialogService.DisplayAlertAsync(AppResources.CONFIRM, question, AppResources.CONFIRM, AppResources.CANCEL))
            {
                return;
            }
            IsBusy = true;
            string notifyConfirm = null;
            try
            {
                var clientCode = _propertyService.GetValueAsync<string>(AccountConstants.Clientcode);
                var check = await _accountService.GetDataCheckPasswordTransaction(clientCode, TradingPassword);
                if (check == null || check.ErrorCode != 0)
                {
                    MessagingCenter.Send(Application.Current as App, "OrderPagePasswordEntryRequestFocus");
                    await Alert(string.IsNullOrEmpty(check?.Message) ? await ErrorCodeHelper.GetErrorMessage(check?.ErrorCode ?? -1) : check.Message);
                    return;
                }
                var result = await _advanceServices.RightExerciseAdvance(Selected.Purchaserightid, requested.ToString(),
                    Selected.AmountToBeCredited.ToString(), Selected.Const);
                if (result == null)
                {
                    await Alert(AppResources.THEREWEREANERRORDURINGPROCESSING);
                    return;
                }
                notifyConfirm = result.ReState == 0 ? AppResources.SUCCESS
                    : !string.IsNullOrEmpty(result.MessageChecktime) ? result.MessageChecktime : result.ReMessage;
                if (result.ReState == 0)
                {
                    TradingPassword = "";
                    AdvanceValueRequested = "";
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
                await Alert(AppResources.THEREWEREANERRORDURINGPROCESSING);
                return;
            }
            finally
            {
                IsBusy = false;
            }
            await LoadAsync(notifyConfirm);
            MessagingCenter.Send(Application.Current as App, ParameterConstants.ScrollDataGridNotification);
            await ShowResultAsync(Selected);
        }

        /// <summary>The row's result in full: the success notice or the gateway's message.</summary>
        private async Task ShowResultAsync(CashAdvanceDividend row)
        {
            if (!string.IsNullOrEmpty(row?.NotifyConfirm))
            {
                await Alert(row.NotifyConfirm == AppResources.SUCCESS ? AppResources.ADVANCESUCCESS : row.NotifyConfirm);
            }
        }

        private Task Alert(string message)
        {
            return _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, message, AppResources.CLOSE);
        }
    }
}
