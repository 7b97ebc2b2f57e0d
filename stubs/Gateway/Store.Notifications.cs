// Stand-in for the notification server's inbox of each client: notifications newer than a time, read marks, and
// notifications the broker sends while the app runs (added through /_admin/notification).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gateway
{
    public partial class Store
    {
        /// <summary>Seeded notifications were sent DaysAgo days before this time (Vietnam time).</summary>
        private readonly DateTime _inboxStart = VietnamNow();

        /// <summary>The local time (a phone's in Vietnam: run.sh and the tests set TZ) to the second, as the notification server writes it.</summary>
        public static DateTime VietnamNow()
        {
            var now = DateTime.Now;
            return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
        }

        public DateTime SentAt(Notification notification)
        {
            return notification.SentAt == default ? _inboxStart.AddDays(-notification.DaysAgo) : notification.SentAt;
        }

        /// <summary>Milliseconds since 1970 of a local time, as the app sends its "schedule".</summary>
        public static long Epoch(DateTime localTime)
        {
            return new DateTimeOffset(localTime).ToUnixTimeMilliseconds();
        }

        /// <summary>The client's notifications sent after the given time, newest first.</summary>
        public List<Notification> NotificationsAfter(Client client, long epoch)
        {
            lock (_lock)
            {
                return client.Notifications.Where(n => Epoch(SentAt(n)) > epoch).OrderByDescending(SentAt).ThenByDescending(n => n.ID).ToList();
            }
        }

        public Notification FindNotification(Client client, long id)
        {
            lock (_lock)
            {
                return client.Notifications.FirstOrDefault(n => n.ID == id);
            }
        }

        /// <summary>Marks "ALL" or the comma-separated ids read; returns how many stay unread.</summary>
        public int MarkRead(Client client, string ids)
        {
            lock (_lock)
            {
                var all = string.IsNullOrWhiteSpace(ids) || string.Equals(ids.Trim(), "ALL", StringComparison.OrdinalIgnoreCase);
                var marked = new HashSet<string>((ids ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries));
                foreach (var notification in client.Notifications.Where(n => all || marked.Contains(n.ID.ToString())))
                {
                    notification.Read = true;
                }
                return client.UnreadCount;
            }
        }

        /// <summary>A notification sent to the client now, unread.</summary>
        public Notification Send(Client client, string title, string content, string type, string url, string targetApp)
        {
            lock (_lock)
            {
                var notification = new Notification
                {
                    ID = Clients.SelectMany(c => c.Notifications).Select(n => n.ID).DefaultIfEmpty(0).Max() + 1,
                    Title = title,
                    Content = content,
                    Type = type,
                    Url = url,
                    TargetApp = string.IsNullOrEmpty(targetApp) ? "TRADE" : targetApp,
                    SentAt = VietnamNow()
                };
                client.Notifications.Add(notification);
                return notification;
            }
        }
    }
}
