/*
 * Hosts a Xamarin.Forms grid of financial figures whose view model is supplied through the
 * DataSource bindable property. Tapping the reporting-period selector opens a popup next to the
 * grid's first column. Choosing quarter or year closes the popup and asks the view model to switch
 * to that date type. Any exception from that switch, including a null DataSource, is sent to the
 * crash helper. Two helpers build cell and header templates in code.
 */
using System;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers.Appcenter;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FinanceContentView : ContentView
    {
        /// <summary>
        /// No default value or change callback is given, so setting DataSource only stores the view
        /// model and nothing here reacts to the change.
        /// </summary>
        public static readonly BindableProperty DataSourceProperty = BindableProperty.Create(
                               propertyName: "DataSource",
                               returnType: typeof(ViewModels.Info.StockDetail.FinanceContentViewViewModel),
                               declaringType: typeof(FinanceContentView));

        public ViewModels.Info.StockDetail.FinanceContentViewViewModel DataSource
        {
            get { return (ViewModels.Info.StockDetail.FinanceContentViewViewModel)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }
        
        public FinanceContentView()
        {
            InitializeComponent();
            // DataGrid exists only after InitializeComponent, so the style has to be assigned
            // after that call.
            DataGrid.GridStyle = new GridStyle();
        }
        private async void DateType_OnTapped(object sender, EventArgs e)
        {
            // The popup is dismissed before the await, so it closes even if the date type change
            // fails.
            PopupDateType.Dismiss();
            // Because the handler is async void, an exception escaping it could not be caught by
            // the caller, so it is caught here.
            try
            {
                await DataSource.SelectDateType(AppSettings.DateTypeQuarter);
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
        }
        private async void DateType_OnTappedY(object sender, EventArgs e)
        {
            PopupDateType.Dismiss();
            try
            {
                await DataSource.SelectDateType(AppSettings.DateTypeYear);
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
        }
        private void SelectReportingPeriodTapped(object sender, EventArgs e)
        {
            if (DataGrid != null)
            {
                // The popup sits 5 units right of the first column's width, so a 120-wide column
                // puts it at 125. The vertical offset is 140 on iOS and 75 on other platforms.
                if (Device.RuntimePlatform == "iOS")
                {
                    PopupDateType.Show(DataGrid.Columns[0].ActualWidth + 5, 140d);
                }
                else
                {
                    PopupDateType.Show(DataGrid.Columns[0].ActualWidth + 5, 75d);
                }
            }
        }

        /// <summary>
        /// The col4 and col9 cells as the XAML files write them: the value through StringToMoney,
        /// blue on level-1 rows.
        /// </summary>
        private DataTemplate CreateLevelMoneyCellTemplate(string path)
        {
            // The factory runs for each cell created, so every cell gets its own label and
            // trigger.
            return new DataTemplate(() =>
            {
                var label = new Label();
                label.SetBinding(Label.TextProperty, new Binding(path, BindingMode.OneWay, (IValueConverter)FindStaticResource("StringToMoney"), "2"));
                // The level value is compared with the string "1". Matching rows take the
                // ColorFENNEVOBlue resource, and other rows keep the default colour.
                var levelTrigger = new DataTrigger(typeof(Label)) { Binding = new Binding("level"), Value = "1" };
                levelTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new Xamarin.Forms.Internals.DynamicResource("ColorFENNEVOBlue") });
                label.Triggers.Add(levelTrigger);
                return label;
            });
        }

        /// <summary>
        /// The Col5 and Col10 headers as the XAML files write them: the period title from ViewAll's
        /// view model.
        /// </summary>
        private DataTemplate CreatePeriodHeaderTemplate(string path)
        {
            return new DataTemplate(() =>
            {
                var label = new Label();
                // The path is resolved against ViewAll, so a path of "Title" reads
                // ViewAll.BindingContext.Title and follows any change to ViewAll's binding
                // context.
                label.SetBinding(Label.TextProperty, new Binding("BindingContext." + path, source: ViewAll));
                label.FontFamily = (string)FindStaticResource("FontFamilyLight");
                return label;
            });
        }
    }
}
