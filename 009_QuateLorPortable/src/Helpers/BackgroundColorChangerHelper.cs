/*
 * Flashes a background color on text elements when their value changes, then resets it with a
 * one-shot Device timer (each callback returns false, so it fires once).
 * ChangeBackGroundColorIndex takes a hex color and a delay in seconds, and resets a Span, Label or
 * SvgCachedImage to transparent. SetBackgroundColorChange and SetBackgroundColorChange1 are shaped
 * as PropertyChanged handlers. They act only on Text or FormattedText changes and flash an
 * optional parent StackLayout and the sender for one second. The two differ in the colors they
 * flash and restore.
 */
using System;
using System.ComponentModel;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers.Appcenter;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;

namespace QuateLor.Portable.Helpers
{
    public class BackgroundColorChangerHelper
    {
        /// <summary>
        /// The type checks are separate ifs, but a sender can match only one of these types, so at
        /// most one element flashes. The delay defaults to one second.
        /// </summary>
        public static void ChangeBackGroundColorIndex(object sender, string colorChange, double time = 1)
        {
            #region Span

            if (sender is Span span)
            {
                span.BackgroundColor = Color.FromHex(colorChange);
                // Each call starts its own timer, so a second flash within the delay is reset when
                // the first call's timer fires.
                Device.StartTimer(TimeSpan.FromSeconds(time), () =>
                {
                    span.BackgroundColor = Color.Transparent;
                    return false;
                });
            }

            #endregion Span

            #region Label

            if (sender is Label label)
            {
                label.BackgroundColor = Color.FromHex(colorChange);
                Device.StartTimer(TimeSpan.FromSeconds(time), () =>
                {
                    label.BackgroundColor = Color.Transparent;
                    return false;
                });
            }

            #endregion Label

            #region SvgCachedImage

            if (sender is SvgCachedImage SvgImg)
            {
                SvgImg.BackgroundColor = Color.FromHex(colorChange);
                Device.StartTimer(TimeSpan.FromSeconds(time), () =>
                {
                    SvgImg.BackgroundColor = Color.Transparent;
                    return false;
                });
            }

            #endregion SvgCachedImage
        }

        /// <summary>
        /// isDarkScreen selects the dark watchlist pair of colors; otherwise a light gray flash
        /// returns to transparent. parent may be null, in which case only the sender flashes.
        /// </summary>
        public static void SetBackgroundColorChange(object sender, PropertyChangedEventArgs e, StackLayout parent = null, bool isDarkScreen = false)
        {
            try
            {
                // The filter also stops the BackgroundColor changes made below from re-entering
                // this handler when it is attached to the same element's PropertyChanged.
                if (e.PropertyName != "Text" && e.PropertyName != "FormattedText") return;

                #region Stacklayout, StackBase

                if (parent != null)
                {
                    // The parent and the sender flash together, and both reset after one second.
                    parent.BackgroundColor = isDarkScreen ? AppConstants.ColorConstants.ColorWatchlistBgChange : AppConstants.ColorConstants.ColorFENNEVOLightGray;
                    Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                    {
                        parent.BackgroundColor = isDarkScreen ? AppConstants.ColorConstants.ColorWatchlistBg : Color.Transparent;
                        // Setting the captured local to null affects only the closure; the element
                        // keeps its reset color.
                        parent = null;
                        return false;
                    });
                }

                #endregion Stacklayout

                #region Label

                // This if and the else-if below form one chain, separate from the parent block, so
                // either a Label or a Span flashes, never both.
                if (sender is Label label)
                {
                    label.BackgroundColor = isDarkScreen ? AppConstants.ColorConstants.ColorWatchlistBgChange : AppConstants.ColorConstants.ColorFENNEVOLightGray;
                    Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                    {
                        label.BackgroundColor = isDarkScreen ? AppConstants.ColorConstants.ColorWatchlistBg : Color.Transparent;
                        label = null;
                        return false;
                    });
                }

                #endregion Label

                #region Span

                else if (sender is Span span)
                {
                    span.BackgroundColor = isDarkScreen ? AppConstants.ColorConstants.ColorWatchlistBgChange : AppConstants.ColorConstants.ColorFENNEVOLightGray;
                    Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                    {
                        span.BackgroundColor = isDarkScreen ? AppConstants.ColorConstants.ColorWatchlistBg : Color.Transparent;
                        span = null;
                        return false;
                    });
                }

                #endregion Span
            }
            catch (Exception exception)
            {
                // Errors are tracked and swallowed, so an exception from a flash does not
                // propagate to whoever raised the event.
                CrashesHelper.TrackError(exception);
            }
        }

        /// <summary>
        /// Follows the same flow as SetBackgroundColorChange, always with the dark flash color, but
        /// restores ColorWatchlistBg1 and has no dark/light switch; parent is still checked for
        /// null.
        /// </summary>
        public static void SetBackgroundColorChange1(object sender, PropertyChangedEventArgs e, StackLayout parent)
        {
            try
            {
                if (e.PropertyName != "Text" && e.PropertyName != "FormattedText") return;

                #region Stacklayout, StackBase

                if (parent != null)
                {
                    parent.BackgroundColor = AppConstants.ColorConstants.ColorWatchlistBgChange;
                    Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                    {
                        parent.BackgroundColor = AppConstants.ColorConstants.ColorWatchlistBg1;
                        parent = null;
                        return false;
                    });
                }

                #endregion Stacklayout

                #region Label

                if (sender is Label label)
                {
                    label.BackgroundColor = AppConstants.ColorConstants.ColorWatchlistBgChange;
                    Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                    {
                        label.BackgroundColor = AppConstants.ColorConstants.ColorWatchlistBg1;
                        label = null;
                        return false;
                    });
                }

                #endregion Label

                #region Span

                else if (sender is Span span)
                {
                    span.BackgroundColor = AppConstants.ColorConstants.ColorWatchlistBgChange;
                    Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                    {
                        span.BackgroundColor = AppConstants.ColorConstants.ColorWatchlistBg1;
                        span = null;
                        return false;
                    });
                }

                #endregion Span
            }
            catch (Exception exception)
            {
                CrashesHelper.TrackError(exception);
            }
        }
    }
}
