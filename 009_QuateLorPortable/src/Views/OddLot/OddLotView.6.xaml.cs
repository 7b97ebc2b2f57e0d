using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models;
using QuateLor.Portable.ViewModels.OddLot;
using Prism.Navigation;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.OddLot
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OddLotView : ContentView
    {
        public OddLotView()
        {
        }
    }
}
