/*
 * Sets up a custody lookup page: it picks a platform-specific way to show the title, applies the
 * shared menu tab control template and assigns a cell template to each of the first four grid
 * columns. The securities-type column builds labels whose styling comes from bindings and
 * converters found through a page-then-application resource lookup.
 */
using QuateLor.Portable.Resources;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.AccountManagement
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LookUpCustodyPage : ContentPage
    {
        public LookUpCustodyPage()
        {
            InitializeComponent();
            // iOS gets the plain Title; every other platform gets a custom title view instead.
            if (Xamarin.Forms.Device.RuntimePlatform == Device.iOS)
            {
                Title=  AppResource.CustodyPage_Title;
            }else
                NavigationPage.SetTitleView(this, new Helpers.TitleLabel() { Title = AppResource.CustodyPage_Title });

            // The cast assumes the application resources hold a ControlTemplate under this key.
            base.ControlTemplate = (ControlTemplate)Application.Current.Resources["MenuTabsTemplate"];

            ((GridTemplateColumn)dataGrid.Columns[0]).CellTemplate = CreateStatusDateTemplate();
            ((GridTemplateColumn)dataGrid.Columns[1]).CellTemplate = CreateSecuritiesTypeCellTemplate();
            ((GridTemplateColumn)dataGrid.Columns[2]).CellTemplate = new DataTemplate(() => new TotalSecuritiesCellTemplate { parentValues = new object[] { this } }.LoadDataTemplate());
            ((GridTemplateColumn)dataGrid.Columns[3]).CellTemplate = new DataTemplate(CreateMoneyLabel);
        }

        /// <summary>
        /// Each cell gets a new label: text binds to SecuritiesExtend, colour to Status and font
        /// attributes to LOAICK1. Both styled bindings share one converter and differ only by
        /// parameter "1" or "2".
        /// </summary>
        private DataTemplate CreateSecuritiesTypeCellTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontSize = 13d,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    Padding = new Thickness(0d),
                    FontFamily = (string)FindStaticResource("FontLabelRegular")
                };
                label.SetBinding(Label.TextProperty, "SecuritiesExtend");
                label.SetBinding(Label.TextColorProperty, new Binding("Status",
                    converter: (IValueConverter)FindStaticResource("FeeHistoryConverter"),
                    converterParameter: "1"));
                label.SetBinding(Label.FontAttributesProperty, new Binding("LOAICK1",
                    converter: (IValueConverter)FindStaticResource("FeeHistoryConverter"),
                    converterParameter: "2"));
                return label;
            });
        }

        /// <summary>
        /// A missing key returns null, so the casting callers get a null font family or converter
        /// rather than an exception.
        /// </summary>
        private object FindStaticResource(string key)
        {
            // Page-level resources take precedence over application resources with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
