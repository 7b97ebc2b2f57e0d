/*
 * Builds the watchlist page's view tree in code: a black absolute layout holds a three-row grid
 * (header bar, horizontal index list, price-board data grid) and a full-size loading overlay bound
 * to IsProcess. The header icons, the index list and the grid bind to commands and collections by
 * path on the inherited binding context, so that context must expose members such as
 * MenuBackCommand, DataIndexes and WatchlistData. Static helpers build tap recognizers, SVG
 * sources, implicit cell styles and template columns. A template selector then picks a plain or
 * coloured template for each cell from the current column's value.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Entities;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.ViewModels.Info;
using FFImageLoading.Svg.Forms;
using Syncfusion.ListView.XForms;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.XForms.PopupLayout;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info
{   
    public partial class WatchlistPage : ContentPage
    {
        private SfListView ListViewIndexes;
        private SfDataGrid DataGrid;

        /// <summary>
        /// The grid is added to rootLayout before loadView, so the overlay is drawn above the whole
        /// page whenever IsProcess is true.
        /// </summary>
        private void InitializeComponent()
        {
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            NavigationPage.SetHasNavigationBar(this, false);

            var rootLayout = new AbsoluteLayout
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = Color.Black
            };

            var mainGrid = new Grid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = Color.Black,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            AbsoluteLayout.SetLayoutBounds(mainGrid, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(mainGrid, AbsoluteLayoutFlags.All);
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GetTopRowHeight() });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GetTopRowHeight() });
            mainGrid.RowDefinitions.Add(new RowDefinition());

            // Header bar
            var header = new StackLayout
            {
                Padding = new Thickness(0, 0, 10, 0),
                BackgroundColor = (Color)GetStaticResource("ColorNavBarBlue"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 20
            };

            var backFrame = new Frame
            {
                Padding = new Thickness(8),
                BackgroundColor = Color.Transparent,
                BorderColor = Color.Transparent,
                CornerRadius = 0,
                HasShadow = false
            };
            backFrame.GestureRecognizers.Add(CreateTapGesture("MenuBackCommand"));
            backFrame.Content = new SvgCachedImage
            {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.End,
                Source = Device.RuntimePlatform == Device.iOS
                    ? GetSvgSource("resource://QuateLor.Portable.Resources.Svg.icon_back_ios.svg")
                    : GetSvgSource("resource://QuateLor.Portable.Resources.Svg.icon_back_android.svg")
            };
            header.Children.Add(backFrame);

            var titleLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontFamily = (string)GetStaticResource("FontFamilyRegular"),
                FontSize = 18,
                HorizontalOptions = LayoutOptions.Start,
                Text = (string)new TranslateExtension { Text = "Watchlist" }.ProvideValue(null),
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.Center
            };
            header.Children.Add(titleLabel);

            var categoryLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontFamily = (string)GetStaticResource("FontFamilyRegular"),
                FontSize = 18,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.Center
            };
            categoryLabel.SetBinding(Label.TextProperty, new Binding("CategoryName", stringFormat: "-    {0:N}"));
            header.Children.Add(categoryLabel);

            var categoryFrame = new Frame
            {
                Padding = new Thickness(0),
                BackgroundColor = Color.Transparent,
                BorderColor = Color.Transparent,
                CornerRadius = 0,
                HasShadow = false
            };
            categoryFrame.GestureRecognizers.Add(CreateTapGesture("MenuCategoryCommand"));
            categoryFrame.Content = new SvgCachedImage
            {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.End,
                Source = GetSvgSource("resource://QuateLor.Portable.Resources.Svg.icon_menu_white.svg"),
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 20
            };
            header.Children.Add(categoryFrame);

            var addImage = new SvgCachedImage
            {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.End,
                Source = GetSvgSource("resource://QuateLor.Portable.Resources.Svg.icon_add_white.svg"),
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 20
            };
            addImage.GestureRecognizers.Add(CreateTapGesture("MenuAddCommand"));
            header.Children.Add(addImage);

            var settingsImage = new SvgCachedImage
            {
                Aspect = Aspect.AspectFit,
                BindingContext = "",
                HorizontalOptions = LayoutOptions.End,
                Source = GetSvgSource("resource://QuateLor.Portable.Resources.Svg.icon_settings.svg"),
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 20
            };
            settingsImage.GestureRecognizers.Add(CreateTapGesture("MenuSettingsCommand"));
            header.Children.Add(settingsImage);

            mainGrid.Children.Add(header);

            // Market indexes
            ListViewIndexes = new SfListView
            {
                AutoFitMode = Syncfusion.ListView.XForms.AutoFitMode.Height,
                IsScrollBarVisible = false,
                IsStickyFooter = false,
                ItemSpacing = new Thickness(2),
                Orientation = Syncfusion.ListView.XForms.Orientation.Horizontal,
                SelectionBackgroundColor = Color.FromHex("#EAEAEA"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                StyleId = "ListViewIndexes"
            };
            Grid.SetRow(ListViewIndexes, 1);
            ListViewIndexes.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0, 2, 0, 2));
            ListViewIndexes.SetBinding(SfListView.ItemsSourceProperty, "DataIndexes");
            ListViewIndexes.ItemTemplate = new DataTemplate(new IndexItemTemplate { root = this }.LoadDataTemplate);
            ListViewIndexes.FooterTemplate = new DataTemplate(new IndexFooterTemplate { root = this }.LoadDataTemplate);
            mainGrid.Children.Add(ListViewIndexes);

            // Price board
            DataGrid = new SfDataGrid
            {
                AutoGenerateColumns = false,
                BackgroundColor = Color.Black,
                FrozenColumnsCount = 1,
                HeaderRowHeight = 35,
                MinimumWidthRequest = 60,
                RowHeight = 35,
                StyleId = "DataGrid"
            };
            Grid.SetRow(DataGrid, 2);
            DataGrid.SetValue(Grid.ColumnSpacingProperty, 0d);
            DataGrid.SetValue(Grid.RowSpacingProperty, 0d);
            DataGrid.SetBinding(SfDataGrid.GridTappedCommandProperty, new Binding("BindingContext.GridItemTapCommand", source: DataGrid));
            DataGrid.SetBinding(SfDataGrid.ItemsSourceProperty, "WatchlistData");
            DataGrid.SetBinding(SfDataGrid.SelectedItemProperty, new Binding("WatchlistSelectItem", BindingMode.TwoWay));
            DataGrid.SelectionChanged += DataGrid_OnSelectionChanged;
            DataGrid.SelectionMode = Syncfusion.SfDataGrid.XForms.SelectionMode.None;
            DataGrid.VerticalOverScrollMode = VerticalOverScrollMode.None;
            DataGrid.Resources = CreateGridResources();

            DataGrid.Columns.Add(CreateColumn(null,
                new DataTemplate(new FirstColumnHeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new FirstColumnCellTemplate { root = this }.LoadDataTemplate)));
            DataGrid.Columns.Add(CreateColumn(null,
                new DataTemplate(new SecondColumnHeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new SecondColumnCellTemplate { root = this }.LoadDataTemplate)));
            DataGrid.Columns.Add(CreateColumn("Ceiling",
                new DataTemplate(new CeilingHeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new CeilingCellTemplate { root = this }.LoadDataTemplate)));
            DataGrid.Columns.Add(CreateColumn("BuyPrice4",
                new DataTemplate(new BuyPrice4HeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new BuyPrice4CellTemplate { root = this }.LoadDataTemplate),
                "IsHiddenBuyQty4"));
            DataGrid.Columns.Add(CreateColumn("BuyPrice3",
                new DataTemplate(new BuyPrice3HeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new BuyPrice3CellTemplate { root = this }.LoadDataTemplate)));
            DataGrid.Columns.Add(CreateColumn("BuyPrice2",
                new DataTemplate(new BuyPrice2HeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new BuyPrice2CellTemplate { root = this }.LoadDataTemplate)));
            DataGrid.Columns.Add(CreateColumn("BuyPrice1",
                new DataTemplate(new BuyPrice1HeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new BuyPrice1CellTemplate { root = this }.LoadDataTemplate)));
            DataGrid.Columns.Add(CreateColumn("MatchPrice",
                new DataTemplate(new MatchPriceHeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new MatchPriceCellTemplate { root = this }.LoadDataTemplate)));
            DataGrid.Columns.Add(CreateColumn("ChangePrice",
                new DataTemplate(new ChangePriceHeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new ChangePriceCellTemplate { root = this }.LoadDataTemplate)));
            DataGrid.Columns.Add(CreateColumn("TotalQtty",
                new DataTemplate(new TotalQttyHeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new TotalQttyCellTemplate { root = this }.LoadDataTemplate)));
            DataGrid.Columns.Add(CreateColumn("SellPrice1",
                new DataTemplate(new SellPrice1HeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new SellPrice1CellTemplate { root = this }.LoadDataTemplate)));
            DataGrid.Columns.Add(CreateColumn("SellPrice2",
                new DataTemplate(new SellPrice2HeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new SellPrice2CellTemplate { root = this }.LoadDataTemplate)));
            DataGrid.Columns.Add(CreateColumn("SellPrice3",
                new DataTemplate(new SellPrice3HeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new SellPrice3CellTemplate { root = this }.LoadDataTemplate)));
            DataGrid.Columns.Add(CreateColumn("SellPrice4",
                new DataTemplate(new SellPrice4HeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new SellPrice4CellTemplate { root = this }.LoadDataTemplate),
                "IsHiddenSellQty4"));
            DataGrid.Columns.Add(CreateColumn("OpenPrice",
                new DataTemplate(new OpenPriceHeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new OpenPriceCellTemplate { root = this }.LoadDataTemplate)));
            DataGrid.Columns.Add(CreateColumn("HighestPrice",
                new DataTemplate(new HighestPriceHeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new HighestPriceCellTemplate { root = this }.LoadDataTemplate)));
            DataGrid.Columns.Add(CreateColumn("Average",
                new DataTemplate(new AverageHeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new AverageCellTemplate { root = this }.LoadDataTemplate),
                "IsHiddenAverage"));
            DataGrid.Columns.Add(CreateColumn("ForeignBuyQtty",
                new DataTemplate(new ForeignBuyQttyHeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new ForeignBuyQttyCellTemplate { root = this }.LoadDataTemplate)));
            DataGrid.Columns.Add(CreateColumn("Room",
                new DataTemplate(new RoomHeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new RoomCellTemplate { root = this }.LoadDataTemplate),
                "IsHiddenRoom"));

            mainGrid.Children.Add(DataGrid);
            rootLayout.Children.Add(mainGrid);

            // Loading overlay
            var loadView = new LoadView();
            AbsoluteLayout.SetLayoutBounds(loadView, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(loadView, AbsoluteLayoutFlags.All);
            loadView.SetBinding(VisualElement.IsVisibleProperty, "IsProcess");
            rootLayout.Children.Add(loadView);

            Content = rootLayout;
        }

        private static GridLength GetTopRowHeight()
        {
            // Used for both the header row and the index row: 40 units on iOS, 45 on other
            // platforms.
            return Device.RuntimePlatform == Device.iOS ? new GridLength(40) : new GridLength(45);
        }

        private static object GetStaticResource(string key)
        {
            // Reads only application-level resources, not resources defined on this page.
            return Application.Current.Resources[key];
        }

        private static ImageSource GetSvgSource(string resource)
        {
            return (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString(resource);
        }

        private static TapGestureRecognizer CreateTapGesture(string commandPath)
        {
            var tapGesture = new TapGestureRecognizer();
            // No source is set, so the command path resolves against the binding context the
            // recognizer inherits from the view it is attached to.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
            return tapGesture;
        }

        private static ResourceDictionary CreateGridResources()
        {
            // Neither style has a key, so they act as implicit styles for every Label and Span
            // created by the grid's templates.
            var labelStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = 12d },
                    new Setter { Property = Label.FontFamilyProperty, Value = GetStaticResource("FontFamilyRegular") },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.End },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.FillAndExpand },
                    new Setter { Property = Label.TextColorProperty, Value = Color.White },
                    new Setter { Property = Label.MaxLinesProperty, Value = 1 },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0) }
                }
            };

            var spanStyle = new Style(typeof(Span))
            {
                Setters =
                {
                    new Setter { Property = Span.FontSizeProperty, Value = 12d },
                    new Setter { Property = Span.FontFamilyProperty, Value = GetStaticResource("FontFamilyRegular") },
                    new Setter { Property = Span.TextColorProperty, Value = Color.White }
                }
            };

            var resources = new ResourceDictionary();
            resources.Add(labelStyle);
            resources.Add(spanStyle);
            return resources;
        }

        /// <summary>
        /// The first two columns pass a null mappingName and keep the default. When isHiddenPath is
        /// given, the column's visibility follows that property on the column's binding context.
        /// </summary>
        private static GridTemplateColumn CreateColumn(string mappingName, DataTemplate headerTemplate, DataTemplate cellTemplate, string isHiddenPath = null)
        {
            var column = new GridTemplateColumn();
            column.SetValue(GridColumn.PaddingProperty, new Thickness(0));
            column.LoadUIView = true;
            if (isHiddenPath != null)
                column.SetBinding(GridColumn.IsHiddenProperty, isHiddenPath);
            if (mappingName != null)
                column.MappingName = mappingName;
            column.HeaderTemplate = headerTemplate;
            column.CellTemplate = cellTemplate;
            return column;
        }
    }

    public class WatchlistPageTemplateSelector : DataTemplateSelector
    {
        public DataTemplate MatchQttyTemplate { set; get; }
        public DataTemplate MatchQttyColorTemplate { set; get; }

        /// <summary>
        /// The MatchPrice column always gets the coloured template. Other columns get the plain
        /// template when the value is empty or numerically zero, for example "0", and the coloured
        /// one otherwise, for example "12.5". Any exception, such as a container whose context is
        /// not a WatchlistViewModel, makes the method return null.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            try
            {
                var vm = container.BindingContext as WatchlistViewModel;
                var watchlistItem = item as WatchlistItemModel;
                var columnName = (vm.DataGrid.CurrentColumn as GridColumn)?.MappingName;
                if (columnName == PropertyNameHelper.GetNameOfPropertiesFor<WatchlistItemModel>(x => x.MatchPrice))
                    return MatchQttyColorTemplate;
                else
                {
                    string value = watchlistItem.GetPropertyValue(columnName)?.ToString();
                    if (string.IsNullOrEmpty(value))
                        return MatchQttyTemplate;

                    // A string that fails to parse leaves result at 0, so "abc" gets the plain
                    // template.
                    double.TryParse(value, out double result);
                    if (result == 0)
                        return MatchQttyTemplate;

                    return MatchQttyColorTemplate;
                }
            }
            catch(Exception ex)
            {
                return null;
            }
        }
    }
}
