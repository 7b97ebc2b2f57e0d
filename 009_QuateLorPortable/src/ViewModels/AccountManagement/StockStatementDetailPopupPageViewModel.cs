using System.Collections.Generic;
using System.Windows.Input;
using Prism.Commands;
using Prism.Navigation;
using QuateLor.Portable.Models.AccountManagement;

namespace QuateLor.Portable.ViewModels.AccountManagement
{
    /// <summary>
    /// The stock statement shown full width in landscape: the lines the statement page hands over
    /// under "StockStatementPage".
    /// </summary>
    public class StockStatementDetailPopupPageViewModel : ViewModelBase
    {
        private List<StockStatement> _stockStatementList;

        public StockStatementDetailPopupPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            GoBackCommand = new DelegateCommand(async () =>
                await NavigationService.GoBackAsync(new NavigationParameters { { "GoBackDetail", true } }));
        }

        public List<StockStatement> StockStatementList
        {
            get => _stockStatementList;
            set => SetProperty(ref _stockStatementList, value);
        }

        public ICommand GoBackCommand { get; }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters != null && parameters.ContainsKey("StockStatementPage"))
            {
                StockStatementList = parameters.GetValue<List<StockStatement>>("StockStatementPage");
            }
        }
    }
}
