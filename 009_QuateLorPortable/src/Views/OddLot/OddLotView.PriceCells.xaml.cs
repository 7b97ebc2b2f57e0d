/*
 * Builds the grid cell templates for the price and total-value columns. Each cell is a
 * right-aligned ItemDataStockView that shows a money-formatted value and takes its text color from
 * ColorFailSuccess. The money converter is looked up by key through FindStaticResource, and the
 * font size is set per platform by SetPlatformFontSize.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfDataGrid.XForms;
using QuateLor.Portable.Helpers;
using Syncfusion.SfDataGrid.XForms.Renderers;
using QuateLor.Portable.Views.Assets;
using QuateLor.Portable.Views.Order;
using FFImageLoading.Svg.Forms;
using System.Globalization;
using QuateLor.Portable.Controls;

namespace QuateLor.Portable.Views.OddLot
{
	public partial class OddLotView : ContentView
	{
		private DataTemplate CreatePriceCellTemplate()
		{
			// The lambda runs each time the template is inflated, so every cell gets its own view
			// and bindings.
			return new DataTemplate(() =>
			{
				var cell = new ItemDataStockView();
				SetPlatformFontSize(cell);
				cell.SetValue(ItemDataStockView.HorizontalProperty, LayoutOptions.End);
				// A cast of a null lookup result passes a null converter, but a resource under
				// this key that is not an IValueConverter throws InvalidCastException.
				cell.SetBinding(ItemDataStockView.TextProperty, new Binding("Price", BindingMode.OneWay, (IValueConverter)FindStaticResource("StringToMoney")));
				cell.WidthRequest = 110d;
				cell.SetBinding(ItemDataStockView.ColorProperty, new Binding("ColorFailSuccess"));
				return cell;
			});
		}

		private DataTemplate CreateTotalValueCellTemplate()
		{
			return new DataTemplate(() =>
			{
				var cell = new ItemDataStockView();
				cell.SetBinding(ItemDataStockView.FontProperty, new Binding("FontData"));
				SetPlatformFontSize(cell);
				cell.SetValue(ItemDataStockView.HorizontalProperty, LayoutOptions.End);
				cell.SetBinding(ItemDataStockView.TextProperty, new Binding("TotalValue", BindingMode.OneWay, (IValueConverter)FindStaticResource("StringToMoney")));
				cell.WidthRequest = 130d;
				cell.SetBinding(ItemDataStockView.ColorProperty, new Binding("ColorFailSuccess"));
				return cell;
			});
		}

		private static void SetPlatformFontSize(BindableObject view)
		{
			// On platforms other than Android and iOS, size stays null and the view keeps its
			// default font size.
			string size = Device.RuntimePlatform == Device.Android ? "17"
				: Device.RuntimePlatform == Device.iOS ? "16"
				: null;
			if (size == null)
				return;

			Type targetType = ItemDataStockView.FontSizeProperty.ReturnType;
			// The size string is converted to the property's declared type with invariant culture,
			// so "17" becomes 17.0 for a double property, independent of device locale.
			object value = targetType == typeof(string) || targetType == typeof(object)
				? (object)size
				: Convert.ChangeType(size, targetType, CultureInfo.InvariantCulture);
			view.SetValue(ItemDataStockView.FontSizeProperty, value);
		}

		private object FindStaticResource(string key)
		{
			object value;
			// The view's own resources take precedence over application-wide ones, and null is
			// returned when neither holds the key.
			if (Resources != null && Resources.TryGetValue(key, out value))
				return value;
			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			return null;
		}
	}
}
