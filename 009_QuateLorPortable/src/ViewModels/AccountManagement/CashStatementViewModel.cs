using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.AccountManagement;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.AccountManagement;
using Syncfusion.SfDataGrid.XForms;

namespace QuateLor.Portable.ViewModels.AccountManagement
{
    /// <summary>
    /// The cash statement (CashStatementPage): the cash settlement lines of the range, the
    /// landscape detail, and the export of the lines to a spreadsheet or a PDF.
    /// </summary>
    public class CashStatementViewModel : AccountManagementViewModelBase
    {
        private readonly IStockStatementService _stockStatementService;
        private List<CashSettlementModel> _cashStatementList = new List<CashSettlementModel>();
        private bool _isPopup;
        private bool _isLoaded;

        public CashStatementViewModel(INavigationService navigationService, IStockStatementService stockStatementService,
            IPageDialogService pageDialogService) : base(navigationService, pageDialogService)
        {
            _stockStatementService = stockStatementService;
            SearchOrderCommand = new DelegateCommand(async () => await GetCashStatement());
            OpenAndClosePopupMenuCommand = new DelegateCommand(() => IsPopup = !IsPopup);
            ShowPopUpExportCommand = OpenAndClosePopupMenuCommand;
            CashStatementDetailCommand = new DelegateCommand(CashStatementDetail);
            ExportStatementToExcelCmd = new DelegateCommand(() => Export(true));
            ExportStatementPdfQrCmd = new DelegateCommand<object>(_ => Export(false));
        }

        public List<CashSettlementModel> CashStatementList
        {
            get => _cashStatementList;
            set => SetProperty(ref _cashStatementList, value);
        }

        public bool IsPopup
        {
            get => _isPopup;
            set => SetProperty(ref _isPopup, value);
        }

        public DelegateCommand SearchOrderCommand { get; }

        public DelegateCommand OpenAndClosePopupMenuCommand { get; }

        public DelegateCommand ShowPopUpExportCommand { get; }

        public DelegateCommand CashStatementDetailCommand { get; }

        public DelegateCommand ExportStatementToExcelCmd { get; }

        public DelegateCommand<object> ExportStatementPdfQrCmd { get; }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (!_isLoaded)
            {
                _isLoaded = true;
                await GetCashStatement();
            }
        }

        /// <summary>Loads the range's lines; a range with no movement leaves the grid hidden.</summary>
        public async Task GetCashStatement()
        {
            if (!(IsTodayOrderFrom && IsTodayOrderTo && IsCompareDate))
            {
                await PageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.CHECKDATEREPORT, "OK");
                return;
            }
            try
            {
                IsLoading = true;
                var lines = await _stockStatementService.GetCashSettlement(FromDate, ToDate);
                CashStatementList = lines?.ToList() ?? new List<CashSettlementModel>();
                IsVisibleDataGrid = CashStatementList.Any();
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

        private async void CashStatementDetail()
        {
            if (CashStatementList == null || !CashStatementList.Any())
            {
                return;
            }
            var navParam = new NavigationParameters { { "CashStatementPage", CashStatementList } };
            await NavigationService.NavigateAsync("CashStatementDetailPopupPage", navParam, useModalNavigation: true);
        }

        /// <summary>Writes the lines to SaoKeTien_ddMMyyyy_ddMMyyyy.xlsx or .pdf through the file service.</summary>
        private void Export(bool excel)
        {
            IsPopup = false;
            if (CashStatementList == null || !CashStatementList.Any())
            {
                return;
            }
            var grid = new SfDataGrid { AutoGenerateColumns = false, ItemsSource = CashStatementList };
            grid.Columns.Add(new GridTextColumn { MappingName = "Date", HeaderText = Text("DAY") });
            grid.Columns.Add(new GridTextColumn { MappingName = "TmpCredit", HeaderText = Text("1111139") });
            grid.Columns.Add(new GridTextColumn { MappingName = "TmpDebit", HeaderText = Text("1111140") });
            grid.Columns.Add(new GridTextColumn { MappingName = "AvaiBalanceExtend", HeaderText = Text("1111141") });
            grid.Columns.Add(new GridTextColumn { MappingName = "Remarks", HeaderText = Text("1111142") });
            var name = "SaoKeTien_" + FromDate.Replace("/", "") + "_" + ToDate.Replace("/", "");
            if (excel)
            {
                ExportFileHelper.ExportToExcel(name + ".xlsx", grid);
            }
            else
            {
                ExportFileHelper.ExportToPdf(name + ".pdf", grid, 0);
            }
        }

        private static string Text(string key)
        {
            return AppResources.ResourceManager.GetString(key, AppResources.Culture);
        }
    }
}
