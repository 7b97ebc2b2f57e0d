using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Core;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Margin;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.Margin
{
    /// <summary>
    /// What the pay and renew tabs of the margin contract screen share: the contracts, the scrip search
    /// and the expire / execute filters, the cash left, the trading password, a contract's detail page,
    /// and the checks before the chosen contracts are sent.
    /// </summary>
    public abstract class MarginContractTabViewModel : BindableBase
    {
        protected readonly List<ListAllStockBalanceDto> _contractItems;
        protected readonly IPageDialogService _dialogService;
        protected readonly IMarginService _marginService;
        protected readonly IPropertyService _propertyService;
        private readonly INavigationService _navigationService;
        private string _textScripSearch;
        private bool _isShowSearch;
        private bool _isExecute;
        private bool _isExpire;
        private long _cash;
        private string _password;
        private List<string> _listScrip;

        protected MarginContractTabViewModel(List<ListAllStockBalanceDto> contractItems, string detailPage,
            INavigationService navigationService, IPageDialogService dialogService, IMarginService marginService,
            IPropertyService propertyService)
        {
            _contractItems = contractItems;
            _navigationService = navigationService;
            _dialogService = dialogService;
            _marginService = marginService;
            _propertyService = propertyService;
            ListScrip = contractItems.Select(e => e.Scrip).Distinct().ToList();
            DetailCommand = new DelegateCommand<ListAllStockBalanceDto>(async item =>
            {
                if (item != null)
                {
                    await _navigationService.NavigateAsync(detailPage, new NavigationParameters { { "contract", item } });
                }
            });
            ShowSearchCommand = new DelegateCommand(() => IsShowSearch = !IsShowSearch);
        }

        public ICommand DetailCommand { get; }
        public ICommand ShowSearchCommand { get; }

        public List<string> ListScrip
        {
            get => _listScrip;
            set => SetProperty(ref _listScrip, value);
        }

        /// <summary>Typing a scrip shows the scrips that start with it.</summary>
        public string TextScripSearch
        {
            get => _textScripSearch;
            set
            {
                if (SetProperty(ref _textScripSearch, value))
                {
                    ListScrip = _contractItems.Select(e => e.Scrip).Distinct()
                        .Where(e => string.IsNullOrEmpty(value) || e.StartsWith(value.ToUpper())).ToList();
                }
            }
        }

        public bool IsShowSearch
        {
            get => _isShowSearch;
            set => SetProperty(ref _isShowSearch, value);
        }

        public bool IsExecute
        {
            get => _isExecute;
            set => SetProperty(ref _isExecute, value);
        }

        public bool IsExpire
        {
            get => _isExpire;
            set => SetProperty(ref _isExpire, value);
        }

        /// <summary>The cash left after what the chosen contracts cost.</summary>
        public long Cash
        {
            get => _cash;
            set => SetProperty(ref _cash, value);
        }

        public string Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }

        /// <summary>
        /// False, with the app's message, when no contract is chosen or the trading password is empty
        /// (then the view hears <paramref name="passwordErrorMessage"/>).
        /// </summary>
        protected async Task<bool> CanSend(IEnumerable<ListAllStockBalanceDto> chosen, string passwordErrorMessage)
        {
            if (!chosen.Any())
            {
                await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.CHOOSECONTRACT, AppResources.CLOSE);
                return false;
            }
            if (string.IsNullOrEmpty(Password))
            {
                await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.PLEASEINPUTTRADINGPASSWORD, AppResources.CLOSE);
                MessagingCenter.Send((App)Application.Current, passwordErrorMessage);
                return false;
            }
            return true;
        }
    }
}
