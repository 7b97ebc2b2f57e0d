/*
 * Backs the rights-exercise screen. It loads cash and stock dividends, rights issues and voting
 * rights for a date range, filters them by a chosen status, and sizes each list's on-screen height
 * from its row count. The range starts as the last 60 days and is changed by round trips to a
 * calendar page, whose chosen date arrives through OnNavigatedTo; a plain return to the page
 * reloads the lists instead. A menu leads to the dividend-advance pages. The advance handler
 * recomputes the credited amount and fee of one row and keeps running totals in the last row of
 * LsCashAdvanceDividend, while a shared tap counter and the IsLoading flag keep repeated taps from
 * opening several detail pages.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuateLor.Portable.Configurations;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.CustodyModel;
using QuateLor.Portable.Models.RightExercise;
using QuateLor.Portable.Models.RightExerciseAdvance;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.RightExercise;
using QuateLor.Portable.Services.RightExerciseAdvance;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.Custody
{
    public class RightExercisePageViewModel : ViewModelBase
    {
        /// <summary>
        /// Busy flag shared by LoadDataRightExercise and the two detail handlers; each returns at
        /// once while it is set, so a tap or search during a load is ignored.
        /// </summary>
        private bool isLoading;

        public bool IsLoading
        {
            get
            {
                return isLoading;
            }
            set
            {
                SetProperty(ref isLoading, value);
            }
        }

        private bool isLoadingCashAdvance;

        public bool IsLoadingCashAdvance
        {
            get
            {
                return isLoadingCashAdvance;
            }
            set
            {
                SetProperty(ref isLoadingCashAdvance, value);
            }
        }

        /// <summary>
        /// Advance fee rate taken from the first row of the advance data when menu key "1" is
        /// chosen; it is 0 until then, which makes the credited amount equal the requested one.
        /// </summary>
        private double _feePercent;

        /// <summary>
        /// List heights in layout units, set in LoadDataRightExercise from each list's row count.
        /// </summary>
        private double _heightOfCashDividend;

        public double HeightOfCashDividend
        {
            get { return _heightOfCashDividend; }
            set { SetProperty(ref _heightOfCashDividend, value); }
        }

        private double _heightOfRightsIssue;

        public double HeightOfRightsIssue
        {
            get { return _heightOfRightsIssue; }
            set { SetProperty(ref _heightOfRightsIssue, value); }
        }

        private double _heightOfVoteRights;

        public double HeightOfVoteRights
        {
            get { return _heightOfVoteRights; }
            set { SetProperty(ref _heightOfVoteRights, value); }
        }

        /// <summary>
        /// Range bounds kept as dd/MM/yyyy strings and passed unchanged to the rights service.
        /// </summary>
        private string _fromDate;

        public string FromDate
        {
            get { return _fromDate; }
            set { SetProperty(ref _fromDate, value); }
        }

        private string _toDate;

        public string ToDate
        {
            get { return _toDate; }
            set { SetProperty(ref _toDate, value); }
        }

        /// <summary>
        /// Position in DataStatus chosen as the status filter; 0 and -1 show every row, and any
        /// value outside 0 to 9 reads DataStatus[10].
        /// </summary>
        private int _selectIndex;

        public int SelectIndex
        {
            get { return _selectIndex; }
            set { SetProperty(ref _selectIndex, value); }
        }

        private List<CashDividendAdvanceModel> _lsCashDividendAdvance;

        public List<CashDividendAdvanceModel> LsCashDividendAdvance
        {
            get { return _lsCashDividendAdvance; }
            set { SetProperty(ref _lsCashDividendAdvance, value); }
        }

        private List<StatusModelRights> _dataStatus;

        public List<StatusModelRights> DataStatus
        {
            get { return _dataStatus; }
            set { SetProperty(ref _dataStatus, value); }
        }

        private readonly IRightExerciseService _rightExerciseService;

        private readonly IPageDialogService _dialogService;

        private readonly IRightExerciseAdvanceServices _exerciseAdvanceServices;

        public ICommand ClickSearchTabRightExerciseCommand { get; set; }

        public ICommand NavigationCommand { get; set; }

        public ICommand AdvanceValueRequestedCommand { get; set; }

        public ICommand GridCashDividendCommand { get; set; }

        private ObservableCollection<CashDividendandStockDividend> _lsStockDividends;

        public ObservableCollection<CashDividendandStockDividend> LsStockDividends
        {
            get { return _lsStockDividends; }
            set { SetProperty(ref _lsStockDividends, value); }
        }

        private ObservableCollection<RightsIssue> _lsRightsIssues;

        public ObservableCollection<RightsIssue> LsRightsIssues
        {
            get { return _lsRightsIssues; }
            set { SetProperty(ref _lsRightsIssues, value); }
        }

        private ObservableCollection<VotingRights> _lsVotingRightses;

        public ObservableCollection<VotingRights> LsVotingRightses
        {
            get { return _lsVotingRightses; }
            set { SetProperty(ref _lsVotingRightses, value); }
        }

        private RightExerciseOverviewData _overviewDatas;

        public RightExerciseOverviewData OverviewDatas
        {
            get { return _overviewDatas; }
            set { SetProperty(ref _overviewDatas, value); }
        }

        private List<CustInfo> _lsCustInfo;

        public List<CustInfo> LsCustInfo
        {
            get { return _lsCustInfo; }
            set { SetProperty(ref _lsCustInfo, value); }
        }

        /// <summary>
        /// Advance rows edited through AdvanceValueRequestTo; the last item holds the running
        /// totals that each edit adjusts.
        /// </summary>
        private List<CashAdvanceDividend> _lsCashAdvanceDividend;

        public List<CashAdvanceDividend> LsCashAdvanceDividend
        {
            get { return _lsCashAdvanceDividend; }
            set { SetProperty(ref _lsCashAdvanceDividend, value); }
        }

        private AdvanceDividendData _advanceDividendData;

        public AdvanceDividendData AdvanceDividendData
        {
            get
            {
                return _advanceDividendData;
            }
            set
            {
                SetProperty(ref _advanceDividendData, value);
            }
        }

        /// <summary>
        /// Whether the menu popup is shown; NavigationCommand flips it and MenuOrdersAsync closes
        /// it before acting.
        /// </summary>
        private bool _isPopup;

        public bool IsPopup
        {
            get { return _isPopup; }
            set { SetProperty(ref _isPopup, value); }
        }

        public ICommand RightsIssueDetailCommand { get; set; }
        public ICommand SelectCalenderCommand { get; private set; }
        public DelegateCommand<string> MenuCommand { get; set; }

        /// <summary>
        /// Counts detail taps since the page was last returned to; only the first tap opens a page,
        /// and OnNavigatedTo resets it to 0.
        /// </summary>
        private int _dubleClick;

        /// <summary>
        /// Counts advance edits so that only the first pass through AdvanceValueRequestTo shows an
        /// alert; it is set back to 0 when an edit finishes.
        /// </summary>
        private int _numberAdvanceValueRequested;

        private readonly IPropertyService _propertyService;

        /// <summary>
        /// Wires each command to its handler and fills the default date range and status list
        /// before the page first appears, so a load can run on the first navigation.
        /// </summary>
        public RightExercisePageViewModel(INavigationService navigationService,
                IRightExerciseService rightExerciseService, IRightExerciseAdvanceServices exerciseAdvanceServices,
                IPageDialogService dialogService, IPropertyService propertyService
        )
                : base(navigationService)
        {
            _rightExerciseService = rightExerciseService;
            _exerciseAdvanceServices = exerciseAdvanceServices;
            _dialogService = dialogService;
            _propertyService = propertyService;
            // The menu task is started without being awaited, so the command returns before the
            // service call or navigation completes.
            MenuCommand = new DelegateCommand<string>((key) =>
            {
                MenuOrdersAsync(key);
            });
            NavigationCommand = new DelegateCommand(() =>
             {
                 // Assigns the negation and tests the new value, so each run flips IsPopup; the
                 // inner assignment repeats the value already set.
                 if (IsPopup = !IsPopup)
                     IsPopup = true;
             });
            ClickSearchTabRightExerciseCommand = new Command(ClickSearchTabRightExercise);
            SelectCalenderCommand = new Command<string>(SelectCalender);
            AdvanceValueRequestedCommand = new Command<CashAdvanceDividend>(AdvanceValueRequestTo);
            GridCashDividendCommand = new Command<CashDividendandStockDividend>(DetailCashDividend);
            RightsIssueDetailCommand = new Command<RightsIssue>(RightsIssueDetail);
            InitDataDefault();
        }

        /// <summary>
        /// Key "1" fetches the advance data, keeps its fee rate in _feePercent, and opens the
        /// advance page only when MessageChecktime is empty; otherwise it shows the time-out alert.
        /// Key "2" opens the advance history, and any other key only closes the popup.
        /// </summary>
        private async Task MenuOrdersAsync(string key)
        {
            if (IsPopup)
                IsPopup = false;
            switch (key)
            {
                case "1":
                    AdvanceDividendData = await _exerciseAdvanceServices.GetAdvanceDividend();
                    if (AdvanceDividendData == null)
                        return;
                    // The null-conditional chain hands ConvertToDouble a null when the table is
                    // missing or has no rows.
                    _feePercent = NumberHelpers.ConvertToDouble(AdvanceDividendData.Table?.FirstOrDefault()?.FeePercent);
                    if(string.IsNullOrEmpty(AdvanceDividendData.MessageChecktime))
                        await NavigationService.NavigateAsync("CashDividendAdvancePage");
                    else
                    {
                        await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.TIMEOUTADVANCE, "OK");
                    }
                    
                    break;
                case "2":
                    await NavigationService.NavigateAsync("HistoryCashDividendAdvancePage");
                    break;
            }
        }

        /// <summary>
        /// Opens the rights-issue detail page with the issue's MaQuyen and TinhTrangQuyen values.
        /// The counter is raised even when the busy flag blocks the tap, so only the first tap
        /// after a return to the page navigates.
        /// </summary>
        private void RightsIssueDetail(RightsIssue obj)
        {
            _dubleClick++;
            if (IsLoading) return;
            IsLoading = true;
            
                if (_dubleClick == 1)
                {
                    var param = new NavigationParameters();
                    param.Add(AppConstants.ParameterConstants.RightsIssue, obj.MaQuyen);
                    param.Add(AppConstants.ParameterConstants.RightsStatus, obj.TinhTrangQuyen);
                    // Navigation is not awaited, so IsLoading is cleared straight after the call
                    // starts.
                    NavigationService.NavigateAsync("BuyingRequestDetailsPage",param);
                }
            
            IsLoading = false;
        }

        /// <summary>
        /// Same pattern as RightsIssueDetail for a dividend row, but it passes the whole row
        /// object, which RightsDetailsPageViewModel reads under the CashDividen key; a null row is
        /// ignored.
        /// </summary>
        private void DetailCashDividend(CashDividendandStockDividend obj)
        {
            _dubleClick++;
            if(IsLoading) return;
            IsLoading = true;
            if (obj != null)
            {
        
                if (_dubleClick == 1)
                {
                    var param = new NavigationParameters();
                    param.Add(AppConstants.ParameterConstants.CashDividen, obj);
                    NavigationService.NavigateAsync("RightsDetailsPage",param);
                }
            }
            IsLoading = false;
        }

        /// <summary>
        /// Recomputes one advance row after its requested amount is edited. The text is parsed as a
        /// whole number and clamped to the range 0 to Sotiencotheut, with an alert on the first
        /// pass, and the credited amount and fee are derived from the result. Rows without a
        /// Purchaserightid are left untouched.
        /// </summary>
        private async void AdvanceValueRequestTo(CashAdvanceDividend obj)
        {
            if (obj != null)
            {
                _numberAdvanceValueRequested++;
                if (obj.Purchaserightid == null) return;
                // Const supplies the day count used in the fee formula below.
                var soNgayUT = NumberHelpers.ConvertToDouble(obj.Const);
                long soTienYeuCauUng;
                // Text that is not a whole number, such as "1,000" or "12.5", fails to parse and
                // is treated as 0 with the NOTIFY2 alert.
                var ok = long.TryParse(obj.AdvanceValueRequested, out soTienYeuCauUng);
                if (!ok)
                {
                    soTienYeuCauUng = 0;
                    if (_numberAdvanceValueRequested == 1)
                    {
                        await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.NOTIFY2, "OK");
                    }
                }
                else if (soTienYeuCauUng > 0)
                {
                    // An amount above the available Sotiencotheut is cut down to it, so 5,000,000
                    // requested with 3,000,000 available becomes 3,000,000. Exactly 0 falls
                    // through every branch and stays 0 without an alert.
                    if (soTienYeuCauUng > NumberHelpers.ConvertToDouble(obj.Sotiencotheut))
                    {
                        soTienYeuCauUng = (long)NumberHelpers.ConvertToDouble(obj.Sotiencotheut);
                        if (_numberAdvanceValueRequested == 1)
                        {
                            await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.NOTIFY1, "OK");
                        }
                    }
                }
                else if (soTienYeuCauUng < 0)
                {
                    soTienYeuCauUng = 0;
                    if (_numberAdvanceValueRequested == 1)
                    {
                        await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.NOTIFY2, "OK");
                    }
                }

                // Credited = requested / (1 + fee rate × days). For example, with 1,000,000
                // requested, _feePercent 0.0005 and 10 days: 1,000,000 / 1.005 ≈ 995,025 credited
                // and a fee of 4,975. _feePercent is the rate read with the advance data.
                var soTienDuTinhGD = (long)Math.Round(soTienYeuCauUng / (1 + _feePercent * soNgayUT), 0);

                // Taking the fee as the difference, rather than from the rate, keeps credited plus
                // fee exactly equal to the requested amount whatever the rounding.
                var phiUT = soTienYeuCauUng - soTienDuTinhGD;
                // The clamped value is written back so the row shows the amount actually used.
                obj.AdvanceValueRequested = soTienYeuCauUng.ToString();
                obj.AmountToBeCredited = soTienDuTinhGD;
                obj.AdvanceFee = phiUT;

                // The last list item holds the totals; Last() needs the list to hold at least one
                // item, and the null check only covers a null item.
                var phn = LsCashAdvanceDividend.Last();
                if (phn != null)
                {
                    // Each total moves by the difference between this row's new and previous
                    // values rather than being summed again; a row changed from 500,000 to 800,000
                    // adds 300,000 to the total requested.
                    var x = NumberHelpers.ConvertToDouble(phn.AdvanceValueRequested) + (soTienYeuCauUng - obj.AdvanceValueRequestedPrv);
                    // The total is written with the English culture so its decimal format does not
                    // follow the device locale.
                    LsCashAdvanceDividend.Last().AdvanceValueRequested = x.ToString(AppSettings.EnglishCultureInfo);
                    LsCashAdvanceDividend.Last().AmountToBeCredited += (soTienDuTinhGD - obj.AmountToBeCreditedPrv);
                    LsCashAdvanceDividend.Last().AdvanceFee += (phiUT - obj.AdvanceFeePrv);

                    // Storing the new values as the previous ones makes the next edit of this row
                    // adjust the totals by its own change only.
                    obj.AdvanceValueRequestedPrv = soTienYeuCauUng;
                    obj.AmountToBeCreditedPrv = soTienDuTinhGD;
                    obj.AdvanceFeePrv = phiUT;
                    
                }
                _numberAdvanceValueRequested = 0;
                
            }
        }

        /// <summary>
        /// Reloads using the current range and status filter.
        /// </summary>
        public async void ClickSearchTabRightExercise()
        {
            await LoadDataRightExercise(FromDate, ToDate);
        }

        /// <summary>
        /// Opens the calendar for one bound. Key "0" sends the FromDate marker with the current
        /// start date, and key "1" sends the ToDate marker with the current end date; any other key
        /// opens it with no parameters. The chosen date comes back through OnNavigatedTo under the
        /// same key.
        /// </summary>
        private async void SelectCalender(string key)
        {
            
            var param = new NavigationParameters();
            if (key == "0")
            {
                param.Add(AppConstants.ParameterConstants.FromDate, 1);
                param.Add(AppConstants.ParameterConstants.CurrentDate, FromDate);
            }

            if (key == "1")
            {
                param.Add(AppConstants.ParameterConstants.ToDate, 2);
                param.Add(AppConstants.ParameterConstants.CurrentDate, ToDate);
            }

            await NavigationService.NavigateAsync("CalendarPage", param);
        }

        /// <summary>
        /// A returned FromDate or ToDate only updates that bound and returns without reloading or
        /// resetting the tap counter; any other non-null return reloads the lists. _dubleClick is
        /// reset whenever no date came back, so the next detail tap works again.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters); 
            if (parameters != null)
            {
                if (parameters.ContainsKey(AppConstants.ParameterConstants.FromDate))
                {
                    // The value is cast to DateTime, so the calendar page must return a DateTime
                    // under this key.
                    DateTime date = (DateTime) parameters[AppConstants.ParameterConstants.FromDate];
                    FromDate = date.ToString("dd/MM/yyyy");
                    return;
                }

                if (parameters.ContainsKey(AppConstants.ParameterConstants.ToDate))
                {
                    DateTime date = (DateTime) parameters[AppConstants.ParameterConstants.ToDate];
                    ToDate = date.ToString("dd/MM/yyyy");
                    return;
                }

                await LoadDataRightExercise(FromDate, ToDate);
            }
            _dubleClick = 0;
        }

        /// <summary>
        /// Sets the range to the 60 days ending now and loads the status choices that
        /// LoadDataRightExercise indexes into.
        /// </summary>
        void InitDataDefault()
        {
            var dateTime = DateTime.Now;
            var tongQuaKhu = dateTime - TimeSpan.FromDays(60);
            FromDate = tongQuaKhu.ToString("dd/MM/yyyy");
            ToDate = dateTime.ToString("dd/MM/yyyy");
            DataStatus = new List<StatusModelRights>(DataStatusRights.Data());

        }

        /// <summary>
        /// Maps SelectIndex to a status name and fetches all three tables for the range. It keeps
        /// the rows whose status text contains that name, or all rows for index 0 or -1, then sets
        /// each list's height. Any exception is swallowed and IsLoading is still cleared
        /// afterwards.
        /// </summary>
        private async Task LoadDataRightExercise(string fromDate, string toDate)
        {
            try
            {
                if (IsLoading)
                    return;
                IsLoading = true;
                string Selected;
                // Indexes 0 to 9 pick the matching entry and every other value, including -1,
                // picks entry 10, so DataStatus must hold at least 11 entries.
                if (SelectIndex == 0)
                {
                    Selected = DataStatus[0].Name;
                }
                else if (SelectIndex == 1)
                {
                    Selected = DataStatus[1].Name;
                }
                else if (SelectIndex == 2)
                {
                    Selected = DataStatus[2].Name;
                }
                else if (SelectIndex == 3)
                {
                    Selected = DataStatus[3].Name;
                }
                else if (SelectIndex == 4)
                {
                    Selected = DataStatus[4].Name;
                }
                else if (SelectIndex == 5)
                {
                    Selected = DataStatus[5].Name;
                }
                else if (SelectIndex == 6)
                {
                    Selected = DataStatus[6].Name;
                }
                else if (SelectIndex == 7)
                {
                    Selected = DataStatus[7].Name;
                }
                else if (SelectIndex == 8)
                {
                    Selected = DataStatus[8].Name;
                }
                else if (SelectIndex == 9)
                {
                    Selected = DataStatus[9].Name;
                }
                else
                {
                    Selected = DataStatus[10].Name;
                }

                OverviewDatas = await _rightExerciseService.GetRightExercise(fromDate, toDate);
                // Index 0 and -1 show every row unfiltered.
                if (SelectIndex == 0 || SelectIndex == -1)
                {
                    LsStockDividends = new ObservableCollection<CashDividendandStockDividend>(OverviewDatas.Table);
                    LsRightsIssues = new ObservableCollection<RightsIssue>(OverviewDatas.Table1);
                    LsVotingRightses = new ObservableCollection<VotingRights>(OverviewDatas.Table2);
                }
                else
                {
                    LsStockDividends = new ObservableCollection<CashDividendandStockDividend>();
                    LsRightsIssues = new ObservableCollection<RightsIssue>();
                    LsVotingRightses = new ObservableCollection<VotingRights>();
                    foreach (var cashDividendandStockDividend in OverviewDatas.Table)
                    {
                        // The match is a case-sensitive substring test, so a status name found
                        // inside a longer status text also matches.
                        if (cashDividendandStockDividend.RightsStatus.Contains(Selected))
                        {
                            LsStockDividends.Add(cashDividendandStockDividend);
                        }
                    }

                    foreach (var rightsIssue in OverviewDatas.Table1)
                    {
                        if (rightsIssue.TinhTrangQuyen.Contains(Selected))
                        {
                            LsRightsIssues.Add(rightsIssue);
                        }
                    }

                    foreach (var votingRiglt in OverviewDatas.Table2)
                    {
                        if (votingRiglt.CRStatusDetail.Contains(Selected))
                        {
                            LsVotingRightses.Add(votingRiglt);
                        }
                    }
                }

                // A list with more than 5 rows gets a fixed cap, a shorter one gets its row count
                // times a fixed row height, and an empty one gets 20. For example, 3 dividend rows
                // give 3 × 77 = 231 and 6 give 360.
                if (LsStockDividends.Any())
                {
                    if (LsStockDividends.Count > 5)
                    {
                        HeightOfCashDividend = 360;
                    }
                    else
                    {
                        HeightOfCashDividend = LsStockDividends.Count * 77;
                    }
                }
                else
                {
                    HeightOfCashDividend = 20;
                }

                // Rights issues use rows of 54 with a cap of 300, so 4 rows give 216.
                if (LsRightsIssues.Any())
                {
                    if (LsRightsIssues.Count > 5)
                    {
                        HeightOfRightsIssue = 300;
                    }
                    else
                    {
                        HeightOfRightsIssue = LsRightsIssues.Count * 54;
                    }
                }
                else
                {
                    HeightOfRightsIssue = 20;
                }

                // Voting rights use rows of 59 with a cap of 350, so 5 rows give 295.
                if (LsVotingRightses.Any())
                {
                    if (LsVotingRightses.Count > 5)
                    {
                        HeightOfVoteRights = 350;
                    }
                    else
                    {
                        HeightOfVoteRights = LsVotingRightses.Count * 59;
                    }
                }
                else
                {
                    HeightOfVoteRights = 20;
                }

            }
            catch (Exception)
            {
            }

            // Reached after success or a swallowed exception, so the busy flag is cleared once a
            // load has got past the guard.
            IsLoading = false;

        }
    }
}
