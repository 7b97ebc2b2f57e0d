/*
 * Builds the watchlist settings popup's controls in code: a centered, scale-animated white card
 * with option rows and Cancel/Save buttons, each bound by property path to the page's binding
 * context. Each option row binds a tap gesture to a command and shows an SVG icon whose source is
 * switched by two data triggers on a flag property, so the checked mark follows the view model.
 * Texts come from TranslateExtension, and fonts and colors come from application resources. The
 * price-column section is built but starts hidden.
 */
using QuateLor.Portable.Helpers;
using FFImageLoading.Svg.Forms;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist
{
	public partial class WatchlistSettingsPopup : PopupPage
	{
		private const string CheckedIcon = "resource://QuateLor.Portable.Resources.Svg.icon_cycle_check_green.svg";
		private const string UncheckedIcon = "resource://QuateLor.Portable.Resources.Svg.icon_cycle_uncheck.svg";

		private StackLayout Popup;

		/// <summary>
		/// Read from the application resources on every access rather than cached.
		/// </summary>
		private static string LightFontFamily => (string)Application.Current.Resources["FontFamilyLight"];

		private void InitializeComponent()
		{
			CloseWhenBackgroundIsClicked = false;
			Animation = new ScaleAnimation
			{
				PositionIn = MoveAnimationOptions.Center,
				PositionOut = MoveAnimationOptions.Center
			};

			var columnsTitle = CreateTitle("SelectColumnPrice");
			columnsTitle.IsVisible = false;

			var columnsGrid = new Grid { IsVisible = false };
			columnsGrid.ColumnDefinitions.Add(new ColumnDefinition());
			columnsGrid.ColumnDefinitions.Add(new ColumnDefinition());
			columnsGrid.RowDefinitions.Add(new RowDefinition());
			columnsGrid.RowDefinitions.Add(new RowDefinition());
			columnsGrid.RowDefinitions.Add(new RowDefinition());
			columnsGrid.Children.Add(CreateOption("ShowBuyQty4Command", null, "IsVisibleBuyQty4", true, "WatchlistBuyQty4", true), 0, 0);
			columnsGrid.Children.Add(CreateOption("ShowSellQty4Command", null, "IsVisibleSellQty4", true, "WatchlistSellQty4", true), 0, 1);
			var averageOption = CreateOption("ShowAverageCommand", null, "IsVisibleAverage", true, "Average", true);
			averageOption.IsVisible = false;
			columnsGrid.Children.Add(averageOption, 0, 1);
			columnsGrid.Children.Add(CreateOption("ShowRoomCommand", null, "IsVisibleRoom", true, "RemainingForeignRoom", true), 0, 2);

			var displayTitle = CreateTitle("SELECTTYPEOFCOST");
			displayTitle.Margin = new Thickness(4);

			var effectTitle = CreateTitle("1111242");
			effectTitle.Margin = new Thickness(4);

			var settingsLayout = new StackLayout
			{
				Padding = new Thickness(8),
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.Center
			};
			settingsLayout.Children.Add(columnsTitle);
			settingsLayout.Children.Add(columnsGrid);
			settingsLayout.Children.Add(displayTitle);
			settingsLayout.Children.Add(CreateOption("FullDisplayCommand", "1", "IsFullDisplay", true, "WatchlistFullDisplay", true));
			settingsLayout.Children.Add(CreateOption("FullDisplayCommand", "0", "IsFullDisplay", false, "WatchlistCompactDisplay", false));
			settingsLayout.Children.Add(effectTitle);
			settingsLayout.Children.Add(CreateOption("TurnOnEffectCommand", "0", "IsTurnOnEffect", false, "1111240", false));
			settingsLayout.Children.Add(CreateOption("TurnOnEffectCommand", "1", "IsTurnOnEffect", true, "1111241", false));

			var buttonsGrid = new Grid
			{
				ColumnSpacing = 0,
				HeightRequest = 40
			};
			buttonsGrid.ColumnDefinitions.Add(new ColumnDefinition());
			buttonsGrid.ColumnDefinitions.Add(new ColumnDefinition());
			buttonsGrid.Children.Add(CreateButton("ColorFENNEVOLightGray", "Cancel1", "GoBackCommand"), 0, 0);
			buttonsGrid.Children.Add(CreateButton("ColorFENNEVOBlue", "Save", "SaveCommand"), 1, 0);

			Popup = new StackLayout
			{
				StyleId = "Popup",
				Margin = new Thickness(0),
				Padding = new Thickness(0),
				BackgroundColor = Color.White,
				Orientation = StackOrientation.Vertical,
				Spacing = 0,
				VerticalOptions = LayoutOptions.Center
			};
			Popup.Children.Add(settingsLayout);
			Popup.Children.Add(buttonsGrid);

			var rootLayout = new AbsoluteLayout();
			rootLayout.Children.Add(Popup);
			Content = rootLayout;
		}

		private static string Translate(string key)
		{
			// ProvideValue is called with no service provider, and its result is cast to string.
			return (string)new TranslateExtension { Text = key }.ProvideValue(null);
		}

		private static Label CreateTitle(string textKey)
		{
			return new Label
			{
				FontFamily = LightFontFamily,
				FontSize = 13,
				Text = Translate(textKey),
				TextColor = Color.Black
			};
		}

		private static StackLayout CreateOption(string commandPath, string commandParameter, string flagPath, bool checkedWhen, string textKey, bool singleLine)
		{
			var option = new StackLayout
			{
				Margin = new Thickness(4),
				Orientation = StackOrientation.Horizontal,
				VerticalOptions = LayoutOptions.Center
			};

			var tap = new TapGestureRecognizer();
			tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath));
			if (commandParameter != null)
			{
				tap.CommandParameter = commandParameter;
			}
			option.GestureRecognizers.Add(tap);

			var icon = new SvgCachedImage
			{
				Aspect = Aspect.AspectFit,
				WidthRequest = 16
			};
			// For example, the full row (checkedWhen true) shows the check icon when IsFullDisplay
			// is True, while the compact row (false) shows it when False, so the two rows act as a
			// radio pair.
			icon.Triggers.Add(CreateIconTrigger(flagPath, checkedWhen ? "True" : "False", CheckedIcon));
			icon.Triggers.Add(CreateIconTrigger(flagPath, checkedWhen ? "False" : "True", UncheckedIcon));
			option.Children.Add(icon);

			var label = new Label
			{
				FontFamily = LightFontFamily,
				FontSize = 13,
				Text = Translate(textKey),
				TextColor = Color.Black
			};
			if (singleLine)
			{
				label.MaxLines = 1;
				label.VerticalOptions = LayoutOptions.Center;
			}
			option.Children.Add(label);

			return option;
		}

		private static DataTrigger CreateIconTrigger(string flagPath, string value, string iconSource)
		{
			var trigger = new DataTrigger(typeof(SvgCachedImage))
			{
				Binding = new Binding(flagPath),
				Value = value
			};
			// The resource path string is converted into an image source once, when the trigger is
			// created.
			trigger.Setters.Add(new Setter
			{
				Property = SvgCachedImage.SourceProperty,
				Value = new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString(iconSource)
			});
			return trigger;
		}

		private static Label CreateButton(string colorKey, string textKey, string commandPath)
		{
			var button = new Label
			{
				FontSize = 13,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
				Text = Translate(textKey),
				TextColor = Color.White,
				VerticalOptions = LayoutOptions.FillAndExpand,
				VerticalTextAlignment = TextAlignment.Center
			};
			// Bound as a dynamic resource, so the background follows later changes to that color
			// key.
			button.SetDynamicResource(VisualElement.BackgroundColorProperty, colorKey);

			var tap = new TapGestureRecognizer();
			tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath));
			button.GestureRecognizers.Add(tap);

			return button;
		}
	}
}
