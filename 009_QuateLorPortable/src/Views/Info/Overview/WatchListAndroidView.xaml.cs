/*
 * Builds an Android watchlist panel in code: a fixed header row of translated column titles, a
 * thin separator, and a scroll view holding a Syncfusion data grid bound to StockWatchList with
 * swipe-to-delete. The header's 85/65/95/star column widths match the grid columns' minimum
 * widths, so each title sits over its cells. The Change and ChangePct headers share column 2 and
 * read their visibility and tap command through the grid's BindingContext, so the grid must be
 * created before they are built.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelectionMode = Syncfusion.SfDataGrid.XForms.SelectionMode;

namespace QuateLor.Portable.Views.Info.Overview {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WatchListAndroidView : ContentView {
        public WatchListAndroidView() {
            InitializeComponent();
        }

        private void InitializeComponent() {
            ListViewWatchlist = new SfDataGrid {
                StyleId = "ListViewWatchlist",
                VerticalOverScrollMode = VerticalOverScrollMode.Bounce,
                AllowSwiping = true,
                AutoGenerateColumns = false,
                SelectionMode = SelectionMode.SingleDeselect,
                HeaderRowHeight = 0,
                ColumnSizer = ColumnSizer.LastColumnFill,
                RowHeight = 45,
                Margin = new Thickness(0),
                HeightRequest = 50,
                BackgroundColor = Color.White
            };
            RightSwipeTemplate = new DataTemplate(LoadDeleteTemplate);

            var root = new Grid {
                Padding = new Thickness(12, 4, 4, 0),
                RowSpacing = 0
            };
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(44.5) });
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(.5) });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var header = new Grid { ColumnSpacing = 0 };
            Grid.SetRow(header, 0);
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(85) });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(65) });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(95) });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var symbolLabel = CreateHeaderLabel("Symbol1", LayoutOptions.StartAndExpand, LayoutOptions.EndAndExpand, new Thickness(0, 0, 0, 5));
            Grid.SetColumn(symbolLabel, 0);
            header.Children.Add(symbolLabel);

            var priceLabel = CreateHeaderLabel("Price", LayoutOptions.EndAndExpand, LayoutOptions.EndAndExpand, new Thickness(0, 0, 0, 5));
            Grid.SetColumn(priceLabel, 1);
            header.Children.Add(priceLabel);

            header.Children.Add(CreateChangeHeader("BindingContext.ChangeIsVisible", "Change"));
            header.Children.Add(CreateChangeHeader("BindingContext.ChangePctIsVisible", "ChangePct"));

            var volumeLabel = CreateHeaderLabel("Volume", LayoutOptions.EndAndExpand, LayoutOptions.EndAndExpand, new Thickness(0, 0, 8, 5));
            Grid.SetColumn(volumeLabel, 3);
            header.Children.Add(volumeLabel);

            root.Children.Add(header);

            var separator = new BoxView {
                HeightRequest = 0.5,
                VerticalOptions = LayoutOptions.End,
                BackgroundColor = (Color)Application.Current.Resources["ColorFENNEVOLightGray"],
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0, 0, 0, 0)
            };
            Grid.SetRow(separator, 1);
            root.Children.Add(separator);

            var scrollView = new CustomScrollView {
                VerticalScrollBarVisibility = ScrollBarVisibility.Never
            };
            Grid.SetRow(scrollView, 2);

            var gridContainer = new StackLayout();
            gridContainer.SetBinding(HeightRequestProperty, new Binding("ListViewWatchlistHeightAndroid"));

            ListViewWatchlist.SetBinding(SfDataGrid.ItemsSourceProperty, new Binding("StockWatchList", BindingMode.TwoWay));
            ListViewWatchlist.SetBinding(SfDataGrid.GridTappedCommandProperty, new Binding("WatchlistItemAndroidCommand"));

            ListViewWatchlist.Columns.Add(new GridTemplateColumn {
                MappingName = "StockCode",
                MinimumWidth = 85,
                CellTemplate = new DataTemplate(CreateStockCodeCell)
            });
            ListViewWatchlist.Columns.Add(new GridTemplateColumn {
                MappingName = "MatchPrice",
                MinimumWidth = 65,
                CellTemplate = new DataTemplate(CreateMatchPriceCell)
            });
            ListViewWatchlist.Columns.Add(new GridTemplateColumn {
                MappingName = "ChangePrice",
                MinimumWidth = 95,
                CellTemplate = new DataTemplate(CreateChangePriceCell)
            });
            ListViewWatchlist.Columns.Add(new GridTemplateColumn {
                MappingName = "TotalQtty",
                CellTemplate = new DataTemplate(CreateTotalQttyCell)
            });
            ListViewWatchlist.SetValue(SfDataGrid.RightSwipeTemplateProperty, RightSwipeTemplate);

            gridContainer.Children.Add(ListViewWatchlist);
            scrollView.Content = gridContainer;
            root.Children.Add(scrollView);

            Content = root;
        }

        private StackLayout CreateChangeHeader(string visibilityPath, string textKey) {
            var stack = new StackLayout {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(0),
                Spacing = 0
            };
            Grid.SetColumn(stack, 2);
            // This binding uses ListViewWatchlist as its source, so it relies on
            // InitializeComponent assigning the grid before this method runs.
            stack.SetBinding(IsVisibleProperty, new Binding(visibilityPath, BindingMode.TwoWay, source: ListViewWatchlist));

            var tap = new TapGestureRecognizer();
            // Both Change headers invoke the same ChangeTabCommand.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ChangeTabCommand", source: ListViewWatchlist));
            stack.GestureRecognizers.Add(tap);

            stack.Children.Add(new Image {
                Source = "ic_watchlist_change.png",
                HorizontalOptions = LayoutOptions.End,
                HeightRequest = 8,
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(0)
            });
            stack.Children.Add(CreateHeaderLabel(textKey, LayoutOptions.End, LayoutOptions.Center, new Thickness(0, 0, 0, 5)));
            return stack;
        }

        private static Label CreateHeaderLabel(string textKey, LayoutOptions horizontal, LayoutOptions vertical, Thickness margin) {
            return new Label {
                TextColor = Color.Black,
                MaxLines = 1,
                Text = Translate(textKey),
                VerticalOptions = vertical,
                HorizontalOptions = horizontal,
                FontFamily = (string)Application.Current.Resources["FontFamilyLight"],
                FontSize = 15,
                Margin = margin
            };
        }

        private static string Translate(string key) {
            // Resolves the key through TranslateExtension called directly rather than from XAML,
            // passing no service provider.
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }
    }
}
