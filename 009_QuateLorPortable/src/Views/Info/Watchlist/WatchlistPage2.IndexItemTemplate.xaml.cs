using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    public partial class WatchlistPage2 : ContentPage
    {
        private sealed partial class IndexItemTemplate
        {
            internal object LoadDataTemplate()
            {
                var viewCell = new ViewCell();
                NameScope.SetNameScope(viewCell, new NameScope());

                var grid = new Grid
                {
                    Margin = new Thickness(2, 4, 2, 4),
                    Padding = new Thickness(0),
                    BackgroundColor = Color.Transparent,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowSpacing = 0d,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                grid.RowDefinitions.Add(new RowDefinition());
                grid.RowDefinitions.Add(new RowDefinition());

                var tapGesture = new TapGestureRecognizer();
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.ItemIndexCommand", source: root.FindByName("ListViewIndexes")));
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                tapGesture.Tapped += root.TapGestureRecognizer_OnTapped;
                grid.GestureRecognizers.Add(tapGesture);

                var indexLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetRow(indexLabel, 0);
                var indexText = new FormattedString();

                var codeSpan = new Span { FontFamily = GetFont("FontHelvBold"), FontSize = 13, TextColor = Color.White };
                codeSpan.SetBinding(Span.TextProperty, new Binding("IndexCode"));
                indexText.Spans.Add(codeSpan);

                var separatorSpan = new Span { FontFamily = GetFont("FontHelvBold"), FontSize = 13, Text = ": ", TextColor = Color.White };
                indexText.Spans.Add(separatorSpan);

                var valueSpan = new Span { FontFamily = GetFont("FontFamilyRegular"), FontSize = 13 };
                valueSpan.PropertyChanged += root.IndexValue_OnPropertyChanged;
                valueSpan.SetBinding(Span.TextProperty, new Binding("IndexValue", BindingMode.OneWay));
                valueSpan.SetBinding(Span.TextColorProperty, new Binding("ChangeColor"));
                indexText.Spans.Add(valueSpan);

                var firstGapSpan = new Span { FontFamily = GetFont("FontFamilyRegular"), FontSize = 13, Text = "  " };
                indexText.Spans.Add(firstGapSpan);

                var changeSpan = new Span { FontFamily = GetFont("FontFamilyRegular"), FontSize = 13 };
                changeSpan.PropertyChanged += root.Change_OnPropertyChanged;
                changeSpan.SetBinding(Span.TextProperty, new Binding("Change", BindingMode.OneWay));
                changeSpan.SetBinding(Span.TextColorProperty, new Binding("ChangeColor"));
                indexText.Spans.Add(changeSpan);

                var secondGapSpan = new Span { FontFamily = GetFont("FontFamilyRegular"), FontSize = 13, Text = "  " };
                indexText.Spans.Add(secondGapSpan);

                var percentSpan = new Span { FontFamily = GetFont("FontFamilyRegular"), FontSize = 13 };
                percentSpan.PropertyChanged += root.ChangePercent_OnPropertyChanged;
                percentSpan.SetBinding(Span.TextProperty, new Binding("ChangePercent", BindingMode.OneWay, stringFormat: " {0:N}%"));
                percentSpan.SetBinding(Span.TextColorProperty, new Binding("ChangeColor"));
                indexText.Spans.Add(percentSpan);

                indexLabel.FormattedText = indexText;
                grid.Children.Add(indexLabel);

                var totalsLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetRow(totalsLabel, 1);
                var totalsText = new FormattedString();

                var volumeTitleSpan = new Span { FontFamily = GetFont("FontFamilyRegular"), FontSize = 12 };
                volumeTitleSpan.Text = (string)new TranslateExtension { Text = "Volumn1" }.ProvideValue(null);
                volumeTitleSpan.TextColor = Color.White;
                totalsText.Spans.Add(volumeTitleSpan);

                var volumeGapSpan = new Span { FontFamily = GetFont("FontFamilyRegular"), FontSize = 12, Text = " ", TextColor = Color.White };
                totalsText.Spans.Add(volumeGapSpan);

                var totalQtySpan = new Span { FontFamily = GetFont("FontFamilyRegular"), FontSize = 12 };
                totalQtySpan.PropertyChanged += root.TotalQty_OnPropertyChanged;
                totalQtySpan.SetBinding(Span.TextProperty, new Binding("TotalQty", BindingMode.OneWay));
                totalQtySpan.TextColor = Color.White;
                totalsText.Spans.Add(totalQtySpan);

                var totalsGapSpan = new Span { FontFamily = GetFont("FontFamilyRegular"), FontSize = 12, Text = "  ", TextColor = Color.White };
                totalsText.Spans.Add(totalsGapSpan);

                var valueTitleSpan = new Span { FontFamily = GetFont("FontFamilyRegular"), FontSize = 12 };
                valueTitleSpan.Text = (string)new TranslateExtension { Text = "Value1" }.ProvideValue(null);
                valueTitleSpan.TextColor = Color.White;
                totalsText.Spans.Add(valueTitleSpan);

                var valueGapSpan = new Span { FontFamily = GetFont("FontFamilyRegular"), FontSize = 12, Text = " ", TextColor = Color.White };
                totalsText.Spans.Add(valueGapSpan);

                var totalValueSpan = new Span { FontFamily = GetFont("FontFamilyRegular"), FontSize = 12 };
                totalValueSpan.PropertyChanged += root.TotalValue_OnPropertyChanged;
                totalValueSpan.SetBinding(Span.TextProperty, new Binding("TotalValue", BindingMode.OneWay));
                totalValueSpan.TextColor = Color.White;
                totalsText.Spans.Add(totalValueSpan);

                totalsLabel.FormattedText = totalsText;
                grid.Children.Add(totalsLabel);

                viewCell.View = grid;
                return viewCell;
            }

            private string GetFont(string key)
            {
                if (root.Resources != null && root.Resources.TryGetValue(key, out var value))
                    return (string)value;
                return (string)Application.Current.Resources[key];
            }
        }
    }
}
