/*
 * Sets up a page showing two Syncfusion data grids of covered-warrant rows, one for unexpired and
 * one for expired items. Each grid gets one row template: the unexpired grid's row is built in
 * code, and the expired grid's comes from ExpiredRowTemplate with this page passed in as its
 * parent value. CellsFrom then splits that row into per-column cell templates, so the grid's
 * column order must match the order of the row's labels. Converters are looked up by key, first in
 * page resources and then in application resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Microsoft.AppCenter.Crashes;

using QuateLor.Portable.Controls;
using QuateLor.Portable.Services;
using QuateLor.Portable.Helpers;
using Prism.Navigation;
using QuateLor.Portable.Models;
using Xamarin.Forms;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Views.AccountManagement
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CoveredWarrantReportPage : ContentPage
    {

        public CoveredWarrantReportPage()
        {
            InitializeComponent();
            // InitializeComponent must run first, because it creates both grids and the columns
            // that CellsFrom iterates over.
            CellsFrom(dataGridUnexpired, CreateCoveredWarrantItemTemplate());
            CellsFrom(dataGridExpired, new DataTemplate(new ExpiredRowTemplate { parentValues = new object[] { this } }.LoadDataTemplate));
        }

        /// <summary>
        /// Each column's cell is the row template's label at the column's place, kept in the row's
        /// layout so that it has the row's label style and Moneyness colour.
        /// </summary>
        private static void CellsFrom(Syncfusion.SfDataGrid.XForms.SfDataGrid grid, DataTemplate row)
        {
            for (var i = 0; i < grid.Columns.Count; i++)
            {
                // The lambda captures this per-iteration copy. If it captured i, every cell would
                // read the loop variable's final value, Columns.Count, which is past the last
                // label.
                var index = i;
                grid.Columns[i].CellTemplate = new DataTemplate(() =>
                {
                    // CreateContent builds a fresh row on each call, so clearing its children
                    // affects only this cell. The cast requires the template's root to be a
                    // StackLayout.
                    var cell = (StackLayout)row.CreateContent();
                    // The grid can't have more columns than the row has labels. With nine labels,
                    // a tenth column would index past the end when its cell is built.
                    var label = cell.Children[index];
                    cell.Children.Clear();
                    cell.Children.Add(label);
                    return cell;
                });
            }
        }

        private DataTemplate CreateCoveredWarrantItemTemplate()
        {
            return new DataTemplate(() =>
            {
                // The style has no key, so the row's resource dictionary applies it to every Label
                // in the row. Values set directly on a label, such as the code label's bold,
                // centred text, take precedence over it.
                var labelStyle = new Style(typeof(Label))
                {
                    Setters =
                    {
                        new Setter { Property = Label.PaddingProperty, Value = new Thickness(5, 0, 5, 0) },
                        new Setter { Property = Label.FontSizeProperty, Value = 16d },
                        new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.None },
                        new Setter { Property = Label.TextColorProperty, Value = Color.Black },
                        new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center },
                        new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.End }
                    }
                };

                var resources = new ResourceDictionary();
                resources.Add(labelStyle);

                // If neither dictionary holds the key, this is null and the money bindings show
                // their values without conversion.
                var stringToMoney = FindResource("StringToMoney") as IValueConverter;

                var row = new StackLayout
                {
                    Resources = resources,
                    Spacing = 7,
                    Padding = new Thickness(10, 0, 10, 0)
                };
                // The binding is on the row itself, so the single label kept for each cell sits on
                // the Moneyness-coloured background.
                row.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding("Moneyness", converter: FindResource("CoveredWarrantReportConverter") as IValueConverter));

                // The order in which labels are added sets the column mapping: code is 0, maturity
                // 1, type 2, security type 3, quantity 4, conversion 5, strike 6, market price 7
                // and intrinsic value 8.
                var codeLabel = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                codeLabel.SetBinding(Label.TextProperty, new Binding("CWCode"));
                row.Children.Add(codeLabel);

                var maturityLabel = new Label();
                maturityLabel.SetBinding(Label.TextProperty, new Binding("Maturity"));
                row.Children.Add(maturityLabel);

                var typeLabel = new Label();
                typeLabel.SetBinding(Label.TextProperty, new Binding("CWType"));
                row.Children.Add(typeLabel);

                var securityTypeLabel = new Label();
                securityTypeLabel.SetBinding(Label.TextProperty, new Binding("SecurityTypeExtend"));
                row.Children.Add(securityTypeLabel);

                var quantityLabel = new Label();
                quantityLabel.SetBinding(Label.TextProperty, new Binding("Quantity", converter: stringToMoney));
                row.Children.Add(quantityLabel);

                var conversionLabel = new Label();
                conversionLabel.SetBinding(Label.TextProperty, new Binding("Conversion"));
                row.Children.Add(conversionLabel);

                var strikePriceLabel = new Label();
                strikePriceLabel.SetBinding(Label.TextProperty, new Binding("StrikePrice", converter: stringToMoney));
                row.Children.Add(strikePriceLabel);

                var marketPriceLabel = new Label();
                marketPriceLabel.SetBinding(Label.TextProperty, new Binding("MarketPrice", converter: stringToMoney));
                row.Children.Add(marketPriceLabel);

                var intrinsicValueLabel = new Label
                {
                    FontAttributes = FontAttributes.Bold
                };
                intrinsicValueLabel.SetBinding(Label.TextProperty, new Binding("IntrinsicValue", converter: stringToMoney));
                row.Children.Add(intrinsicValueLabel);

                return row;
            });
        }

        private object FindResource(string key)
        {
            // The page's own resources are checked first, so a key defined on the page takes
            // precedence over an application-wide one.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
        
    }
}
