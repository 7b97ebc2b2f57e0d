/*
 * Builds the notifications page's view tree in code instead of XAML, binding every command and
 * flag by name to the page's BindingContext. The settings tap sits in the navigation bar's title
 * view, and a fallback header row appears only when HasNavigationBar is false. Below it, a
 * pull-to-refresh list loads more items near its end, with a loading overlay in the same grid row.
 * Rows come from CreateNotificationItem, which reaches page commands through LsNotification, so
 * that field must be set before items are built.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.ViewModels.Notification;
using FFImageLoading.Svg.Forms;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Notification
{
    public partial class NotiPage : ContentPage
    {
        private Grid TitleiOS;
        private CollectionView LsNotification;

        /// <summary>
        /// The root grid has an auto-height header row 0 and a star row 1. The list and LoadView
        /// share row 1, and LoadView is added last so it draws on top.
        /// </summary>
        private void InitializeComponent()
        {
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            BackgroundColor = (Color)Application.Current.Resources["ColorNavBarBlue"];
            this.SetBinding(NavigationPage.HasNavigationBarProperty, "HasNavigationBar");

            var titleLabel = new Label
            {
                FontFamily = (string)Application.Current.Resources["FontHelvBold"],
                FontSize = (double)Application.Current.Resources["FontSizeMedium"],
                Text = Translate("NOTIFICATIONS"),
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            var titleSettingsButton = new StackLayout
            {
                HeightRequest = 30d,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            var titleSettingsTap = new TapGestureRecognizer();
            titleSettingsTap.SetBinding(TapGestureRecognizer.CommandProperty, "MenuSetCommand");
            titleSettingsButton.GestureRecognizers.Add(titleSettingsTap);
            titleSettingsButton.Children.Add(CreateSettingsIcon());

            var titleBar = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            titleBar.Children.Add(titleLabel);
            titleBar.Children.Add(titleSettingsButton);

            var titleView = new ContentView
            {
                BackgroundColor = Color.Transparent,
                Content = titleBar
            };
            SetValue(NavigationPage.TitleViewProperty, titleView);

            TitleiOS = new Grid
            {
                StyleId = "TitleiOS",
                BackgroundColor = Color.White,
                RowSpacing = 0d
            };
            TitleiOS.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            TitleiOS.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var headerGrid = new Grid { IsVisible = false };
            Grid.SetRow(headerGrid, 0);
            var headerTrigger = new DataTrigger(typeof(Grid))
            {
                Binding = new Binding("HasNavigationBar"),
                Value = "False"
            };
            headerTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            headerGrid.Triggers.Add(headerTrigger);
            headerGrid.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(Device.RuntimePlatform == Device.Android ? 55d : 45d)
            });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6d, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });

            var headerBackground = new StackLayout
            {
                BackgroundColor = (Color)Application.Current.Resources["ColorNavBarBlue"]
            };
            Grid.SetRow(headerBackground, 0);
            Grid.SetColumn(headerBackground, 0);
            Grid.SetColumnSpan(headerBackground, 3);
            headerGrid.Children.Add(headerBackground);

            var backButton = new StackLayout
            {
                HeightRequest = 30d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(backButton, 0);
            Grid.SetColumn(backButton, 0);
            var backTap = new TapGestureRecognizer();
            backTap.SetBinding(TapGestureRecognizer.CommandProperty, "MenuBackCommand");
            backButton.GestureRecognizers.Add(backTap);
            var backIcon = new SvgCachedImage
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = 15d,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 15d,
                Margin = Device.RuntimePlatform == Device.Android
                    ? new Thickness(0d, 0d, 10d, 0d)
                    : Device.RuntimePlatform == Device.iOS ? new Thickness(0d, 0d, 15d, 0d) : default(Thickness)
            };
            if (Device.RuntimePlatform == Device.Android)
            {
                backIcon.Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_back_android.svg");
            }
            else if (Device.RuntimePlatform == Device.iOS)
            {
                backIcon.Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_back_ios.svg");
            }
            backButton.Children.Add(backIcon);
            headerGrid.Children.Add(backButton);

            var headerLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = (double)Application.Current.Resources["FontSizeMedium"],
                HorizontalOptions = LayoutOptions.StartAndExpand,
                LineBreakMode = LineBreakMode.NoWrap,
                Text = Translate("NOTIFICATIONS"),
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(headerLabel, 0);
            Grid.SetColumn(headerLabel, 1);
            headerGrid.Children.Add(headerLabel);

            var settingsButton = new StackLayout
            {
                HeightRequest = 30d,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(settingsButton, 0);
            Grid.SetColumn(settingsButton, 2);
            var settingsTap = new TapGestureRecognizer();
            settingsTap.SetBinding(TapGestureRecognizer.CommandProperty, "MenuSetCommand");
            settingsButton.GestureRecognizers.Add(settingsTap);
            settingsButton.Children.Add(CreateSettingsIcon());
            headerGrid.Children.Add(settingsButton);

            TitleiOS.Children.Add(headerGrid);

            var refreshView = new RefreshView
            {
                Margin = new Thickness(0d),
                Padding = new Thickness(0d),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RefreshColor = (Color)Application.Current.Resources["ColorFENNEVOBlue"],
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(refreshView, 1);
            refreshView.SetBinding(RefreshView.CommandProperty, "RefreshDataNotiCommand");
            refreshView.SetBinding(RefreshView.IsRefreshingProperty, "IsRefreshNoti");

            LsNotification = new CollectionView
            {
                StyleId = "LsNotification",
                Margin = new Thickness(0d),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ItemsUpdatingScrollMode = ItemsUpdatingScrollMode.KeepScrollOffset,
                RemainingItemsThreshold = 1,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never
            };
            LsNotification.SetBinding(ItemsView.ItemsSourceProperty, "ListNoti");
            LsNotification.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, "LoadMoreCommand");
            LsNotification.ItemTemplate = new DataTemplate(CreateNotificationItem);
            refreshView.Content = LsNotification;
            TitleiOS.Children.Add(refreshView);

            var loadView = new LoadView();
            Grid.SetRow(loadView, 1);
            loadView.SetBinding(VisualElement.IsVisibleProperty, "IsLoadViewNoti");
            TitleiOS.Children.Add(loadView);

            Content = TitleiOS;
        }

        /// <summary>
        /// Called once for the title view and once for the fallback header, because one view
        /// instance can have only one parent.
        /// </summary>
        private static SvgCachedImage CreateSettingsIcon()
        {
            return new SvgCachedImage
            {
                Margin = new Thickness(0d, 0d, 20d, 0d),
                Aspect = Aspect.AspectFit,
                HeightRequest = 30d,
                HorizontalOptions = LayoutOptions.End,
                Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_menu_setting.svg"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 20d
            };
        }

        /// <summary>
        /// One notification: title and time, the text (two lines until the box over it is tapped),
        /// the open-link icon, unread ones on a tinted background; tapping the row opens its target.
        /// </summary>
        private object CreateNotificationItem()
        {
            var row = new Grid { Padding = new Thickness(15d, 10d), RowSpacing = 4d, BackgroundColor = Color.White };
            row.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            row.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            var unread = new DataTrigger(typeof(Grid)) { Binding = new Binding("IsRead"), Value = false };
            unread.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#EAF2FB") });
            row.Triggers.Add(unread);
            var rowTap = new TapGestureRecognizer();
            // The row's BindingContext is the item, so the page command is read from the list's
            // BindingContext. The "." parameter passes the tapped item itself.
            rowTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DetailNotificationCommand", source: LsNotification));
            rowTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            row.GestureRecognizers.Add(rowTap);

            var title = new Label { FontFamily = (string)Application.Current.Resources["FontHelvBold"], TextColor = Color.Black };
            title.SetBinding(Label.TextProperty, "Title");
            row.Children.Add(title, 0, 0);

            var time = new Label { FontSize = 12d, TextColor = (Color)Application.Current.Resources["ColorFENNEVOBlue"] };
            time.SetBinding(Label.TextProperty, "ScheduleDateDisplay");
            row.Children.Add(time, 1, 0);

            var content = new Label { LineBreakMode = LineBreakMode.TailTruncation, TextColor = Color.Black };
            content.SetBinding(Label.TextProperty, "SubContent");
            content.SetBinding(Label.MaxLinesProperty, "MaxLinesLabelSubContent");
            row.Children.Add(content, 0, 1);

            var showAll = new BoxView { Color = Color.Transparent };
            var showAllTap = new TapGestureRecognizer();
            showAllTap.Tapped += ShowAllNotification_OnTapped;
            showAll.GestureRecognizers.Add(showAllTap);
            // Added after the content label in the same cell, so this transparent box sits above
            // the label and takes its taps instead of the row.
            row.Children.Add(showAll, 0, 1);

            var link = new SvgCachedImage
            {
                HeightRequest = 15d,
                WidthRequest = 15d,
                Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg")
            };
            link.SetBinding(VisualElement.IsVisibleProperty, "IsShowIconNavigationNoti");
            row.Children.Add(link, 1, 1);
            return row;
        }

        /// <summary>
        /// Calls the markup extension directly with a null service provider to get the translated
        /// string for the key.
        /// </summary>
        private static string Translate(string key)
        {
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }
    }
}
