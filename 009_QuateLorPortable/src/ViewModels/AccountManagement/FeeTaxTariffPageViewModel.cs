using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Navigation;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Services.AccountManagement;

namespace QuateLor.Portable.ViewModels.AccountManagement
{
    /// <summary>
    /// The broker's fee and tax tariff, grouped by fee type on the page.
    /// </summary>
    public class FeeTaxTariffPageViewModel : ViewModelBase
    {
        private readonly IStockStatementService _stockStatementService;
        private List<ListFeeDto> _listFeeTax = new List<ListFeeDto>();
        private bool _isLoading;

        public FeeTaxTariffPageViewModel(INavigationService navigationService, IStockStatementService stockStatementService)
            : base(navigationService)
        {
            _stockStatementService = stockStatementService;
        }

        public List<ListFeeDto> ListFeeTax
        {
            get => _listFeeTax;
            set => SetProperty(ref _listFeeTax, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                IsLoading = true;
                ListFeeTax = (await _stockStatementService.ListFee())?.ToList() ?? new List<ListFeeDto>();
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            finally
            {
                IsLoading = false;
            }
        }
    }
}
