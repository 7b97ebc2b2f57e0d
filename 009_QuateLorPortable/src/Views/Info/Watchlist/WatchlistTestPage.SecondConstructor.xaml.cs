/*
 * Builds a watchlist page whose grid shows the shared data source of a view model resolved from
 * the Prism container. The constructor refreshes that view model, binds it and hooks the grid's
 * CustomSort event. The handler swaps the data source's sort and group descriptors for one
 * descriptor on the tapped column, in the direction the column reports. CreateIndexCell builds a
 * list cell in code from formatted spans bound to row properties, with fonts looked up through
 * GetFontFamily and fixed captions through Translate.
 */
using QuateLor.Portable.Helpers;
using Prism.Ioc;
using Syncfusion.DataSource;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class WatchlistTestPage : ContentPage
	{
		public WatchlistTestPage()
		{
			InitializeComponent();

			// The cast needs Application.Current to be a Prism application, or it throws
			// InvalidCastException before anything is bound.
			var viewModel = ((Prism.PrismApplicationBase)Application.Current).Container.Resolve<WatchlistViewModel>();
			// The refresh runs with a null parameter before the view model becomes the
			// BindingContext.
			viewModel.RefreshCommand.Execute(null);
			BindingContext = viewModel;
			BackgroundColor = Color.White;
			Title = "Request";
			NavigationPage.SetHasNavigationBar(this, false);

			// The grid and the view model share one DataSource instance, so descriptor changes
			// made in the sort handler reorder what the grid shows.
			WatchList.DataSource = viewModel.DataSource;
			WatchList.RowHeight = 120;
			WatchList.CustomSort += (sender1, e1) =>
			{
				// MappingName is compared against property names below, so a column sorts only if
				// its mapping matches one of the four names exactly.
				var ccc = e1.Column.MappingName;
				// Ascending gives an ascending descriptor; any other reported direction goes to
				// the descending branch.
				if (e1.Column.SortDirection == Syncfusion.DataSource.DataReflectionExt.ListSortDirection.Ascending)
				{
					// Clearing both collections first leaves at most one sort key and removes any
					// grouping. A column matching none of the names ends up unsorted and
					// ungrouped.
					viewModel.DataSource.SortDescriptors.Clear();
					viewModel.DataSource.GroupDescriptors.Clear();

					if (ccc == nameof(MData.ChangePercent))
					{
						viewModel.DataSource.SortDescriptors.Add(new Syncfusion.DataSource.SortDescriptor()
						{
							PropertyName = nameof(MData.ChangePercent),
							Direction = ListSortDirection.Ascending
						});
					}
					if (ccc == nameof(MData.Qty))
					{
						viewModel.DataSource.SortDescriptors.Add(new Syncfusion.DataSource.SortDescriptor()
						{
							PropertyName = nameof(MData.Qty),
							Direction = ListSortDirection.Ascending
						});
					}
					if (ccc == nameof(MData.Value1))
					{
						viewModel.DataSource.SortDescriptors.Add(new Syncfusion.DataSource.SortDescriptor()
						{
							PropertyName = nameof(MData.Value1),
							Direction = ListSortDirection.Ascending
						});
					}
					// The literal "Code" is used here where the other branches use nameof, so it
					// matches only a MappingName spelled exactly that way.
					if (ccc == "Code")
					{
						viewModel.DataSource.SortDescriptors.Add(new Syncfusion.DataSource.SortDescriptor()
						{
							PropertyName = nameof(MData.Code),
							Direction = ListSortDirection.Ascending
						});
					}
				}
				else
				{
					viewModel.DataSource.SortDescriptors.Clear();
					viewModel.DataSource.GroupDescriptors.Clear();

					if (ccc == nameof(MData.ChangePercent))
					{
						viewModel.DataSource.SortDescriptors.Add(new Syncfusion.DataSource.SortDescriptor()
						{
							PropertyName = nameof(MData.ChangePercent),
							Direction = ListSortDirection.Descending
						});
					}
					if (ccc == nameof(MData.Qty))
					{
						viewModel.DataSource.SortDescriptors.Add(new Syncfusion.DataSource.SortDescriptor()
						{
							PropertyName = nameof(MData.Qty),
							Direction = ListSortDirection.Descending
						});
					}
					if (ccc == nameof(MData.Value1))
					{
						viewModel.DataSource.SortDescriptors.Add(new Syncfusion.DataSource.SortDescriptor()
						{
							PropertyName = nameof(MData.Value1),
							Direction = ListSortDirection.Descending
						});
					}
					if (ccc == "Code")
					{
						viewModel.DataSource.SortDescriptors.Add(new Syncfusion.DataSource.SortDescriptor()
						{
							PropertyName = nameof(MData.Code),
							Direction = ListSortDirection.Descending
						});
					}
				}
			};
		}

		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);
		}

		/// <summary>
		/// Page resources win over application resources. The result is null when neither has the
		/// key. The cast throws InvalidCastException if the stored value is not a string.
		/// </summary>
		private string GetFontFamily(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return (string)value;
			return Application.Current.Resources.TryGetValue(key, out value) ? (string)value : null;
		}

		private static string Translate(string text)
		{
			// ProvideValue is called with a null service provider, so the extension must not need
			// one to resolve Text.
			return (string)new TranslateExtension { Text = text }.ProvideValue(null);
		}

		private ViewCell CreateIndexCell()
		{
			var boldFont = GetFontFamily("FontHelvBold");
			var regularFont = GetFontFamily("FontFamilyRegular");

			var tapGesture = new TapGestureRecognizer();
			// The command comes from ListViewIndexes' BindingContext rather than from the row. The
			// "." binding sends the row's own item as the parameter.
			tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemIndexCommand", source: ListViewIndexes));
			tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

			var indexText = new FormattedString();

			var codeSpan = new Span { TextColor = Color.White, FontSize = 13, FontFamily = boldFont };
			codeSpan.SetBinding(Span.TextProperty, new Binding("IndexCode"));
			indexText.Spans.Add(codeSpan);

			indexText.Spans.Add(new Span { Text = ": ", TextColor = Color.White, FontSize = 13, FontFamily = boldFont });

			var valueSpan = new Span { FontFamily = regularFont, FontSize = 13 };
			valueSpan.SetBinding(Span.TextProperty, new Binding("IndexValue", BindingMode.OneWay));
			// The value, change and percent spans all take their text colour from ChangeColor, but
			// each has its own background binding.
			valueSpan.SetBinding(Span.TextColorProperty, new Binding("ChangeColor"));
			valueSpan.SetBinding(Span.BackgroundColorProperty, new Binding("ColorChangeBg", BindingMode.OneWay));
			indexText.Spans.Add(valueSpan);

			indexText.Spans.Add(new Span { Text = "  ", FontFamily = regularFont, FontSize = 13 });

			var changeSpan = new Span { FontSize = 13, FontFamily = regularFont };
			changeSpan.SetBinding(Span.TextProperty, new Binding("Change", BindingMode.OneWay));
			changeSpan.SetBinding(Span.TextColorProperty, new Binding("ChangeColor"));
			changeSpan.SetBinding(Span.BackgroundColorProperty, new Binding("ColorChangePercentBg", BindingMode.OneWay));
			indexText.Spans.Add(changeSpan);

			indexText.Spans.Add(new Span { Text = "  ", FontFamily = regularFont, FontSize = 13 });

			var changePercentSpan = new Span { FontSize = 13, FontFamily = regularFont };
			changePercentSpan.SetBinding(Span.TextColorProperty, new Binding("ChangeColor"));
			// The N format uses the current culture's decimal digits, so a ChangePercent of 1.5 in
			// en-US shows as " 1.50%".
			changePercentSpan.SetBinding(Span.TextProperty, new Binding("ChangePercent", BindingMode.OneWay, stringFormat: " {0:N}%"));
			changePercentSpan.SetBinding(Span.BackgroundColorProperty, new Binding("ColorChangePercentBg", BindingMode.OneWay));
			indexText.Spans.Add(changePercentSpan);

			var indexLabel = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				MaxLines = 1,
				Margin = new Thickness(0),
				FormattedText = indexText
			};

			var quantityText = new FormattedString();

			// These captions are translated once, when the cell is built, and are not bound, so
			// they do not follow later language changes.
			quantityText.Spans.Add(new Span { Text = Translate("Volumn1"), FontSize = 12, TextColor = Color.White, FontFamily = regularFont });
			quantityText.Spans.Add(new Span { Text = " ", FontSize = 12, TextColor = Color.White, FontFamily = regularFont });

			var totalQtySpan = new Span { FontSize = 12, TextColor = Color.White, FontFamily = regularFont };
			totalQtySpan.SetBinding(Span.TextProperty, new Binding("TotalQty", BindingMode.OneWay));
			totalQtySpan.SetBinding(Span.BackgroundColorProperty, new Binding("ColorTotalQtyBg", BindingMode.OneWay));
			quantityText.Spans.Add(totalQtySpan);

			quantityText.Spans.Add(new Span { Text = " ", FontSize = 12, TextColor = Color.White, FontFamily = regularFont });
			quantityText.Spans.Add(new Span { Text = Translate("Value1"), FontSize = 12, TextColor = Color.White, FontFamily = regularFont });
			quantityText.Spans.Add(new Span { Text = " ", FontSize = 12, TextColor = Color.White, FontFamily = regularFont });

			var totalValueSpan = new Span { FontSize = 12, TextColor = Color.White, FontFamily = regularFont };
			totalValueSpan.SetBinding(Span.TextProperty, new Binding("TotalValue", BindingMode.OneWay));
			totalValueSpan.SetBinding(Span.BackgroundColorProperty, new Binding("ColorTotalValBg", BindingMode.OneWay));
			quantityText.Spans.Add(totalValueSpan);

			var labelQuantity = new Label
			{
				StyleId = "LabelQuantity",
				MaxLines = 1,
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(0),
				FormattedText = quantityText
			};

			// Only Android (120) and iOS (100) get a height; any other platform leaves
			// HeightRequest at 0.
			double heightRequest = 0d;
			if (Device.RuntimePlatform == Device.Android)
				heightRequest = 120d;
			else if (Device.RuntimePlatform == Device.iOS)
				heightRequest = 100d;

			var stack = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				Padding = new Thickness(4, 0, 8, 0),
				Spacing = 0,
				HeightRequest = heightRequest
			};
			stack.Children.Add(indexLabel);
			stack.Children.Add(labelQuantity);

			var content = new ContentView
			{
				BackgroundColor = Color.Transparent,
				Content = stack
			};
			// The gesture sits on the ContentView wrapping both labels, so a tap anywhere on the
			// cell content sends the row to the command.
			content.GestureRecognizers.Add(tapGesture);

			return new ViewCell { View = content };
		}
	}
}
