using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
	[global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views/Info/StockDetail/FinanceContentView.xaml")]
	[global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class FinanceContentView : global::Xamarin.Forms.ContentView
	{
		private DataTemplate CreateFirstColumnHeaderTemplate()
		{
			return new DataTemplate(() =>
			{
				var label = new Label();
				// The source is ViewAll, so the header shows the screen's Col1 value rather than a
				// property of the row it sits in.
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
				// The "2" passed as converter parameter asks StringToMoney for two decimal places.
				label.SetBinding(Label.TextProperty, new Binding("col1", BindingMode.OneWay, (IValueConverter)FindStaticResource("StringToMoney"), "2"));

				// Value is the string "1", so the brand colour applies only when the row's level
				// is exactly "1".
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

		/// <summary>
		/// Looks the key up in this view's own resources first, then in the application's. Returns
		/// null when neither has it or no application exists, so callers casting the result get
		/// null rather than an exception.
		/// </summary>
		private object FindStaticResource(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out object value))
				return value;
			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			return null;
		}
	}
}
