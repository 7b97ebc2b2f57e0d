namespace QuateLor.Portable.Resources
{
    /// <summary>
    /// The title of the special notice popup (Tracker WatchlistPage); it reads the same resources
    /// as AppResources.
    /// </summary>
    public static class Translation
    {
        public static string SpecialNotice
        {
            get { return AppResources.ResourceManager.GetString("SPECIALNOTICE", AppResources.Culture); }
        }
    }
}
