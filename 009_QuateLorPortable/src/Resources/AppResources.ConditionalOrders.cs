namespace QuateLor.Portable.Resources
{
    /// <summary>
    /// Typed members of the conditional-order strings.
    /// </summary>
    public partial class AppResources
    {
        public static string PLEASEINPUTACTIVEPRICE
        {
            get { return ResourceManager.GetString("PLEASEINPUTACTIVEPRICE", Culture); }
        }

        public static string STOPLOSS
        {
            get { return ResourceManager.GetString("STOPLOSS", Culture); }
        }

        public static string TAKEPROFIT
        {
            get { return ResourceManager.GetString("TAKEPROFIT", Culture); }
        }
    }
}
