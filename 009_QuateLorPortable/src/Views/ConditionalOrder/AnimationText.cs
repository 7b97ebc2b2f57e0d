/*
 * Slides a label, or a row of labels, back and forth inside a scroll view when the content is
 * wider than the view, using repeating Xamarin.Forms timers. Each register method starts a timer
 * that flips direction on every tick through the shared _isRight flag, and the timer keeps running
 * while IsReturn is true. Stop clears IsReturn, so timers started by this instance end on their
 * next tick.
 */
using System;
using Xamarin.Forms;

namespace QuateLor.Portable.Views.ConditionalOrder
{
    internal class AnimationText
    {
        /// <summary>
        /// Also used as the timer callback's result, so it decides whether the timer repeats.
        /// </summary>
        public bool IsReturn;
        /// <summary>
        /// Shared by both register methods, so using both on one instance mixes up their
        /// directions.
        /// </summary>
        private bool _isRight;

        public AnimationText()
        {
            IsReturn = true;
        }

        public void RegisterScroll(Label nameStock, ScrollView viewScroll)
        {
            Device.StartTimer(TimeSpan.FromMilliseconds(5000), () =>
            {
                if (!IsReturn)
                {
                    return IsReturn;
                }
                // Returning false ends this timer for good: it does not restart if the text later
                // grows wider than the view.
                if (nameStock.Text == null || viewScroll.Width >= nameStock.Width)
                {
                    return false;
                }
                _ = System.Threading.Tasks.Task.Run(async () =>
                   {
                       if (_isRight)
                       {
                           _isRight = false;
                           await nameStock.TranslateTo(16, 0, 5000);
                       }
                       else
                       {
                           _isRight = true;
                           // Example: a label 500 wide in a view 300 wide moves to -216, which
                           // brings its right edge into view with a 16 margin.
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
                {
                    return IsReturn;
                }
                // The span texts are joined only to check whether any child Label has non-empty
                // formatted text.
                var text = "";
                foreach (var obj in stackLayout.Children)
                {
                    if (obj is Label label && label.FormattedText != null)
                    {
                        foreach (var span in label.FormattedText.Spans)
                        {
                            text += span.Text;
                        }
                    }
                }

                if (string.IsNullOrEmpty(text) || viewScroll.Width >= stackLayout.Width)
                {
                    return false;
                }
                _ = System.Threading.Tasks.Task.Run(async () =>
                {
                    if (_isRight)
                    {
                        _isRight = false;
                        await stackLayout.TranslateTo(8, 0, 3000);
                    }
                    else
                    {
                        _isRight = true;
                        // Same as the label case, with an 8 margin: a 400-wide row in a 300-wide
                        // view moves to -108.
                        await stackLayout.TranslateTo(-1 * (stackLayout.Width - viewScroll.Width + 8), 0, 3000);
                    }
                });
                return IsReturn;
            });
        }

        public void Stop()
        {
            IsReturn = false;
        }
    }
}
