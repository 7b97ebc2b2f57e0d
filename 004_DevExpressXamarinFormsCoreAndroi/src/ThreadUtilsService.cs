/*
 * Implements main-thread detection for IPlatformThreadUtilsService by comparing the calling
 * thread's looper with Android's main looper.
 */
using System;
using Android.OS;
using DevExpress.XamarinForms.Core.Utils;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.Core.Android.Utils
{
    class ThreadUtilsService : Java.Lang.Object, IPlatformThreadUtilsService
    {
        public bool IsMainThread => Looper.MyLooper() == Looper.MainLooper;
    }
}
