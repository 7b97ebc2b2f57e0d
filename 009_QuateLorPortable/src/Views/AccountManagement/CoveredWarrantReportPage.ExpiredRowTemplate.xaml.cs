/*
 * Builds, in code, the row view for a list of expired covered warrants. It is a padded stack
 * layout of ten labels, each bound to a property of the row's data item. An implicit label style
 * gives the labels shared padding, size, colour and alignment. Value converters are looked up by
 * key, first in `parentValues` and then in the application resources.
 */
using QuateLor.Portable.Models;
using Xamarin.Forms;

namespace QuateLor.Portable.Views.AccountManagement
{
    public partial class CoveredWarrantReportPage : ContentPage
    {
        private sealed partial class ExpiredRowTemplate
        {
            /// <summary>
            /// Elements and resource dictionaries that `FindConverter` searches in array order. If
            /// this is null, only the application resources are searched, so it must be set before
            /// `LoadDataTemplate` runs for page-level converters to be found.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                // The style has no key, so once it is added to `resources` it applies implicitly
                // to every `Label` inside `stackLayout`.
                var labelStyle = new Style(typeof(Label));
                labelStyle.Setters.Add(new Setter { Property = Label.PaddingProperty, Value = new Thickness(5, 0, 5, 0) });
                labelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 16d });
                labelStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.None });
                labelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new Color(0, 0, 0, 1) });
                labelStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
                labelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.End });

                var resources = new ResourceDictionary();
                resources.Add(labelStyle);

                StackLayout stackLayout = new StackLayout();
                // The implicit style only reaches the labels because this dictionary is attached
                // to their parent layout.
                stackLayout.Resources = resources;
                stackLayout.Spacing = 7;
                stackLayout.Padding = new Thickness(10, 0, 10, 0);
                // The row background comes from `Moneyness` through the converter. If the key is
                // not found, the converter argument is null and the binding applies no conversion.
                stackLayout.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding("Moneyness", converter: FindConverter("CoveredWarrantReportConverter")));

                // Values set directly on the label override the implicit style, so the code label
                // is bold and centred while the other labels stay end-aligned.
                var codeLabel = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                codeLabel.SetBinding(Label.TextProperty, new Binding("CWCode"));
                stackLayout.Children.Add(codeLabel);

                var maturityLabel = new Label();
                maturityLabel.SetBinding(Label.TextProperty, new Binding("Maturity"));
                stackLayout.Children.Add(maturityLabel);

                var typeLabel = new Label();
                typeLabel.SetBinding(Label.TextProperty, new Binding("CWType"));
                stackLayout.Children.Add(typeLabel);

                var quantityLabel = new Label();
                // Quantity, strike price, payment price, payment amount and tax share the same
                // `StringToMoney` converter.
                quantityLabel.SetBinding(Label.TextProperty, new Binding("Quantity", converter: FindConverter("StringToMoney")));
                stackLayout.Children.Add(quantityLabel);

                var conversionLabel = new Label();
                conversionLabel.SetBinding(Label.TextProperty, new Binding("Conversion"));
                stackLayout.Children.Add(conversionLabel);

                var strikePriceLabel = new Label();
                strikePriceLabel.SetBinding(Label.TextProperty, new Binding("StrikePrice", converter: FindConverter("StringToMoney")));
                stackLayout.Children.Add(strikePriceLabel);

                var statusLabel = new Label();
                statusLabel.SetBinding(Label.TextProperty, new Binding("Status"));
                stackLayout.Children.Add(statusLabel);

                var paymentPriceLabel = new Label();
                paymentPriceLabel.SetBinding(Label.TextProperty, new Binding("PaymentPrice", converter: FindConverter("StringToMoney")));
                stackLayout.Children.Add(paymentPriceLabel);

                // Payment amount and tax are set bold locally, so they stand out from the plain
                // labels above them.
                var paymentAmountLabel = new Label { FontAttributes = FontAttributes.Bold };
                paymentAmountLabel.SetBinding(Label.TextProperty, new Binding("PaymentAmount", converter: FindConverter("StringToMoney")));
                stackLayout.Children.Add(paymentAmountLabel);

                var taxLabel = new Label { FontAttributes = FontAttributes.Bold };
                taxLabel.SetBinding(Label.TextProperty, new Binding("Tax", converter: FindConverter("StringToMoney")));
                stackLayout.Children.Add(taxLabel);

                return stackLayout;
            }

            /// <summary>
            /// Returns the first entry found for `key`. If `parentValues` holds a page and then a
            /// dictionary that both define the key, the page's entry wins. A match whose value is
            /// not an `IValueConverter` returns null at once, and the search stops there.
            /// </summary>
            private IValueConverter FindConverter(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var elementValue))
                            return elementValue as IValueConverter;
                        if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out var dictionaryValue))
                            return dictionaryValue as IValueConverter;
                    }
                }

                // Application resources are searched only when no entry in `parentValues` holds
                // the key.
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue as IValueConverter;

                // Null when the key is found nowhere.
                return null;
            }
        }
    }
}
