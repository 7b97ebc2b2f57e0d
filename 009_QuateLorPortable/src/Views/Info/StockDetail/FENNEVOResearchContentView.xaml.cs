/*
 * Defines a XAML-compiled view whose bindable DataSource property lets a parent bind its research
 * view model in.
 */
using QuateLor.Portable.ViewModels.Info.StockDetail;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FENNEVOResearchContentView : ContentView
    {
        /// <summary>
        /// The value defaults to null and binds two-way by default; no change callback is
        /// registered, so setting it only stores the value.
        /// </summary>
        public static readonly BindableProperty DataSourceProperty = BindableProperty.Create(nameof(DataSource),
           typeof(FENNEVOResearchContentViewViewModel), typeof(FENNEVOResearchContentView),
           null, BindingMode.TwoWay, null, null, null, null);

        public FENNEVOResearchContentViewViewModel DataSource
        {
            get { return (FENNEVOResearchContentViewViewModel)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        public FENNEVOResearchContentView()
        {
            InitializeComponent();
        }
    }
}
