/*
 * Builds the cell templates for the first two finance columns: headers read Col1 and Col2 from
 * ViewAll's binding context, and first-column values are formatted rows.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
	public partial class FinanceContentView : global::Xamarin.Forms.ContentView
	{
		private DataTemplate CreateFirstColumnHeaderTemplate()
		{
			return new DataTemplate(() =>
			{
				var label = new Label();
				// Binding to ViewAll rather than the header's own context makes the caption follow
				// the view's binding context.
				label.SetBinding(Label.TextProperty, new Binding("BindingContext.Col1", source: ViewAll));
				label.FontFamily = (string)FindStaticResource("FontFamilyLight");
				return label;
			});
		}

		private DataTemplate CreateFirstColumnValueTemplate()
		{
			return new DataTemplate(() =>
			{
				var label = new Label();
				// Each row's col1 passes through the StringToMoney converter, with "2" as its
				// parameter.
				label.SetBinding(Label.TextProperty, new Binding("col1", BindingMode.OneWay, (IValueConverter)FindStaticResource("StringToMoney"), "2"));

				// Rows whose level matches "1" take the ColorFENNEVOBlue text color.
				var levelTrigger = new DataTrigger(typeof(Label))
				{
					Binding = new Binding("level"),
					Value = "1"
				};
				levelTrigger.Setters.Add(new Setter
				{
					Property = Label.TextColorProperty,
					Value = new DynamicResource("ColorFENNEVOBlue")
				});
				label.Triggers.Add(levelTrigger);
				return label;
			});
		}

		private DataTemplate CreateSecondColumnHeaderTemplate()
		{
			return new DataTemplate(() =>
			{
				var label = new Label();
				label.SetBinding(Label.TextProperty, new Binding("BindingContext.Col2", source: ViewAll));
				label.FontFamily = (string)FindStaticResource("FontFamilyLight");
				return label;
			});
		}
	}
}
