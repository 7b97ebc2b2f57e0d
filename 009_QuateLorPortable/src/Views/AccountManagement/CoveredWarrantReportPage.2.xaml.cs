using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.AccountManagement
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CoveredWarrantReportPage : ContentPage
    {
    }
}
