using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.AccountManagement;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.AccountManagement;

namespace QuateLor.Portable.ViewModels.AccountManagement
{
    /// <summary>
    /// The custody fee history: per month of the picked range the securities held, the fee and
    /// whether it is paid (all statuses).
    /// </summary>
    public class LookUpCustodyPageViewModel : AccountManagementViewModelBase
    {
        private const int AllStatuses = -1;

        private readonly IStockStatementService _stockStatementService;
        private List<FeeHistoryDto> _feeHistoryList = new List<FeeHistoryDto>();
        private bool _isLoaded;

        public LookUpCustodyPageViewModel(INavigationService navigationService, IStockStatementService stockStatementService,
            IPageDialogService pageDialogService) : base(navigationService, pageDialogService)
        {
            _stockStatementService = stockStatementService;
            FromDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-2).ToString(DateFormat, CultureInfo.InvariantCulture);
            SearchCommand = new DelegateCommand(async () => await LoadAsync());
        }

        public List<FeeHistoryDto> FeeHistoryList
        {
            get => _feeHistoryList;
            set => SetProperty(ref _feeHistoryList, value);
        }

        public DelegateCommand SearchCommand { get; }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (!_isLoaded)
            {
                _isLoaded = true;
                await LoadAsync();
            }
        }

        private async Task LoadAsync()
        {
            if (!(IsTodayOrderFrom && IsTodayOrderTo && IsCompareDate))
            {
                await PageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.CHECKDATEREPORT, "OK");
                return;
            }
            try
            {
                IsLoading = true;
                FeeHistoryList = (await _stockStatementService.GetFeeHistory(AllStatuses, FromDate, ToDate))?.ToList() ?? new List<FeeHistoryDto>();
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
