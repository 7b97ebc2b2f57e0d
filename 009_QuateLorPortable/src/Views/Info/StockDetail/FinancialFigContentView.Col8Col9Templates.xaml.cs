/*
 * Builds two cell templates of right-aligned light-font labels: one shows an item's col8 through
 * the StringToMoney converter, the other shows Col9 from the binding context of the element named
 * ViewAll. Both resolve fonts and converters through FindResource, which searches this view's
 * resources, then its ancestors', then the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
	public partial class FinancialFigContentView : ContentView
	{
		private DataTemplate CreateMoneyCellTemplate()
		{
			return new DataTemplate(() =>
			{
				var label = new Label
				{
					FontFamily = (string)this.FindResource("FontFamilyLight"),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalTextAlignment = TextAlignment.End,
					VerticalTextAlignment = TextAlignment.Center,
					FontSize = 12
				};
				// The factory runs for each cell, so resources are resolved at cell creation, not
				// when the template is built.
				label.SetBinding(Label.TextProperty, new Binding("col8", BindingMode.OneWay, (IValueConverter)this.FindResource("StringToMoney"), "2"));
				return label;
			});
		}

		private DataTemplate CreateViewAllCellTemplate()
		{
			return new DataTemplate(() =>
			{
				var label = new Label
				{
					FontFamily = (string)this.FindResource("FontFamilyLight"),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalTextAlignment = TextAlignment.End,
					VerticalTextAlignment = TextAlignment.Center,
					FontSize = 13
				};
				// The source is the ViewAll element itself, so every cell shows the same value
				// rather than its own item's.
				label.SetBinding(Label.TextProperty, new Binding("BindingContext.Col9", source: this.FindByName<object>("ViewAll")));
				return label;
			});
		}

		private object FindResource(string key)
		{
			// The nearest element's dictionary wins over its ancestors'.
			for (Element element = this; element != null; element = element.Parent)
			{
				if (element is VisualElement visual && visual.Resources != null && visual.Resources.TryGetValue(key, out object value))
				{
					return value;
				}
			}
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue))
			{
				return appValue;
			}
			// Null means the key was found nowhere.
			return null;
		}
	}
}
