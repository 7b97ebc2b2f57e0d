namespace QuateLor.Portable.Resources
{
    /// <summary>
    /// Typed members of the margin strings (contract repayment and renewal, limit change).
    /// </summary>
    public partial class AppResources
    {
        public static string CHOOSECONTRACT
        {
            get { return ResourceManager.GetString("CHOOSECONTRACT", Culture); }
        }

        public static string PAYMARGINSUCCESS
        {
            get { return ResourceManager.GetString("PAYMARGINSUCCESS", Culture); }
        }

        public static string REQUESTLIMITCHANGESUCCESS
        {
            get { return ResourceManager.GetString("REQUESTLIMITCHANGESUCCESS", Culture); }
        }

        public static string RENEWMARGINSUCCESS
        {
            get { return ResourceManager.GetString("RENEWMARGINSUCCESS", Culture); }
        }
    }
}
