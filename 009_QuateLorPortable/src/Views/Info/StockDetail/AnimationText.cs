/*
 * Pans an overflowing label back and forth inside its scroll view every five seconds, until
 * stopped or until the label fits.
 */
using System;
using System.Threading.Tasks;
using QuateLor.Portable.Services;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.XForms.TabView;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.ViewModels;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    internal class AnimationText
    {
        /// <summary>
        /// Records which end the last move went to, so each tick heads for the other end.
        /// </summary>
        private bool _isRight;
        public bool IsReturn;

        public AnimationText()
        {
            IsReturn = true;
        }

        public void RegisterScroll(Label label, ScrollView scrollView)
        {
            Device.StartTimer(TimeSpan.FromMilliseconds(5000), () =>
            {
                if(IsReturn == false)
                {
                    return IsReturn;
                }

                // Returning false ends the timer for good.
                if (label.Text == null || scrollView.Width >= label.Width)
                {
                    return false;
                }

                Task.Run(async () =>
                {
                    if (_isRight)
                    {
                        _isRight = false;
                        await label.TranslateTo(16, 0, 5000);
                    }
                    else
                    {
                        _isRight = true;
                        // Example: a 500-wide label in a 300-wide view gives -216, leaving the
                        // label's right edge 16 inside the view.
                        await label.TranslateTo(((label.Width - scrollView.Width) + 16) * -1, 0, 5000);
                    }
                });
                return IsReturn;
            });
        }

        /// <summary>
        /// The next tick returns false and ends the timer, but a move already started still
        /// finishes.
        /// </summary>
        public void Stop()
        {
            IsReturn = false;
        }
    }
}
