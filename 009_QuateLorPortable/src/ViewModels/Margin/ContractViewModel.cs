/*
 * Holds a bindable list of stock-balance contract entries for a view, along with the injected
 * navigation and margin services. Assigning ContractItems goes through SetProperty, so bound views
 * are notified only when a different list reference is set.
 */
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Services.Margin;
using QuateLor.Portable.ViewModels;
using Prism.Mvvm;
using Prism.Navigation;
using System.Collections.Generic;

namespace QuateLor.Portable.ViewModels.Margin
{
    public class ContractViewModel: BindableBase
    {
        List<ListAllStockBalanceDto> _contractItems;
        INavigationService _navigationService;
        IMarginService _marginService;
        public List<ListAllStockBalanceDto> ContractItems { get => _contractItems; set => SetProperty(ref _contractItems, value); }
        public ContractViewModel(INavigationService navigationService,IMarginService marginService)
        {
            _navigationService = navigationService;
            _marginService = marginService;
        }
    }
}
