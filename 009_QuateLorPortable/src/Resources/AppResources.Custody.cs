namespace QuateLor.Portable.Resources
{
    /// <summary>
    /// Typed members of the custody strings (rights, purchase registrations, dividend advances).
    /// </summary>
    public partial class AppResources
    {
        public static string REGISTERTOBUY
        {
            get { return ResourceManager.GetString("REGISTERTOBUY", Culture); }
        }

        public static string CONFIRMREGISTERRIGHT
        {
            get { return ResourceManager.GetString("CONFIRMREGISTERRIGHT", Culture); }
        }

        public static string REGISTERRIGHTSUCCESS
        {
            get { return ResourceManager.GetString("REGISTERRIGHTSUCCESS", Culture); }
        }

        public static string CONFIRMADVANCE
        {
            get { return ResourceManager.GetString("CONFIRMADVANCE", Culture); }
        }

        public static string ADVANCESUCCESS
        {
            get { return ResourceManager.GetString("ADVANCESUCCESS", Culture); }
        }

        public static string CANCELADVANCEQUESTION
        {
            get { return ResourceManager.GetString("CANCELADVANCEQUESTION", Culture); }
        }

        public static string CANCELADVANCESUCCESS
        {
            get { return ResourceManager.GetString("CANCELADVANCESUCCESS", Culture); }
        }
    }
}
