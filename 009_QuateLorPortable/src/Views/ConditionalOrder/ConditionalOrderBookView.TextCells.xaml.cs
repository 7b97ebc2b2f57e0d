/*
 * Builds the status and reason column cell templates, each producing a white-backed label whose
 * text and color come from the cell's bound item.
 */
using QuateLor.Portable.Controls;
using Syncfusion.SfGridConverter.XForms;
using Xamarin.Forms;

namespace QuateLor.Portable.Views.ConditionalOrder
{
	public partial class ConditionalOrderBookView : ContentView
	{
		private DataTemplate CreateStatusTemplate()
		{
			// The factory lambda runs for every cell the template creates, so each cell gets its
			// own layout and label.
			return new DataTemplate(() => CreateTextCell("StatusNameShow"));
		}

		private DataTemplate CreateReasonTemplate()
		{
			return new DataTemplate(() => CreateTextCell("Reason"));
		}

		private View CreateTextCell(string textPath)
		{
			var layout = new StackLayout
			{
				Margin = new Thickness(1),
				Padding = new Thickness(2, 1, 2, 1),
				BackgroundColor = Color.White,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			var label = new Label
			{
				FontFamily = (string)FindStaticResource("FontFamilyRegular"),
				FontSize = (double)FindStaticResource("FontSizeCategory"),
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			// Both paths resolve against the inherited binding context, so that object must supply
			// the text property and a Color value.
			label.SetBinding(Label.TextProperty, textPath);
			label.SetBinding(Label.TextColorProperty, "Color");

			layout.Children.Add(label);
			return layout;
		}
	}
}
