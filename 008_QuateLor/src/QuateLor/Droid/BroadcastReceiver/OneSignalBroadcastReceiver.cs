/*
 * Handles a private broadcast for a tapped notification and sends the user either to a link or
 * into the app. An intent whose "target" extra is empty or missing is ignored. If the "linkNoti"
 * extra is non-empty, it is opened with an ACTION_VIEW intent and nothing else runs. Otherwise the
 * "data" extra becomes the additional data of a OneSignal opened-result, and the same intent is
 * pointed at MainActivity or SplashActivity. App.NotificationOpened gets the result only when the
 * Forms App exists, and exceptions from the launch step are shown as a toast.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.Widget;
using QuateLor.Portable;
using Com.OneSignal.Abstractions;
using Newtonsoft.Json;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using System;

namespace QuateLor.Droid.BroadcastReceiver
{
    [BroadcastReceiver(Enabled = true, Exported = false)]
    [IntentFilter(new[] { "com.fennevo.OneSignal" })]
    public class OneSignalBroadcastReceiver : Android.Content.BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            // The value of "target" is only tested for emptiness and is not read anywhere else.
            if (!string.IsNullOrEmpty(intent.GetStringExtra("target")))
            {
                var link = intent.GetStringExtra("linkNoti");
                if (!string.IsNullOrEmpty(link))
                {
                    var intents = new Intent(Intent.ActionView, Android.Net.Uri.Parse(link));
                    // The foreground activity can start the view directly. The receiver's context
                    // is not an activity, so Android needs the NewTask flag in the else branch.
                    var currentActivity = Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity;
                    if (currentActivity != null)
                    {
                        currentActivity.StartActivity(intents);
                    }
                    else
                    {
                        intents.AddFlags(ActivityFlags.NewTask);
                        context.StartActivity(intents);
                    }
                    return;
                }
                var data = intent.GetStringExtra("data");
                // Only additionalData is filled in. Every other field of the result, notification
                // and payload keeps its default value.
                var ozResut = new OSNotificationOpenedResult()
                {
                    notification = new OSNotification()
                    {
                        payload = new OSNotificationPayload()
                        {

                        }
                    }
                };

                // An empty or missing "data" extra gives an empty dictionary instead of null.
                // Malformed JSON makes JsonConvert throw here, before the try block, so no toast
                // is shown for it.
                if (!string.IsNullOrEmpty(data))
                {
                    ozResut.notification.payload.additionalData = JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, object>>(data);
                }
                else
                {
                    ozResut.notification.payload.additionalData = new System.Collections.Generic.Dictionary<string, object>();
                }

                // Start MainActivity
                try
                {
                    // When Application.Current is not an App, only SplashActivity is launched,
                    // from the receiver context, and NotificationOpened is not called.
                    if (Xamarin.Forms.Application.Current is App Applications)
                    {
                        if (Applications.IsAppInit)
                        {
                            // The incoming intent is reused, so all its extras, including target
                            // and data, travel on to the launched activity.
                            intent.SetClass(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity, typeof(MainActivity));
                            intent.SetFlags(ActivityFlags.NewTask);
                            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.StartActivity(intent);
                        }
                        else    // Se flow thuong lai (ko su dung OneSignal)
                        {
                            intent.SetClass(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity, typeof(SplashActivity));
                            intent.SetFlags(ActivityFlags.NewTask);
                            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.StartActivity(intent);
                        }
                        // This runs right after the launch request in both IsAppInit branches,
                        // with the result built above.
                        Applications.NotificationOpened(ozResut);
                    }
                    else
                    {
                        intent.SetClass(context, typeof(SplashActivity));
                        intent.SetFlags(ActivityFlags.NewTask);
                        context.StartActivity(intent);
                    }
                }
                catch (Exception ex)
                {
                    Toast.MakeText(context, "có lỗi xảy ra " + ex.Message, ToastLength.Long).Show();
                }
            }
        }
    }
}
