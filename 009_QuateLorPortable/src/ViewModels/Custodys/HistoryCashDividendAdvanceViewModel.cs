using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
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
using Syncfusion.SfDataGrid.XForms;
using static QuateLor.Portable.Configurations.AppConstants;

namespace QuateLor.Portable.ViewModels.Custodys
{
    /// <summary>
    /// The client's dividend advances made between two dates; tapping a pending one offers to cancel it.
    /// </summary>
    public class HistoryCashDividendAdvanceViewModel : ViewModelBase
    {
        /// <summary>The gateway's status of an advance waiting for approval, the only one that can be cancelled.</summary>
        private const string PendingStatus = "1";
        private const string CancelledStatus = "3";

        private readonly IRightExerciseAdvanceServices _advanceServices;
        private readonly IPageDialogService _dialogService;
        private string _startHistoryDate;
        private string _endHistoryDate;
        private List<AdvanceDividendceHistory> _lsAdvanceDividendceHistories = new List<AdvanceDividendceHistory>();
        private bool _isBusy;

        public HistoryCashDividendAdvanceViewModel(INavigationService navigationService, IRightExerciseAdvanceServices advanceServices,
            IPageDialogService dialogService)
            : base(navigationService)
        {
            _advanceServices = advanceServices;
            _dialogService = dialogService;
            StartHistoryDate = DateTime.Now.AddDays(-30).ToString("dd/MM/yyyy");
            EndHistoryDate = DateTime.Now.ToString("dd/MM/yyyy");
            TextBtn = AppResources.ResourceManager.GetString("SEARCH", AppResources.Culture);
            ClickSearchCommand = new DelegateCommand(async () => await LoadAsync());
            SelectStartCommand = new DelegateCommand(async () => await NavigationService.NavigateAsync("CalendarPage",
                new NavigationParameters { { ParameterConstants.FromDate, 1 }, { ParameterConstants.CurrentDate, StartHistoryDate } }));
            SelectEndCommand = new DelegateCommand(async () => await NavigationService.NavigateAsync("CalendarPage",
                new NavigationParameters { { ParameterConstants.ToDate, 2 }, { ParameterConstants.CurrentDate, EndHistoryDate } }));
            GridTappedCommand = new DelegateCommand<GridTappedEventArgs>(async e => await CancelAsync(e?.RowData as AdvanceDividendceHistory));
            BackCommand = new DelegateCommand(async () => await NavigationService.GoBackAsync());
        }

        public ICommand ClickSearchCommand { get; }

        public ICommand SelectStartCommand { get; }

        public ICommand SelectEndCommand { get; }

        public ICommand GridTappedCommand { get; }

        public ICommand BackCommand { get; }

        public string TextBtn { get; }

        public string StartHistoryDate
        {
            get => _startHistoryDate;
            set => SetProperty(ref _startHistoryDate, value);
        }

        public string EndHistoryDate
        {
            get => _endHistoryDate;
            set => SetProperty(ref _endHistoryDate, value);
        }

        public List<AdvanceDividendceHistory> LsAdvanceDividendceHistories
        {
            get => _lsAdvanceDividendceHistories;
            set => SetProperty(ref _lsAdvanceDividendceHistories, value);
        }

        /// <summary>The rows the page mirrors from the grid's selection.</summary>
        public ObservableCollection<HistoryCashAdvanceDividend> SelectedSecurities { get; } = new ObservableCollection<HistoryCashAdvanceDividend>();

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        /// <summary>Back from CalendarPage only the picked date changes; any other arrival loads the history.</summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters.ContainsKey(ParameterConstants.FromDate) && parameters[ParameterConstants.FromDate] is DateTime from)
            {
                StartHistoryDate = from.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                return;
            }
            if (parameters.ContainsKey(ParameterConstants.ToDate) && parameters[ParameterConstants.ToDate] is DateTime to)
            {
                EndHistoryDate = to.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                return;
            }
            await LoadAsync();
        }

        private async Task LoadAsync()
        {
            if (IsBusy)
            {
                return;
            }
            try
            {
                IsBusy = true;
                var data = await _advanceServices.GetAdvanceDividendHistory(StartHistoryDate, EndHistoryDate);
                LsAdvanceDividendceHistories = data?.Table?.ToList() ?? new List<AdvanceDividendceHistory>();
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

        private async Task CancelAsync(AdvanceDividendceHistory row)
        {
            if (row == null || row.IadvStatus != PendingStatus || IsBusy)
            {
                return;
            }
            var question = string.Format(AppResources.CANCELADVANCEQUESTION, row.ContractNumber, row.PurchaseRightCode);
            if (!await _dialogService.DisplayAlertAsync(AppResources.CONFIRM, question, AppResources.CONFIRM, AppResources.CANCEL))
            {
                return;
            }
            var result = await _advanceServices.AdvanceDividendCancel(row.Advid, CancelledStatus, "");
            var message = result == null ? AppResources.THEREWEREANERRORDURINGPROCESSING
                : result.ReState == "0" ? AppResources.CANCELADVANCESUCCESS : result.ReMessage;
            await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, message, AppResources.CLOSE);
            await LoadAsync();
        }
    }
}
