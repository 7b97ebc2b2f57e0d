using System;
using System.Collections.Generic;
using System.ComponentModel;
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
using QuateLor.Portable.Services.Account;
using QuateLor.Portable.Services.Cache;
using QuateLor.Portable.Services.Margin;
using QuateLor.Portable.Views.Margin;

namespace QuateLor.Portable.ViewModels.Margin
{
    /// <summary>
    /// The pay tab of the margin contract screen: the contracts to repay, filtered by scrip and
    /// state, the chosen ones with the amount typed for each, their interest and the total, and the
    /// repayment sent with the trading password.
    /// </summary>
    public class PayViewModel : MarginContractTabViewModel
    {
        private List<ListAllStockBalanceDto> _contractItemPays;
        private string _stockCode;
        private bool _isProcessing;
        private long _totalpayCash;

        public PayViewModel(List<ListAllStockBalanceDto> contractItems, INavigationService navigationService,
            IPageDialogService dialogService, IMarginService marginService, IPropertyService propertyService,
            ICacheService cacheService, IAccountService accountService)
            : base(contractItems, "DetailContractPayPage", navigationService, dialogService, marginService, propertyService)
        {
            foreach (var item in contractItems)
            {
                item.PropertyChanged += OnItemChanged;
            }
            StockCode = AppResources.ALL;
            ContractItemPays = contractItems;
            ContractItemPaysOld = contractItems;
            SelectItemCommand = new DelegateCommand<ListAllStockBalanceDto>(SelectItem);
            UnfocusedQttyCommand = new DelegateCommand<ListAllStockBalanceDto>(e => Calculate());
        }

        public ICommand SelectItemCommand { get; }
        public ICommand UnfocusedQttyCommand { get; }

        public List<ListAllStockBalanceDto> ContractItemPays
        {
            get => _contractItemPays;
            set => SetProperty(ref _contractItemPays, value);
        }

        /// <summary>The list as the scrip and state filters left it; the scrip search narrows it.</summary>
        public List<ListAllStockBalanceDto> ContractItemPaysOld { get; set; }

        public string StockCode
        {
            get => _stockCode;
            set => SetProperty(ref _stockCode, value);
        }

        public bool IsProcessing
        {
            get => _isProcessing;
            set => SetProperty(ref _isProcessing, value);
        }

        /// <summary>Principal and interest of every chosen contract.</summary>
        public long TotalpayCash
        {
            get => _totalpayCash;
            set
            {
                var before = _totalpayCash;
                if (SetProperty(ref _totalpayCash, value))
                {
                    Cash += before - value;
                }
            }
        }

        private void OnItemChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ListAllStockBalanceDto.PrincipalAmount))
            {
                Calculate();
            }
        }

        /// <summary>Interest of each chosen contract on its amount over its days, and the total.</summary>
        private void Calculate()
        {
            foreach (var item in _contractItems)
            {
                item.Charge = item.IsChoicePay ? (long)Math.Round(item.PrincipalAmount * item.ChargeRate / 100 * item.DateCount / 365) : 0;
            }
            TotalpayCash = _contractItems.Where(e => e.IsChoicePay).Sum(e => e.TotalPayCash);
        }

        /// <summary>Choosing a contract offers its whole debt; choosing it again drops it.</summary>
        private void SelectItem(ListAllStockBalanceDto item)
        {
            if (item == null)
                return;
            item.IsChoicePay = !item.IsChoicePay;
            item.StringAmount = item.IsChoicePay ? item.PayPending.ToString() : "0";
            Calculate();
        }

        public void SelectItemPay(string contractNo)
        {
            var item = ContractItemPays?.FirstOrDefault(e => e.ContractNo == contractNo);
            if (item != null && !item.IsChoicePay)
            {
                SelectItem(item);
                PayView.ScrollRow(ContractItemPays.IndexOf(item));
            }
        }

        public void UnCheckAllContractMargin()
        {
            foreach (var item in _contractItems.Where(e => e.IsChoicePay))
            {
                item.IsChoicePay = false;
                item.StringAmount = "0";
            }
            Calculate();
        }

        /// <summary>Contracts being processed (call margin) are all chosen at their whole debt.</summary>
        public void PayProcess()
        {
            foreach (var item in ContractItemPays.Where(e => !e.IsChoicePay))
            {
                SelectItem(item);
            }
        }

        public void UnPayProcess()
        {
            UnCheckAllContractMargin();
        }

        /// <summary>
        /// Sends each chosen contract's amount as typed; the gateway's message shows when one is
        /// refused. True when every payment went through.
        /// </summary>
        public async Task<bool> PayCash(string clientCode)
        {
            try
            {
                var chosen = _contractItems.Where(e => e.IsChoicePay).ToList();
                if (!await CanSend(chosen, "PayViewModelErrorPassword"))
                {
                    return false;
                }
                var sessionNo = _propertyService.GetValueAsync<string>("SessionToken");
                foreach (var item in chosen)
                {
                    var result = await _marginService.PayMarginContractAsync(sessionNo, item.ContractNo, item.ContractDate, item.DateCount,
                        item.InputAmount, item.ChargeRate, item.Charge, 1, clientCode, Password, "M");
                    if (result == null || result.ErrorCode != 0)
                    {
                        var message = result == null ? AppResources.THEREWEREANERRORDURINGPROCESSING : await ErrorCodeHelper.GetErrorMessage(result.ErrorCode);
                        await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, message, AppResources.CLOSE);
                        return false;
                    }
                }
                Password = "";
                await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.PAYMARGINSUCCESS, AppResources.CLOSE);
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
