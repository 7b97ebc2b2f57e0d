/*
 * Builds the cell and header templates for columns 8 and 9 in code, taking converters, fonts and
 * colours from the view's own resources before the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.ViewModels.Info.StockDetail;
using Prism.Navigation;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Views.Info.StockDetail
{
	public partial class FinanceContentView : ContentView
	{
		/// <summary>
		/// The local dictionary wins, and the application-wide dictionary is consulted only when it
		/// lacks the key.
		/// </summary>
		private object GetResource(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return value;
			return Application.Current.Resources[key];
		}

		private DataTemplate CreateCol8CellTemplate()
		{
			return new DataTemplate(() =>
			{
				var label = new Label();
				// The "2" is passed to the StringToMoney converter as its parameter.
				label.SetBinding(Label.TextProperty, new Binding("col8", BindingMode.OneWay, (IValueConverter)GetResource("StringToMoney"), "2"));

				// Rows whose level equals "1" get the blue dynamic colour, and other rows keep the
				// default text colour.
				var trigger = new DataTrigger(typeof(Label))
				{
					Binding = new Binding("level"),
					Value = "1"
				};
				var setter = new Setter
				{
					Property = Label.TextColorProperty,
					Value = new DynamicResource("ColorFENNEVOBlue")
				};
				trigger.Setters.Add(setter);
				label.Triggers.Add(trigger);

				return label;
			});
		}

		private DataTemplate CreateCol9HeaderTemplate()
		{
			return new DataTemplate(() =>
			{
				var label = new Label();
				// Col9 is read from the BindingContext of the element named ViewAll, not from the
				// header's own context.
				label.SetBinding(Label.TextProperty, new Binding("BindingContext.Col9", source: FindByName("ViewAll")));
				label.FontFamily = (string)GetResource("FontFamilyLight");
				return label;
			});
		}
	}
}
