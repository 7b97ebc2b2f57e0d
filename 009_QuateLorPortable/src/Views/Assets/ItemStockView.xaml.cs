/*
 * Shows stock items in a Syncfusion data grid inside a reusable view. The bindable ItemSource
 * property passes each non-null collection to the grid through its change callback. The
 * constructor sets display bindings on three quantity columns once the XAML is loaded. A tap
 * handler clears the row selection shortly after it appears.
 */
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Assets
{
    /// <summary>
    /// Stock item view.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemStockView : ContentView
    {
        /// <summary>
        /// The item source property.
        /// </summary>
        public static readonly BindableProperty ItemSourceProperty =
        BindableProperty.Create(
            "ItemSource", typeof(System.Collections.IEnumerable),
            typeof(ItemStockView), null, BindingMode.TwoWay, null, ItemSourceChanged, null, null, null);

        /// <summary>
        /// Runs whenever ItemSource changes, including changes that arrive through bindings, so the
        /// grid follows the bound collection.
        /// </summary>
        static void ItemSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ctrl = bindable as ItemStockView;
            // A null value leaves the grid showing its previous items.
            if (newValue != null)
            {
                ctrl.dataGrid.ItemsSource = ((System.Collections.IEnumerable)newValue);
            }
        }

        /// <summary>
        /// Gets or sets the item source.
        /// </summary>
        /// <value>The item source.</value>
        public System.Collections.IEnumerable ItemSource
        {
            get
            {
                return (System.Collections.IEnumerable)GetValue(ItemSourceProperty);
            }

            set
            {
                SetValue(ItemSourceProperty, value);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:QuateLor.Portable.Views.Assets.ItemStockView"/> class.
        /// </summary>
        public ItemStockView()
        {
            InitializeComponent();
            // Columns are addressed by position, so the XAML must define at least four columns,
            // with columns 1 to 3 in this quantity order; each column formats its value through
            // the converter.
            dataGrid.Columns[1].DisplayBinding = new Binding { Path = "OpenQuantity", Converter = (Converters.StringToMoneyConvert)new Converters.StringToMoneyConvert() };
            dataGrid.Columns[2].DisplayBinding = new Binding { Path = "PendingQuantity", Converter =  (Converters.StringToMoneyConvert)new Converters.StringToMoneyConvert() };
            dataGrid.Columns[3].DisplayBinding = new Binding { Path = "AvailableQuantity", Converter = (Converters.StringToMoneyConvert)new Converters.StringToMoneyConvert() };
        }

        async void dataGrid_GridTapped(object sender, GridTappedEventArgs e)
        {
            if (dataGrid.SelectedItem == null)
                return;
            // The short wait lets the tapped row appear selected for 100 ms before the selection
            // is cleared.
            await System.Threading.Tasks.Task.Delay((int)System.TimeSpan.FromMilliseconds(100).TotalMilliseconds);
            dataGrid.SelectionController.DataGrid.ClearSelection();
        }
    }
}
