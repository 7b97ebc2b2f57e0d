using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.Transfer;

namespace QuateLor.Portable.ViewModels.MoneyTransfer.DetailTransfer
{
    /// <summary>
    /// The beneficiary directory: lists the saved beneficiaries, filters them by name or account number, hands the
    /// tapped one back to the transfer page as "Directory", and opens AddDirectoriesPage to add ("New") or edit
    /// ("Directory") one. A limited account (IsLimit) may only use the beneficiaries registered with the broker.
    /// </summary>
    public class DirectoriesPageViewModel : ViewModelBase
    {
        private readonly ITransferService _transferService;
        private List<Beneficiary> _allDirectories = new List<Beneficiary>();
        private List<Beneficiary> _directories;
        private Beneficiary _selectedItem;
        private string _textSearch;
        private bool _isLimit;
        private bool _isLoaded;
        private bool _isFirst;

        public List<Beneficiary> Directories
        {
            get => _directories;
            set => SetProperty(ref _directories, value);
        }

        public Beneficiary SelectedItem
        {
            get => _selectedItem;
            set
            {
                // Handled at once and reset, so the same row can be tapped again.
                if (_selectedItem != value)
                {
                    _selectedItem = value;
                    if (value != null)
                    {
                        Select(value);
                    }
                    _selectedItem = null;
                    RaisePropertyChanged(nameof(SelectedItem));
                }
            }
        }

        public string TextSearch
        {
            get => _textSearch;
            set
            {
                SetProperty(ref _textSearch, value);
                Search(value);
            }
        }

        public bool IsLimit
        {
            get => _isLimit;
            set => SetProperty(ref _isLimit, value);
        }

        public ICommand BackCommand { get; set; }
        public ICommand NaviAddCommand { get; set; }
        public ICommand NavigationEditCommand { get; set; }

        public DirectoriesPageViewModel(INavigationService navigationService, ITransferService transferService) : base(navigationService)
        {
            _transferService = transferService;
            BackCommand = new DelegateCommand(async () => await NavigationService.GoBackAsync());
            NaviAddCommand = new DelegateCommand(async () =>
            {
                await Open(new NavigationParameters { { "New", true } });
            });
            NavigationEditCommand = new DelegateCommand<Beneficiary>(async (e) =>
            {
                if (e != null && !e.IsReadOnly)
                {
                    await Open(new NavigationParameters { { "Directory", e } });
                }
            });
        }

        private async Task Open(NavigationParameters parameters)
        {
            if (_isFirst)
            {
                return;
            }
            _isFirst = true;
            await NavigationService.NavigateAsync("AddDirectoriesPage", parameters);
            _isFirst = false;
        }

        private async void Select(Beneficiary beneficiary)
        {
            await NavigationService.GoBackAsync(new NavigationParameters { { "Directory", beneficiary } });
        }

        /// <summary>
        /// Loads on the first arrival and again when AddDirectoriesPage comes back with "LoadDirectory".
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (!_isLoaded || parameters.ContainsKey("LoadDirectory"))
            {
                _isLoaded = true;
                await GetDirectories();
            }
        }

        private async Task GetDirectories()
        {
            try
            {
                IsLimit = await _transferService.CheckNolimit() == 0;
                var templates = await _transferService.GetTransferTemplateAsync();
                _allDirectories = (templates ?? Enumerable.Empty<TransferTemplateInfo>())
                    .Select(t => new Beneficiary(!IsLimit && t.TempType != "1")
                    {
                        TblId = t.TblId,
                        NameAccount = t.TemplateName ?? t.TempName,
                        NumberAccount = t.AccountRcv,
                        Name = t.AccountRcvName ?? t.TempAccountName,
                        BankRcvName = t.BankRcvName,
                        BranchName = t.BranchName,
                        BankCode = t.BankCode,
                        CityCode = t.CityCode,
                        ClearCode = t.ClearCode
                    })
                    .ToList();
                Search(TextSearch);
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        /// <summary>Case-insensitive match on the nickname, the holder's name or the account number.</summary>
        private void Search(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                Directories = _allDirectories.ToList();
                return;
            }
            text = text.Trim().ToLower();
            Directories = _allDirectories.Where(d => (d.NameAccount ?? "").ToLower().Contains(text)
                || (d.Name ?? "").ToLower().Contains(text)
                || (d.NumberAccount ?? "").Contains(text)).ToList();
        }

        /// <summary>
        /// A saved beneficiary: nickname (NameAccount), account number, holder's name, and the receiving bank and
        /// branch; ClearCode identifies the branch in a transfer. Read-only ones cannot be edited in the app.
        /// </summary>
        public class Beneficiary : BindableBase
        {
            private string _nameAccount;
            private string _numberAccount;
            private string _name;
            private string _bankRcvName;
            private string _branchName;

            public Beneficiary(bool isEditable)
            {
                IsReadOnly = !isEditable;
            }

            public long TblId { get; set; }

            public string NameAccount
            {
                get => _nameAccount;
                set => SetProperty(ref _nameAccount, value);
            }

            public string NumberAccount
            {
                get => _numberAccount;
                set => SetProperty(ref _numberAccount, value);
            }

            public string Name
            {
                get => _name;
                set => SetProperty(ref _name, value);
            }

            public string BankRcvName
            {
                get => _bankRcvName;
                set
                {
                    SetProperty(ref _bankRcvName, value);
                    RaisePropertyChanged(nameof(NameBank));
                }
            }

            public string BranchName
            {
                get => _branchName;
                set
                {
                    SetProperty(ref _branchName, value);
                    RaisePropertyChanged(nameof(NameBank));
                }
            }

            public string BankCode { get; set; }
            public string CityCode { get; set; }
            public string ClearCode { get; set; }
            public bool IsReadOnly { get; }

            /// <summary>"Bank - branch", or the bank alone.</summary>
            public string NameBank => string.IsNullOrEmpty(BranchName) ? BankRcvName : BankRcvName + " - " + BranchName;
        }
    }
}
