using FFImageLoading.Cache;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Home
{
	public partial class MenuView : ContentView
	{
		private DataTemplate LoadDataTemplate()
		{
			// The factory runs once per realised cell, so every control below is created fresh for
			// each list item and never shared between them.
			return new DataTemplate(() =>
			{
				var icon = new SvgCachedImage
				{
					Aspect = Aspect.Fill,
					CacheType = CacheType.Memory,
					HeightRequest = 30d,
					WidthRequest = 30d,
					HorizontalOptions = LayoutOptions.Start,
					VerticalOptions = LayoutOptions.CenterAndExpand
				};
				icon.SetBinding(CachedImage.SourceProperty, "Icon");

				var title = new Label
				{
					Margin = new Thickness(5d, 0d, 0d, 0d),
					FontSize = 17d,
					MaxLines = 1,
					TextColor = Color.Black,
					VerticalOptions = LayoutOptions.CenterAndExpand
				};
				title.SetBinding(Label.TextProperty, "TitleTab");

				var titleLayout = new StackLayout
				{
					HorizontalOptions = LayoutOptions.StartAndExpand,
					Orientation = StackOrientation.Horizontal,
					VerticalOptions = LayoutOptions.CenterAndExpand
				};
				titleLayout.Children.Add(icon);
				titleLayout.Children.Add(title);

				// The unread-notifications badge of the entry that carries one (CountNoti).
				var badge = new Label
				{
					Margin = new Thickness(5d, 0d, 0d, 0d),
					FontSize = 12d,
					TextColor = Color.White,
					BackgroundColor = Color.Red,
					VerticalOptions = LayoutOptions.CenterAndExpand
				};
				badge.SetBinding(Label.TextProperty, "CountNoti.CountNotification");
				badge.SetBinding(VisualElement.IsVisibleProperty, new Binding("CountNoti.IsCheckCount") { FallbackValue = false });
				titleLayout.Children.Add(badge);

				// The right margin keeps the state icon off the screen edge: 17 on iOS, 16 on
				// Android, zero on any other platform.
				var stateIconMargin = new OnPlatform<Thickness>();
				stateIconMargin.Platforms.Add(new On { Platform = new[] { "iOS" }, Value = new Thickness(0d, 0d, 17d, 0d) });
				stateIconMargin.Platforms.Add(new On { Platform = new[] { "Android" }, Value = new Thickness(0d, 0d, 16d, 0d) });

				var stateIcon = new SvgCachedImage
				{
					HeightRequest = 15d,
					WidthRequest = 15d,
					HorizontalOptions = LayoutOptions.EndAndExpand,
					VerticalOptions = LayoutOptions.CenterAndExpand,
					Margin = stateIconMargin
				};
				stateIcon.SetBinding(CachedImage.SourceProperty, "StateIcon");

				var stateLayout = new StackLayout
				{
					Margin = new Thickness(10d, 0d, 0d, 0d),
					HorizontalOptions = LayoutOptions.EndAndExpand
				};
				stateLayout.Children.Add(stateIcon);

				var header = new StackLayout
				{
					StyleId = "Header",
					Margin = new Thickness(0d),
					Padding = new Thickness(10d, 5d, 5d, 5d),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Orientation = StackOrientation.Horizontal,
					Spacing = 0d,
					VerticalOptions = LayoutOptions.FillAndExpand
				};
				header.Children.Add(titleLayout);
				header.Children.Add(stateLayout);

				var subMenu = new StackLayout
				{
					Margin = new Thickness(70d, 0d, 0d, 0d),
					BackgroundColor = Color.White,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.EndAndExpand
				};
				// The whole block of rows is hidden while Expanded is false, regardless of each
				// row's own IsShowSub_N value.
				subMenu.SetBinding(VisualElement.IsVisibleProperty, "Expanded");
				// Exactly six rows are always built; an entry with fewer sub-entries hides the
				// extras through its IsShowSub_N flags, and a seventh would never be shown.
				for (int index = 1; index <= 6; index++)
				{
					subMenu.Children.Add(CreateSubMenuRow(index));
				}

				var menu = new StackLayout
				{
					StyleId = "Menu",
					Orientation = StackOrientation.Vertical
				};
				menu.Children.Add(header);
				menu.Children.Add(subMenu);

				return new ViewCell { View = menu };
			});
		}

		private StackLayout CreateSubMenuRow(int index)
		{
			var row = new StackLayout { HeightRequest = 40d };
			row.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsShowSub_" + index, BindingMode.OneWay));

			var tap = new TapGestureRecognizer();
			// The command source is resolved once, when each row is built, so an element named
			// "Page" must already be findable from this view; if FindByName returns null the
			// binding falls back to the row's own context and the tap does nothing.
			tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ExpandMenuCommand", source: FindByName("Page")));
			// The parameter is the item's own SubMenu_N object, so the screen's command receives
			// the sub-entry itself rather than its index.
			tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, "SubMenu_" + index);
			row.GestureRecognizers.Add(tap);

			var label = new Label
			{
				FontSize = 17d,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				TextColor = Color.Black,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			label.SetBinding(Label.TextProperty, "SubMenu_" + index + ".TitleItem");
			row.Children.Add(label);

			return row;
		}
	}
}
