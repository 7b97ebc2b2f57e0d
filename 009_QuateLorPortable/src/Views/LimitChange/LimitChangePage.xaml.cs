/*
 * Builds a page entirely in code: a two-column form showing the total margin limit, an entry for a
 * new limit, a trading password with a show/hide control and a confirm button, with a drop-down
 * menu laid over it. Values and commands are bound by path to the page's BindingContext, so the
 * page itself only closes the menu. InitializeComponent assembles the tree using static factories
 * that place each control in a grid cell, plus helpers that read application resources, translate
 * text keys and pick per-platform values.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Views.Order;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.LimitChange
{
    public partial class LimitChangePage : ContentPage
    {
        private const string MenuMarginGrayIcon = "resource://QuateLor.Portable.Resources.Svg.icon_menu_margin_gray.svg";
        private const string MenuMarginWhiteIcon = "resource://QuateLor.Portable.Resources.Svg.icon_menu_margin_white.svg";

        /// <summary>
        /// Holds the menu overlay so the tap handler can hide it; it is assigned near the end of
        /// InitializeComponent.
        /// </summary>
        private StackLayout MainLayout;
        private CustomEntry Password;

        public LimitChangePage()
        {
            InitializeComponent();
        }

        /// <summary>A tap beside the drop-down menu closes it.</summary>
        private void MenuOrder_OnTapped(object sender, System.EventArgs e)
        {
            // The overlay's IsVisible binding is TwoWay, so this also writes false back to
            // IsShowMenu.
            MainLayout.IsVisible = false;
        }

        /// <summary>
        /// Form rows are used at 0, 1, 3 and 4, so row 2 stays empty as a 48-unit gap. The menu
        /// layout is added to the RelativeLayout after the form so it is drawn on top of it.
        /// </summary>
        private void InitializeComponent()
        {
            var brandColor = Color.FromHex("#034EA1");

            // Title bar
            var titleNav = new TitleNavView();
            titleNav.SetValue(TitleNavView.Source3Property, MenuMarginWhiteIcon);
            titleNav.SetBinding(TitleNavView.Source3CommandProperty, new Binding("MenuCommand"));
            titleNav.Text = Translated("LimitChange");
            var titleLayout = new ContentView
            {
                BackgroundColor = Color.Transparent,
                Content = titleNav
            };
            SetValue(NavigationPage.TitleViewProperty, titleLayout);

            // Form
            var formGrid = new Grid { Padding = new Thickness(12) };
            formGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            formGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            formGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(48) });
            formGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(48) });
            formGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(48) });
            formGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(48) });
            formGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(100) });

            formGrid.Children.Add(CreateFieldLabel("TotalMarginLimit", 0));

            var totalMarginLimitValue = new Label
            {
                Margin = new Thickness(10, 0, 10, 0),
                FontFamily = FromResources<string>("FontHelvBold"),
                FontSize = 17,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.End,
                MaxLines = 1,
                TextColor = brandColor,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            totalMarginLimitValue.SetBinding(Label.TextProperty, new Binding("ValueTotalMarginLimit", BindingMode.OneWay, FromResources<IValueConverter>("StringToMoney")));
            Grid.SetRow(totalMarginLimitValue, 0);
            Grid.SetColumn(totalMarginLimitValue, 1);
            formGrid.Children.Add(totalMarginLimitValue);

            formGrid.Children.Add(CreateFieldLabel("LimitNewRequirements", 1));

            var limitNewEntry = new CustemEntryQuantity
            {
                StyleId = "LimitNewEntry",
                Margin = new Thickness(10, 0, 10, 0),
                FontFamily = FromResources<string>("FontFamilyLight"),
                FontSize = 17,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.End,
                Keyboard = Keyboard.Numeric,
                TextAlignmentEntry = CustomAlignmentEntry.Right,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            limitNewEntry.SetBinding(Entry.TextProperty, new Binding("ValueLimitNew", BindingMode.TwoWay, FromResources<IValueConverter>("StringToMoney")));
            var limitNewFrame = CreateFieldFrame(1);
            limitNewFrame.Content = limitNewEntry;
            formGrid.Children.Add(limitNewFrame);

            formGrid.Children.Add(CreateFieldLabel("TradingPassword", 3));

            var passwordEntry = new CustomEntry
            {
                StyleId = "Password",
                FontFamily = FromResources<string>("FontFamilyLight"),
                FontSize = 17,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                Keyboard = Keyboard.Text,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = ForPlatform(new Thickness(10, 0, 0, 0), new Thickness(10, 10, 0, -5))
            };
            passwordEntry.SetBinding(Entry.IsPasswordProperty, new Binding("IsViewPass"));
            passwordEntry.SetBinding(Entry.TextProperty, new Binding("ValuePassword"));
            Password = passwordEntry;

            var seePassword = new SeePasswordView { VerticalOptions = LayoutOptions.CenterAndExpand };
            seePassword.SetBinding(SeePasswordView.ViewPassCommandProperty, new Binding("ViewPassCommand"));
            seePassword.SetBinding(SeePasswordView.SvgScoureProperty, new Binding("LinkSvg"));

            var passwordLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0, 0, 3, 0)
            };
            passwordLayout.Children.Add(passwordEntry);
            passwordLayout.Children.Add(seePassword);

            var passwordFrame = CreateFieldFrame(3);
            passwordFrame.Content = passwordLayout;
            formGrid.Children.Add(passwordFrame);

            var confirmButton = new Button
            {
                Margin = new Thickness(85, 12, 85, 0),
                BackgroundColor = brandColor,
                CornerRadius = 20,
                FontFamily = FromResources<string>("FontHelvBold"),
                FontSize = 15,
                HeightRequest = ForPlatform(40d, 45d, -1d),
                Text = Translated("ConfirmOrder"),
                TextColor = Color.White
            };
            confirmButton.SetBinding(Button.CommandProperty, new Binding("ClickOrderLimitChangeCommand"));

            var buttonLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            buttonLayout.Children.Add(confirmButton);
            Grid.SetRow(buttonLayout, 4);
            Grid.SetColumn(buttonLayout, 0);
            Grid.SetColumnSpan(buttonLayout, 2);
            formGrid.Children.Add(buttonLayout);

            var rootLayout = new RelativeLayout();
            RelativeLayout.SetHeightConstraint(formGrid, Constraint.RelativeToParent(parent => parent.Height));
            RelativeLayout.SetWidthConstraint(formGrid, Constraint.RelativeToParent(parent => parent.Width));
            rootLayout.Children.Add(formGrid, (Constraint)null);

            // Drop-down menu
            var menuLabelStyle = new Style(typeof(Label));
            menuLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = FromResources<string>("FontFamilyRegular") });
            menuLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = ForPlatform(14d, 14d) });
            menuLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Black });
            menuLabelStyle.Setters.Add(new Setter { Property = Label.MaxLinesProperty, Value = 1 });
            menuLabelStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.FillAndExpand });
            menuLabelStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand });
            menuLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            var menuResources = new ResourceDictionary();
            menuResources.Add(menuLabelStyle);

            var menuGrid = new Grid
            {
                Resources = menuResources,
                Margin = ForPlatform(new Thickness(0), new Thickness(4)),
                Padding = new Thickness(10),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0.5,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            menuGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(32) });
            menuGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5) });
            menuGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(35) });
            menuGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5) });
            menuGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(35) });
            menuGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5) });
            menuGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20) });
            menuGrid.ColumnDefinitions.Add(new ColumnDefinition());

            menuGrid.Children.Add(CreateMenuIcon(0, "NavigationHistoryCommand", null, false));
            menuGrid.Children.Add(CreateMenuLabel(0, "LIMITCHANGEHISTORY", "NavigationHistoryCommand", null, false));
            menuGrid.Children.Add(CreateMenuSeparator(1, false));
            menuGrid.Children.Add(CreateMenuIcon(2, "MenuMarginCommand", "1", true));
            menuGrid.Children.Add(CreateMenuLabel(2, "MORTGAGESECURITIES", "MenuMarginCommand", "1", true));
            menuGrid.Children.Add(CreateMenuSeparator(3, true));
            menuGrid.Children.Add(CreateMenuIcon(4, "MenuMarginCommand", "2", true));
            menuGrid.Children.Add(CreateMenuLabel(4, "MARGINCONTRACTMONITORING", "MenuMarginCommand", "2", true));
            menuGrid.Children.Add(CreateMenuSeparator(5, true));

            var menuFrame = new Frame
            {
                Padding = new Thickness(0),
                BorderColor = Color.White,
                CornerRadius = 4,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                WidthRequest = ForPlatform(210d, 230d, -1d),
                Margin = ForPlatform(new Thickness(0, 5, 20, 0), new Thickness(0, 5, 10, 0)),
                Content = menuGrid
            };
            menuFrame.SetBinding(VisualElement.HeightRequestProperty, new Binding("HeightMenu"));

            var menuLayout = new StackLayout();
            menuLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsShowMenu", BindingMode.TwoWay));
            RelativeLayout.SetHeightConstraint(menuLayout, Constraint.RelativeToParent(parent => parent.Height));
            RelativeLayout.SetWidthConstraint(menuLayout, Constraint.RelativeToParent(parent => parent.Width));
            var menuTap = new TapGestureRecognizer();
            menuTap.Tapped += MenuOrder_OnTapped;
            menuLayout.GestureRecognizers.Add(menuTap);
            menuLayout.Children.Add(menuFrame);
            MainLayout = menuLayout;
            rootLayout.Children.Add(menuLayout, (Constraint)null);

            Content = rootLayout;
        }

        /// <summary>
        /// Labels always go in column 0; the value or input for the same row goes in column 1.
        /// </summary>
        private static Label CreateFieldLabel(string textKey, int row)
        {
            var label = new Label
            {
                FontFamily = FromResources<string>("FontFamilyLight"),
                FontSize = 17,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                MaxLines = 1,
                Text = Translated(textKey),
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(label, row);
            Grid.SetColumn(label, 0);
            return label;
        }

        /// <summary>
        /// Returns an empty bordered cell in column 1; the caller sets its Content afterwards.
        /// </summary>
        private static Frame CreateFieldFrame(int row)
        {
            var frame = new Frame
            {
                Padding = new Thickness(0),
                BorderColor = FromResources<Color>("ColorFENNEVOLightGray"),
                CornerRadius = 0,
                HasShadow = false,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = ForPlatform(new Thickness(0, 7, 0, 7), new Thickness(0, 2, 0, 2))
            };
            Grid.SetRow(frame, row);
            Grid.SetColumn(frame, 1);
            return frame;
        }

        /// <summary>
        /// With bindVisibility, the icon shares the IsRegisterMargin binding with its label and
        /// separator, so a whole margin entry hides together.
        /// </summary>
        private static SvgCachedImage CreateMenuIcon(int row, string commandPath, object commandParameter, bool bindVisibility)
        {
            var icon = new SvgCachedImage
            {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };
            // The converter turns the resource URI string into an image source; every menu icon
            // uses the same gray icon.
            icon.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString(MenuMarginGrayIcon));
            if (bindVisibility)
                icon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRegisterMargin"));
            icon.GestureRecognizers.Add(CreateMenuTap(commandPath, commandParameter));
            Grid.SetRow(icon, row);
            Grid.SetColumn(icon, 0);
            return icon;
        }

        private static Label CreateMenuLabel(int row, string textKey, string commandPath, object commandParameter, bool bindVisibility)
        {
            var label = new Label { Text = Translated(textKey) };
            if (bindVisibility)
                label.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRegisterMargin"));
            label.GestureRecognizers.Add(CreateMenuTap(commandPath, commandParameter));
            Grid.SetRow(label, row);
            Grid.SetColumn(label, 1);
            return label;
        }

        private static BoxView CreateMenuSeparator(int row, bool bindVisibility)
        {
            var separator = new BoxView
            {
                BackgroundColor = FromResources<Color>("ColorFENNEVOLightGray"),
                CornerRadius = new CornerRadius(0)
            };
            if (bindVisibility)
                separator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRegisterMargin"));
            Grid.SetRow(separator, row);
            Grid.SetColumnSpan(separator, 2);
            return separator;
        }

        /// <summary>
        /// The command path resolves against the inherited BindingContext; parameters "1" and "2"
        /// tell the two MenuMarginCommand entries apart, while null leaves CommandParameter unset.
        /// </summary>
        private static TapGestureRecognizer CreateMenuTap(string commandPath, object commandParameter)
        {
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath));
            if (commandParameter != null)
                tap.CommandParameter = commandParameter;
            return tap;
        }

        private static T FromResources<T>(string key)
        {
            var value = Application.Current.Resources[key];
            // An OnPlatform<T> resource converts implicitly to the current platform's value;
            // anything else is cast directly, which throws if the type differs.
            if (value is OnPlatform<T> platformValue)
                return platformValue;
            return (T)value;
        }

        private static string Translated(string key)
        {
            // The markup extension is called with no service provider, and its result is cast to
            // string.
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }

        /// <summary>
        /// For example, ForPlatform(40d, 45d, -1d) yields 40 on iOS, 45 on Android and -1
        /// elsewhere; with the fallback omitted, other platforms get default(T), such as a zero
        /// Thickness.
        /// </summary>
        private static T ForPlatform<T>(T iOS, T android, T fallback = default(T))
        {
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    return iOS;
                case Device.Android:
                    return android;
                default:
                    return fallback;
            }
        }
    }
}
