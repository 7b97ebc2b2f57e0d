/*
 * Builds cell templates for two columns of right-aligned light-font labels; each factory runs per
 * created cell, so resource and name lookups happen then.
 */
using Xamarin.Forms;

namespace QuateLor.Portable.Views.Info.StockDetail {
	public partial class FinancialFigContentView : ContentView {

		private DataTemplate CreateCol1Template() {
			return new DataTemplate(() => {
				var label = new Label();
				label.FontFamily = (string)FindStaticResource("FontFamilyLight");
				label.MaxLines = 1;
				// Reads col1 from each row's own binding context and passes it through the
				// StringToMoney converter with "2" as the converter parameter.
				label.SetBinding(Label.TextProperty, new Binding("col1", BindingMode.TwoWay, (IValueConverter)FindStaticResource("StringToMoney"), "2"));
				label.HorizontalOptions = LayoutOptions.FillAndExpand;
				label.VerticalOptions = LayoutOptions.FillAndExpand;
				label.HorizontalTextAlignment = TextAlignment.End;
				label.VerticalTextAlignment = TextAlignment.Center;
				label.FontSize = 12;
				return label;
			});
		}

		private DataTemplate CreateCol2Template() {
			return new DataTemplate(() => {
				var label = new Label();
				label.FontFamily = (string)FindStaticResource("FontFamilyLight");
				// Takes Col2 from the ViewAll element's context rather than the row's, so every
				// cell in this column shows the same value.
				var binding = new Binding("BindingContext.Col2");
				binding.Source = this.FindByName<object>("ViewAll");
				label.SetBinding(Label.TextProperty, binding);
				label.HorizontalOptions = LayoutOptions.FillAndExpand;
				label.VerticalOptions = LayoutOptions.FillAndExpand;
				label.HorizontalTextAlignment = TextAlignment.End;
				label.VerticalTextAlignment = TextAlignment.Center;
				label.FontSize = 13;
				return label;
			});
		}
	}
}
