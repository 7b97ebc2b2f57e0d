/*
 * Runs actions on Android's main thread, which it detects by comparing the current thread's looper
 * with the main looper.
 */
using System;
using Android.OS;
using DevExpress.XamarinForms.Core.Utils;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.Core.Android.Utils
{
    public static class ThreadUtils
    {
        public static bool IsMainThread => Looper.MyLooper() == Looper.MainLooper;

        public static void RunSafe(Action action)
        {
            if(IsMainThread)
            {
                action();
                return;
            }
            // Off the main thread, the action is queued, so RunSafe returns before the action has
            // run.
            Device.BeginInvokeOnMainThread(action);
        }
    }
}
