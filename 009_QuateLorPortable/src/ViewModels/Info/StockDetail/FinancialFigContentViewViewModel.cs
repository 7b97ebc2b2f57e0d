/*
 * Loads one stock's financial-figure table for a quarterly or yearly reporting period and exposes
 * it for binding. The constructor fixes the stock code and language id, and InitData and both tap
 * handlers all go through GetData. GetData raises the busy flag and fetches from the financial
 * service. It copies the first header row into Col1–Col10 and flattens the detail rows into DTOs,
 * each tagged with its level-1 parent's description. A failed fetch empties the list and is
 * reported to the crash helper.
 */
using AutoMapper;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Services.CompanyFinancial;
using Prism.Navigation;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace QuateLor.Portable.ViewModels.Info.StockDetail
{
    public class FinancialFigContentViewViewModel : ViewModelBase
    {
        private readonly INavigationService _navigationService;

        private readonly ICompanyFinancialService _companyFinancialService;
        private IPropertyService _propertyService;
        private readonly ITranslateService _translateService;
        /// <summary>
        /// Read once in the constructor, so a language setting changed later only takes effect in a
        /// new instance.
        /// </summary>
        private int _currentLanguageId;

        private string _stockCode;

        /// <summary>
        /// Replaced as a whole on each load, not edited in place, so the SetProperty notification
        /// tells the view to rebind.
        /// </summary>
        private ObservableCollection<FinancialBalanceTable1Dto> _financialFigData;
        public ObservableCollection<FinancialBalanceTable1Dto> FinancialFigData
        {
            get { return _financialFigData; }
            set { SetProperty(ref _financialFigData, value); }
        }

        /// <summary>
        /// Col1–Col10 hold the column headers taken from the first FinancialBalanceTable row; a
        /// load whose header row is null leaves the previous headers in place.
        /// </summary>
        private string _col1;
        public string Col1
        {
            get { return _col1; }
            set { SetProperty(ref _col1, value); }
        }

        private string _col2;
        public string Col2
        {
            get { return _col2; }
            set { SetProperty(ref _col2, value); }
        }

        private string _col3;
        public string Col3
        {
            get { return _col3; }
            set { SetProperty(ref _col3, value); }
        }

        private string _col4;
        public string Col4
        {
            get { return _col4; }
            set { SetProperty(ref _col4, value); }
        }

        private string _col5;
        public string Col5
        {
            get { return _col5; }
            set { SetProperty(ref _col5, value); }
        }

        private string _col6;
        public string Col6
        {
            get { return _col6; }
            set { SetProperty(ref _col6, value); }
        }

        private string _col7;
        public string Col7
        {
            get { return _col7; }
            set { SetProperty(ref _col7, value); }
        }

        private string _col8;
        public string Col8
        {
            get { return _col8; }
            set { SetProperty(ref _col8, value); }
        }

        private string _col9;
        public string Col9
        {
            get { return _col9; }
            set { SetProperty(ref _col9, value); }
        }

        private string _col10;
        public string Col10
        {
            get { return _col10; }
            set { SetProperty(ref _col10, value); }
        }

        private string _lableReportingPeriod;
        public string LableReportingPeriod
        {
            get { return _lableReportingPeriod; }
            set { SetProperty(ref _lableReportingPeriod, value); }
        }

        /// <summary>
        /// True while GetData is running, including while it awaits the service.
        /// </summary>
        private bool _isProcess;
        public bool IsProcess
        {
            get { return _isProcess; }
            set { SetProperty(ref _isProcess, value); }
        }

        public FinancialFigContentViewViewModel(INavigationService navigationService,
            ICompanyFinancialService companyFinancialService,
            IPropertyService propertyService,
            ITranslateService translateService,
            string stockCode) : base(navigationService)
        {
            _navigationService = navigationService;
            _companyFinancialService = companyFinancialService;
            _propertyService = propertyService;
            _translateService = translateService;
            _stockCode = stockCode;
            // Uses the stored "Language" setting when present, otherwise the id of
            // AppSettings.LanguageVI.
            _currentLanguageId = _propertyService.Exists("Language")
                ? _propertyService.GetValueAsync<int>("Language")
                : AppSettings.LanguageVI.Id;

            // Starts on the quarter label to match the period that InitData loads.
            LableReportingPeriod = _translateService.Translate("QUARTER");
        }

        public async Task InitData()
        {
            await GetData(AppSettings.DateTypeQuarter, _stockCode, _currentLanguageId);
        }

        private async Task GetData(string dateType, string stockCode, int language)
        {
            // The flag is cleared after the try/catch, so it resets whether the fetch succeeds or
            // throws.
            if (!IsProcess) { IsProcess = true; }
            try
            {
                var data = await _companyFinancialService.GetFinancialRatiosDetails(dateType, stockCode, language);
                // A null result changes nothing, so the previously shown rows and headers stay.
                if (data != null)
                {
                    var balanceTableList = new ObservableCollection<Models.QuademexGateway.FinancialBalanceTable>();
                    balanceTableList = data.FinancialBalanceTable;
                    if (balanceTableList != null && balanceTableList[0] != null)
                    {
                        Col1 = balanceTableList[0].col1;
                        Col2 = balanceTableList[0].col2;
                        Col3 = balanceTableList[0].col3;
                        Col4 = balanceTableList[0].col4;
                        Col5 = balanceTableList[0].col5;
                        Col6 = balanceTableList[0].col6;
                        Col7 = balanceTableList[0].col7;
                        Col8 = balanceTableList[0].col8;
                        Col9 = balanceTableList[0].col9;
                        Col10 = balanceTableList[0].col10;
                    }
                    var balanceTable1List = data.FinancialBalanceTable1;

                    var tmplist = new ObservableCollection<FinancialBalanceTable1Dto>();

                    var tmpFinancialBalanceTable1_1List = new ObservableCollection<Models.QuademexGateway.FinancialBalanceTable1>();
                    // First pass keeps only rows whose level is "1"; these act as group parents.
                    foreach (var item in balanceTable1List)
                    {
                        if (item.level.Equals("1"))
                            tmpFinancialBalanceTable1_1List.Add(item);
                    }
                    // For each parent in source order, every row whose parentCode equals the
                    // parent's code is emitted in source order. Example: A(level 1, code 10),
                    // B(parent 10), C(level 1, code 20), D(parent 20) gives [B titled A, D titled
                    // C]. Rows whose parent is not a level-1 row are dropped, and a parent row
                    // appears only if its own parentCode matches a level-1 code.
                    foreach (var item_1 in tmpFinancialBalanceTable1_1List)
                    {
                        foreach (var item in balanceTable1List)
                        {
                            if (item.parentCode == item_1.code)
                            {
                                // TitleParent is excluded from the mapping because it is filled
                                // from the parent row on the next step.
                                var row = new MapperConfiguration(cfg => {
                                    cfg.CreateMap<Models.QuademexGateway.FinancialBalanceTable1, FinancialBalanceTable1Dto>()
                                    .ForMember(x => x.TitleParent, otp => otp.Ignore());
                                }).CreateMapper().Map<Models.QuademexGateway.FinancialBalanceTable1, FinancialBalanceTable1Dto>(item);

                                row.TitleParent = item_1.descriptionExtend;

                                tmplist.Add(row);
                            }
                        }
                    }

                    FinancialFigData = tmplist;
                }
                
            }
            catch (Exception ex)
            {
                // On any exception the list is emptied, while the headers and period label keep
                // whatever they held.
                FinancialFigData = new ObservableCollection<FinancialBalanceTable1Dto>();
                CrashesHelper.TrackError(ex);
            }
            if (IsProcess) { IsProcess = false; }
        }

        /// <summary>
        /// Sets the label before fetching, so the label shows the new period while the old rows are
        /// still displayed. GetData catches its own exceptions, so none escape this async void
        /// handler.
        /// </summary>
        public async void ClickTappedQuarter()
        {
            LableReportingPeriod = _translateService.Translate("QUARTER");
            await GetData(AppSettings.DateTypeQuarter, _stockCode, _currentLanguageId);
        }

        /// <summary>
        /// Same flow as ClickTappedQuarter, but with the yearly date type and the "YEAR" label.
        /// </summary>
        public async void ClickTappedYear()
        {
            LableReportingPeriod = _translateService.Translate("YEAR");
            await GetData(AppSettings.DateTypeYear, _stockCode, _currentLanguageId);
        }
    }
}
