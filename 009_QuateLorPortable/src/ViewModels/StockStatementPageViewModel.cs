/*
 * Drives a stock statement report screen. Its commands open a calendar page to pick the start or
 * end date, toggle an export popup, and open a modal detail page with the loaded list.
 * GetListStockStament checks the base-class date flags and fetches statements for FromDate to
 * ToDate from the injected service. It then publishes two lists: the raw result, and a flattened
 * copy with a header row before groups 1, 2 and 3. Three instance flags record which headers were
 * already added during one pass and are reset after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.AccountManagement;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.AccountManagement;
using QuateLor.Portable.ViewModels.AccountManagement;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels
{
    public class StockStatementPageViewModel : AccountManagementViewModelBase
    {
        /*FIELDS*/
        private bool _isPopup;

        /// <summary>
        /// Raw service result, which is also what the detail page receives.
        /// </summary>
        private List<StockStatement> _stockStatementList;

        /// <summary>
        /// Flattened list in which header rows, with only Date and IDGroup set, precede the items
        /// of each group.
        /// </summary>
        private List<StockStatement> _stockStatementListNoGroup;

        private IStockStatementService _stockStatementServie;
        private readonly IPageDialogService _pageDialogService;

        public List<StockStatement> StockStatementList
        {
            get => _stockStatementList;
            set => SetProperty(ref _stockStatementList, value);
        }

        public List<StockStatement> StockStatementListNoGroup
        {
            get => _stockStatementListNoGroup;
            set => SetProperty(ref _stockStatementListNoGroup, value);
        }

        public bool IsPopup { get => _isPopup; set => SetProperty(ref _isPopup, value); }

        public ICommand SelectStartDateRightExerciseCommand { get; set; }

        public ICommand SelectEndDateRightExerciseCommand { get; set; }

        public ICommand StockStatementDetailCommand { get; set; }

        public ICommand ShowPopUpExportCommand { get; set; }

        /*METHODS*/

        public StockStatementPageViewModel(INavigationService navigationService, IStockStatementService stockStatementServie, IPageDialogService pageDialogService)
            : base(navigationService, pageDialogService)
        {
            _stockStatementServie = stockStatementServie;
            _pageDialogService = pageDialogService;
            SelectStartDateRightExerciseCommand = new Command(SelectStartDateRightExercise);
            SelectEndDateRightExerciseCommand = new Command(SelectEndDateRightExercise);
            // Flips IsPopup on each execution, so the same command both opens and closes the
            // export popup.
            ShowPopUpExportCommand = new DelegateCommand(() => IsPopup = !IsPopup);
            StockStatementDetailCommand = new DelegateCommand(StockStatementDetail);
        }

        private async void StockStatementDetail()
        {
            // Nothing is navigated to until a list has been loaded; an empty loaded list still
            // navigates.
            if (StockStatementList != null)
            {
                var navParam = new NavigationParameters();
                // Passes the raw ungrouped list under the key the detail popup reads.
                navParam.Add("StockStatementPage", StockStatementList);
                await NavigationService.NavigateAsync("StockStatementDetailPopupPage", navParam, useModalNavigation: true);
            }
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Only a navigation that carries the GoBackDetail key forces portrait orientation;
            // other navigations leave orientation unchanged.
            if (parameters != null &&
                parameters.ContainsKey("GoBackDetail"))
            {
                DependencyService.Get<IOrientationHandler>().ForcePortrait();
            }
        }

        private async void SelectStartDateRightExercise()
        {
            var navParam = new NavigationParameters();
            // The calendar page gets the mode as an int plus the currently selected date to start
            // from.
            navParam.Add("FromDate", (int)CalendarMode.FromDate);
            navParam.Add("CurrentDate", FromDate);
            await NavigationService.NavigateAsync("CalendarPage", navParam);
        }

        private async void SelectEndDateRightExercise()
        {
            var navParam = new NavigationParameters();
            navParam.Add("ToDate", (int)CalendarMode.ToDate);
            navParam.Add("CurrentDate", ToDate);
            await NavigationService.NavigateAsync("CalendarPage", navParam);
        }

        /// <summary>
        /// Per-pass markers so each group's header is added once; they are shared instance state,
        /// cleared after the loop.
        /// </summary>
        private bool checkGroup1 = false;
        private bool checkGroup2 = false;
        private bool checkGroup3 = false;

        public async Task<bool> GetListStockStament()
        {
            try
            {
                // All three base-class date checks must pass; otherwise an alert is shown and
                // false is returned without calling the service.
                if (IsTodayOrderFrom && IsTodayOrderTo && IsCompareDate)
                {
                    // Get data period
                    var value = await _stockStatementServie.GetListStockState(FromDate, ToDate);
                    if (value != null && value.Any())
                    {
                        var convertData = new List<StockStatement>();
                        // The cast requires the service to return a List; any other collection
                        // type throws and ends in the catch below.
                        StockStatementList = (List<StockStatement>)value;
                        // Items keep their input order, and a header is inserted just before the
                        // first item of its group. Items whose Group is not 1, 2 or 3 appear only
                        // in the raw list.
                        foreach (var item in value)
                        {
                            if (item.Group == 1)
                            {
                                if (!checkGroup1)
                                {
                                    convertData.Add(new StockStatement
                                    {
                                        Date = AppResources._1111163,
                                        IDGroup = 3
                                    });
                                    checkGroup1 = true;
                                }
                                convertData.Add(item);
                            }

                            if (item.Group == 2)
                            {
                                if (!checkGroup2)
                                {
                                    // Header IDGroup is the flattened count plus 3; for example,
                                    // after a group-1 header and two items the count is 3, so the
                                    // group-2 header gets 6.
                                    var loop = convertData.Count + 3;
                                    convertData.Add(new StockStatement
                                    {
                                        Date = AppResources.DETAIL,
                                        IDGroup = loop
                                    });
                                    checkGroup2 = true;
                                }
                                convertData.Add(item);
                            }

                            if (item.Group == 3)
                            {
                                if (!checkGroup3)
                                {
                                    var loop = convertData.Count + 3;
                                    convertData.Add(new StockStatement
                                    {
                                        Date = AppResources._1111164,
                                        IDGroup = loop
                                    });
                                    checkGroup3 = true;
                                }
                                convertData.Add(item);
                            }
                        }
                        // Reset so the next call adds the headers again.
                        checkGroup1 = false;
                        checkGroup2 = false;
                        checkGroup3 = false;
                        StockStatementListNoGroup = convertData;
                    }
                    else
                    {
                        // A null or empty result clears both lists but still counts as success.
                        StockStatementList = new List<StockStatement>();
                        StockStatementListNoGroup = new List<StockStatement>();
                    }

                    return true;
                }
                else
                {
                    await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.CHECKDATEREPORT, "OK");
                }
                return false;
            }
            catch (Exception ex)
            {
                // Any failure, including one from the service or the alert, is reported to crash
                // tracking and yields false.
                CrashesHelper.TrackError(ex);
                return false;
            }
        }
    }
}
