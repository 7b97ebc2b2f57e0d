using Xamarin.Forms;

namespace QuateLor.Portable.Helpers
{
    public class AutoScrollUpDownHelper
    {
        /// <summary>
        /// Collapses the top view only if it is currently shown; the returned flag is the new shown
        /// state for the caller to keep.
        /// </summary>
        public static bool ViewUp(bool scrollUp, StackLayout ViewTopEnable, Grid GridContent, StackLayout ViewTop, uint time)
        {
            if (scrollUp)
            {
                scrollUp = false;
                // Both directions use the same animation name on GridContent, so starting one
                // replaces a running opposite one.
                new Animation(
                        (d => ViewTopEnable.HeightRequest = d),
                        start: ViewTop.Height,
                        end: 0,
                        easing: Easing.CubicOut
                    ).Commit(GridContent, "BarGraph", length: time);

                // Slides the top view up by its own height while its placeholder shrinks to zero.
                ViewTop.TranslateTo(0, -ViewTop.Height, time, Easing.CubicOut);
            }
            return scrollUp;
        }

        /// <summary>
        /// Expands the top view only if it is hidden, mirroring ViewUp.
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
    }
}
