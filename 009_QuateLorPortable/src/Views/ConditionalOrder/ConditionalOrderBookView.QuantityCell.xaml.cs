/*
 * Builds the order book's quantity cell in code: a white, padded StackLayout that fills its slot
 * and holds a right-aligned label. The label's text is the bound Quantity passed through the
 * StringToMoney converter, and its text colour follows the bound Color. Fonts and the converter
 * come from FindResource.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace QuateLor.Portable.Views.ConditionalOrder
{	
	public partial class ConditionalOrderBookView : global::Xamarin.Forms.ContentView
	{
		
		private sealed partial class QuantityCellTemplate
		{
			internal object LoadDataTemplate()
			{
				var quantityLabel = new Label();
				var cellLayout = new StackLayout();
				cellLayout.Margin = new Thickness(1.0);
				cellLayout.Padding = new Thickness(2.0, 1.0, 2.0, 1.0);
				cellLayout.BackgroundColor = Color.White;
				cellLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
				cellLayout.VerticalOptions = LayoutOptions.FillAndExpand;
				quantityLabel.FontFamily = (string)FindResource("FontFamilyRegular");
				// The unboxing cast throws if the key is found nowhere, because FindResource then
				// returns null.
				quantityLabel.FontSize = (double)FindResource("FontSizeCategory");
				quantityLabel.HorizontalTextAlignment = TextAlignment.End;
				quantityLabel.SetBinding(Label.TextProperty, new Binding("Quantity", converter: (IValueConverter)FindResource("StringToMoney")));
				quantityLabel.SetBinding(Label.TextColorProperty, new Binding("Color"));
				quantityLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
				cellLayout.Children.Add(quantityLabel);
				return cellLayout;
			}

			/// <summary>
			/// Returns the first match found in parentValues, taken in array order, so an earlier
			/// element's dictionary overrides a later one's.
			/// </summary>
			private object FindResource(string key)
			{
				if (parentValues != null)
				{
					foreach (var parent in parentValues)
					{
						if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
							return value;
					}
				}
				// Falls back to application-level resources, and the null-conditional handles a
				// missing Application.Current.
				if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
					return appValue;
				return null;
			}
		}

		private sealed partial class bdf
		{
			internal object[] parentValues;
			internal ConditionalOrderBookView root;
			public bdf()
			{
			}
		}
	}
}
