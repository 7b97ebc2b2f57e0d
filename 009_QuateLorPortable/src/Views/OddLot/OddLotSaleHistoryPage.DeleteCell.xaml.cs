/*
 * Builds a cell template for a grid column. Each cell shows a cancel icon only when its bound
 * item's IsCancel is true, and tapping the icon runs DeleteOddLotCommand from Page's binding
 * context with that item as the parameter.
 */
using QuateLor.Portable.Helpers;
using QuateLor.Portable.ViewModels.OddLot;
using FFImageLoading.Forms;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Svg.Forms;

namespace QuateLor.Portable.Views.OddLot
{
	public partial class OddLotSaleHistoryPage : ContentPage
	{
		private DataTemplate CreateDeleteTemplate()
		{
			// The factory runs once for each cell it realizes, so every cell gets its own layouts,
			// icon and gesture recognizer.
			return new DataTemplate(() =>
			{
				var deleteLayout = new StackLayout
				{
					StyleId = "DeleteLayout",
					Margin = new Thickness(1),
					Padding = new Thickness(5, 0, 5, 0),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand
				};

				var cancelLayout = new StackLayout
				{
					Margin = new Thickness(1),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand
				};
				// When IsCancel is false the whole inner layout is hidden, which also removes the
				// tap target for that row.
				cancelLayout.SetBinding(VisualElement.IsVisibleProperty, "IsCancel");

				var tapGesture = new TapGestureRecognizer();
				// The command is resolved on Page's binding context because the cell's own binding
				// context is the row item, not the object that holds the command.
				tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DeleteOddLotCommand", source: Page));
				// The parameter is whatever object the outer layout is bound to, so the command
				// receives the row item.
				tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("BindingContext", source: deleteLayout));
				cancelLayout.GestureRecognizers.Add(tapGesture);

				var cancelIcon = new SvgCachedImage
				{
					HeightRequest = 15,
					WidthRequest = 15,
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					VerticalOptions = LayoutOptions.CenterAndExpand
				};
				// Turns the embedded-resource URI string into an image source for the 15 by 15
				// icon.
				cancelIcon.SetValue(CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_cancel.svg"));

				cancelLayout.Children.Add(cancelIcon);
				deleteLayout.Children.Add(cancelLayout);
				return deleteLayout;
			});
		}
	}
}
