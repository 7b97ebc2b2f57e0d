namespace QuateLor.Portable.Resources
{
    /// <summary>
    /// The one member that LookUpCustodyPage reads under the name AppResource; it reads the same
    /// resources as AppResources.
    /// </summary>
    public static class AppResource
    {
        public static string CustodyPage_Title
        {
            get { return AppResources.ResourceManager.GetString("CUSTODYPAGE_TITLE", AppResources.Culture); }
        }
    }
}
