using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models;
using QuateLor.Portable.ViewModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Prism.Events;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.OddLot
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OddLotView
    {
        public OddLotView()
        {
            // Builds the grid from XAML; its BindingContext must supply OddLotRows and a Table
            // indexer keyed StockCode, Quantity and PriceSO.
            InitializeComponent();
        }
    }
}
