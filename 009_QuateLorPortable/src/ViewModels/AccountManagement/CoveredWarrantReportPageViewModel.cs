using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.AccountManagement;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.AccountManagement;
using Syncfusion.SfDataGrid.XForms;

namespace QuateLor.Portable.ViewModels.AccountManagement
{
    /// <summary>
    /// The covered warrant report: tab 0 the warrants held that have not expired, tab 1 those that
    /// expired in the picked range with what they paid; either list can be exported.
    /// </summary>
    public class CoveredWarrantReportPageViewModel : AccountManagementViewModelBase
    {
        private readonly IStockStatementService _stockStatementService;
        private List<UnexpiredCoveredDto> _unexpiredCoveredList = new List<UnexpiredCoveredDto>();
        private List<ExpiredCoveredModel> _expiredCoveredList = new List<ExpiredCoveredModel>();
        private bool _isUnexpiredTab = true;
        private bool _isPopup;
        private bool _isLoaded;

        public CoveredWarrantReportPageViewModel(INavigationService navigationService, IStockStatementService stockStatementService,
            IPageDialogService pageDialogService) : base(navigationService, pageDialogService)
        {
            _stockStatementService = stockStatementService;
            FromDate = DateTime.Today.AddDays(-90).ToString(DateFormat, CultureInfo.InvariantCulture);
            TabCommand = new DelegateCommand<string>(async tab =>
            {
                IsUnexpiredTab = tab != "1";
                await LoadAsync();
            });
            SearchCommand = new DelegateCommand(async () => await LoadAsync());
            ShowPopUpExportCommand = new DelegateCommand(() => IsPopup = !IsPopup);
            ExportExcelCommand = new DelegateCommand(() => Export(true));
            ExportPdfCommand = new DelegateCommand(() => Export(false));
        }

        public List<UnexpiredCoveredDto> UnexpiredCoveredList
        {
            get => _unexpiredCoveredList;
            set => SetProperty(ref _unexpiredCoveredList, value);
        }

        public List<ExpiredCoveredModel> ExpiredCoveredList
        {
            get => _expiredCoveredList;
            set => SetProperty(ref _expiredCoveredList, value);
        }

        public bool IsUnexpiredTab
        {
            get => _isUnexpiredTab;
            set => SetProperty(ref _isUnexpiredTab, value, () => RaisePropertyChanged(nameof(IsExpiredTab)));
        }

        public bool IsExpiredTab => !IsUnexpiredTab;

        public bool IsPopup
        {
            get => _isPopup;
            set => SetProperty(ref _isPopup, value);
        }

        public DelegateCommand<string> TabCommand { get; }

        public DelegateCommand SearchCommand { get; }

        public DelegateCommand ShowPopUpExportCommand { get; }

        public DelegateCommand ExportExcelCommand { get; }

        public DelegateCommand ExportPdfCommand { get; }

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
            try
            {
                IsLoading = true;
                if (IsUnexpiredTab)
                {
                    UnexpiredCoveredList = (await _stockStatementService.GetListUnexpiredCovered(""))?.ToList() ?? new List<UnexpiredCoveredDto>();
                }
                else if (IsTodayOrderFrom && IsTodayOrderTo && IsCompareDate)
                {
                    ExpiredCoveredList = (await _stockStatementService.GetListExpiredCovered(FromDate, ToDate, "", 0))?.ToList() ?? new List<ExpiredCoveredModel>();
                }
                else
                {
                    await PageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.CHECKDATEREPORT, "OK");
                }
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

        /// <summary>Writes the shown tab's warrants to ChungQuyen_*.xlsx or .pdf through the file service.</summary>
        private void Export(bool excel)
        {
            IsPopup = false;
            var grid = new SfDataGrid { AutoGenerateColumns = false };
            Column(grid, "CWCode", "1111130");
            Column(grid, "Maturity", "CWMATURITY");
            Column(grid, "CWType", "CWTYPE");
            Column(grid, "Quantity", "1111131");
            Column(grid, "Conversion", "CWCONVERSION");
            Column(grid, "StrikePrice", "CWSTRIKEPRICE");
            if (IsUnexpiredTab)
            {
                Column(grid, "MarketPrice", "1111201");
                Column(grid, "IntrinsicValue", "CWINTRINSICVALUE");
                grid.ItemsSource = UnexpiredCoveredList;
            }
            else
            {
                Column(grid, "Status", "STATUS");
                Column(grid, "PaymentPrice", "CWPAYMENTPRICE");
                Column(grid, "PaymentAmount", "CWPAYMENTAMOUNT");
                Column(grid, "Tax", "TAX");
                grid.ItemsSource = ExpiredCoveredList;
            }
            var name = (IsUnexpiredTab ? "ChungQuyen_" + DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture)
                : "ChungQuyenDaoHan_" + FromDate.Replace("/", "") + "_" + ToDate.Replace("/", "")) + (excel ? ".xlsx" : ".pdf");
            if (excel)
            {
                ExportFileHelper.ExportToExcel(name, grid);
            }
            else
            {
                ExportFileHelper.ExportToPdf(name, grid, 0);
            }
        }

        private static void Column(SfDataGrid grid, string mappingName, string key)
        {
            grid.Columns.Add(new GridTextColumn { MappingName = mappingName, HeaderText = AppResources.ResourceManager.GetString(key, AppResources.Culture) });
        }
    }
}
