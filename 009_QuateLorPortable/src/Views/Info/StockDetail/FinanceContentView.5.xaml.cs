using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FinanceContentView : ContentView
    {
    }
}
