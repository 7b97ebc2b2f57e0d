using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.MoneyTransfer.Search
{
    /// <summary>
    /// The bank picker of a transfer or a beneficiary (first of bank, province, branch). The page on screen is kept in
    /// Bank so that BranchPage can take it off the stack before it goes back with the choice.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BankPage : ContentPage
    {
        public static BankPage Bank { get; set; }

        public BankPage()
        {
            InitializeComponent();
            Bank = this;
        }
    }
}
