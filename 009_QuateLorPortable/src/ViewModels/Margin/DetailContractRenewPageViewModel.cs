/*
 * Displays a contract received under the "contract" parameter and derives the integer IsProcess
 * from the contract's background colour. The constructor sets IsProcess to 0, and OnNavigatedTo
 * raises it to 1 only for two specific colours.
 */
using QuateLor.Portable.Models.Dto;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.Margin
{
    public class DetailContractRenewPageViewModel : ViewModelBase
    {
        ListAllStockBalanceDto _contract;
        int _isProcess;
        public DetailContractRenewPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            BackCommand = new DelegateCommand(NavigationBack);
            IsProcess = 0;
        }

        public ICommand BackCommand { get; set; }
        public ListAllStockBalanceDto Contract { get => _contract; set => SetProperty(ref _contract, value); }
        private async void NavigationBack()
        {
            await NavigationService.GoBackAsync();
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters.ContainsKey("contract"))
            {
                this.Contract = parameters["contract"] as ListAllStockBalanceDto;
                if(this.Contract != null)
                {
                    // Color equality compares colour components. For example, a contract whose
                    // BackGroundContract is Color.FromHex("#efdd71") gives IsProcess 1, while any
                    // other colour, or a null contract, leaves it unchanged.
                    if(this.Contract.BackGroundContract == Color.FromHex("#e48b8f") || this.Contract.BackGroundContract == Color.FromHex("#efdd71"))
                    {
                        IsProcess = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Nothing here sets IsProcess back to 0, so once it is 1 it stays 1 for this instance.
        /// </summary>
        public int IsProcess { get => _isProcess; set => SetProperty(ref _isProcess, value); }
    }
}
