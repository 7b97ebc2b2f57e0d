// Stand-in for the notification server behind the stock gateway (notification/lastest, detail, update): each
// client's inbox, unread until marked. /_admin/notification sends one to a client, as the broker does.
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Gateway
{
    public static class NotificationEndpoints
    {
        public static void Map(WebApplication app, RouteGroupBuilder sg, Store store, Gate gate)
        {
            sg.MapGet("notification/lastest", gate.Signed((s, f) =>
            {
                var after = long.TryParse(f["schedule"], out var epoch) ? epoch : 0;
                return Reply.Ok(new { Table = store.NotificationsAfter(s.Client, after).Select(n => Row(store, n)).ToList() });
            }));
            sg.MapGet("notification/detail", gate.Signed((s, f) =>
            {
                var found = long.TryParse(f["id_noti"], out var id) ? store.FindNotification(s.Client, id) : null;
                return Reply.Ok(new { Table = found == null ? new object[0] : new[] { Row(store, found) } });
            }));
            sg.MapPost("notification/update", gate.Signed((s, f) => Reply.Ok(new { Count = store.MarkRead(s.Client, f.Get("IdNoti", "ALL")) })));
            app.MapPost("/_admin/notification", (string client, string title, string content, string type, string url, string target) =>
            {
                var found = store.FindClient(client);
                return found == null
                    ? Results.NotFound("unknown client " + client)
                    : Reply.Bare(Row(store, store.Send(found, title ?? "", content ?? "", type ?? "", url ?? "", target)));
            });
        }

        /// <summary>A notification as the app reads it: ReadStatus "0" unread, "1" read; ScheduleDate in Vietnam time.</summary>
        private static object Row(Store store, Notification n)
        {
            return new
            {
                Id = n.ID.ToString(CultureInfo.InvariantCulture),
                n.Title,
                SubContent = n.Content,
                n.Content,
                n.Type,
                n.TargetApp,
                Url = n.Url ?? "",
                ScheduleDate = store.SentAt(n).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
                ReadStatus = n.Read ? "1" : "0"
            };
        }
    }
}
