using Syncfusion.SfDataGrid.XForms;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.ConditionalOrder
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConditionalOrderBookView : ContentView
    {
        /// <summary>
        /// Row view for a conditional order; its labels bind ConditionConvert, ActivePrice and
        /// Color from the inherited BindingContext.
        /// </summary>
        public ConditionalOrderBookView()
        {
            // Loads the compiled XAML; the labels exist only after this call.
            InitializeComponent();
        }
    }
}
