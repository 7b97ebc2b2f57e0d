/*
 * Builds a right-aligned, 12-point label for a cell template, binding its text one-way to "col10"
 * through the "StringToMoney" converter with parameter "2". Its font and converter are looked up
 * by key, first in the resources of the elements in parentValues and then in the application's
 * resources, so parentValues should be set before LoadDataTemplate runs.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinancialFigContentView : ContentView
    {
        private sealed partial class Col10CellTemplate
        {
            /// <summary>
            /// Searched in array order; when null, only application resources are consulted.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                var label = new Label();
                label.FontFamily = (string)FindResource("FontFamilyLight");
                // If "StringToMoney" is not found, the binding gets a null converter.
                label.SetBinding(Label.TextProperty,
                    new Binding("col10", BindingMode.OneWay, (IValueConverter)FindResource("StringToMoney"), "2"));
                label.HorizontalOptions = LayoutOptions.FillAndExpand;
                label.VerticalOptions = LayoutOptions.FillAndExpand;
                label.HorizontalTextAlignment = TextAlignment.End;
                label.VerticalTextAlignment = TextAlignment.Center;
                label.FontSize = 12;
                return label;
            }

            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        // Entries that are not VisualElements are skipped, and the first match
                        // wins.
                        if (parent is VisualElement element && element.Resources != null
                            && element.Resources.TryGetValue(key, out var value))
                        {
                            return value;
                        }
                    }
                }

                var appResources = Application.Current?.Resources;
                if (appResources != null && appResources.TryGetValue(key, out var appValue))
                {
                    return appValue;
                }

                // Null is returned when the key exists nowhere.
                return null;
            }
        }
    }
}
