/*
 * Shows one margin contract, received in OnNavigatedTo under the "contract" key. Each of the sell,
 * pay and renew commands navigates back with a flag key naming the action, so the previous page
 * can act on it. Pay and renew send ContractNo, while sell sends the whole contract object. A
 * shared _isFirst flag lets only one of these back navigations run at a time.
 */
using QuateLor.Portable.Models.Dto;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Windows.Input;

namespace QuateLor.Portable.ViewModels.Margin
{
    public class DetailContractMarginPageViewModel : ViewModelBase
    {
        ListAllStockBalanceDto _contract;
        INavigationService _navigationService;

        /// <summary>
        /// Set to true before awaiting GoBackAsync and reset to false afterward. Any action command
        /// fired while it is true returns at once, so a double tap produces a single back
        /// navigation.
        /// </summary>
        bool _isFirst;

        public ICommand BackCommand { get; set; }
        public ICommand SellMarginCommand { get; set; }
        public ICommand PayMarginCommand { get; set; }
        public ICommand RenewMarginCommand { get; set; }
        public DetailContractMarginPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            BackCommand = new DelegateCommand(NavigationBack);
            SellMarginCommand = new DelegateCommand(NavigationOrderPage);
            PayMarginCommand = new DelegateCommand(NavigationPayPage);
            RenewMarginCommand = new DelegateCommand(NavigationRenewPage);
        }

        private async void NavigationRenewPage()
        {
            // When IsExtend is false, the renew command does nothing and leaves _isFirst
            // untouched.
            if (Contract.IsExtend)
            {
                if (_isFirst)
                    return;

                _isFirst = true;
                NavigationParameters para = new NavigationParameters();
                para.Add("RenewMargin", true);
                para.Add("ContractNo", Contract.ContractNo);
                await NavigationService.GoBackAsync(para);
                _isFirst = false;
            }
        }

        private async void NavigationPayPage()
        {
            if (_isFirst)
                return;

            _isFirst = true;
            NavigationParameters para = new NavigationParameters();
            para.Add("PayMargin", true);
            para.Add("ContractNo", Contract.ContractNo);
            await NavigationService.GoBackAsync(para);
            _isFirst = false;
        }

        private async void NavigationOrderPage()
        {
            if (_isFirst)
                return;

            _isFirst = true;
            NavigationParameters para = new NavigationParameters();
            para.Add("SellMargin", true);
            // Sell passes the full DTO under "contract" instead of just the contract number.
            para.Add("contract", Contract);
            await NavigationService.GoBackAsync(para);
            _isFirst = false;
        }
        public ListAllStockBalanceDto Contract { get => _contract; set => SetProperty(ref _contract, value); }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters.ContainsKey("contract"))
            {
                // The "as" cast yields null when the value is not a ListAllStockBalanceDto. When
                // the key is absent, Contract keeps its previous value.
                this.Contract = parameters["contract"] as ListAllStockBalanceDto;
            }
        }

        /// <summary>
        /// Plain back navigation with no parameters; it is not guarded by _isFirst.
        /// </summary>
        private async void NavigationBack()
        {
            await NavigationService.GoBackAsync();
        }
    }
}
