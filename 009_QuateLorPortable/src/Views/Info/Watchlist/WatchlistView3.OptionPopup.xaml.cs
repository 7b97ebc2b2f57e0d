/*
 * Builds the popup for one watchlist item in code: a 200-wide white card with a blue header, four
 * tappable action rows separated by hairlines, and a bottom label whose text comes from the
 * RIGHTINFOMATION key. Titles and commands are bindings resolved against whatever BindingContext
 * the returned grid inherits, while the fixed captions are translated once, at build time. Each
 * action row and the close icon also call root's ClosePopup_OnTapped, but the bottom label only
 * runs its own bound command. The finished grid gets its own name scope so that label can be found
 * by name.
 */
using QuateLor.Portable.Helpers;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    public partial class WatchlistView3 : ContentView
    {
        private sealed partial class OptionPopupTemplate
        {
            /// <summary>
            /// Returns the outer Grid typed as object. Each call creates a new set of views,
            /// recognizers and bindings; only root's handler and the application resources are
            /// reused. Every resource lookup below uses the Application.Current.Resources indexer,
            /// which throws when a key is missing, so those keys must exist before this runs.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // The label sets no Text of its own; the TitlePopupSelectItem binding below
                // supplies it. MaxLines 2 lets a long title wrap once inside the header's middle
                // column and cuts it off after that.
                var titleLabel = new Label
                {
                    FontFamily = (string) Application.Current.Resources["FontFamilyRegular"],
                    FontSize = new OnPlatform<double> {Android = 16,iOS = 16},
                    FontAttributes = FontAttributes.Bold , 
                    HorizontalOptions= LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment=TextAlignment.Center,
                    MaxLines=2 , 
                    TextColor =Color.White,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                };
                // The path is resolved against the BindingContext the grid inherits from its
                // parent, so the title is filled in only once the popup is placed under a context
                // that has this property.
                titleLabel.SetBinding(Label.TextProperty, new Binding("TitlePopupSelectItem"));

                // This recognizer has no command. A tap on the close area only calls root's
                // handler, so no option is passed on to the view model.
                var closeTap = new TapGestureRecognizer();
                closeTap.Tapped += root.ClosePopup_OnTapped;

                // The two side columns are both 40 wide, which keeps the title centered in the
                // star column between them. On a 200-wide card that column gets roughly 120 minus
                // the grid's column spacing. The blank label in column 0 mirrors the close button
                // on the right.
                var headerGrid = new Grid
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    BackgroundColor = (Color)Application.Current.Resources["ColorFENNEVOBlue"],
                    ColumnDefinitions =
                    {
                        new ColumnDefinition {Width = new GridLength(40)},
                        new ColumnDefinition(),
                        new ColumnDefinition {Width = new GridLength(40)},
                    },
                    Children =
                    {
                        { new Label {Text = " "}, 0, 0 },
                        { titleLabel, 1, 0 },
                        {
                            new StackLayout
                            {
                                // The recognizer is on the StackLayout, not on the image, so the
                                // 12 padding on every side also counts as tap area. In the 40-wide
                                // column that leaves about 40 - 24 = 16 units across for the icon
                                // itself.
                                GestureRecognizers =
                                {
                                    closeTap,
                                },
                                Padding = new Thickness(12),
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                VerticalOptions = LayoutOptions.FillAndExpand,
                                Children =
                                {
                                    new SvgCachedImage
                                    {
                                        // AspectFit keeps the icon's proportions while it scales
                                        // into that small padded box. The source is an embedded
                                        // resource, converted through FFImageLoading's converter.
                                        Aspect = Aspect.AspectFit, 
                                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                                        Source = (ImageSource) new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_button_close_transparent.svg"),
                                        VerticalOptions = LayoutOptions.FillAndExpand,
                                    }
                                }
                            }, 2, 0
                        },
                    },
                };

                // The actions are told apart only by this string parameter: "0" view detail, "1"
                // delete, "2" buy, "3" sell. The bound command receives the string, not a number,
                // so it must compare or parse the text.
                var viewDetailTap = new TapGestureRecognizer {CommandParameter = "0"};
                // All four action rows bind to the same OptionItemCommand path. Only the
                // CommandParameter changes from row to row.
                viewDetailTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OptionItemCommand"));
                // One tap both runs the bound command, when it is set and can execute, and raises
                // Tapped. A single tap therefore passes the choice on and also calls root's close
                // handler.
                viewDetailTap.Tapped += root.ClosePopup_OnTapped;

                // Same wiring as view detail, with parameter "1" for the delete row.
                var deleteTap = new TapGestureRecognizer {CommandParameter = "1"};
                deleteTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OptionItemCommand"));
                deleteTap.Tapped += root.ClosePopup_OnTapped;

                // Same wiring, with parameter "2" for the buy row.
                var buyTap = new TapGestureRecognizer {CommandParameter = "2"};
                buyTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OptionItemCommand"));
                buyTap.Tapped += root.ClosePopup_OnTapped;

                // Same wiring, with parameter "3" for the sell row.
                var sellTap = new TapGestureRecognizer {CommandParameter = "3"};
                sellTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OptionItemCommand"));
                sellTap.Tapped += root.ClosePopup_OnTapped;

                // Unlike the four actions, this recognizer has no CommandParameter and no Tapped
                // handler, so tapping the bottom label runs only its command and does not call
                // ClosePopup_OnTapped.
                var rightExerciseTap = new TapGestureRecognizer();
                // The path must match a property name on the binding context character for
                // character. If nothing matches, the command stays null and a tap does nothing.
                rightExerciseTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("RighExerciseCommand"));

                // Row 9 is sized Auto, so HeightRequest 36 is what gives this row the same height
                // as the fixed action rows. StyleId carries the same name that is registered in
                // the name scope at the end.
                var lbRightExercise = new Label
                {
                    Margin = new Thickness(0),
                    FontFamily = (string) Application.Current.Resources["FontFamilyRegular"],
                    FontSize = 14,
                    HeightRequest=36,
                    HorizontalOptions= LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    MaxLines=1,
                    Text = (string) ((IMarkupExtension) new TranslateExtension {Text = "RIGHTINFOMATION"}).ProvideValue(null),
                    TextColor =Color.Black,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center,
                    StyleId = "lbRightExercise",
                    GestureRecognizers =
                    {
                        rightExerciseTap,
                    },
                };

                // Rows alternate between 36-high actions and 0.5-high separators after the 40-high
                // header. Fixed height is 40 + 4×36 + 4×0.5 = 186, plus 9 gaps of 0.5 RowSpacing =
                // 190.5, plus the Auto row, which is about 36 here.
                var grid = new Grid
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    BackgroundColor = Color.White,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    RowSpacing = 0.5,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    WidthRequest = new OnPlatform<double> { iOS = 200, Android = 200 },
                    RowDefinitions =
                    {
                        new RowDefinition {Height = new GridLength(40)},
                        new RowDefinition {Height = new GridLength(36)},
                        new RowDefinition {Height = new GridLength(0.5)},
                        new RowDefinition {Height = new GridLength(36)},
                        new RowDefinition {Height = new GridLength(0.5)},
                        new RowDefinition {Height = new GridLength(36)},
                        new RowDefinition {Height = new GridLength(0.5)},
                        new RowDefinition {Height = new GridLength(36)},
                        new RowDefinition {Height = new GridLength(0.5)},
                        new RowDefinition {Height = GridLength.Auto},
                    },
                    Children =
                    {
                        { headerGrid, 0, 0 },
                        {
                            new Label
                            {
                                // The label fills its whole 36-high row horizontally and
                                // vertically, so any point in the row is a tap target, not just
                                // the text.
                                Margin = new Thickness(0),
                                FontFamily = (string) Application.Current.Resources["FontFamilyRegular"],
                                FontSize = 14,
                                HorizontalOptions= LayoutOptions.FillAndExpand,
                                HorizontalTextAlignment=TextAlignment.Center,
                                MaxLines=1,
                                Text = (string) ((IMarkupExtension) new TranslateExtension {Text = "VIEWDETAIL"}).ProvideValue(null),
                                TextColor =Color.Black,
                                VerticalOptions = LayoutOptions.FillAndExpand,
                                VerticalTextAlignment = TextAlignment.Center,
                                GestureRecognizers =
                                {
                                    viewDetailTap,
                                },
                            }, 0, 1
                        },
                        {
                            new BoxView
                            {
                                // A 0.5-high gray BoxView in its own 0.5-high row draws the
                                // hairline between two actions. EndAndExpand pins it to the bottom
                                // of that row.
                                Margin = new Thickness(0),
                                BackgroundColor = (Color) Application.Current.Resources["ColorFENNEVOLightGray"],
                                HeightRequest = 0.5,
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                VerticalOptions = LayoutOptions.EndAndExpand,
                            }, 0, 2
                        },
                        {
                            new Label
                            {
                                // Caption comes from the "Delete2" translation key. Like the
                                // others, it is resolved once here as a plain string and does not
                                // follow later language changes.
                                Margin = new Thickness(0),
                                FontFamily = (string) Application.Current.Resources["FontFamilyRegular"],
                                FontSize = 14,
                                HorizontalOptions= LayoutOptions.FillAndExpand,
                                HorizontalTextAlignment=TextAlignment.Center,
                                MaxLines=1,
                                Text = (string) ((IMarkupExtension) new TranslateExtension {Text = "Delete2"}).ProvideValue(null),
                                TextColor =Color.Black,
                                VerticalOptions = LayoutOptions.FillAndExpand,
                                VerticalTextAlignment = TextAlignment.Center,
                                GestureRecognizers =
                                {
                                    deleteTap,
                                },
                            }, 0, 3
                        },
                        {
                            new BoxView
                            {
                                Margin = new Thickness(0),
                                BackgroundColor = (Color) Application.Current.Resources["ColorFENNEVOLightGray"],
                                HeightRequest = 0.5,
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                VerticalOptions = LayoutOptions.EndAndExpand,
                            }, 0, 4
                        },
                        {
                            new Label
                            {
                                // Buy is drawn in the app's blue and Sell below in the app's red;
                                // the other captions stay black.
                                Margin = new Thickness(0),
                                FontFamily = (string) Application.Current.Resources["FontFamilyRegular"],
                                FontSize = 14,
                                HorizontalOptions= LayoutOptions.FillAndExpand,
                                HorizontalTextAlignment=TextAlignment.Center,
                                MaxLines=1,
                                Text = (string) ((IMarkupExtension) new TranslateExtension {Text = "Buy"}).ProvideValue(null),
                                TextColor =(Color) Application.Current.Resources["ColorFENNEVOBlue"] ,
                                VerticalOptions = LayoutOptions.FillAndExpand,
                                VerticalTextAlignment = TextAlignment.Center,
                                GestureRecognizers =
                                {
                                    buyTap,
                                },
                            }, 0, 5
                        },
                        {
                            new BoxView
                            {
                                Margin = new Thickness(0),
                                BackgroundColor = (Color) Application.Current.Resources["ColorFENNEVOLightGray"],
                                HeightRequest = 0.5,
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                VerticalOptions = LayoutOptions.EndAndExpand,
                            }, 0, 6
                        },
                        {
                            new Label
                            {
                                // The Sell row uses parameter "3" through sellTap. It is the last
                                // action before the final separator and the Auto-height bottom
                                // label.
                                Margin = new Thickness(0),
                                FontFamily = (string) Application.Current.Resources["FontFamilyRegular"],
                                FontSize = 14,
                                HorizontalOptions= LayoutOptions.FillAndExpand,
                                HorizontalTextAlignment = TextAlignment.Center,
                                MaxLines=1,
                                Text = (string) ((IMarkupExtension) new TranslateExtension {Text = "Sell"}).ProvideValue(null),
                                TextColor = (Color) Application.Current.Resources["ColorFENNEVORed"],
                                VerticalOptions = LayoutOptions.FillAndExpand,
                                VerticalTextAlignment = TextAlignment.Center,
                                GestureRecognizers =
                                {
                                    sellTap,
                                },
                            }, 0, 7
                        },
                        {
                            new BoxView
                            {
                                // The final separator sits in row 8 and divides the four actions
                                // from the bottom label in row 9.
                                Margin = new Thickness(0),
                                BackgroundColor = (Color) Application.Current.Resources["ColorFENNEVOLightGray"],
                                HeightRequest = 0.5,
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                VerticalOptions = LayoutOptions.EndAndExpand,
                            }, 0, 8
                        },
                        { lbRightExercise, 0, 9 },
                    },
                };

                // A dedicated name scope on the returned grid lets code holding the grid find the
                // bottom label with FindByName("lbRightExercise"). Without the registration that
                // lookup would find nothing.
                var nameScope = new NameScope();
                NameScope.SetNameScope(grid, nameScope);
                ((INameScope) nameScope).RegisterName("lbRightExercise", lbRightExercise);

                // Returned as object to the caller that loads the template. The bindings take
                // effect once the grid has a BindingContext.
                return grid;
            }
        }
    }
}
