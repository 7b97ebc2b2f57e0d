// Stand-in for the Com.OneSignal.Abstractions notification types (OneSignal, not served): what a push notification
// carries when the user opens it.
using System.Collections.Generic;

namespace Com.OneSignal.Abstractions
{
    public class OSNotificationOpenedResult
    {
        public OSNotification notification;
    }

    public class OSNotification
    {
        public OSNotificationPayload payload;
    }

    public class OSNotificationPayload
    {
        public Dictionary<string, object> additionalData;
    }
}
