/*
 * Builds the cell template for the first buy price grid column: each cell is a right-aligned label
 * whose background, text and text color all come from the row's Item.BuyPrice1ColumnStr through
 * converters found by key. FindStaticResource looks in this view's resources first, then the
 * application's. The view also exposes the main display's size in device-independent units.
 */
using System;
using Xamarin.Forms;
using QuateLor.Portable.ViewModels.Info;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.DataSource;
using Syncfusion.SfDataGrid.XForms.Renderers;
using QuateLor.Portable.StyleGridData;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using QuateLor.Portable.Models;
using Xamarin.Essentials;
using Application = Xamarin.Forms.Application;
using Color = Xamarin.Forms.Color;
using VisualElement = Xamarin.Forms.VisualElement;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    public partial class WatchlistView3 : ContentView
    {
		public static WatchlistView3 CurrentView;

		private void PageView_SizeChanged(object sender, EventArgs e)
		{
		}

		private double _startHorizontalScrollOffset;

		private void ListViewTKControl_RefreshBegin(object sender, EventArgs e)
		{
		}

		private void ListViewTKControl_RefreshCanceled(object sender, EventArgs e)
		{
		}

		private void PluginSingleTapped_PanningEvent(object sender, Syncfusion.SfDataGrid.XForms.PanningEventArgs e)
		{
		}

		private void PluginSingleTapped_ColumnSwipeEvent(object sender, Syncfusion.SfDataGrid.XForms.ColumnSwipeEventArgs e)
		{
		}

		private void PluginSingleTapped_ColumnDragged(object sender, Syncfusion.SfDataGrid.XForms.DataColumnDraggedEventArgs e)
		{
			
		}

		private DataTemplate CreateBuyPrice1CellTemplate()
		{
			return new DataTemplate(() =>
			{
				var label = new Label
				{
					Margin = new Thickness(0),
					Padding = new Thickness(0, 0, 3, 0)
				};
				// If the resource is missing or isn't an IValueConverter, the converter is null
				// and the binding runs without one.
				label.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Item.BuyPrice1ColumnStr",
					converter: FindStaticResource("ColorBgWLtConverter") as IValueConverter,
					converterParameter: "2"));
				label.HorizontalOptions = LayoutOptions.FillAndExpand;
				label.HorizontalTextAlignment = TextAlignment.End;
				label.MaxLines = 2;
				// Text and text color use the same converter and source, and differ only in the
				// parameter "0" or "1".
				label.SetBinding(Label.TextProperty, new Binding("Item.BuyPrice1ColumnStr", BindingMode.OneWay,
					FindStaticResource("WatchListConverter") as IValueConverter, "0"));
				label.SetBinding(Label.TextColorProperty, new Binding("Item.BuyPrice1ColumnStr",
					converter: FindStaticResource("WatchListConverter") as IValueConverter,
					converterParameter: "1"));
				label.VerticalOptions = LayoutOptions.FillAndExpand;
				label.VerticalTextAlignment = TextAlignment.Center;
				return label;
			});
		}

		private object FindStaticResource(string key)
		{
			object value = null;
			// A miss here leaves value null and falls through to the application resources.
			if (Resources != null && Resources.TryGetValue(key, out value))
				return value;
			// The null-conditional calls stop this from throwing when there is no application or
			// resource dictionary; a second miss returns null.
			Application.Current?.Resources?.TryGetValue(key, out value);
			return value;
		}

        /// <summary>
        /// Pixels are divided by density, so 2340 pixels at density 3 gives 780.
        /// </summary>
        public double ScreenHeight { get; } = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density;
		public double ScreenWidth { get; } = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;
    }
}
