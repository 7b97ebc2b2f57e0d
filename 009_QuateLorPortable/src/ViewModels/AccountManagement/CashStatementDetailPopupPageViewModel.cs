using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Prism.Commands;
using Prism.Navigation;
using QuateLor.Portable.Models.AccountManagement;

namespace QuateLor.Portable.ViewModels.AccountManagement
{
    /// <summary>
    /// The cash statement shown full width in landscape: the lines the statement page hands over
    /// under "CashStatementPage", grouped by opening balance, movements and closing balance.
    /// </summary>
    public class CashStatementDetailPopupPageViewModel : ViewModelBase
    {
        private List<CashSettlementModel> _cashStatementList;
        private bool _isVisibleDataGrid;

        public CashStatementDetailPopupPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            GoBackCommand = new DelegateCommand(async () =>
                await NavigationService.GoBackAsync(new NavigationParameters { { "GoBackDetail", true } }));
        }

        public List<CashSettlementModel> CashStatementList
        {
            get => _cashStatementList;
            set => SetProperty(ref _cashStatementList, value);
        }

        /// <summary>True shows the grouped grid, false the plain one.</summary>
        public bool IsVisibleDataGrid
        {
            get => _isVisibleDataGrid;
            set => SetProperty(ref _isVisibleDataGrid, value);
        }

        public ICommand GoBackCommand { get; }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters != null && parameters.ContainsKey("CashStatementPage"))
            {
                CashStatementList = parameters.GetValue<List<CashSettlementModel>>("CashStatementPage");
                IsVisibleDataGrid = CashStatementList != null && CashStatementList.Any();
            }
        }
    }
}
