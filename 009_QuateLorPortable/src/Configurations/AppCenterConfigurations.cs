/*
 * Holds per-platform secret strings in a development and a production pair, each carrying its
 * platform prefix and trailing semicolon; both internal properties return the production pair.
 */
using System;

namespace QuateLor.Portable.Configurations
{
    static class AppCenterConfigurations
    {
        static String iOSAppSecrect_DEVELOPMENT = "ios=YOUR_IOS_DEVELOPMENT_APP_SECRET;";
        static String AndroidAppSecrect_DEVELOPMENT = "android=YOUR_ANDROID_DEVELOPMENT_APP_SECRET;";

        static String iOSAppSecrect_PRODUCTION = "ios=YOUR_IOS_PRODUCTION_APP_SECRET;";
        static String AndroidAppSecrect_PRODUCTION = "android=YOUR_ANDROID_PRODUCTION_APP_SECRET;";

        internal static string iOSAppSecrect => iOSAppSecrect_PRODUCTION;

        internal static string AndroidAppSecrect => AndroidAppSecrect_PRODUCTION;
    }
}
