namespace QuateLor.Portable.Views.Info
{
    /// <summary>
    /// Names the watchlist page in the "crash" message it sends when it fails to build or appear.
    /// </summary>
    public static class PageWatchlistConstant
    {
        public const string PageWatchList = "WatchlistPage";
    }
}
