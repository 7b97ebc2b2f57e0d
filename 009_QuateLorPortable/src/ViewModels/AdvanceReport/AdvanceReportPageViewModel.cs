using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.StockGatewayModel.ReportModel;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Report;
using static QuateLor.Portable.Configurations.AppConstants;

namespace QuateLor.Portable.ViewModels.AdvanceReport
{
    /// <summary>
    /// The sale-proceeds advance report: the advance contracts signed in the picked range
    /// (dd/MM/yyyy, at most 90 days), picked on CalendarPage.
    /// </summary>
    public class AdvanceReportPageViewModel : ViewModelBase
    {
        private const string DateFormat = "dd/MM/yyyy";
        private const int MaxDays = 90;

        private readonly IReportService _reportService;
        private readonly IPageDialogService _pageDialogService;
        private DateTime _startDate = DateTime.Today.AddDays(-30);
        private DateTime _endDate = DateTime.Today;
        private List<AdvanceLstModel> _advanceLstItemData = new List<AdvanceLstModel>();
        private bool _isProcess;
        private bool _isLoaded;

        public AdvanceReportPageViewModel(INavigationService navigationService, IReportService reportService,
            IPageDialogService pageDialogService) : base(navigationService)
        {
            _reportService = reportService;
            _pageDialogService = pageDialogService;
            SelectStartDateCommand = new DelegateCommand(async () => await PickDate(ParameterConstants.FromDate, StartDate));
            SelectEndDateCommand = new DelegateCommand(async () => await PickDate(ParameterConstants.ToDate, EndDate));
            SearchCommand = new DelegateCommand(async () => await LoadAsync());
        }

        public string StartDate => _startDate.ToString(DateFormat, CultureInfo.InvariantCulture);

        public string EndDate => _endDate.ToString(DateFormat, CultureInfo.InvariantCulture);

        public List<AdvanceLstModel> AdvanceLstItemData
        {
            get => _advanceLstItemData;
            set => SetProperty(ref _advanceLstItemData, value);
        }

        public bool IsProcess
        {
            get => _isProcess;
            set => SetProperty(ref _isProcess, value);
        }

        public DelegateCommand SelectStartDateCommand { get; }

        public DelegateCommand SelectEndDateCommand { get; }

        public DelegateCommand SearchCommand { get; }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters != null && parameters.ContainsKey(ParameterConstants.FromDate) && parameters[ParameterConstants.FromDate] is DateTime from)
            {
                _startDate = from.Date;
                RaisePropertyChanged(nameof(StartDate));
            }
            else if (parameters != null && parameters.ContainsKey(ParameterConstants.ToDate) && parameters[ParameterConstants.ToDate] is DateTime to)
            {
                _endDate = to.Date;
                RaisePropertyChanged(nameof(EndDate));
            }
            else if (!_isLoaded)
            {
                _isLoaded = true;
                await LoadAsync();
            }
        }

        private async Task PickDate(string key, string current)
        {
            await NavigationService.NavigateAsync("CalendarPage", new NavigationParameters
            {
                { key, true },
                { ParameterConstants.CurrentDate, current }
            });
        }

        private async Task LoadAsync()
        {
            if (_startDate > _endDate || _endDate > DateTime.Today || (DateTime.Today - _startDate).TotalDays > MaxDays)
            {
                await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.CHECKDATEREPORT, "OK");
                return;
            }
            try
            {
                IsProcess = true;
                AdvanceLstItemData = await _reportService.GetAdvanceLstAsync(StartDate, EndDate) ?? new List<AdvanceLstModel>();
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            finally
            {
                IsProcess = false;
            }
        }
    }
}
