/*
 * Animates a header panel out of view and back as a list scrolls. Each of the four animating
 * methods moves a placeholder's HeightRequest between 0 and the header's height. At the same time
 * it slides the header up by its own height or back to 0, with the same duration and easing. The
 * returned bool is the new shown state; callers must store it and pass it back in, because the
 * helpers keep no state of their own. ScrollStateUpDown threads that state and a remembered
 * drag-start offset through successive scroll-state events.
 */
using System.Linq;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;

namespace QuateLor.Portable.Helpers
{
    public class AutoScrollUpDownHelper
    {
        /// <summary>
        /// Hides only when scrollUp is true (header shown); otherwise nothing runs and the value
        /// comes back unchanged. Returns false after starting the hide.
        /// </summary>
        public static bool ViewUp(bool scrollUp, StackLayout ViewTopEnable, Grid GridContent, StackLayout ViewTop, uint time)
        {
            if (scrollUp)
            {
                scrollUp = false;
                // The animation is named "BarGraph" on GridContent. Committing another animation
                // with that name on the same owner aborts the running one, so the two never both
                // drive HeightRequest.
                new Animation(
                        (d => ViewTopEnable.HeightRequest = d),
                        start: ViewTop.Height,
                        end: 0,
                        easing: Easing.CubicOut
                    ).Commit(GridContent, "BarGraph", length: time);

                ViewTop.TranslateTo(0, -ViewTop.Height, time, Easing.CubicOut);
            }
            return scrollUp;
        }

        /// <summary>
        /// Mirror of ViewUp: it runs only when the header is hidden and returns true.
        /// </summary>
        public static bool ViewDown(bool scrollUp, StackLayout ViewTopEnable, Grid GridContent, StackLayout ViewTop, uint time)
        {
            if (!scrollUp)
            {
                scrollUp = true;
                new Animation(
                    (d => ViewTopEnable.HeightRequest = d),
                    start: 0,
                    end: ViewTop.Height,
                    easing: Easing.CubicOut
                ).Commit(GridContent, "BarGraph", length: time);

                ViewTop.TranslateTo(0, 0, time, Easing.CubicOut);
            }
            return scrollUp;
        }

        /// <summary>
        /// Hides the filter header while the user scrolls a long grid down and shows it again when
        /// scrolling up or back at the top. A drag records where it started (location, -1 when no
        /// drag is under way); when the grid comes to rest the header follows the direction
        /// moved. A grid whose rows (minThresold high) fit shows the header. Returns the header's
        /// new shown state and the location to pass next time.
        /// </summary>
        public static (bool, double) ScrollStateUpDown(double minThresold, object sender, double location, bool isScrollUp,
            VisualElement viewTopEnable, VisualElement gridContent, VisualElement viewHeader, uint timeout, ScrollStateChangedEventArgs e)
        {
            var grid = sender as VisualElement;
            // Reads the vertical offset from the first ScrollView among the grid's descendants;
            // when there is none, the offset is 0.
            var offset = (grid as Element)?.Descendants().OfType<ScrollView>().FirstOrDefault()?.ScrollY ?? 0;
            // Example: minThresold 600, grid height 500, header height 120. Since 600 <= 620, the
            // header is shown and any recorded drag start is dropped.
            if (grid != null && grid.Height > 0 && minThresold <= grid.Height + viewHeader.Height)
            {
                return (ShowHeader(isScrollUp, viewTopEnable, gridContent, viewHeader, timeout), -1);
            }
            if (e.ScrollState == ScrollState.Dragging)
            {
                // Only the first Dragging event stores the offset; later ones keep the stored
                // start, so the comparison spans the whole drag.
                return (isScrollUp, location < 0 ? offset : location);
            }
            // Other non-idle states, or coming to rest with no drag recorded, leave both the state
            // and the location as they were.
            if (e.ScrollState != ScrollState.Idle || location < 0)
            {
                return (isScrollUp, location);
            }
            // Example: a drag starts at 200. Coming to rest at 350 means the user moved down the
            // list, so the header hides; resting at 100 shows it. Equal offsets above 0 change
            // nothing, but the drag start is still cleared.
            if (offset > location)
            {
                isScrollUp = HideHeader(isScrollUp, viewTopEnable, gridContent, viewHeader, timeout);
            }
            else if (offset < location || offset <= 0)
            {
                isScrollUp = ShowHeader(isScrollUp, viewTopEnable, gridContent, viewHeader, timeout);
            }
            return (isScrollUp, -1);
        }

        /// <summary>
        /// Starts the hide only if the header is shown, and reports false either way.
        /// </summary>
        private static bool HideHeader(bool shown, VisualElement placeholder, VisualElement owner, VisualElement header, uint time)
        {
            if (shown)
            {
                new Animation(d => placeholder.HeightRequest = d, header.Height, 0, Easing.CubicOut).Commit(owner, "BarGraph", length: time);
                header.TranslateTo(0, -header.Height, time, Easing.CubicOut);
            }
            return false;
        }

        /// <summary>
        /// Starts the show only if the header is hidden, and reports true either way.
        /// </summary>
        private static bool ShowHeader(bool shown, VisualElement placeholder, VisualElement owner, VisualElement header, uint time)
        {
            if (!shown)
            {
                new Animation(d => placeholder.HeightRequest = d, 0, header.Height, Easing.CubicOut).Commit(owner, "BarGraph", length: time);
                header.TranslateTo(0, 0, time, Easing.CubicOut);
            }
            return true;
        }
    }
}
