/*
 * Builds each list row for PayView as a ViewCell: a label bound to the item, above a one-unit-high
 * separator line. Styles and colors are looked up by key in the elements of parentValues in array
 * order, then in root, then in the application, and the first match wins. Set parentValues and
 * root before calling LoadDataTemplate when those resources live there.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace QuateLor.Portable.Views.Margin
{
    public partial class PayView : ContentView
    {
        private sealed class ItemTemplateLoader
        {
            /// <summary>
            /// A null array or non-VisualElement entries are skipped.
            /// </summary>
            internal object[] parentValues;
            internal PayView root;

            internal object LoadDataTemplate()
            {
                var cell = new ViewCell();

                var layout = new StackLayout
                {
                    Margin = new Thickness(10, 10, 10, 0)
                };

                var label = new Label
                {
                    Margin = new Thickness(10, 0, 10, 0),
                    FontSize = 15,
                    HorizontalOptions = LayoutOptions.StartAndExpand
                };
                // The cast fails if the key maps to something other than a Style.
                label.Style = (Style)FindResource("FontLabelRegular");
                // The path "." binds to the whole item, so a string item shows as is and other
                // items show their ToString text.
                label.SetBinding(Label.TextProperty, new Binding("."));
                label.TextColor = Color.Black;
                label.VerticalOptions = LayoutOptions.CenterAndExpand;
                layout.Children.Add(label);

                var separator = new BoxView();
                separator.BackgroundColor = (Color)FindResource("ColorFENNEVOLightGray");
                separator.HeightRequest = 1;
                separator.HorizontalOptions = LayoutOptions.FillAndExpand;
                // EndAndExpand keeps the line at the bottom of the cell, below the label.
                separator.VerticalOptions = LayoutOptions.EndAndExpand;
                layout.Children.Add(separator);

                cell.View = layout;
                return cell;
            }

            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                            return value;
                    }
                }

                if (root?.Resources != null && root.Resources.TryGetValue(key, out var rootValue))
                    return rootValue;

                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;

                // Reached only when no level holds the key, so building the cell fails.
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
