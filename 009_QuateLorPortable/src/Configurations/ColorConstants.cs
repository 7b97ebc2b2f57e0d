using Xamarin.Forms;

namespace QuateLor.Portable.Configurations
{
    public static partial class AppConstants
    {
        /// <summary>
        /// The shared colours; AppConstants.cs sets them in the static constructor.
        /// </summary>
        public partial class ColorConstants
        {
            public static Color ColorCeilPrice { get; private set; }
            public static Color ColorRefPrice { get; private set; }
            public static Color ColorFloorPrice { get; private set; }
            public static Color ColorPriceUp { get; private set; }
            public static Color ColorPriceUnchanged { get; private set; }
            public static Color ColorPriceDown { get; private set; }
            public static Color ColorWatchlistCeil { get; private set; }
            public static Color ColorWatchlistRef { get; private set; }
            public static Color ColorWatchlistFloor { get; private set; }
            public static Color ColorWatchlistUp { get; private set; }
            public static Color ColorWatchlistUpStockCode { get; private set; }
            public static Color ColorWatchlistDown { get; private set; }
            public static Color ColorWatchlistHeader { get; private set; }
            public static Color ColorWatchlistHeader1 { get; private set; }
            public static Color ColorWatchlistBg { get; private set; }
            public static Color ColorWatchlistBg1 { get; private set; }
            public static Color ColorWatchlistBgChange { get; private set; }
            public static Color ColorFENNEVOLightGray { get; private set; }
            public static Color ColorFENNEVODarkGray { get; private set; }
            public static Color ColorFlickering { get; private set; }
            public static Color ColorBlack { get; } = Color.Black;
            public static Color ColorWhite { get; } = Color.White;
        }
    }
}
