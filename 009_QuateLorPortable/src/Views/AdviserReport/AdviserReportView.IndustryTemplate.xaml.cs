/*
 * Builds in code the visual for one row of the industry list: a tappable cell showing an item's
 * title and publication date, a small arrow icon on the right and a thin separator line beneath.
 * The labels bind to the row item's Title and DatePub. The tap command comes from the list's own
 * binding context, so every row shares one command and passes its own item as the parameter.
 */
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace QuateLor.Portable.Views.AdviserReport
{
    public partial class AdviserReportView : ContentView
    {
        #region DataTemplate

        public object LoadDataTemplate()
        {
            var tapGestureRecognizer = new TapGestureRecognizer();
            // A cell's BindingContext is its row item, so the command is taken from ltvIndustry's
            // BindingContext instead; ltvIndustry must already exist when a cell is built.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NewsSelectItemList", source: ltvIndustry));
            // The "." path binds to the row item itself, which becomes the command parameter.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            // Long titles wrap to at most three lines and end with an ellipsis.
            var titleLabel = new Label
            {
                MaxLines = 3,
                LineBreakMode = LineBreakMode.TailTruncation,
            };
            titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));

            // The font family and, below, the divider color are read from application resources
            // each time a row is built, so both keys must be defined by then.
            var datePubLabel = new Label
            {
                FontSize = 12,
                FontFamily = (string)Application.Current.Resources["SfFontFamilyLight"],
                TextColor= Color.FromHex("#044FA2"),
                VerticalOptions = LayoutOptions.EndAndExpand,
            };
            datePubLabel.SetBinding(Label.TextProperty, new Binding("DatePub"));

            // Bottom padding is zero so the divider row sits flush against the next cell.
            return new ViewCell()
            {
                View = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Padding = new Thickness(10, 6, 10, 0),
                    Spacing = 0,
                    GestureRecognizers = {
                        tapGestureRecognizer,
                    },

                    Children = {
                        new Grid
                        {
                            // The columns are a zero-width spacer, a star column for the text, and
                            // a fixed 8-unit column that fits the arrow. The rows are the content
                            // and a 0.5-unit line.
                            ColumnSpacing = 0,
                            Margin = new Thickness(0),
                            ColumnDefinitions =
                            {
                                new ColumnDefinition { Width = new GridLength(0) },
                                new ColumnDefinition(),
                                new ColumnDefinition { Width = new GridLength(8) },
                            },
                            RowDefinitions =
                            {
                                new RowDefinition(),
                                new RowDefinition { Height = new GridLength(0.5)},
                            },
                            Children = {
                                {
                                    new StackLayout
                                    {
                                        // The text stack goes in column 1, row 0, with 8 units of
                                        // margin on each side.
                                        Margin = new Thickness(8, 0, 8, 0),
                                        Orientation = StackOrientation.Vertical,
                                        Children =
                                        {
                                            titleLabel,
                                            datePubLabel,
                                        }
                                    },
                                    1, 0
                                },
                                {
                                    new SvgCachedImage
                                    {
                                        // The arrow sits in column 2, row 0, and is loaded from an
                                        // embedded SVG resource converted into an image source.
                                        WidthRequest = 8,
                                        HorizontalOptions = LayoutOptions.EndAndExpand,
                                        VerticalOptions = LayoutOptions.Center,
                                        Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg"),
                                    },
                                    2, 0
                                },
                                {
                                    new BoxView
                                    {
                                        // The arguments 0, 3, 1, 2 span columns 0 up to 3 and row
                                        // 1 only, so the gray box draws a 0.5-unit divider across
                                        // the full row width.
                                        HorizontalOptions = LayoutOptions.FillAndExpand,
                                        BackgroundColor = (Color)Application.Current.Resources["ColorFENNEVOLightGray"],
                                    },
                                    0, 3, 1, 2
                                },
                            }
                        }

                    }
                }
            };
        }
        #endregion

    }
}
