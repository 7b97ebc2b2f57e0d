/*
 * Renders a grid column's "NotifyConfirm" value as red underlined text, which switches to the
 * "ColorPriceUp" resource color without underline when the value equals the translated "SUCCESS"
 * string. Tapping the cell runs the grid's page-level ErrorCommand with that row's item.
 */
using QuateLor.Portable.Helpers;
using QuateLor.Portable.ViewModels.Custody;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Custody
{
    public partial class AdvanceBeforeDividendPage : ContentPage
    {
		void OnViewTapped(object sender, EventArgs e)
		{
			DataGridCashDividendAdvance.Focus();
			passTrading.Unfocus();
		}

		DataTemplate CreateNotifyConfirmTemplate()
		{
			return new DataTemplate(() =>
			{
				var label = new Label
				{
					FontSize = 13,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					HorizontalTextAlignment = TextAlignment.Center,
					TextColor = Color.Red,
					TextDecorations = TextDecorations.Underline,
					VerticalTextAlignment = TextAlignment.Center
				};
				label.SetBinding(Label.TextProperty, "NotifyConfirm");

				var successTrigger = new DataTrigger(typeof(Label))
				{
					Binding = new Binding("NotifyConfirm"),
					Value = ((IMarkupExtension)new TranslateExtension { Text = "SUCCESS" }).ProvideValue(null)
				};
				successTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindResource("ColorPriceUp") });
				successTrigger.Setters.Add(new Setter { Property = Label.TextDecorationsProperty, Value = TextDecorations.None });
				label.Triggers.Add(successTrigger);

				var tapGesture = new TapGestureRecognizer();
				// The cell's own binding context is the row item, so the command is resolved
				// through the grid's BindingContext, while "." passes the row item as the
				// parameter.
				tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ErrorCommand", source: DataGridCashDividendAdvance));
				tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
				label.GestureRecognizers.Add(tapGesture);

				return label;
			});
		}

		object FindResource(string key)
		{
			// Page resources are checked first; if neither dictionary has the key, the application
			// indexer throws KeyNotFoundException.
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return value;
			return Application.Current.Resources[key];
		}
	}
}
