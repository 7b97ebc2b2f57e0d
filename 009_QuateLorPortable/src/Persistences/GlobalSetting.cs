namespace QuateLor.Portable.Persistences
{
    /// <summary>
    /// Process-wide user options held for the running app; one shared instance.
    /// </summary>
    public class GlobalSetting
    {
        private static readonly GlobalSetting _instance = new GlobalSetting();

        private GlobalSetting()
        {
        }

        public static GlobalSetting Instance => _instance;

        /// <summary>
        /// Whether a price alarm that fires while the app is in the background brings up the
        /// quote screen when the user leaves the index detail page.
        /// </summary>
        public bool IsShowModelWhenAlarmComes { get; set; }
    }
}
