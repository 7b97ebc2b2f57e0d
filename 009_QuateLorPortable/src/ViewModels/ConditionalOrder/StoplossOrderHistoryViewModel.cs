/*
 * Drives a search screen for stop-loss order history. The date range starts as the last three
 * months, and the strings are kept in dd/MM/yyyy form for both the calendar page and the service.
 * Other screens are reached by navigation: a picked row opens the order detail, a waiting order
 * can open that page in cancel mode, and a symbol can open the right detail page. A search reads
 * SelectedIndex and StockCode and turns them into the service's status index and stock filter. It
 * then replaces the bound list and sets IsLoadView around the call. A flag on the application
 * object can force the next search onto one status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuateLor.Portable.Configurations;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.ConditionalOrder;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.ConditionalOrder;
using Microsoft.AppCenter.Crashes;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace QuateLor.Portable.ViewModels.ConditionalOrder
{
    public class StoplossOrderHistoryViewModel : ViewModelBase
    {
        #region Members
        private string _stockCode;
        private bool _isLoadView;
        private string _selectedIndex;
        private string _toDate;
        private string _fromDate;
        /// <summary>
        /// Set in the constructor to 90 days before the moment of construction, including the time
        /// of day.
        /// </summary>
        private DateTime _dayExpired;
        private bool _isCheckFromDateExpired;
        private bool _isCheckToDateExpired;
        private readonly IConditionalOrderService _conditionalOrderService;
        private readonly IPageDialogService _pageDialogService;
        private readonly INavigationService _navigationService;
        private List<HistoryStoplossModel> _listHistoryStoploss;
        #endregion
        #region Properties
        public DateTime DayExpired
        {
            get => _dayExpired;
            set => SetProperty(ref _dayExpired, value);
        }
        public bool IsCheckFromDateExpired
        {
            get => _isCheckFromDateExpired;
            set => SetProperty(ref _isCheckFromDateExpired, value);
        }
        public bool IsCheckToDateExpired
        {
            get => _isCheckToDateExpired;
            set => SetProperty(ref _isCheckToDateExpired, value);
        }
        public bool IsLoadView
        {
            get => _isLoadView;
            set => SetProperty(ref _isLoadView, value);
        }
        public string SelectedIndex
        {
            get => _selectedIndex;
            set => SetProperty(ref _selectedIndex, value);
        }
        public string StockCode
        {
            // The getter turns null into an empty string and upper-cases the code, so an unset
            // code reaches ModifyCommand as empty and is sent as "ALL".
            get => (_stockCode ?? "").ToUpper();
            set => SetProperty(ref _stockCode, value);
        }
        public string FromDate
        {
            get => _fromDate;
            set => SetProperty(ref _fromDate, value);
        }
        public string ToDate
        {
            get => _toDate;
            set => SetProperty(ref _toDate, value);
        }
        public List<HistoryStoplossModel> ListHistoryStoploss
        {
            get => _listHistoryStoploss;
            set => SetProperty(ref _listHistoryStoploss, value);
        }
        public List<StatusModel> ListStatusCombobox { get; set; }

        public ICommand SelectDateCommand { get; private set; }
        public ICommand SearchCommand { get; set; }

        public ICommand NavigationCancelCommand { get; set; }
        public ICommand NavigationRightDetailCommand { get; set; }
        public ICommand GridItemTapCommand { get; set; }
        #endregion

        #region Contructor

        public StoplossOrderHistoryViewModel(IConditionalOrderService conditionalOrderService, INavigationService navigationService, IPageDialogService pageDialogService) : base(navigationService)
        {
            _pageDialogService = pageDialogService;
            _navigationService = navigationService;
            _conditionalOrderService = conditionalOrderService;
            // Both expiry flags start true and nothing in this class changes them.
            IsCheckFromDateExpired = true;
            IsCheckToDateExpired = true;
            DayExpired = DateTime.Now - TimeSpan.FromDays(90);
            // FromDate starts from today at midnight moved back three months, while ToDate uses
            // the current moment; both keep only the day, month and year.
            FromDate = (DateTime.Today.AddMonths(-3)).ToString("dd/MM/yyyy");
            ToDate = (DateTime.Now).ToString("dd/MM/yyyy");
            SelectDateCommand = new Command<string>(SelectDate);
            SearchCommand = new DelegateCommand(ModifyCommand);
            // The lambda awaits GridItemTap, so navigation errors reach the try block there.
            GridItemTapCommand = new DelegateCommand<GridTappedEventArgs>(async obj =>
            {
                await GridItemTap(obj);
            });
            NavigationCancelCommand = new DelegateCommand<HistoryStoplossModel>(OpenCancelOrderPage);
            NavigationRightDetailCommand = new DelegateCommand<HistoryStoplossModel>(OpenRightDetailPage);
            // The list is built once, with text from the resource strings; ids 1 and 2 name one
            // entry each, while the last four entries all carry id 3.
            ListStatusCombobox = new List<StatusModel>
            {
                new StatusModel{Id = 1, Name =  AppResources._1111168},
                new StatusModel{Id = 2, Name =  AppResources._1111226},
                new StatusModel{Id = 3, Name =  AppResources.SUCCESS},
                new StatusModel{Id = 3, Name =  AppResources._1111198},
                new StatusModel{Id = 3, Name = AppResources.CANCELLED},
                new StatusModel{Id = 3, Name =  AppResources._1111199},
            };
        }


        #endregion
        #region Methods
        private async Task GridItemTap(GridTappedEventArgs obj)
        {
            try
            {
                if (obj != null && obj.RowData != null)
                {
                    // The `as` cast gives null for a row of any other type, and that null is still
                    // sent as the navigation parameter.
                    var model = obj.RowData as HistoryStoplossModel;
                    var parameterNav = new NavigationParameters
                    {
                        {
                            TradingConstants.StoplossHistory, model
                        }
                    };
                    await _navigationService.NavigateAsync("DetailConditionalOrderBookPage", parameterNav);
                }
            }
            catch (Exception ex)
            {
                // Failures are reported to the crash helper and not rethrown, so a failed tap
                // leaves the user on the current page.
                CrashesHelper.TrackError(ex);
            }
        }

        private async void OpenCancelOrderPage(HistoryStoplossModel obj)
        {
            // The detail page opens in cancel mode only when the status text matches this literal
            // exactly; any other status does nothing.
            if(obj.StatusName == "Chờ kích hoạt")
            {
                var parameters = new NavigationParameters
                {
                    {
                        TradingConstants.StoplossHistory, obj
                        },
                        {
                            "cancel", "Cancel"

                            }
                };
                await _navigationService.NavigateAsync("DetailConditionalOrderBookPage", parameters);
            }
        }

        private async void OpenRightDetailPage(HistoryStoplossModel obj)
        {
            // Only the symbol is passed, under the "stock" key.
            var parameters = new NavigationParameters
            {
              {  "stock",obj.Symbol} 
            };

            await _navigationService.NavigateAsync("RightDetailPage", parameters);
        }

        /// <summary>
        /// Maps SelectedIndex to the service's status index: "1" to "4" give 0 to 3, while "0",
        /// null or empty give 9999 and are normalised to "0". Any other value gives 4. For example,
        /// "3" is sent as 2.
        /// </summary>
        public async void ModifyCommand()
        {
            IsLoadView = true;
            int index;
            string stockcode;
            // Assumes the running application is App; the flag set elsewhere forces status "3",
            // and it is cleared so it applies to one search only.
            var app = Xamarin.Forms.Application.Current as App;
            if (app.IsNotiFailEzstoploss)
            {
                SelectedIndex = "3";
                app.IsNotiFailEzstoploss = false;
            }
            if (SelectedIndex == "0" || string.IsNullOrEmpty(SelectedIndex))
            {
                index = 9999;
                SelectedIndex = "0";
                
            }
            else if (SelectedIndex == "1")
            {
                
                index = 0;
            }
            else if (SelectedIndex == "2")
            {
               
                index = 1;
            }
            else if (SelectedIndex == "3")
            {
              
                index = 2;
            }
            else if (SelectedIndex == "4")
            {
                
                index = 3;
            }
            else
            {
              
                index = 4;
            }
            if (string.IsNullOrEmpty(StockCode))
            {
                stockcode = "ALL";
            }
            else
            {
                stockcode = StockCode;
            }
            
            // Dates are passed as the dd/MM/yyyy strings held in FromDate and ToDate, without
            // parsing.
            var dataHistory = await _conditionalOrderService.GetHistoryStoploss(index, FromDate, ToDate, stockcode);
            // A null or empty result becomes a new empty list, so the grid never sees null after a
            // search. A non-empty result is cast, which works only if the service returns a
            // List<HistoryStoplossModel>.
            if(dataHistory != null)
            {
                if (dataHistory.Any())
                {
                    ListHistoryStoploss = (List<HistoryStoplossModel>)dataHistory;
                }
                else
                {
                    ListHistoryStoploss = new List<HistoryStoplossModel>();
                }
            }
            else
            {
                ListHistoryStoploss = new List<HistoryStoplossModel>();
            }
            IsLoadView = false;
            
        }

        /// <summary>
        /// Key "0" edits the start date and key "1" the end date. Each sends a marker value and the
        /// current date string. Any other key opens the calendar with no parameters.
        /// </summary>
        private async void SelectDate(string key)
        {
            var parameter = new NavigationParameters();
            if (key == "0")
            {
                parameter.Add("FromDate", 1);
                parameter.Add("CurrentDate", FromDate);
            }

            if (key == "1")
            {
                parameter.Add("ToDate", 2);
                parameter.Add("CurrentDate", ToDate);
            }
            await _navigationService.NavigateAsync("CalendarPage", parameter);
        }
        #endregion

        /// <summary>
        /// A plain id and name pair used for the status choices in ListStatusCombobox.
        /// </summary>
        public class StatusModel
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }
    }
}
