/*
 * AnimationText slides a label, or a row of labels, back and forth along the x axis inside a
 * ScrollView. It only does this when the content is wider than the visible area. A repeating timer
 * drives it, and on each tick one side-to-side animation starts. Both register methods share
 * _isRight, so the direction flips on every tick. IsReturn is the tick's return value and so
 * decides whether the timer keeps running. Stop clears it, and the timer then ends at its next
 * tick. PlaceOrderView declares nothing in this part.
 */
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Controls;
using QuateLor.Portable.ViewModels.Order;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Order
{
    public partial class PlaceOrderView : ContentView
    {
    }

    internal class AnimationText
    {
        /// <summary>
        /// Set when a leftward slide has started, so the next tick slides back to the right.
        /// </summary>
        private bool _isRight;
        public bool IsReturn;
        public AnimationText()
        {
            IsReturn = true;
        }

        /// <summary>
        /// Scroll Text theo trục x
        /// </summary>
        public void RegisterScroll(Label nameStock, ScrollView viewScroll)
        {
            Device.StartTimer(TimeSpan.FromMilliseconds(5000), () =>
            {
                // Returning false from a Device.StartTimer callback ends the timer, and this is
                // how Stop takes effect.
                if (!IsReturn)
                    return IsReturn;
                // The timer ends for good when there is no text or when the label already fits.
                if (nameStock.Text == null || viewScroll.Width >= nameStock.Width)
                    return false;
                // The animation is started without being awaited, so the tick returns at once. Its
                // 5000 ms run matches the timer interval.
                Task.Run(async () =>
                {
                    if (_isRight)
                    {
                        _isRight = false;
                        await nameStock.TranslateTo(16, 0, 5000);
                    }
                    else
                    {
                        _isRight = true;
                        // Example: label width 300 and view width 200 give x = -(300 - 200 + 16) =
                        // -116, so the label's right edge rests 16 units inside the view.
                        await nameStock.TranslateTo(-1 * (nameStock.Width - viewScroll.Width + 16), 0, 5000);
                    }
                });
                return IsReturn;
            });
        }

        public void RegisterScroll1(StackLayout stackLayout, ScrollView viewScroll)
        {
            Device.StartTimer(TimeSpan.FromMilliseconds(3000), () =>
            {
                if (!IsReturn)
                    return IsReturn;
                // The span texts are joined only to test whether any text is present.
                var nameStock = "";
                foreach (var item in stackLayout.Children)
                {
                    if (item is Label label)
                    {
                        foreach (var span in label.FormattedText.Spans)
                        {
                            nameStock += span.Text;
                        }
                    }
                }
                if (string.IsNullOrEmpty(nameStock) || viewScroll.Width >= stackLayout.Width)
                    return false;
                Task.Run(async () =>
                {
                    if (_isRight)
                    {
                        _isRight = false;
                        await stackLayout.TranslateTo(8, 0, 3000);
                    }
                    else
                    {
                        _isRight = true;
                        // Same formula as above, but with an 8-unit inset.
                        await stackLayout.TranslateTo(-1 * (stackLayout.Width - viewScroll.Width + 8), 0, 3000);
                    }
                });
                return IsReturn;
            });
        }

        public void Stop()
        {
            // An animation already running is not cancelled; it only stops the timer on its next
            // tick.
            IsReturn = false;
        }
    }
}
