using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.MoneyTransfer.Search
{
    /// <summary>
    /// The branch picker for the chosen bank and province; the choice goes back to the page that opened BankPage.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BranchPage : ContentPage
    {
        public BranchPage()
        {
            InitializeComponent();
        }
    }
}
