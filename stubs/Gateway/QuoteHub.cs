// Stand-in for the exchanges' classic ASP.NET SignalR 2 quote hubs (HubHSX2, HubHNX2) over long polling:
// negotiate, connect, start, poll/reconnect, send, abort, ping under <base>/signalr/. The app never invokes the hub;
// the server broadcasts "updateSS" to every started connection.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;

namespace Gateway
{
    public class QuoteHub
    {
        public static readonly TimeSpan PollTimeout = TimeSpan.FromSeconds(20);
        public static readonly TimeSpan DisconnectTimeout = TimeSpan.FromSeconds(60);

        private readonly string _hubName;
        private readonly Func<IEnumerable<object>> _snapshot;
        private readonly ConcurrentDictionary<string, HubClient> _clients = new ConcurrentDictionary<string, HubClient>();

        /// <param name="snapshot">updateSS arguments sent to a connection when it starts.</param>
        public QuoteHub(string hubName, Func<IEnumerable<object>> snapshot = null)
        {
            _hubName = hubName;
            _snapshot = snapshot;
        }

        public int ConnectionCount => _clients.Count;

        /// <summary>Broadcasts updateSS(argument) to every started connection.</summary>
        public void Push(object argument)
        {
            var json = Message(argument);
            foreach (var client in _clients.Values)
            {
                if (DateTime.UtcNow - client.LastSeen > DisconnectTimeout)
                {
                    _clients.TryRemove(client.Id, out _);
                }
                else if (client.Started)
                {
                    client.Enqueue(json);
                }
            }
        }

        public void Map(WebApplication app, string path)
        {
            var stopping = app.Lifetime.ApplicationStopping;
            app.MapMethods(path + "/{action}", new[] { "GET", "POST" }, async (HttpContext ctx, string action) =>
            {
                var f = await Fields.ReadAsync(ctx.Request);
                var hubError = CheckHub(f["connectionData"]);
                if (hubError != null)
                {
                    return Results.BadRequest(hubError);
                }
                if (action == "negotiate")
                {
                    return Negotiate(path, f["clientProtocol"]);
                }
                if (action == "ping")
                {
                    return Results.Json(new { Response = "pong" }, Reply.Json);
                }
                var transport = f["transport"];
                if (transport != "longPolling")
                {
                    return Results.BadRequest("Only the longPolling transport is served, not " + transport);
                }
                if (!_clients.TryGetValue(f["connectionToken"] ?? "", out var client))
                {
                    return Results.BadRequest("Unrecognized user identity. The connection token is unknown or the connection ended.");
                }
                client.LastSeen = DateTime.UtcNow;
                switch (action)
                {
                    case "connect":
                        return Results.Text("{\"C\":\"0\",\"S\":1,\"M\":[]}", "application/json");
                    case "start":
                        client.Started = true;
                        foreach (var argument in _snapshot?.Invoke() ?? Enumerable.Empty<object>())
                        {
                            client.Enqueue(Message(argument));
                        }
                        return Results.Json(new { Response = "started" }, Reply.Json);
                    case "poll":
                    case "reconnect":
                        using (var cts = CancellationTokenSource.CreateLinkedTokenSource(ctx.RequestAborted, stopping))
                        {
                            var (cursor, messages) = await client.PollAsync(f["messageId"], PollTimeout, cts.Token);
                            client.LastSeen = DateTime.UtcNow;
                            var disconnected = client.Aborted ? ",\"D\":1" : "";
                            return Results.Text("{\"C\":" + JsonSerializer.Serialize(cursor) + disconnected + ",\"M\":[" + string.Join(",", messages) + "]}", "application/json");
                        }
                    case "send":
                        using (var data = JsonDocument.Parse(f["data"] ?? "{}"))
                        {
                            var id = data.RootElement.TryGetProperty("I", out var i) ? i.ToString() : "0";
                            return Results.Json(new { I = id, E = "Method not found: the " + _hubName + " hub only pushes." }, Reply.Json);
                        }
                    case "abort":
                        _clients.TryRemove(client.Id, out _);
                        client.Abort();
                        return Results.Text("");
                    default:
                        return Results.NotFound();
                }
            });
        }

        private IResult Negotiate(string path, string clientProtocol)
        {
            var client = new HubClient(Guid.NewGuid().ToString());
            _clients[client.Id] = client;
            return Results.Json(new
            {
                Url = path,
                ConnectionToken = client.Id,
                ConnectionId = client.Id,
                KeepAliveTimeout = 20.0,
                DisconnectTimeout = DisconnectTimeout.TotalSeconds,
                ConnectionTimeout = PollTimeout.TotalSeconds,
                TryWebSockets = false,
                ProtocolVersion = clientProtocol ?? "1.5",
                TransportConnectTimeout = 5.0,
                LongPollDelay = 0.0
            }, Reply.Json);
        }

        /// <summary>connectionData is [{"Name":"HubHSX2"}]; null when it names this hub (or nothing).</summary>
        private string CheckHub(string connectionData)
        {
            if (string.IsNullOrEmpty(connectionData))
            {
                return null;
            }
            using var data = JsonDocument.Parse(connectionData);
            foreach (var hub in data.RootElement.EnumerateArray())
            {
                var name = hub.EnumerateObject().FirstOrDefault(p => p.Name.Equals("name", StringComparison.OrdinalIgnoreCase)).Value.ToString();
                if (!string.Equals(name, _hubName, StringComparison.OrdinalIgnoreCase))
                {
                    return "'" + name + "' Hub could not be resolved.";
                }
            }
            return null;
        }

        private string Message(object argument)
        {
            return JsonSerializer.Serialize(new { H = _hubName, M = "updateSS", A = new[] { argument } }, Reply.Json);
        }

        /// <summary>One connection's queue: messages stay until a later poll's messageId acknowledges them.</summary>
        private class HubClient
        {
            private readonly object _lock = new object();
            private readonly List<(long Id, string Json)> _pending = new List<(long, string)>();
            private readonly SemaphoreSlim _signal = new SemaphoreSlim(0);
            private long _lastId;

            public HubClient(string id)
            {
                Id = id;
                LastSeen = DateTime.UtcNow;
            }

            public string Id { get; }
            public DateTime LastSeen { get; set; }
            public bool Started { get; set; }
            public bool Aborted { get; private set; }

            /// <summary>Ends the connection: a poll in progress returns at once.</summary>
            public void Abort()
            {
                Aborted = true;
                _signal.Release();
            }

            public void Enqueue(string json)
            {
                lock (_lock)
                {
                    _pending.Add((++_lastId, json));
                    if (_pending.Count > 1000)
                    {
                        _pending.RemoveAt(0);
                    }
                }
                _signal.Release();
            }

            public async Task<(string Cursor, List<string> Messages)> PollAsync(string messageId, TimeSpan timeout, CancellationToken token)
            {
                lock (_lock)
                {
                    if (long.TryParse(messageId, out var acked))
                    {
                        _pending.RemoveAll(m => m.Id <= acked);
                    }
                }
                var until = DateTime.UtcNow + timeout;
                while (true)
                {
                    lock (_lock)
                    {
                        if (_pending.Count > 0 || Aborted || DateTime.UtcNow >= until || token.IsCancellationRequested)
                        {
                            return (_lastId.ToString(), _pending.Select(m => m.Json).ToList());
                        }
                    }
                    try
                    {
                        await _signal.WaitAsync(until - DateTime.UtcNow, token);
                    }
                    catch (OperationCanceledException)
                    {
                    }
                }
            }
        }
    }
}
