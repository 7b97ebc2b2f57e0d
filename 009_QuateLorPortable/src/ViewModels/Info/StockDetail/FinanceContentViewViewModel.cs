/*
 * Loads one stock's financial statements for either yearly or quarterly periods. It exposes the
 * statement being shown as ListData, and the ten column labels from the response's header row as
 * Col1 to Col10. A caller must invoke initData first; it opens the balance sheet by year.
 * Afterwards SelectPageCommand switches statements by page key "0" to "3", and SelectDateType
 * switches the period and reloads the current page. Every loader follows the same steps: set
 * IsProcess, call the service, copy the header row, then show either a per-instance cached list
 * for that statement and period or the fresh rows, which then fill that cache. A null response or
 * an exception leaves an empty list.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.QuademexGateway;
using QuateLor.Portable.Services.CompanyFinancial;
using Prism.Commands;
using Prism.Ioc;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace QuateLor.Portable.ViewModels.Info.StockDetail
{
    public class FinanceContentViewViewModel : ViewModelBase
    {
        readonly IPropertyService _propertyService;
        readonly ICompanyFinancialService _companyFinancialService;
        /// <summary>
        /// Fixed per instance: every statement request made by this view model uses this one stock
        /// code.
        /// </summary>
        readonly String _stockCode;
        readonly INavigationService _navigationService;
        /// <summary>
        /// Backing fields for the ten column headers, filled from the first header row of each
        /// response. They are left unchanged when a response has no header row, so labels from the
        /// previously loaded statement can stay on screen.
        /// </summary>
        private string _col1;
        private string _col2;
        private string _col3;
        private string _col4;
        private string _col5;
        private string _col6;
        private string _col7;
        private string _col8;
        private string _col9;
        private string _col10;
        
        /// <summary>
        /// Page key: "0" balance sheet, "1" income statement, "2" the cash flow filled by
        /// GetDataCashFlowICF, "3" the cash flow filled by GetDataCashFlow. Any other key is stored
        /// but loads nothing.
        /// </summary>
        public string PageSelected
        {
            get => _pageSelected;
            set => SetProperty(ref _pageSelected, value);
        }

        public string DateType
        {
            get => _dateType;
            set => SetProperty(ref _dateType, value);
        }

        /// <summary>
        /// Quarterly balance sheet cache; the Y variant below holds yearly rows. The same naming
        /// holds for every cache pair that follows.
        /// </summary>
        public ObservableCollection<FinancialBalanceTable1> BalanceSheetListData
        {
            get => _balanceSheetListData;
            set => SetProperty(ref _balanceSheetListData, value);
        }


        public ObservableCollection<FinancialBalanceTable1> BalanceSheetListDataY
        {
            get => _balanceSheetListDataY;
            set => SetProperty(ref _balanceSheetListDataY, value);
        }

        public ObservableCollection<FinancialBalanceTable1> IncomeStatementListData
        {
            get => _incomeStatementListData;
            set => SetProperty(ref _incomeStatementListData, value);
        }


        public ObservableCollection<FinancialBalanceTable1> IncomeStatementListDataY
        {
            get => _incomeStatementListDataY;
            set => SetProperty(ref _incomeStatementListDataY, value);
        }

        public ObservableCollection<FinancialBalanceTable1> CashFlowListData
        {
            get => _cashFlowListData;
            set => SetProperty(ref _cashFlowListData, value);
        }


        public ObservableCollection<FinancialBalanceTable1> CashFlowListDataY
        {
            get => _cashFlowListDataY;
            set => SetProperty(ref _cashFlowListDataY, value);
        }

        /// <summary>
        /// Cache for page "2", from GetFinancialCashFlowData; CashFlowListData and
        /// CashFlowListDataY hold page "3".
        /// </summary>
        public ObservableCollection<FinancialBalanceTable1> CashFlowListDataICF
        {
            get => _cashFlowListDataICF;
            set => SetProperty(ref _cashFlowListDataICF, value);
        }


        public ObservableCollection<FinancialBalanceTable1> CashFlowListDataICFY
        {
            get => _cashFlowListDataICFY;
            set => SetProperty(ref _cashFlowListDataICFY, value);
        }

        /// <summary>
        /// The list shown by the view. It is always replaced by assignment rather than edited. When
        /// it is set from a cache it refers to the same collection instance, so editing its items
        /// would also change the cache.
        /// </summary>
        public ObservableCollection<FinancialBalanceTable1> ListData
        {
            get => _listData;
            set => SetProperty(ref _listData, value);
        }

        public string Col1
        {
            get => _col1;
            set => SetProperty(ref _col1, value);
        }
        public string Col2
        {
            get => _col2;
            set => SetProperty(ref _col2, value);
        }

        public string Col3
        {
            get => _col3;
            set => SetProperty(ref _col3, value);
        }
        public string Col4
        {
            get => _col4;
            set => SetProperty(ref _col4, value);
        }
        public string Col5
        {
            get => _col5;
            set => SetProperty(ref _col5, value);
        }
        public string Col6
        {
            get => _col6;
            set => SetProperty(ref _col6, value);
        }

        public string Col7
        {
            get => _col7;
            set => SetProperty(ref _col7, value);
        }
        public string Col8
        {
            get => _col8;
            set => SetProperty(ref _col8, value);
        }

        public string Col9
        {
            get => _col9;
            set => SetProperty(ref _col9, value);
        }
        public string Col10
        {
            get => _col10;
            set => SetProperty(ref _col10, value);
        }

        public DelegateCommand<string> SelectPageCommand
        {
            get;
            set;
        }


        private string _pageSelected;
        private int _language;
        private string _dateType;

        bool _isProcess;
        /// <summary>
        /// Busy flag, set true at the start of each loader. Every return path and the catch block
        /// set it back to false.
        /// </summary>
        public bool IsProcess
        {
            get => _isProcess;
            set => SetProperty(ref _isProcess, value);
        }

        private ObservableCollection<FinancialBalanceTable1> _listData;
        private ObservableCollection<FinancialBalanceTable1> _balanceSheetListDataY;
        private ObservableCollection<FinancialBalanceTable1> _balanceSheetListData;
        private ObservableCollection<FinancialBalanceTable1> _incomeStatementListData;
        private ObservableCollection<FinancialBalanceTable1> _incomeStatementListDataY;
        private ObservableCollection<FinancialBalanceTable1> _cashFlowListDataICF;
        private ObservableCollection<FinancialBalanceTable1> _cashFlowListDataICFY;
        private ObservableCollection<FinancialBalanceTable1> _cashFlowListData;
        private ObservableCollection<FinancialBalanceTable1> _cashFlowListDataY;

        public FinanceContentViewViewModel(IPropertyService propertyService, ICompanyFinancialService companyFinancialService, string stockCode, INavigationService navigationService) : base(navigationService)
        {
            _propertyService = propertyService;
            _companyFinancialService = companyFinancialService;
            _stockCode = stockCode;
            _navigationService = navigationService;
            // Starts with an empty list so bindings never see null before initData runs.
            ListData = new ObservableCollection<FinancialBalanceTable1>();
            // Every page switch goes through SelectPage with whatever DateType is current.
            SelectPageCommand = new DelegateCommand<string>(async (String obj) => await SelectPage(obj));
            _language = _propertyService.Exists("Language") ? _propertyService.GetValueAsync<int>("Language") : AppSettings.LanguageVI.Id;
        }

        public async Task initData()
        {
            // Resets the page and period, but the caches survive. A second call shows cached
            // yearly balance sheet rows if any are held.
            PageSelected = "0";
            DateType = AppSettings.DateTypeYear;
            await GetBalanceSheet(DateType);
        }

        async Task SelectPage(String page)
        {
            PageSelected = page;

            if (page == "0")
            {
                // Every branch passes the current DateType, so after SelectDateType the same
                // statement reloads for the new period.
                await GetBalanceSheet(DateType);
            }
            else if (page == "1")
            {
                await GetDataIncomeStatement(DateType);
            }
            else if (page == "2")
            {
                await GetDataCashFlowICF(DateType);
            }
            else if (page == "3")
            {
                await GetDataCashFlow(DateType);
            }
        }

        public async Task SelectDateType(String dateType)
        {
            // Selecting the period already in use does nothing, so no request is sent.
            if (dateType == DateType)
            {
                return;
            }
            // Only the year constant selects yearly data; any other value, including null or an
            // empty string, selects quarterly.
            if (dateType == AppSettings.DateTypeYear)
            {
                DateType = AppSettings.DateTypeYear;
            }
            else { DateType = AppSettings.DateTypeQuarter; }

            await SelectPage(PageSelected);
        }

        /// <summary>
        /// Unlike the other three loaders, the service call here is awaited directly rather than
        /// wrapped in Task.Run.
        /// </summary>
        async Task GetBalanceSheet(String dateType)
        {
            IsProcess = true;
            try
            {
                // The request is sent even when a cache for this period already holds rows. Its
                // header row is always applied, and only afterwards does a cache hit replace the
                // fresh rows.
                var res = await _companyFinancialService.GetFinancialBalance(dateType, _stockCode, _language);
                if (res != null)
                {
                    ObservableCollection<FinancialBalanceTable> listHeader = new ObservableCollection<FinancialBalanceTable>();
                    listHeader = res.FinancialBalanceTable;
                    // The header is applied only if the response has a non-null first row.
                    // Otherwise Col1 to Col10 keep their previous values.
                    if (listHeader != null && listHeader.Count > 0 && listHeader[0] != null)
                    {
                        Col1 = listHeader[0].col1;
                        Col2 = listHeader[0].col2;
                        Col3 = listHeader[0].col3;
                        Col4 = listHeader[0].col4;
                        Col5 = listHeader[0].col5;
                        Col6 = listHeader[0].col6;
                        Col7 = listHeader[0].col7;
                        Col8 = listHeader[0].col8;
                        Col9 = listHeader[0].col9;
                        Col10 = listHeader[0].col10;
                    }

                    // Example: on a second yearly request, if BalanceSheetListDataY holds rows
                    // they are shown and res.FinancialBalanceTable1 is discarded. An empty cache
                    // fails Any(), so it is filled again from the response.
                    if (dateType == AppSettings.DateTypeYear && BalanceSheetListDataY != null && BalanceSheetListDataY.Any())
                    {
                        ListData = BalanceSheetListDataY;
                        IsProcess = false;
                        return;
                    }

                    if (dateType == AppSettings.DateTypeQuarter && BalanceSheetListData != null && BalanceSheetListData.Any())
                    {
                        ListData = BalanceSheetListData;
                        IsProcess = false;
                        return;
                    }

                    // The response rows go into the cache for the requested period and are shown,
                    // whatever they are, including an empty collection or null.
                    var listData = res.FinancialBalanceTable1;
                    if (dateType == AppSettings.DateTypeYear)
                    {
                        BalanceSheetListDataY = listData;
                    }
                    else
                    {
                        BalanceSheetListData = listData;
                    }

                    ListData = listData;
                    IsProcess = false;
                    return;
                }

                // A null response clears the rows but keeps the column headers from the previous
                // load.
                IsProcess = false;
                ListData = new ObservableCollection<FinancialBalanceTable1>();
            }
            catch (Exception e)
            {
                // The error is reported to crash tracking and then swallowed. The caller's task
                // completes normally, with an empty list and the busy flag cleared.
                CrashesHelper.TrackError(e);
                IsProcess = false;
                ListData = new ObservableCollection<FinancialBalanceTable1>();
            }
        }

        async Task GetDataIncomeStatement(String dateType)
        {
            IsProcess = true;
            try
            {
                // The service call is started through Task.Run and its result awaited before the
                // response is inspected.
                var res = await Task.Run(() =>
                {
                    return _companyFinancialService.GetFinancialIncStatement(dateType, _stockCode, _language);
                });
                if (res != null)
                {
                    ObservableCollection<FinancialBalanceTable> listHeader = new ObservableCollection<FinancialBalanceTable>();
                    listHeader = res.FinancialBalanceTable;
                    if (listHeader != null && listHeader.Count > 0 && listHeader[0] != null)
                    {
                        Col1 = listHeader[0].col1;
                        Col2 = listHeader[0].col2;
                        Col3 = listHeader[0].col3;
                        Col4 = listHeader[0].col4;
                        Col5 = listHeader[0].col5;
                        Col6 = listHeader[0].col6;
                        Col7 = listHeader[0].col7;
                        Col8 = listHeader[0].col8;
                        Col9 = listHeader[0].col9;
                        Col10 = listHeader[0].col10;
                    }

                    // The cache is chosen by the requested dateType, which can differ from the
                    // DateType property if the period changed during the load.
                    if (dateType == AppSettings.DateTypeQuarter && IncomeStatementListData != null && IncomeStatementListData.Any())
                    {
                        ListData = IncomeStatementListData;
                        IsProcess = false;
                        return;
                    }

                    if (dateType == AppSettings.DateTypeYear && IncomeStatementListDataY != null && IncomeStatementListDataY.Any())
                    {
                        ListData = IncomeStatementListDataY;
                        IsProcess = false;
                        return;
                    }

                    // Reached only when the cache for the requested period is null or empty. The
                    // rows are shown first and then stored, and since nothing awaits in between
                    // the order does not matter.
                    var listData = res.FinancialBalanceTable1;

                    ListData = listData;
                    if (dateType == AppSettings.DateTypeYear)
                    {
                        IncomeStatementListDataY = listData;
                    }
                    else
                    {
                        IncomeStatementListData = listData;
                    }

                    IsProcess = false;
                    return;
                }

                IsProcess = false;
                ListData = new ObservableCollection<FinancialBalanceTable1>();
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
                IsProcess = false;

                ListData = new ObservableCollection<FinancialBalanceTable1>();
            }
        }

        /// <summary>
        /// Loads page "3" into CashFlowListData (quarter) or CashFlowListDataY (year), with the
        /// same header-then-cache steps as the balance sheet.
        /// </summary>
        async Task GetDataCashFlow(String dateType)
        {
            IsProcess = true;
            try
            {
                var res = await Task.Run(() =>
                {
                    return _companyFinancialService.GetFinancialCashFlowDirect(dateType, _stockCode, _language);
                });
                if (res != null)
                {
                    ObservableCollection<FinancialBalanceTable> listHeader = new ObservableCollection<FinancialBalanceTable>();
                    listHeader = res.FinancialBalanceTable;
                    if (listHeader != null && listHeader.Count > 0 && listHeader[0] != null)
                    {
                        Col1 = listHeader[0].col1;
                        Col2 = listHeader[0].col2;
                        Col3 = listHeader[0].col3;
                        Col4 = listHeader[0].col4;
                        Col5 = listHeader[0].col5;
                        Col6 = listHeader[0].col6;
                        Col7 = listHeader[0].col7;
                        Col8 = listHeader[0].col8;
                        Col9 = listHeader[0].col9;
                        Col10 = listHeader[0].col10;
                    }
                    // The response rows are read before the cache check but used only when the
                    // cache for this period is null or empty.
                    var listData = res.FinancialBalanceTable1;
                    if (dateType == AppSettings.DateTypeQuarter && CashFlowListData != null && CashFlowListData.Any())
                    {
                        ListData = CashFlowListData;
                        IsProcess = false;
                        return;
                    }

                    if (dateType == AppSettings.DateTypeYear && CashFlowListDataY != null && CashFlowListDataY.Any())
                    {
                        ListData = CashFlowListDataY;
                        IsProcess = false;
                        return;
                    }

                    ListData = listData;
                    if (dateType == AppSettings.DateTypeYear)
                    {
                        CashFlowListDataY = listData;
                    }
                    else
                    {
                        CashFlowListData = listData;
                    }

                    IsProcess = false;
                    return;
                }

                IsProcess = false;
                ListData = new ObservableCollection<FinancialBalanceTable1>();
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
                IsProcess = false;
                ListData = new ObservableCollection<FinancialBalanceTable1>();
            }
        }

        /// <summary>
        /// Loads page "2" into CashFlowListDataICF (quarter) or CashFlowListDataICFY (year). It
        /// differs from GetDataCashFlow only in the service method called and the caches used.
        /// </summary>
        async Task GetDataCashFlowICF(String dateType)
        {
            IsProcess = true;
            try
            {
                var res = await Task.Run(() =>
                {
                    return _companyFinancialService.GetFinancialCashFlowData(dateType, _stockCode, _language);
                });
                if (res != null)
                {
                    ObservableCollection<FinancialBalanceTable> listHeader = new ObservableCollection<FinancialBalanceTable>();
                    listHeader = res.FinancialBalanceTable;
                    if (listHeader != null && listHeader.Count > 0 && listHeader[0] != null)
                    {
                        Col1 = listHeader[0].col1;
                        Col2 = listHeader[0].col2;
                        Col3 = listHeader[0].col3;
                        Col4 = listHeader[0].col4;
                        Col5 = listHeader[0].col5;
                        Col6 = listHeader[0].col6;
                        Col7 = listHeader[0].col7;
                        Col8 = listHeader[0].col8;
                        Col9 = listHeader[0].col9;
                        Col10 = listHeader[0].col10;
                    }
                    var listData = res.FinancialBalanceTable1;
                    if (dateType == AppSettings.DateTypeQuarter && CashFlowListDataICF != null && CashFlowListDataICF.Any())
                    {
                        ListData = CashFlowListDataICF;
                        IsProcess = false;
                        return;
                    }

                    if (dateType == AppSettings.DateTypeYear && CashFlowListDataICFY != null && CashFlowListDataICFY.Any())
                    {
                        ListData = CashFlowListDataICFY;
                        IsProcess = false;
                        return;
                    }

                    // A cache miss shows the fresh rows and stores them, so the next request for
                    // this period reuses them.
                    ListData = listData;
                    if (dateType == AppSettings.DateTypeYear)
                    {
                        CashFlowListDataICFY = listData;
                    }
                    else
                    {
                        CashFlowListDataICF = listData;
                    }

                    IsProcess = false;
                    return;
                }

                IsProcess = false;
                ListData = new ObservableCollection<FinancialBalanceTable1>();
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
                IsProcess = false;
                ListData = new ObservableCollection<FinancialBalanceTable1>();
            }
        }
    }
}
