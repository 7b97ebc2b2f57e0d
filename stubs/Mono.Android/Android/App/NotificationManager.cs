// Stand-in for Android.App.NotificationManager (Mono.Android): the status bar's notifications. A posted
// notification prints "NOTIFY <id> <title>: <text>" (the device shows it) and is kept until replaced; as on Android 8
// and later, one whose channel was never created is dropped.
using System;
using System.Collections.Generic;

namespace Android.App
{
    public class NotificationManager : Java.Lang.Object
    {
        private readonly Dictionary<string, NotificationChannel> _channels = new Dictionary<string, NotificationChannel>();
        private readonly Dictionary<int, Notification> _posted = new Dictionary<int, Notification>();

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (_channels)
            {
                if (!_channels.ContainsKey(channel.Id))
                {
                    _channels[channel.Id] = channel;
                }
            }
        }

        public void Notify(int id, Notification notification)
        {
            lock (_channels)
            {
                if (!_channels.ContainsKey(notification.ChannelId ?? ""))
                {
                    Console.Error.WriteLine("NotificationService: no channel found for id " + notification.ChannelId);
                    return;
                }
                _posted[id] = notification;
            }
            Console.WriteLine("NOTIFY " + id + " " + notification.Title + ": " + notification.Text);
        }
    }

    public enum NotificationImportance
    {
        High = 4
    }

    public enum NotificationPriority
    {
        High = 1
    }

    [Flags]
    public enum NotificationDefaults
    {
        All = -1
    }
}
