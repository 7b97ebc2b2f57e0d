/*
 * Declares a XAML-compiled content view that exposes a bindable DataSource property holding a
 * FrgnOwnerContentViewViewModel.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForeignOwnershipContentView : ContentView
    {
        /// <summary>
        /// Defaults to null and binds one way, so values flow from the binding source into the
        /// view; the wrapper property stores through SetValue so bindings stay in effect.
        /// </summary>
        public static readonly BindableProperty DataSourceProperty =
            BindableProperty.Create(nameof(DataSource), typeof(ViewModels.Info.StockDetail.FrgnOwnerContentViewViewModel), typeof(ForeignOwnershipContentView), null,
                defaultBindingMode: BindingMode.OneWay);

        public ViewModels.Info.StockDetail.FrgnOwnerContentViewViewModel DataSource
        {
            set
            {
                SetValue(DataSourceProperty, value);
            }
            get
            {
                return (ViewModels.Info.StockDetail.FrgnOwnerContentViewViewModel)GetValue(DataSourceProperty);
            }
        }

        /// <summary>
        /// InitializeComponent loads the compiled XAML and must run before any named child elements
        /// are used.
        /// </summary>
        public ForeignOwnershipContentView()
        {
            InitializeComponent();
        }
    }
}
