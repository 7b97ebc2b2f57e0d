/*
 * Builds, in code, the row cell for a business news list: a vertical stack holding a four-column
 * grid with a stock code, a thin vertical rule, a title of up to two lines and an arrow icon, with
 * a divider line underneath. Tapping a row runs a command taken from a named element, found by
 * searching the name scopes in parentValues, and passes the row's own item. Fonts and colors come
 * from the resource dictionaries of the elements in parentValues, nearest first, and then from the
 * application's. parentValues must be set before LoadDataTemplate runs, because both lookups
 * enumerate it.
 */
using System.Linq;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace QuateLor.Portable.Views.AdviserReport
{
    public partial class AdviserReportView : ContentView
    {
        sealed partial class BusinessNewsTemplate
        {
            /// <summary>
            /// The list and the view the rows are made for, nearest first.
            /// </summary>
            internal object[] parentValues;

            /// <summary>
            /// Each call builds new controls, so every row gets its own cell, and the bindings
            /// resolve against that row's item.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var cell = new ViewCell();

                var container = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Padding = new Thickness(10, 0, 10, 0),
                    Spacing = 0
                };

                var tap = new TapGestureRecognizer();
                // The source is the element named "ltvBusiness", so the path reads the command
                // from that element's BindingContext rather than from the row item.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NewsSelectItemList", source: FindReference("ltvBusiness")));
                // The "." path passes the whole row item as the command parameter.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                container.GestureRecognizers.Add(tap);

                // Columns hold the code, the rule, the title and the arrow. Worked example: on a
                // 360-wide row, the container's 10+10 padding leaves 340, so the star column gets
                // 340 − 80 − 0.5 − 10 = 249.5.
                var grid = new Grid
                {
                    ColumnSpacing = 0,
                    Padding = new Thickness(0, 0, 0, 10),
                    Margin = new Thickness(0),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = 80 },
                        new ColumnDefinition { Width = 0.5 },
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = 10 }
                    },
                    RowDefinitions =
                    {
                        new RowDefinition { Height = 40 },
                        new RowDefinition { Height = 0.5 }
                    }
                };

                var stockCodeLabel = new Label
                {
                    FontSize = 15,
                    FontFamily = (string)FindResource("FontHelvBold"),
                    TextColor = Color.FromHex("#044FA2"),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                stockCodeLabel.SetBinding(Label.TextProperty, new Binding("StockCode"));
                grid.Children.Add(stockCodeLabel, 0, 0);

                var separator = new Label
                {
                    WidthRequest = 0.5,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.Silver
                };
                grid.Children.Add(separator, 1, 0);

                var titleLabel = new Label
                {
                    MaxLines = 2,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Start,
                    Margin = new Thickness(20, 0, 10, 0)
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                grid.Children.Add(titleLabel, 2, 0);

                var arrow = new SvgCachedImage
                {
                    WidthRequest = 8,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg")
                };
                grid.Children.Add(arrow, 3, 0);

                var divider = new BoxView
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = (Color)FindResource("ColorFENNEVOLightGray")
                };
                // Row 1 spanning columns 0–2 draws the divider under the code, rule and title but
                // leaves the arrow column empty.
                Grid.SetRow(divider, 1);
                Grid.SetColumnSpan(divider, 3);
                grid.Children.Add(divider);

                container.Children.Add(grid);
                cell.View = container;
                return cell;
            }

            object FindReference(string name)
            {
                // OfType skips null entries and entries that are not bindable objects. The first
                // name scope that resolves the name wins, so a nearer parent shadows outer ones.
                foreach (var parent in parentValues.OfType<BindableObject>())
                {
                    var value = NameScope.GetNameScope(parent)?.FindByName(name);
                    if (value != null)
                        return value;
                }
                return null;
            }

            object FindResource(string key)
            {
                foreach (var parent in parentValues.OfType<VisualElement>())
                {
                    // Elements without their own dictionary are skipped. The first match wins, so
                    // a key in a nearer element overrides the same key further out and in the
                    // application.
                    if (parent.Resources != null && parent.Resources.TryGetValue(key, out var value))
                        return value;
                }
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;
                // Null when no dictionary in the chain has the key.
                return null;
            }
        }
    }
}
