/*
 * Builds the header row of a watchlist table in code rather than XAML. The result is a white
 * four-column grid with localized Symbol, Price and Volume captions. Its third cell holds two
 * stacked, tappable change captions, and a thin divider line runs beneath. The change captions
 * take their tap command and visibility from bindings, so the inherited BindingContext must
 * provide ChangeTabCommand, ChangeIsVisible and ChangePctIsVisible.
 */
using QuateLor.Portable.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Overview
{
	public partial class OverViewView : ContentView
	{
        /// <summary>
        /// Every read of this getter builds a whole new Grid with fresh recognizers and layouts, so
        /// read it once and keep the result rather than reading it repeatedly.
        /// </summary>
        public Grid LoadHeaderTemplate
        {
            get
            {
                var changeTap = new TapGestureRecognizer();
                // The path resolves against the BindingContext the grid inherits once it is placed
                // in the view. Both captions bind the same command, so a tap on either one runs
                // it.
                changeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ChangeTabCommand", BindingMode.Default, null, null, null, null));

                var changeLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    Spacing = 0,
                    Margin = new Thickness(0),
                    Orientation = StackOrientation.Vertical,
                    Children =
                    {
                        new Image
                        {
                            // At 8 units high with AspectFit, the icon scales down to that height
                            // and sits at the right edge above its caption.
                            HorizontalOptions = LayoutOptions.End,
                            Margin = new Thickness(0),
                            Aspect = Aspect.AspectFit,
                            HeightRequest = 8,
                            Source = ImageSource.FromFile("ic_watchlist_change.png")
                        },
                        new Label
                        {
                            HorizontalOptions = LayoutOptions.End,
                            Margin = new Thickness(0,0,0,5),
                            Text = "+/-"
                        }
                    }
                };
                // With TwoWay mode, a change to IsVisible on this layout is also written back to
                // ChangeIsVisible on the source.
                changeLayout.SetBinding(IsVisibleProperty, new Binding("ChangeIsVisible", BindingMode.TwoWay, null, null, null, null));
                changeLayout.GestureRecognizers.Add(changeTap);

                var changePctTap = new TapGestureRecognizer();
                changePctTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ChangeTabCommand", BindingMode.Default, null, null, null, null));

                var changePctLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    Spacing = 0,
                    Margin = new Thickness(0),
                    Orientation = StackOrientation.Vertical,
                    Children =
                    {
                        new Image
                        {
                            HorizontalOptions = LayoutOptions.End,
                            Margin = new Thickness(0),
                            Aspect = Aspect.AspectFit,
                            HeightRequest = 8,
                            Source = ImageSource.FromFile("ic_watchlist_change.png")
                        },
                        new Label
                        {
                            HorizontalOptions = LayoutOptions.End,
                            Margin = new Thickness(0,0,0,5),
                            Text = "+/- (%)"
                        }
                    }
                };
                // This layout and changeLayout both go into cell (2,0), so these two bindings
                // decide what shows there. If both are true the captions overlap, and if both are
                // false the cell is empty.
                changePctLayout.SetBinding(IsVisibleProperty, new Binding("ChangePctIsVisible", BindingMode.TwoWay, null, null, null, null));
                changePctLayout.GestureRecognizers.Add(changePctTap);

                // The star widths are 1.2, 1, 1.3 and 1.6, which total 5.1. For example, at a
                // width of 340 the padding leaves 324, split into about 76, 64, 83 and 102. The
                // second row is a fixed 0.5 units for the divider.
                return new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(8, 0, 8, 0),
                    Margin = new Thickness(0),
                    BackgroundColor = Color.White,
                    ColumnSpacing = 0,
                    RowSpacing = 0,
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(1.2, GridUnitType.Star) },
                        new ColumnDefinition(),
                        new ColumnDefinition { Width = new GridLength(1.3, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(1.6, GridUnitType.Star) }
                    },
                    RowDefinitions =
                    {
                        new RowDefinition(),
                        new RowDefinition()
                        {
                            Height = new GridLength(0.5)
                        }
                    },
                    Children =
                    {
                        {
                            new Label
                            {
                                // The translation extension is called directly with no service
                                // provider. The text is read once while the grid is built and does
                                // not follow later changes.
                                Text = (string)((IMarkupExtension)new TranslateExtension { Text = "Symbol1" }).ProvideValue(null),
                                VerticalOptions = LayoutOptions.EndAndExpand,
                                Margin = new Thickness(0,0,0,5)
                            }, 0, 0
                        },
                        {
                            new Label
                            {
                                // Price and Volume are right-aligned so they line up with the
                                // right-aligned change captions.
                                Text = (string)((IMarkupExtension)new TranslateExtension { Text = "Price" }).ProvideValue(null),
                                VerticalOptions = LayoutOptions.EndAndExpand,
                                HorizontalOptions = LayoutOptions.EndAndExpand,
                                Margin = new Thickness(0,0,0,5)
                            }, 1, 0
                        },
                        { changeLayout, 2, 0 },
                        { changePctLayout, 2, 0 },
                        {
                            new Label
                            {
                                Text = (string)((IMarkupExtension)new TranslateExtension { Text = "Volume" }).ProvideValue(null),
                                VerticalOptions = LayoutOptions.EndAndExpand,
                                HorizontalOptions = LayoutOptions.EndAndExpand,
                                Margin = new Thickness(0,0,0,5)
                            }, 3, 0
                        },
                        {
                            new BoxView()
                            {
                                // This Add overload takes left, right, top and bottom, with right
                                // and bottom exclusive, so the line spans all four columns of row
                                // 1. The resource indexer throws if the colour key is missing from
                                // application resources.
                                Margin = new Thickness(0),
                                BackgroundColor = (Color)global::Xamarin.Forms.Application.Current.Resources["ColorFENNEVOLightGray"],
                                HeightRequest = 0.5,
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                VerticalOptions = LayoutOptions.FillAndExpand,
                            }, 0, 4, 1, 2
                        },
                    }
                };
            }
        }
    }
}
