/*
 * Builds the odd-lot screen in code. A notice label and a scrollable grid take turns on screen
 * according to the bound IsViewNoti flag. The grid holds a data grid bound to OddLotList, a
 * trading-password entry with a show toggle, a sell button and a loading overlay. Helper methods
 * supply shared resources and translated text.
 */
using System;
using QuateLor.Portable.Infrastructure;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Views.Order;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.OddLot
{
    public partial class OddLotView : ContentView
    {
        /// <summary>
        /// The loading view is added last and spans all four rows, so it draws over everything else
        /// while IsProcess is true.
        /// </summary>
        private void InitializeComponent()
        {
            var notice = new Label
            {
                Margin = new Thickness(0, 20, 0, 0),
                FontFamily = GetResource<string>("FontFamilyRegular"),
                FontSize = GetResource<double>("FontSizeMedium"),
                TextColor = Color.Black,
                HorizontalTextAlignment = TextAlignment.Center
            };
            notice.SetBinding(IsVisibleProperty, new Binding("IsViewNoti"));
            var noticeText = new FormattedString();
            noticeText.Spans.Add(new Span { Text = Translate("1111253") });
            noticeText.Spans.Add(new Span { Text = "\n" });
            noticeText.Spans.Add(new Span { Text = "\n" });
            noticeText.Spans.Add(new Span { Text = Translate("1111254") });
            notice.FormattedText = noticeText;

            var grid = new Grid
            {
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            var hideWhenNotice = new DataTrigger(typeof(Grid)) { Binding = new Binding("IsViewNoti"), Value = true };
            hideWhenNotice.Setters.Add(new Setter { Property = IsVisibleProperty, Value = false });
            grid.Triggers.Add(hideWhenNotice);

            var showWithoutNotice = new DataTrigger(typeof(Grid)) { Binding = new Binding("IsViewNoti"), Value = false };
            showWithoutNotice.Setters.Add(new Setter { Property = IsVisibleProperty, Value = true });
            grid.Triggers.Add(showWithoutNotice);

            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            SfData = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };
            SfData.SetBinding(HeightRequestProperty, new Binding("OddLotTableHeight"));
            Grid.SetRow(SfData, 0);
            Grid.SetColumn(SfData, 0);
            Grid.SetColumnSpan(SfData, 2);

            DataGrid = new SfDataGrid
            {
                Margin = new Thickness(0, 13, 0, 0),
                AutoGenerateColumns = false,
                ColumnSizer = ColumnSizer.SizeToHeader,
                FrozenColumnsCount = 2,
                GridStyle = GetResource<DataGridStyle>("StyleGridDataModify"),
                HeaderRowHeight = 45,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowHeight = 45,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalOverScrollMode = VerticalOverScrollMode.None
            };
            DataGrid.SetBinding(SfDataGrid.ItemsSourceProperty, new Binding("OddLotList"));

            var selectColumn = CreateColumn("IconSelection", "SELECT", LoadSelectionCell);
            selectColumn.MinimumWidth = 60;
            DataGrid.Columns.Add(selectColumn);

            var stockColumn = CreateColumn("Stock", "SYMBOL", LoadStockCell);
            stockColumn.MinimumWidth = Device.RuntimePlatform == Device.iOS ? 60 : 70;
            DataGrid.Columns.Add(stockColumn);

            var quantityColumn = CreateColumn("Quantity", "ODD", LoadQuantityCell);
            quantityColumn.MinimumWidth = Device.RuntimePlatform == Device.iOS ? 50 : 60;
            DataGrid.Columns.Add(quantityColumn);

            var priceColumn = CreateColumn("Price", "PLACEDPRICE", LoadPriceCell);
            priceColumn.Width = Device.Idiom == TargetIdiom.Tablet ? 100 : 85;
            priceColumn.ColumnSizer = ColumnSizer.SizeToHeader;
            priceColumn.MinimumWidth = 90;
            DataGrid.Columns.Add(priceColumn);

            var totalValueColumn = CreateColumn("TotalValue", "TOMONEY", LoadTotalValueCell);
            totalValueColumn.Width = 120;
            totalValueColumn.ColumnSizer = ColumnSizer.SizeToHeader;
            totalValueColumn.MinimumWidth = 90;
            DataGrid.Columns.Add(totalValueColumn);

            var messageColumn = CreateColumn("Message", "STATUS", LoadMessageCell);
            messageColumn.MinimumWidth = 300;
            DataGrid.Columns.Add(messageColumn);

            var exchangeColumn = CreateColumn("Exchange", "FI", LoadExchangeCell);
            exchangeColumn.MinimumWidth = 120;
            DataGrid.Columns.Add(exchangeColumn);

            SfData.Children.Add(DataGrid);
            grid.Children.Add(SfData);

            var passwordCaption = new StackLayout
            {
                Padding = new Thickness(10),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(passwordCaption, 1);
            Grid.SetColumn(passwordCaption, 0);
            passwordCaption.Children.Add(new Label
            {
                FontFamily = GetResource<string>("FontFamilyRegular"),
                FontSize = GetResource<double>("FontSizeMedium"),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Text = Translate("TRADINGPASSWORD"),
                TextColor = Color.Black,
                VerticalOptions = LayoutOptions.CenterAndExpand
            });
            grid.Children.Add(passwordCaption);

            var passwordFrame = new Frame
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0, 0, 10, 0),
                BorderColor = GetResource<Color>("ColorFENNEVOLightGray"),
                CornerRadius = 0,
                HasShadow = false,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(passwordFrame, 1);
            Grid.SetColumn(passwordFrame, 1);

            var passwordRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0, 0, 3, 0)
            };

            EntryPassWord = new CustomEntry
            {
                FontSize = GetResource<double>("FontSizeSmall"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ReturnType = ReturnType.Done,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = Device.RuntimePlatform == Device.iOS ? new Thickness(10, 10, 0, 10) : new Thickness(10, 10, 0, -5)
            };
            EntryPassWord.Focused += PasswordEntry_Focused;
            EntryPassWord.Unfocused += PasswordEntry_Unfocused;
            EntryPassWord.SetBinding(Entry.IsPasswordProperty, new Binding("IsViewPass"));
            EntryPassWord.SetBinding(Entry.TextProperty, new Binding("PassWord", BindingMode.TwoWay));
            if (Device.RuntimePlatform == Device.Android)
            {
                EntryPassWord.HeightRequest = 35;
            }
            passwordRow.Children.Add(EntryPassWord);

            var seePassword = new SeePasswordView { VerticalOptions = LayoutOptions.CenterAndExpand };
            seePassword.SetBinding(SeePasswordView.ViewPassCommandProperty, new Binding("ViewPassCommand"));
            seePassword.SetBinding(SeePasswordView.SvgScoureProperty, new Binding("LinkSvg"));
            passwordRow.Children.Add(seePassword);

            passwordFrame.Content = passwordRow;
            grid.Children.Add(passwordFrame);

            ButtonSell = new Button
            {
                Padding = new Thickness(3),
                CornerRadius = 20,
                FontFamily = GetResource<string>("FontHelvBold"),
                FontSize = GetResource<double>("FontSizeMedium"),
                HeightRequest = Device.RuntimePlatform == Device.iOS ? 40 : 45,
                Text = Translate("SELL"),
                TextColor = Color.White,
                Margin = Device.RuntimePlatform == Device.iOS ? new Thickness(90, 10, 90, 0) : new Thickness(85, 0, 85, 0)
            };
            Grid.SetRow(ButtonSell, 2);
            Grid.SetColumn(ButtonSell, 0);
            Grid.SetColumnSpan(ButtonSell, 2);
            ButtonSell.SetBinding(BackgroundColorProperty, new Binding("BtnSellColor"));
            ButtonSell.Clicked += SellOddLot;
            grid.Children.Add(ButtonSell);

            Boxview = new BoxView
            {
                Margin = new Thickness(0, 20, 0, 0),
                HeightRequest = 140
            };
            Grid.SetRow(Boxview, 3);
            grid.Children.Add(Boxview);

            var loadView = new LoadView();
            Grid.SetRow(loadView, 0);
            Grid.SetRowSpan(loadView, 4);
            Grid.SetColumn(loadView, 0);
            Grid.SetColumnSpan(loadView, 2);
            loadView.SetBinding(IsVisibleProperty, new Binding("IsProcess"));
            grid.Children.Add(loadView);

            Scroll = new ScrollView { Content = grid };

            var root = new StackLayout();
            root.Children.Add(notice);
            root.Children.Add(Scroll);

            Page = this;
            Content = root;
        }

        /// <summary>
        /// The grid calls loadCellTemplate each time it builds a cell of this column.
        /// </summary>
        private GridTemplateColumn CreateColumn(string mappingName, string headerKey, Func<object> loadCellTemplate)
        {
            return new GridTemplateColumn
            {
                Padding = new Thickness(0),
                MappingName = mappingName,
                HeaderFont = GetResource<string>("FontFamilyRegular"),
                HeaderText = Translate(headerKey),
                HeaderTextAlignment = TextAlignment.Center,
                HeaderCellTextSize = 14,
                LoadUIView = true,
                CellTemplate = new DataTemplate(loadCellTemplate)
            };
        }

        private static T GetResource<T>(string key)
        {
            // A missing key, or a value of another type, throws instead of giving a default.
            return (T)Application.Current.Resources[key];
        }

        private static string Translate(string key)
        {
            // The translation markup extension is called directly, with no service provider, so
            // code-built text matches XAML-built text.
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }
	}
}
