/*
 * Builds the column header row for the indexes list as a Grid, in code rather than XAML. One Grid
 * is created per call to LoadDataTemplate, with a shared Label style, five proportional columns
 * and one StackLayout per header cell. The Change and Volume columns each hold two overlapping
 * headers, and bound visibility flags pick which one shows. Tapping those headers runs commands
 * found by binding path. The bindings have no explicit source, so all flags and commands come from
 * whatever BindingContext the Grid inherits.
 */
using QuateLor.Portable.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Indexes
{
    public partial class IndexesPage : ContentPage
    {
        /// <summary>
        /// Nested inside IndexesPage. Its only job is producing the header view, and it keeps no
        /// state between calls.
        /// </summary>
        private sealed class IndexHeaderTemplate
        {
            /// <summary>
            /// Each call builds a new Grid, so a caller gets an unshared view tree it can place in
            /// its own parent. The return type is object, so callers cast to View or Grid
            /// themselves.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // The Label style is implicit (it has no key), so it applies to every Label in
                // this Grid, including the spacer labels.
                return new Grid
                {
                    Resources = new ResourceDictionary
                    {
                        new Style(typeof(Label))
                        {
                            // MaxLines 1 keeps each header on a single line. The font family is
                            // read from the application's resources, and if Application.Current is
                            // null the setter gets a null value.
                            Setters =
                            {
                                new Setter
                                {
                                    // The same size, 15, is given for both Android and iOS. Any
                                    // other platform falls back to the property's default value.
                                    Property = Label.FontSizeProperty,
                                    Value = new OnPlatform<double>
                                    {
                                        Android = 15,
                                        iOS = 15
                                    }
                                },
                                new Setter
                                {
                                    Property = Label.TextColorProperty,
                                    Value = Color.Black
                                },
                                new Setter
                                {
                                    Property = Label.FontFamilyProperty,
                                    Value = Application.Current?.Resources["FontFamilyLight"]
                                },
                                new Setter
                                {
                                    Property = Label.MaxLinesProperty,
                                    Value = 1
                                }
                            }
                        }
                    },
                    Padding = new Thickness(8),
                    Children =
                    {
                        {
                            new StackLayout
                            {
                                // The 2-unit bottom padding appears on every header cell, so all
                                // the text sits at the same baseline offset from the Grid's bottom
                                // edge.
                                Padding = new Thickness(0,0,0,2),
                                Orientation = StackOrientation.Horizontal,
                                Spacing = 0,
                                Children =
                                {
                                    new Label
                                    {
                                        // This blank 8-high label takes the place that the 8-high
                                        // icon fills in the tappable headers, so the Index and
                                        // Price text lines up vertically with them.
                                        HeightRequest = 8,
                                        Text = " "
                                    },
                                    new Label{Text = Translate("Index")},
                                }
                            }, 0, 0
                        },
                        {
                            new StackLayout
                            {
                                // The Price cell repeats the Index cell's layout so both columns
                                // match, but its text is end-aligned like the numeric columns.
                                Padding = new Thickness(0,0,0,2),
                                Orientation = StackOrientation.Horizontal,
                                Spacing = 0,
                                Children =
                                {
                                    new Label
                                    {
                                        // This is a spacer of the same height as the icons, as in
                                        // the Index column.
                                        HeightRequest = 8,
                                        Text = " "
                                    },
                                    new Label
                                    {
                                        HorizontalOptions = LayoutOptions.End,
                                        Text = Translate("Price")
                                    },
                                }
                            }, 1, 0
                        },
                        {
                            BindVisible(new StackLayout
                            {
                                Padding = new Thickness(0,0,0,2),
                                Orientation = StackOrientation.Horizontal,
                                Spacing = 0,
                                Children =
                                {
                                    new Image
                                    {
                                        // The icon marks the header as tappable. It has the same
                                        // 8-unit height as the spacer labels in the columns
                                        // without a tap action.
                                        HeightRequest = 8,
                                        HorizontalOptions = LayoutOptions.End,
                                        Source = "ic_watchlist_change.png"
                                    },
                                    new Label
                                    {
                                        HorizontalOptions = LayoutOptions.End,
                                        Text = Translate("Change")
                                    },
                                },
                                GestureRecognizers =
                                {
                                    TapCommand("ChangeHSXTabCommand")
                                }
                            }, "ChangeHSXIsVisible"), 2, 0
                        },
                        {
                            BindVisible(new StackLayout
                            {
                                Padding = new Thickness(0,0,0,2),
                                Orientation = StackOrientation.Horizontal,
                                Spacing = 0,
                                Children =
                                {
                                    new Image
                                    {
                                        // The ChangePct2 header shares cell (2,0) and
                                        // ChangeHSXTabCommand with the Change header. Only the
                                        // bound flags ChangeHSXIsVisible and ChangePctHSXIsVisible
                                        // keep the two from drawing over each other, so both flags
                                        // being true stacks their text.
                                        HeightRequest = 8,
                                        HorizontalOptions = LayoutOptions.End,
                                        Source = "ic_watchlist_change.png"
                                    },
                                    new Label
                                    {
                                        HorizontalOptions = LayoutOptions.End,
                                        Text = Translate("ChangePct2")
                                    },
                                },
                                GestureRecognizers =
                                {
                                    TapCommand("ChangeHSXTabCommand")
                                }
                            }, "ChangePctHSXIsVisible"), 2, 0
                        },
                        {
                            BindVisible(new StackLayout
                            {
                                Padding = new Thickness(0,0,0,2),
                                Orientation = StackOrientation.Horizontal,
                                Spacing = 0,
                                Children =
                                {
                                    new Image
                                    {
                                        // The Volume and Value headers share cell (3,0) and
                                        // QuantityHSXTabCommand. Which one shows depends only on
                                        // QuantityHSXIsVisible and ValueHSXIsVisible.
                                        HeightRequest = 8,
                                        HorizontalOptions = LayoutOptions.End,
                                        Source = "ic_watchlist_change.png"
                                    },
                                    new Label
                                    {
                                        HorizontalOptions = LayoutOptions.End,
                                        Text = Translate("Volume")
                                    }
                                },
                                GestureRecognizers =
                                {
                                    TapCommand("QuantityHSXTabCommand")
                                }
                            }, "QuantityHSXIsVisible"), 3, 0
                        },
                        {
                            BindVisible(new StackLayout
                            {
                                Padding = new Thickness(0,0,0,2),
                                Orientation = StackOrientation.Horizontal,
                                Spacing = 0,
                                Children =
                                {
                                    new Image
                                    {
                                        // If both ValueHSXIsVisible and QuantityHSXIsVisible are
                                        // false, column 3 shows no header, while its star width
                                        // still reserves the space.
                                        HeightRequest = 8,
                                        HorizontalOptions = LayoutOptions.End,
                                        Source = "ic_watchlist_change.png"
                                    },
                                    new Label
                                    {
                                        HorizontalOptions = LayoutOptions.End,
                                        Text = Translate("Value")
                                    },
                                },
                                GestureRecognizers =
                                {
                                    TapCommand("QuantityHSXTabCommand")
                                }
                            }, "ValueHSXIsVisible"), 3, 0
                        },
                        {
                            new Image(), 4, 0
                        },
                    },
                    BackgroundColor =
                    new Color(System.Convert.ToDouble(229) / 255, System.Convert.ToDouble(229) / 255,
                        System.Convert.ToDouble(229) / 255),
                    ColumnSpacing = 0,
                    ColumnDefinitions =
                    {
                        {new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)}},
                        {new ColumnDefinition {Width = new GridLength(1.1d, GridUnitType.Star)}},
                        {new ColumnDefinition {Width = new GridLength(1.4d, GridUnitType.Star)}},
                        {new ColumnDefinition {Width = new GridLength(1.6d, GridUnitType.Star)}},
                        {new ColumnDefinition {Width = new GridLength(0.4d, GridUnitType.Star)}}
                    }
                };
            }

            /// <summary>
            /// Resolves a localisation key through TranslateExtension outside of XAML by calling
            /// its markup extension entry point directly.
            /// </summary>
            private static string Translate(string key)
            {
                // ProvideValue is given no service provider. The cast means the extension must
                // return a string here, or an InvalidCastException is thrown.
                return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
            }

            /// <summary>
            /// Returns the same view it receives, so it can wrap a view inline inside a Grid
            /// children initializer. The generic parameter keeps the caller's concrete type.
            /// </summary>
            private static TView BindVisible<TView>(TView view, string path) where TView : BindableObject
            {
                // OneWay means visibility follows the source property but never writes back. The
                // path is resolved against the view's inherited BindingContext.
                view.SetBinding(VisualElement.IsVisibleProperty, new Binding(path, BindingMode.OneWay));
                // Returning the same instance allows the view, row and column tuple to be written
                // as one expression.
                return view;
            }

            /// <summary>
            /// Creates a tap recognizer whose Command comes from a binding instead of a fixed
            /// instance, so the command follows the BindingContext.
            /// </summary>
            private static TapGestureRecognizer TapCommand(string path)
            {
                // A separate recognizer is created on each call, because a recognizer instance
                // belongs to the single view it is added to.
                var tap = new TapGestureRecognizer();
                // No source is given, so the path resolves against the BindingContext that the
                // recognizer takes from the StackLayout it is attached to. If that context lacks
                // the property, the command stays null and tapping does nothing.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(path));
                // The recognizer is returned unattached. The GestureRecognizers initializer at the
                // call site adds it to its StackLayout.
                return tap;
            }
        }
    }
}
