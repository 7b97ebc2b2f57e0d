namespace QuateLor.Portable.Configurations
{
    public static partial class AppConstants
    {
        /// <summary>
        /// Background colours (hex) of a margin contract row: in process, past its end date, or
        /// normal.
        /// </summary>
        public static class StockStatus
        {
            public const string ColorProcess = "#FFF4D6";
            public const string ColorOverDate = "#FDE2E2";
            public const string ColorBackgroud = "#FFFFFF";
        }
    }
}
