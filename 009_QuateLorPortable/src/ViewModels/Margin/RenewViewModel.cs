using System;
using System.Collections.Generic;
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
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Account;
using QuateLor.Portable.Services.Margin;
using QuateLor.Portable.Views.Margin;

namespace QuateLor.Portable.ViewModels.Margin
{
    /// <summary>
    /// The renew tab of the margin contract screen: each contract with the new term and rate the
    /// gateway offers and the interest to pay now, filtered by scrip and state; the chosen ones are
    /// renewed with the trading password.
    /// </summary>
    public class RenewViewModel : MarginContractTabViewModel
    {
        private List<ListAllStockBalanceDto> _contractItemRenews;
        private string _stockCodeRn;
        private long _totalRenewCash;

        public RenewViewModel(List<ListAllStockBalanceDto> contractItems, IEnumerable<MarginContractRenewInfo> renewInfos,
            INavigationService navigationService, IPageDialogService dialogService, IMarginService marginService,
            IPropertyService propertyService, IAccountService accountService)
            : base(contractItems, "DetailContractRenewPage", navigationService, dialogService, marginService, propertyService)
        {
            foreach (var item in contractItems)
            {
                var info = renewInfos.FirstOrDefault(e => e.ContractNo == item.ContractNo);
                if (info == null)
                    continue;
                item.StartDate = info.StartDate;
                item.StartDate1 = info.StartDate1;
                item.EndDate1 = info.EndDate1;
                item.NewDateRenew = info.EndDate1;
                item.ChargeRateNew = info.ChargeRate1;
                item.HTVRateNew = info.Rate1;
                item.DateCountRenew = info.DateCount;
                item.ChargeRenew = info.Charge;
                item.CashTotalRenew = info.Charge;
                item.IsExtend = info.IsExtend == 1;
            }
            StockCodeRn = AppResources.ALL;
            ContractItemRenews = contractItems;
            SelectItemCommand = new DelegateCommand<ListAllStockBalanceDto>(SelectItem);
        }

        public ICommand SelectItemCommand { get; }

        public List<ListAllStockBalanceDto> ContractItemRenews
        {
            get => _contractItemRenews;
            set => SetProperty(ref _contractItemRenews, value);
        }

        /// <summary>Choosing a scrip in the search list filters the contracts by it and closes the list.</summary>
        public string SelectedScrip
        {
            get => null;
            set
            {
                if (value == null)
                    return;
                StockCodeRn = value;
                IsShowSearch = false;
                FilterData();
                RaisePropertyChanged(nameof(SelectedScrip));
            }
        }

        public string StockCodeRn
        {
            get => _stockCodeRn;
            set => SetProperty(ref _stockCodeRn, value);
        }

        public long TotalRenewCash
        {
            get => _totalRenewCash;
            set
            {
                var before = _totalRenewCash;
                if (SetProperty(ref _totalRenewCash, value))
                {
                    Cash += before - value;
                }
            }
        }

        /// <summary>The scrip chosen (all when ALL or SYMBOL) and the expire or execute (call margin) filter.</summary>
        public void FilterData()
        {
            foreach (var item in _contractItems.Where(e => e.IsChoiceRenew))
            {
                item.IsChoiceRenew = false;
            }
            TotalRenewCash = 0;
            var all = StockCodeRn == null || StockCodeRn.Equals(AppResources.ALL) || StockCodeRn.Equals(AppResources.SYMBOL);
            ContractItemRenews = _contractItems.Where(e => (all || e.Scrip.Equals(StockCodeRn))
                && (!IsExpire || e.IsExpire) && (!IsExecute || e.Level == 2)).ToList();
        }

        /// <summary>Only a contract the gateway offers to extend can be chosen.</summary>
        private void SelectItem(ListAllStockBalanceDto item)
        {
            if (item == null || !item.IsExtend)
                return;
            item.IsChoiceRenew = !item.IsChoiceRenew;
            TotalRenewCash = _contractItems.Where(e => e.IsChoiceRenew).Sum(e => e.ChargeRenew);
        }

        public void SelectItemPay(string contractNo)
        {
            var item = ContractItemRenews?.FirstOrDefault(e => e.ContractNo == contractNo);
            if (item != null && !item.IsChoiceRenew)
            {
                SelectItem(item);
                RenewView.ScrollRow(ContractItemRenews.IndexOf(item));
            }
        }

        /// <summary>Renews each chosen contract; the gateway's message shows when one is refused.</summary>
        public async Task<bool> RenewContract(string clientCode)
        {
            try
            {
                var chosen = _contractItems.Where(e => e.IsChoiceRenew).ToList();
                if (!await CanSend(chosen, "RenewViewModelErrorPassword"))
                {
                    return false;
                }
                var sessionNo = _propertyService.GetValueAsync<string>("SessionToken");
                foreach (var item in chosen)
                {
                    var code = await _marginService.RenewMarginContractAsync(sessionNo, item.ContractNo, item.Scrip, item.StartDate,
                        item.ContractEndDate, item.ChargeRate, item.StartDate1, item.EndDate1, item.ChargeRateNew, item.PayPending,
                        item.ChargeRenew, item.DateCountRenew, Password, "M");
                    if (code != 0)
                    {
                        var message = code == -1 ? AppResources.THEREWEREANERRORDURINGPROCESSING : await ErrorCodeHelper.GetErrorMessage(code);
                        await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, message, AppResources.CLOSE);
                        return false;
                    }
                }
                Password = "";
                await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.RENEWMARGINSUCCESS, AppResources.CLOSE);
                return true;
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
                return false;
            }
        }
    }
}
