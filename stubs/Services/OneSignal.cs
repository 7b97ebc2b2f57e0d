// Stand-in for the OneSignal push service (Com.OneSignal, not served): starting it is logged to stderr, the player id
// is made once and kept in the app-data folder, as the real one is per install, and the device stand-in's `push`
// command hands a received push to the app. A notification opened from the tray reaches the app through its own intent
// (MainActivity, OneSignalBroadcastReceiver) on this device, so the opened handler is not called here.
using System;
using System.Collections.Generic;
using Com.OneSignal.Abstractions;

namespace Com.OneSignal
{
    public static class OneSignal
    {
        private static Action<OSNotification> s_received;
        private static string s_playerId;

        public static string PlayerId => s_playerId ??= Microsoft.AppCenter.AppCenter.KeptId("onesignal-player-id").ToString();

        public static void Start(Action<OSNotification> received, Action<OSNotificationOpenedResult> opened)
        {
            Console.Error.WriteLine("OneSignal.Start " + PlayerId);
            s_received = received;
        }

        /// <summary>A push arrives while the app runs (the device's `push` command).</summary>
        public static void Receive(Dictionary<string, object> additionalData)
        {
            s_received?.Invoke(new OSNotification { payload = new OSNotificationPayload { additionalData = additionalData } });
        }
    }
}
