/*
 * Shows order details in a popup and keeps the modify button disabled while the Volume or Price
 * entry has focus. Tapping the price range or quantity area briefly flashes the tapped control.
 * Each flash goes through ChangeBackGroundTimer, which applies a highlight color and schedules a
 * one-shot timer to restore a base color.
 */
using System;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.ViewModels.Order.ModifyOrder;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Order.ModifyOrder
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailOrderPage : PopupPage
    {
        /// <summary>
        /// Seconds the highlight stays on; 0.1 gives a 100 ms blink.
        /// </summary>
        private readonly double timechange = 0.1;
        public DetailOrderPage()
        {
            InitializeComponent();
            // Focus toggles the modify button, so it cannot be pressed until editing of either
            // entry ends.
            Volume.Unfocused += Volume_Unfocused;
            Volume.Focused += Volume_Focused;
            Price.Unfocused += Price_Unfocused;
            Price.Focused += Price_Focused;
        }

        private void Price_Focused(object sender, FocusEventArgs e)
        {
            ModifyBtn.IsEnabled = false;
        }

        private void Volume_Focused(object sender, FocusEventArgs e)
        {
            ModifyBtn.IsEnabled = false;
        }

        private void Price_Unfocused(object sender, FocusEventArgs e)
        {
            ModifyBtn.IsEnabled = true;
        }

        private void Volume_Unfocused(object sender, FocusEventArgs e)
        {
            ModifyBtn.IsEnabled = true;
        }

        private void RangePrice_Tapped(object sender, EventArgs e)
        {
            // The cast throws if BindingContext is not a DetailOrderPageViewModel. The price frame
            // flashes only when IsUnEnablePrice is false, but the tapped label always flashes.
            if (!((DetailOrderPageViewModel)BindingContext).IsUnEnablePrice)
            {
                ChangeBackGroundTimer(timechange, FramePrice, Color.FromHex("#FFFFFF"), ColorConstants.ColorFlickering);
            }
            ChangeBackGroundTimer(timechange, (Label)sender, Color.FromHex("#FFFFFF"), ColorConstants.ColorFlickering);
        }

        private void ChangeBackGroundTimer(double time, View view, Color colorFirst, Color colorLast)
        {
            {
                view.BackgroundColor = colorLast;
                Device.StartTimer(TimeSpan.FromSeconds(time),
                    () =>
                    {
                        view.BackgroundColor = colorFirst;
                        // Returning false stops the timer, so the restore runs once.
                        return false;
                    });
            }
        }

        private void Quantity_Tapped(object sender, EventArgs e)
        {
            // Restores to Transparent rather than white.
            ChangeBackGroundTimer(timechange, (StackLayout)sender, Color.Transparent, ColorConstants.ColorFlickering);
        }
    }
}
