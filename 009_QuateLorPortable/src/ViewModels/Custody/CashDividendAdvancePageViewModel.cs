using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.RightExerciseAdvance;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.RightExerciseAdvance;
using static QuateLor.Portable.Configurations.AppConstants;

namespace QuateLor.Portable.ViewModels.Custody
{
    /// <summary>
    /// The cash dividends that can be advanced, with the most each allows; advancing one opens
    /// AdvanceBeforeDividendPage for it while the advance window is open.
    /// </summary>
    public class CashDividendAdvancePageViewModel : ViewModelBase
    {
        private readonly IRightExerciseAdvanceServices _advanceServices;
        private readonly IPageDialogService _dialogService;
        private List<CashAdvanceDividend> _lsCashAdvanceDividend = new List<CashAdvanceDividend>();
        private bool _isRefreshing;

        public CashDividendAdvancePageViewModel(INavigationService navigationService, IRightExerciseAdvanceServices advanceServices,
            IPageDialogService dialogService)
            : base(navigationService)
        {
            _advanceServices = advanceServices;
            _dialogService = dialogService;
            RefreshCommand = new DelegateCommand(async () => await LoadAsync());
            BackCommand = new DelegateCommand(async () => await NavigationService.GoBackAsync());
            CashAdvanceCommand = new DelegateCommand<CashAdvanceDividend>(async row => await CashAdvanceAsync(row));
        }

        public ICommand RefreshCommand { get; }

        public ICommand BackCommand { get; }

        public ICommand CashAdvanceCommand { get; }

        public List<CashAdvanceDividend> LsCashAdvanceDividend
        {
            get => _lsCashAdvanceDividend;
            set => SetProperty(ref _lsCashAdvanceDividend, value);
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            await LoadAsync();
        }

        /// <summary>Reads the list; a pull-down sets IsRefreshing itself, which this clears.</summary>
        private async Task LoadAsync()
        {
            try
            {
                var data = await _advanceServices.GetAdvanceDividend();
                LsCashAdvanceDividend = data?.Table1?.ToList() ?? new List<CashAdvanceDividend>();
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
            finally
            {
                IsRefreshing = false;
            }
        }

        /// <summary>Opens the advance of one dividend, after checking the gateway's advance hours.</summary>
        private async Task CashAdvanceAsync(CashAdvanceDividend row)
        {
            if (row == null)
            {
                return;
            }
            var workingTime = await _advanceServices.GetWorkingTime();
            if (workingTime == null)
            {
                await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.THEREWEREANERRORDURINGPROCESSING, AppResources.CLOSE);
                return;
            }
            if (DateTime.Now < workingTime.BeginTime || DateTime.Now > workingTime.EndTime)
            {
                await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.TIMEOUTADVANCE, AppResources.CLOSE);
                return;
            }
            await NavigationService.NavigateAsync("AdvanceBeforeDividendPage", new NavigationParameters { { ParameterConstants.CashAdvance, row } });
        }
    }
}
