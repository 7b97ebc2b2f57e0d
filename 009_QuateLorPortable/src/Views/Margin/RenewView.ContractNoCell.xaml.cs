/*
 * Builds, in code, the cell that shows a contract number. A bound label sits in a padded stack
 * whose background colour follows the bound item, and that stack sits in a white row stack. The
 * font and converter come from FindResource, which looks in this view's resources before the
 * application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin
{
	public partial class RenewView : ContentView
	{
		private View LoadContractNoTemplate ()
		{
			var contractNoLabel = new Label
			{
				StyleId = "Data",
				FontFamily = (string)FindResource ("FontFamilyRegular"),
				FontSize = 15d,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Start,
				LineBreakMode = LineBreakMode.NoWrap,
				TextColor = Color.Black,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				WidthRequest = 85d
			};
			// The text binds one-way to ContractNo through the converter. If no converter is
			// found, the cast gives null and the value is shown unconverted.
			contractNoLabel.SetBinding (Label.TextProperty, new Binding ("ContractNo", BindingMode.OneWay, (IValueConverter)FindResource ("ContractNoConverter")));

			var contractLayout = new StackLayout
			{
				Padding = new Thickness (10d, 0d, 0d, 0d),
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			contractLayout.SetBinding (VisualElement.BackgroundColorProperty, new Binding ("BackGroundContract"));
			contractLayout.Children.Add (contractNoLabel);

			var rowLayout = new StackLayout
			{
				Margin = Device.Idiom == TargetIdiom.Tablet ? new Thickness (3d) : new Thickness (1d),
				BackgroundColor = Color.White,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			rowLayout.Children.Add (contractLayout);

			return rowLayout;
		}

		private object FindResource (string key)
		{
			// A key in the view's own resources wins over the same key at application level. A key
			// found in neither gives null instead of throwing.
			if (Resources != null && Resources.TryGetValue (key, out var value))
				return value;
			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
				return value;
			return null;
		}
	}
}
