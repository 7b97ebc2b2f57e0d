using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.MarginTransaction
{
    /// <summary>
    /// The investment reports web page, or the report a notification links to.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InvestmentReportPage : ContentPage
    {
        public InvestmentReportPage()
        {
            InitializeComponent();
        }
    }
}
