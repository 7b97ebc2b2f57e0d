/*
 * Builds a label showing the bound col10 value through a converter found by key, recoloured by a
 * trigger on the bound level; converter lookup checks this view's resources before the
 * application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
	public partial class FinanceContentView : ContentView
	{
		private Label CreateValueLabel()
		{
			var valueLabel = new Label();
			// The "2" goes to the converter as its parameter; if no converter is found, the
			// binding shows the raw value.
			valueLabel.SetBinding(Label.TextProperty, new Binding("col10", BindingMode.OneWay, FindConverter("StringToMoney"), "2"));

			// Value "1" is compared with the bound level value; when they match, the text takes
			// the ColorFENNEVOBlue colour.
			var levelTrigger = new DataTrigger(typeof(Label))
			{
				Binding = new Binding("level"),
				Value = "1"
			};
			// DynamicResource keeps the colour in step with later changes to that resource key.
			levelTrigger.Setters.Add(new Setter
			{
				Property = Label.TextColorProperty,
				Value = new DynamicResource("ColorFENNEVOBlue")
			});
			valueLabel.Triggers.Add(levelTrigger);

			return valueLabel;
		}

		private IValueConverter FindConverter(string key)
		{
			object value;
			// A local entry that is not an IValueConverter returns null without trying the
			// application resources.
			if (Resources != null && Resources.TryGetValue(key, out value))
				return value as IValueConverter;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				return value as IValueConverter;
			return null;
		}
	}
}
