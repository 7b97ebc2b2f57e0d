/*
 * Creates, edits or deletes a saved transfer beneficiary template. OnNavigatedTo sets the mode. A
 * "Directory" parameter loads an existing Beneficiary and sets IsDelete, so SaveCommand runs
 * Modify instead of Save. "New" creates a blank Beneficiary, and "Bank", "Province" and "Branch"
 * parameters fill its bank fields. All commands except Back share the _isFirst flag and ignore
 * taps while one action runs. Each transfer service call returns an int. On 0 the page alerts
 * success and goes back with LoadDirectory=1; any other code is turned into a message by
 * ErrorCodeHelper.
 */
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Transfer;
using QuateLor.Portable.ViewModels.Login;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace QuateLor.Portable.ViewModels.MoneyTransfer.DetailTransfer
{
    public class AddDirectoriesPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Busy flag shared by the bank navigation, save and delete commands. Each sets it before
        /// its awaited work and clears it afterwards, so a second tap during that work returns at
        /// once.
        /// </summary>
        private bool _isFirst;
        /// <summary>
        /// Picker results kept across navigations. Branch handling reads _bank.BankName, so a Bank
        /// value must already have arrived when a Branch value comes.
        /// </summary>
        private BankInfo _bank;
        private ProvinceInfo _province;
        private BranchInfo _branch;
        private string _addrBank;
        /// <summary>
        /// The template being edited. It stays null until OnNavigatedTo receives Directory or New,
        /// yet Save, Modify, Delete and Branch handling all read it.
        /// </summary>
        private DirectoriesPageViewModel.Beneficiary _customBeneficary;
        /// <summary>
        /// Also serves as edit mode: it is true only after an existing entry is passed in, and it
        /// then routes SaveCommand to Modify.
        /// </summary>
        private bool _isDelete;
        private readonly ITransferService _transferService;
        private readonly IPageDialogService _pageDialogService;
        private readonly ITranslateService _translateService;
        private readonly string _language;
        /// <summary>
        /// Stays -1 unless an "index" parameter comes with an existing entry.
        /// </summary>
        private int _index = -1;


        /// <summary>
        /// Địa chỉ Ngân hàng
        /// </summary>
        public string AddrBank
        {
            get { return _addrBank; }
            set
            {
                SetProperty(ref _addrBank, value);
            }
        }

        /// <summary>
        /// Nhóm Khách hàng
        /// </summary>
        public DirectoriesPageViewModel.Beneficiary CustomBeneficary
        {
            get { return _customBeneficary; }
            set
            {
                SetProperty(ref _customBeneficary, value);
            }
        }

        /// <summary>
        /// Xóa tên gợi nhơ
        /// </summary>
        public bool IsDelete
        {
            get { return _isDelete; }
            set
            {
                SetProperty(ref _isDelete, value);
            }
        }

        /// <summary>
        /// Trở về trang trước
        /// </summary>
        public ICommand BackCommand { get; set; }

        /// <summary>
        /// Hoàn tất
        /// </summary>
        public ICommand SaveCommand { get; set; }

        /// <summary>
        /// Xóa
        /// </summary>
        public ICommand DeleteCommand { get; set; }
        /// <summary>
        /// Chuyển sang trang Ngân hàng
        /// </summary>
        public ICommand NavigationBankCommand { get; set; }

        public AddDirectoriesPageViewModel(INavigationService navigationService, ITransferService transferService, IPageDialogService pageDialogService, IPropertyService propertyService, ITranslateService translateService) : base(navigationService)
        {
            _transferService = transferService;
            _translateService = translateService;
            _pageDialogService = pageDialogService;
            _language = propertyService.GetValueAsync<string>("Language");
            // The bank label starts as the translated "BeneficiaryBank" text until a branch is
            // picked or an entry is loaded.
            AddrBank = translateService.Translate("BeneficiaryBank");

            BackCommand = new DelegateCommand(Back);
            NavigationBankCommand = new DelegateCommand(async () =>
            {
                if (_isFirst)
                {
                    return;
                }
                _isFirst = true;

                // When navigation later returns here, OnNavigatedTo reads any Bank, Province and
                // Branch keys.
                await navigationService.NavigateAsync("BankPage");

                if (_isFirst)
                {
                    _isFirst = false;
                }
            });
            SaveCommand = new DelegateCommand(async () =>
            {
                if (_isFirst)
                {
                    return;
                }
                _isFirst = true;

                // With an existing entry loaded, saving edits it by its TblId instead of adding a
                // new template.
                if (IsDelete)
                {
                    await Modify();
                }
                else
                {
                    await Save();
                }

                if (_isFirst)
                {
                    _isFirst = false;
                }
            });

            DeleteCommand = new DelegateCommand(async () =>
            {
                if (_isFirst)
                {
                    return;
                }
                _isFirst = true;

                await Delete();

                if (_isFirst)
                {
                    _isFirst = false;
                }
            });
            IsDelete = false;
        }

        /// <summary>
        /// Checks fields in this order: account number, name, bank, template name, clear code. The
        /// first empty field shows its own prompt and stops. An empty ClearCode ends with no alert
        /// at all. Any exception, including one from a null CustomBeneficary, goes to
        /// CrashesHelper.
        /// </summary>
        private async Task Save()
        {
            try
            {
                if (!string.IsNullOrEmpty(CustomBeneficary.NumberAccount))
                {
                    if (!string.IsNullOrEmpty(CustomBeneficary.Name))
                    {
                        if (!string.IsNullOrEmpty(CustomBeneficary.BankRcvName))
                        {
                            if (!string.IsNullOrEmpty(CustomBeneficary.NameAccount))
                            {
                                if (!string.IsNullOrEmpty(CustomBeneficary.ClearCode))
                                {
                                    var success = await _transferService.AddTransferTemplateAsync(CustomBeneficary.NameAccount, CustomBeneficary.NumberAccount, CustomBeneficary.Name, CustomBeneficary.BankRcvName, CustomBeneficary.ClearCode);
                                    // A result of 0 alerts success and goes back, passing
                                    // LoadDirectory=1 to the previous page.
                                    if (success == 0)
                                    {
                                        await _pageDialogService.DisplayAlertAsync(_translateService.Translate("SAVEBENEFICARY"), _translateService.Translate("SUCCESS"), "OK");
                                        var param = new NavigationParameters
                                        {
                                            {"LoadDirectory",1 }
                                        };
                                        await NavigationService.GoBackAsync(param);
                                    }
                                    else
                                    {
                                        // On a nonzero code it waits one second. It then shows the
                                        // message only if neither the login page flag nor
                                        // ErrorCodeHelper's dialog flag is set.
                                        await Task.Delay(TimeSpan.FromSeconds(1));
                                        if (!LoginPageViewModel.IsAppearingLogin && !ErrorCodeHelper.IsAppearingDialog)
                                        {
                                            await _pageDialogService.DisplayAlertAsync(_translateService.Translate("SAVEBENEFICARY"), await ErrorCodeHelper.GetErrorMessage(success), "OK");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                await _pageDialogService.DisplayAlertAsync(_translateService.Translate("CreateBeneficiaryDirectory"), _translateService.Translate("PLEASENAMETEMPLATE"), "OK");
                            }
                        }
                        else
                        {
                            await _pageDialogService.DisplayAlertAsync(_translateService.Translate("CreateBeneficiaryDirectory"), _translateService.Translate("PLEASEBENEFICIARYBANK"), "OK");
                        }
                    }
                    else
                    {
                        await _pageDialogService.DisplayAlertAsync(_translateService.Translate("CreateBeneficiaryDirectory"), _translateService.Translate("PLEASEBENEFICIARYNAME"), "OK");
                    }
                }
                else
                {
                    await _pageDialogService.DisplayAlertAsync(_translateService.Translate("CreateBeneficiaryDirectory"), _translateService.Translate("PLEASEACCNUMBER"), "OK");
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        /// <summary>
        /// Asks for confirmation first. Cancel does nothing, and OK deletes the template by
        /// CustomBeneficary.TblId.
        /// </summary>
        private async Task Delete()
        {
            var answer = await _pageDialogService.DisplayAlertAsync(_translateService.Translate("NOTIFICATION"), _translateService.Translate("DOYOUDELETEBENEFICARY"), "OK", _translateService.Translate("Cancel"));
            if (answer)
            {
                try
                {
                    var success = await _transferService.DeleteTransferTemplateAsync(CustomBeneficary.TblId);

                    // Success and failure follow Save's pattern: go back with LoadDirectory=1, or
                    // wait a second and alert only when no login page or error dialog is showing.
                    // The alert title here comes from AppResources rather than the translate
                    // service.
                    if (success == 0)
                    {
                        await _pageDialogService.DisplayAlertAsync(AppResources.DELETEBENEFICARY, _translateService.Translate("SUCCESS"), "OK");
                        var param = new NavigationParameters
                        {
                            {"LoadDirectory",1 }
                        };
                        await NavigationService.GoBackAsync(param);
                    }
                    else
                    {
                        await Task.Delay(TimeSpan.FromSeconds(1));
                        if (!LoginPageViewModel.IsAppearingLogin && !ErrorCodeHelper.IsAppearingDialog)
                        {
                            await _pageDialogService.DisplayAlertAsync(AppResources.DELETEBENEFICARY, await ErrorCodeHelper.GetErrorMessage(success), "OK");
                        }
                    }
                }
                catch (Exception e)
                {
                    CrashesHelper.TrackError(e);
                }
            }
        }
        /// <summary>
        /// Checks fields in a different order from Save: template name, account number, name, bank,
        /// then clear code. An empty ClearCode again ends silently. Only the service call and its
        /// alerts sit inside the try block, so the validation prompts are not covered by
        /// CrashesHelper.
        /// </summary>
        private async Task Modify()
        {
            if (!string.IsNullOrEmpty(CustomBeneficary.NameAccount))
            {
                if (!string.IsNullOrEmpty(CustomBeneficary.NumberAccount))
                {
                    if (!string.IsNullOrEmpty(CustomBeneficary.Name))
                    {
                        if (!string.IsNullOrEmpty(CustomBeneficary.BankRcvName))
                        {
                            if (!string.IsNullOrEmpty(CustomBeneficary.ClearCode))
                            {
                                try
                                {
                                    var success = await _transferService.EditTransferTemplateAsync(CustomBeneficary.NameAccount, CustomBeneficary.NumberAccount, CustomBeneficary.Name, CustomBeneficary.BankRcvName, CustomBeneficary.ClearCode, CustomBeneficary.TblId);

                                    if (success == 0)
                                    {
                                        await _pageDialogService.DisplayAlertAsync(_translateService.Translate("MODIFYBENEFICARY"), _translateService.Translate("SUCCESS"), "OK");
                                        var param = new NavigationParameters
                                        {
                                            {"LoadDirectory",1 }
                                        };
                                        await NavigationService.GoBackAsync(param);
                                    }
                                    else
                                    {
                                        // Unlike Save and Delete, a nonzero code is shown at once,
                                        // with no one-second delay and no login or dialog check.
                                        await _pageDialogService.DisplayAlertAsync(_translateService.Translate("MODIFYBENEFICARY"), await ErrorCodeHelper.GetErrorMessage(success), "OK");
                                    }
                                }
                                catch (Exception e)
                                {
                                    CrashesHelper.TrackError(e);
                                }
                            }
                        }
                        else
                        {
                            await _pageDialogService.DisplayAlertAsync(_translateService.Translate("CreateBeneficiaryDirectory"), _translateService.Translate("PLEASEBENEFICIARYBANK"), "OK");
                        }

                    }
                    else
                    {
                        await _pageDialogService.DisplayAlertAsync(_translateService.Translate("CreateBeneficiaryDirectory"), _translateService.Translate("PLEASEBENEFICIARYNAME"), "OK");
                    }
                }
                else
                {
                    await _pageDialogService.DisplayAlertAsync(_translateService.Translate("CreateBeneficiaryDirectory"), _translateService.Translate("PLEASEACCNUMBER"), "OK");
                }
            }
            else
            {
                await _pageDialogService.DisplayAlertAsync(_translateService.Translate("CreateBeneficiaryDirectory"), _translateService.Translate("PLEASENAMETEMPLATE"), "OK");
            }
        }

        /// <summary>
        /// Branches on the keys in priority order. Directory wins and returns. Branch fills the
        /// bank fields and returns. New is checked only when neither was present.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("Directory"))
            {
                IsDelete = true;
                // A present but null Directory value still sets IsDelete and returns, leaving
                // CustomBeneficary unchanged.
                var directory = (DirectoriesPageViewModel.Beneficiary)parameters["Directory"];
                if (directory != null)
                {
                    CustomBeneficary = directory;
                    AddrBank = directory.NameBank;

                    if (parameters.ContainsKey("index"))
                    {
                        _index = (int)parameters["index"];
                    }
                }

                return;
            }

            if (parameters.ContainsKey("Bank"))
            {
                _bank = (BankInfo)parameters["Bank"];
            }
            if (parameters.ContainsKey("Province"))
            {
                _province = (ProvinceInfo)parameters["Province"];
            }
            if (parameters.ContainsKey("Branch"))
            {
                _branch = (BranchInfo)parameters["Branch"];
                // Bank name comes from the earlier Bank parameter, while the codes come from the
                // branch. For example, a branch holding ClearCode "X" gives
                // CustomBeneficary.ClearCode "X", which is what lets Save and Modify pass their
                // last check.
                CustomBeneficary.BankRcvName = _bank.BankName;
                CustomBeneficary.BranchName = _branch.BranchName;
                CustomBeneficary.BankCode = _branch.BankCode;
                CustomBeneficary.CityCode = _branch.CityCode;
                CustomBeneficary.ClearCode = _branch.ClearCode;
                // Refreshes the label from the entry's NameBank, whose value is computed by the
                // Beneficiary type.
                AddrBank = CustomBeneficary.NameBank;
                return;
            }
            if (parameters.ContainsKey("New"))
            {
                // Replaces any entry loaded before with a blank one built through the
                // Beneficiary(bool) constructor.
                CustomBeneficary = new DirectoriesPageViewModel.Beneficiary(true);
            }
        }
        /// <summary>
        /// Goes back without parameters, so the previous page receives no LoadDirectory key.
        /// </summary>
        private async void Back()
        {
            await NavigationService.GoBackAsync();
        }
    }
}
