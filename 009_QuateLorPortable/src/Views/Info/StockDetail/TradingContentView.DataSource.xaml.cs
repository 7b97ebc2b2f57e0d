/*
 * Registers a two-way bindable data source for the trading view and briefly flashes clicked
 * buttons light gray.
 */
using QuateLor.Portable.ViewModels.Info.StockDetail;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class TradingContentView : ContentView
    {
        /// <summary>
        /// Defaults to null; two-way binding pushes view-side changes back to the source.
        /// </summary>
        public static readonly BindableProperty DataSourceProperty =
        BindableProperty.Create(nameof(DataSource), typeof(TradingContentViewViewModel), typeof(TradingContentView), null, BindingMode.TwoWay);

        private async void Button_OnClicked(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button != null)
            {
                button.BackgroundColor = Color.LightGray;
                await Task.Delay(100);
                // Restores transparent, not the button's earlier color, after the 100 ms delay.
                button.BackgroundColor = Color.Transparent;
            }
        }
    }
}
