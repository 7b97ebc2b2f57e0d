/*
 * Builds the cell template for a list of market indexes. Each cell is a two-row grid: the first
 * row shows the index code, value, change and percent change, and the second shows translated
 * volume and value captions beside bound totals. Tapping a cell runs ItemIndexCommand from the
 * binding context of ListViewIndexes, passing the cell's item, and also raises
 * TapGestureRecognizer_OnTapped. Spans get their fonts through CreateSpan, which resolves font
 * keys via GetResource, checking this view's resources before the application's.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.StyleGridData;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist {
    public partial class WatchlistView3 : ContentView {

        private DataTemplate CreateIndexItemTemplate() {
            // The factory lambda runs once for every cell the list creates, so each cell gets its
            // own grid, spans and handler subscriptions, and ListViewIndexes is read again each
            // time as the tap binding's source.
            return new DataTemplate(() => {
                var grid = new Grid {
                    Margin = new Thickness(2, 4, 2, 4),
                    Padding = new Thickness(0),
                    BackgroundColor = Color.Transparent,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowSpacing = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                grid.RowDefinitions.Add(new RowDefinition());
                grid.RowDefinitions.Add(new RowDefinition());

                var tap = new TapGestureRecognizer();
                // The source is the list, not the cell, so the command comes from the list's
                // binding context while the cell's own context is the row item.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemIndexCommand", source: ListViewIndexes));
                // The "." path passes the whole row item as the command parameter.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                // Tapped fires alongside the command, so both the handler and the command run for
                // one tap.
                tap.Tapped += TapGestureRecognizer_OnTapped;
                grid.GestureRecognizers.Add(tap);

                var indexLabel = new Label {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                // Row 0 holds the code, value and change line, and row 1 holds the totals line.
                Grid.SetRow(indexLabel, 0);
                var indexText = new FormattedString();

                var codeSpan = CreateSpan("FontHelvBold", 13);
                codeSpan.SetBinding(Span.TextProperty, new Binding("IndexCode"));
                codeSpan.TextColor = Color.White;
                indexText.Spans.Add(codeSpan);

                var separatorSpan = CreateSpan("FontHelvBold", 13);
                separatorSpan.Text = ": ";
                separatorSpan.TextColor = Color.White;
                indexText.Spans.Add(separatorSpan);

                var valueSpan = CreateSpan("FontFamilyRegular", 13);
                // The handler is attached before the binding, so it also sees text the binding
                // sets.
                valueSpan.PropertyChanged += IndexValue_OnPropertyChanged;
                valueSpan.SetBinding(Span.TextProperty, new Binding("IndexValue", BindingMode.OneWay));
                // The value, change and percent spans all bind to ChangeColorIndexWatchlist, so
                // they always share one color.
                valueSpan.SetBinding(Span.TextColorProperty, new Binding("ChangeColorIndexWatchlist"));
                indexText.Spans.Add(valueSpan);

                var gapSpan1 = CreateSpan("FontFamilyRegular", 13);
                gapSpan1.Text = "  ";
                indexText.Spans.Add(gapSpan1);

                var changeSpan = CreateSpan("FontFamilyRegular", 13);
                changeSpan.PropertyChanged += Change_OnPropertyChanged;
                changeSpan.SetBinding(Span.TextProperty, new Binding("Change", BindingMode.OneWay));
                changeSpan.SetBinding(Span.TextColorProperty, new Binding("ChangeColorIndexWatchlist"));
                indexText.Spans.Add(changeSpan);

                var gapSpan2 = CreateSpan("FontFamilyRegular", 13);
                gapSpan2.Text = "  ";
                indexText.Spans.Add(gapSpan2);

                var changePercentSpan = CreateSpan("FontFamilyRegular", 13);
                changePercentSpan.PropertyChanged += ChangePercent_OnPropertyChanged;
                // With the N format, 1234.5 shows as " 1,234.50%" in en-US. The leading space adds
                // to the two-space gap before it.
                changePercentSpan.SetBinding(Span.TextProperty, new Binding("ChangePercent", BindingMode.OneWay, stringFormat: " {0:N}%"));
                changePercentSpan.SetBinding(Span.TextColorProperty, new Binding("ChangeColorIndexWatchlist"));
                indexText.Spans.Add(changePercentSpan);

                indexLabel.FormattedText = indexText;
                grid.Children.Add(indexLabel);

                var totalsLabel = new Label {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetRow(totalsLabel, 1);
                var totalsText = new FormattedString();

                var volumeCaptionSpan = CreateSpan("FontFamilyRegular", 12);
                // The caption is read once when the cell is built and is not bound, so it does not
                // change while the cell lives.
                volumeCaptionSpan.Text = (string)new TranslateExtension { Text = "Volumn1" }.ProvideValue(null);
                volumeCaptionSpan.TextColor = Color.White;
                totalsText.Spans.Add(volumeCaptionSpan);

                var spaceSpan1 = CreateSpan("FontFamilyRegular", 12);
                spaceSpan1.Text = " ";
                spaceSpan1.TextColor = Color.White;
                totalsText.Spans.Add(spaceSpan1);

                // Totals keep a fixed white color, unlike the first row, which follows the change
                // color.
                var totalQtySpan = CreateSpan("FontFamilyRegular", 12);
                totalQtySpan.PropertyChanged += TotalQty_OnPropertyChanged;
                totalQtySpan.SetBinding(Span.TextProperty, new Binding("TotalQty", BindingMode.OneWay));
                totalQtySpan.TextColor = Color.White;
                totalsText.Spans.Add(totalQtySpan);

                var gapSpan3 = CreateSpan("FontFamilyRegular", 12);
                gapSpan3.Text = "  ";
                gapSpan3.TextColor = Color.White;
                totalsText.Spans.Add(gapSpan3);

                var valueCaptionSpan = CreateSpan("FontFamilyRegular", 12);
                valueCaptionSpan.Text = (string)new TranslateExtension { Text = "Value1" }.ProvideValue(null);
                valueCaptionSpan.TextColor = Color.White;
                totalsText.Spans.Add(valueCaptionSpan);

                var spaceSpan2 = CreateSpan("FontFamilyRegular", 12);
                spaceSpan2.Text = " ";
                spaceSpan2.TextColor = Color.White;
                totalsText.Spans.Add(spaceSpan2);

                var totalValueSpan = CreateSpan("FontFamilyRegular", 12);
                totalValueSpan.PropertyChanged += TotalValue_OnPropertyChanged;
                totalValueSpan.SetBinding(Span.TextProperty, new Binding("TotalValue", BindingMode.OneWay));
                totalValueSpan.TextColor = Color.White;
                totalsText.Spans.Add(totalValueSpan);

                totalsLabel.FormattedText = totalsText;
                grid.Children.Add(totalsLabel);

                // The grid is wrapped in a ViewCell because the list's template must produce
                // cells.
                return new ViewCell { View = grid };
            });
        }

        /// <summary>
        /// A font key that is not found yields a null FontFamily, which leaves the default font. A
        /// resource that is not a string makes the cast throw.
        /// </summary>
        private Span CreateSpan(string fontKey, double fontSize) {
            return new Span {
                FontFamily = (string)GetResource(fontKey),
                FontSize = fontSize
            };
        }

        /// <summary>
        /// View-level resources take priority over application resources for the same key. The
        /// method returns null when neither holds the key or no application is running.
        /// </summary>
        private object GetResource(string key) {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
