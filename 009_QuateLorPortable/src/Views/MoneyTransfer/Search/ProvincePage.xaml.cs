using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.MoneyTransfer.Search
{
    /// <summary>
    /// The province picker for the chosen bank. The page on screen is kept in Province so that BranchPage can take it
    /// off the stack before it goes back with the choice.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProvincePage : ContentPage
    {
        public static ProvincePage Province { get; set; }

        public ProvincePage()
        {
            InitializeComponent();
            Province = this;
        }
    }
}
