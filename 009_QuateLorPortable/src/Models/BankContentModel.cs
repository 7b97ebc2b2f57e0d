using Prism.Mvvm;

namespace QuateLor.Portable.Models
{
    /// <summary>
    /// What the user fills in for one transfer: the amount, the receiving account and its holder, the receiving
    /// bank (AddrBank shows bank and branch; the codes go to the fee and the order), the description and the
    /// trading password. The property names are the field names of the "FocusTransfer" message.
    /// </summary>
    public class BankContentModel : BindableBase
    {
        private string _cashBank;
        private string _accountNo;
        private string _beneficiaryName;
        private string _addrBank;
        private string _transferDescription;
        private string _tradingPassword;

        public string CashBank
        {
            get => _cashBank;
            set => SetProperty(ref _cashBank, value);
        }

        public string AccountNo
        {
            get => _accountNo;
            set => SetProperty(ref _accountNo, value);
        }

        public string BeneficiaryName
        {
            get => _beneficiaryName;
            set => SetProperty(ref _beneficiaryName, value);
        }

        public string AddrBank
        {
            get => _addrBank;
            set => SetProperty(ref _addrBank, value);
        }

        public string TransferDescription
        {
            get => _transferDescription;
            set => SetProperty(ref _transferDescription, value);
        }

        public string TradingPassword
        {
            get => _tradingPassword;
            set => SetProperty(ref _tradingPassword, value);
        }

        public string BankCode { get; set; }
        public string BankName { get; set; }
        public string CityCode { get; set; }
        public string BranchName { get; set; }
        public string ClearCode { get; set; }

        /// <summary>Sets the receiving bank and branch; AddrBank shows "bank - branch".</summary>
        public void SetBank(string bankCode, string bankName, string cityCode, string branchName, string clearCode)
        {
            BankCode = bankCode;
            BankName = bankName;
            CityCode = cityCode;
            BranchName = branchName;
            ClearCode = clearCode;
            AddrBank = string.IsNullOrEmpty(branchName) ? bankName : bankName + " - " + branchName;
        }
    }
}
