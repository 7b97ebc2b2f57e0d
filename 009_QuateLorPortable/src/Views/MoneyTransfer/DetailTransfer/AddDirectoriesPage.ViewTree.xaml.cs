/*
 * Builds the beneficiary directory form in code, binding the account, name and template entries
 * two-way to CustomBeneficary, and the bank row, back area and buttons to view-model commands.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Svg.Forms;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Views.MoneyTransfer.DetailTransfer
{
	public partial class AddDirectoriesPage : ContentPage
	{
		/// <summary>
		/// Assigned in InitializeComponent, so it stays null until that method has run.
		/// </summary>
		private CustomEntry DirectoryName;
		private StackLayout ItemBank;

		/// <summary>
		/// Builds the recipient editor in code; all bindings resolve against the page's
		/// BindingContext. Header row is 55 high on Android, 45 elsewhere; the back tap area
		/// occupies only the right column.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = Application.Current.Resources;
			bool isAndroid = Device.RuntimePlatform == Device.Android;

			SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
			BackgroundColor = (Color)resources["ColorNavBarBlue"];
			NavigationPage.SetHasNavigationBar(this, false);

			var grid = new Grid
			{
				ColumnSpacing = 0,
				RowSpacing = 0,
				BackgroundColor = Color.White,
				Margin = new Thickness(0)
			};
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(isAndroid ? 55 : 45) });
			grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
			grid.RowDefinitions.Add(new RowDefinition());

			// Header bar
			var header = new StackLayout
			{
				BackgroundColor = (Color)resources["ColorNavBarBlue"]
			};
			Grid.SetRow(header, 0);
			Grid.SetColumn(header, 0);
			Grid.SetColumnSpan(header, 3);
			grid.Children.Add(header);

			var title = new Label
			{
				Text = (string)new TranslateExtension { Text = "CreateBeneficiaryDirectory" }.ProvideValue(null),
				LineBreakMode = LineBreakMode.NoWrap,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				TextColor = Color.White,
				FontFamily = (string)resources["FontHelvBold"],
				FontSize = (double)resources["FontSizeMedium"],
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			Grid.SetRow(title, 0);
			Grid.SetColumn(title, 0);
			Grid.SetColumnSpan(title, 3);
			grid.Children.Add(title);

			var backArea = new StackLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetRow(backArea, 0);
			Grid.SetColumn(backArea, 2);
			var backTap = new TapGestureRecognizer();
			backTap.SetBinding(TapGestureRecognizer.CommandProperty, "BackCommand");
			backArea.GestureRecognizers.Add(backTap);
			var backIcon = new SvgCachedImage
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				HeightRequest = 15,
				WidthRequest = 15,
				Margin = new Thickness(0, 0, 20, 0)
			};
			backIcon.SetValue(SvgCachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.delete.svg"));
			backArea.Children.Add(backIcon);
			grid.Children.Add(backArea);

			// Form
			var content = new StackLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(10, 0, 10, 0)
			};
			Grid.SetRow(content, 1);
			Grid.SetColumn(content, 0);
			Grid.SetColumnSpan(content, 3);

			// Account number
			var accountArea = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Spacing = 0
			};
			var accountEntry = new CustemEntryQuantity
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				FontSize = (double)resources["FontSizeSmall"]
			};
			accountEntry.SetValue(CustomEntry.TextPaddingProperty, new Thickness(10, 0, 0, 0));
			accountEntry.SetBinding(Entry.TextProperty, new Binding("CustomBeneficary.NumberAccount", BindingMode.TwoWay, (IValueConverter)resources["AccountNoConverter"]));
			accountEntry.Keyboard = Keyboard.Numeric;
			accountEntry.Style = (Style)resources["FontEntryLight"];
			accountEntry.Placeholder = (string)new TranslateExtension { Text = "EnterAccNo" }.ProvideValue(null);
			accountEntry.TextColor = Color.Black;
			accountEntry.Margin = new Thickness(0, 15, 0, 10);
			accountArea.Children.Add(accountEntry);
			accountArea.Children.Add(new BoxView
			{
				HeightRequest = 1,
				BackgroundColor = (Color)resources["ColorFENNEVOLightGray"],
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = isAndroid ? new Thickness(0, 0, 5, 0) : new Thickness(0)
			});
			content.Children.Add(accountArea);

			// Beneficiary name
			var nameArea = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Spacing = 0
			};
			DirectoryName = new CustomEntry
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Style = (Style)resources["FontEntryLight"],
				FontSize = (double)resources["FontSizeSmall"]
			};
			DirectoryName.SetBinding(Entry.TextProperty, new Binding("CustomBeneficary.Name", BindingMode.TwoWay, (IValueConverter)resources["StringToSignConverter"]));
			DirectoryName.Placeholder = (string)new TranslateExtension { Text = "BeneficiaryName" }.ProvideValue(null);
			DirectoryName.TextColor = (Color)resources["ColorFENNEVODarkGray"];
			DirectoryName.Margin = isAndroid ? new Thickness(5, 10, 0, 10) : new Thickness(0, 10, 0, 10);
			nameArea.Children.Add(DirectoryName);
			nameArea.Children.Add(new BoxView
			{
				HeightRequest = 1,
				BackgroundColor = (Color)resources["ColorFENNEVOLightGray"],
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = isAndroid ? new Thickness(0, 0, 5, 0) : new Thickness(0)
			});
			content.Children.Add(nameArea);

			// Bank
			ItemBank = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			var bankTap = new TapGestureRecognizer();
			bankTap.SetBinding(TapGestureRecognizer.CommandProperty, "NavigationBankCommand");
			ItemBank.GestureRecognizers.Add(bankTap);
			var bankLabel = new Label();
			bankLabel.SetBinding(Label.TextProperty, new Binding("AddrBank", BindingMode.TwoWay));
			bankLabel.Style = (Style)resources["FontLabelLight"];
			bankLabel.LineBreakMode = LineBreakMode.WordWrap;
			bankLabel.FontSize = (double)resources["FontSizeSmall"];
			bankLabel.VerticalOptions = LayoutOptions.EndAndExpand;
			bankLabel.TextColor = (Color)resources["ColorFENNEVOGray"];
			bankLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
			bankLabel.Margin = isAndroid ? new Thickness(5, 10, 0, 5) : new Thickness(0, 10, 10, 5);
			ItemBank.Children.Add(bankLabel);
			var nextIcon = new SvgCachedImage
			{
				HorizontalOptions = LayoutOptions.End,
				HeightRequest = 15,
				WidthRequest = 15,
				Margin = new Thickness(0, 0, 5, 0),
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			nextIcon.SetValue(SvgCachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.next.svg"));
			ItemBank.Children.Add(nextIcon);
			content.Children.Add(ItemBank);
			content.Children.Add(new BoxView
			{
				HeightRequest = 1,
				BackgroundColor = (Color)resources["ColorFENNEVOLightGray"],
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = isAndroid ? new Thickness(0, 0, 5, 0) : new Thickness(0)
			});

			// Template name
			var templateArea = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Spacing = 0
			};
			if (isAndroid)
				templateArea.HeightRequest = 40;
			var templateEntry = new CustomEntry
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Style = (Style)resources["FontEntryLight"]
			};
			templateEntry.SetBinding(Entry.TextProperty, new Binding("CustomBeneficary.NameAccount", BindingMode.TwoWay));
			templateEntry.FontSize = (double)resources["FontSizeSmall"];
			templateEntry.Placeholder = (string)new TranslateExtension { Text = "NameTemplate" }.ProvideValue(null);
			templateEntry.TextColor = (Color)resources["ColorFENNEVODarkGray"];
			if (isAndroid)
				templateEntry.HeightRequest = 40;
			templateEntry.Margin = isAndroid ? new Thickness(5, 10, 0, -5) : new Thickness(0, 10, 0, 10);
			templateArea.Children.Add(templateEntry);
			templateArea.Children.Add(new BoxView
			{
				HeightRequest = 1,
				BackgroundColor = (Color)resources["ColorFENNEVOLightGray"],
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = isAndroid ? new Thickness(0, 0, 5, 0) : new Thickness(0)
			});
			content.Children.Add(templateArea);

			// Actions
			var saveButton = new Button
			{
				BackgroundColor = Color.FromRgb(81, 183, 73),
				TextColor = Color.White,
				HeightRequest = isAndroid ? 45 : 40,
				Text = (string)new TranslateExtension { Text = "Save" }.ProvideValue(null),
				FontFamily = (string)resources["FontHelvBold"],
				FontSize = (double)resources["FontSizeMedium"],
				CornerRadius = 10,
				Margin = new Thickness(10, 25, 10, 0)
			};
			saveButton.SetBinding(Button.CommandProperty, "SaveCommand");
			content.Children.Add(saveButton);

			var deleteButton = new Button
			{
				BackgroundColor = Color.White,
				BorderWidth = 1,
				HeightRequest = isAndroid ? 45 : 40,
				BorderColor = (Color)resources["ColorFENNEVORed"],
				TextColor = (Color)resources["ColorFENNEVORed"],
				Text = (string)new TranslateExtension { Text = "DELETEDERECTORY" }.ProvideValue(null),
				FontFamily = (string)resources["FontHelvBold"],
				FontSize = (double)resources["FontSizeMedium"],
				CornerRadius = 10,
				Margin = new Thickness(10, 10, 10, 0)
			};
			deleteButton.SetBinding(VisualElement.IsVisibleProperty, "IsDelete");
			deleteButton.SetBinding(Button.CommandProperty, "DeleteCommand");
			content.Children.Add(deleteButton);

			grid.Children.Add(content);

			Content = grid;
		}
	}
}
