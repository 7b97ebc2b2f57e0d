/*
 * Displays one contract that the previous page passes under the "contract" navigation parameter,
 * with a single command that returns to the previous page. The contract is exposed through a
 * bindable Contract property, so the view refreshes when it is set.
 */
using QuateLor.Portable.Models.Dto;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Windows.Input;

namespace QuateLor.Portable.ViewModels.Margin
{
    public class DetailContractPayPageViewModel : ViewModelBase
    {
        ListAllStockBalanceDto _contract;
        public DetailContractPayPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            BackCommand = new DelegateCommand(NavigationBack);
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
            // When the key is missing, Contract keeps its previous value. A value of another type
            // becomes null through the "as" cast.
            if (parameters.ContainsKey("contract"))
            {
                this.Contract = parameters["contract"] as ListAllStockBalanceDto;
            }
        }
    }
}
