// Stand-in for the broker's servers: builds the one web program that serves every host's paths, for
// `dotnet run` (Program.Main) and in-process for tests (GatewayHost.Start(url), disposed to stop).
using System;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Gateway
{
    public sealed class GatewayHost : IDisposable
    {
        public const string DefaultUrl = "http://127.0.0.1:5080";

        private readonly WebApplication _app;

        /// <summary>The servers' state, for tests that check what the app sent.</summary>
        public Store Store { get; }
        public string Url { get; }

        private GatewayHost(WebApplication app, Store store, string url)
        {
            _app = app;
            Store = store;
            Url = url;
        }

        /// <summary>Serves on the given loopback URL (e.g. http://127.0.0.1:5081) until disposed.</summary>
        public static GatewayHost Start(string url)
        {
            var store = Store.Load();
            var app = Build(Array.Empty<string>(), store, url, false);
            app.StartAsync().GetAwaiter().GetResult();
            return new GatewayHost(app, store, url);
        }

        public static void Run(string[] args)
        {
            var app = Build(args, Store.Load(), null, true);
            app.Run();
        }

        public void Dispose()
        {
            _app.StopAsync().GetAwaiter().GetResult();
            _app.DisposeAsync().AsTask().GetAwaiter().GetResult();
        }

        private static WebApplication Build(string[] args, Store store, string url, bool logRequests)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            if (url != null || string.IsNullOrEmpty(builder.Configuration["urls"]))
            {
                builder.WebHost.UseUrls(url ?? DefaultUrl);
            }
            var app = builder.Build();
            if (logRequests)
            {
                app.Use(async (ctx, next) =>
                {
                    await next();
                    Console.WriteLine($"{DateTime.Now:HH:mm:ss} {ctx.Request.Method} {ctx.Request.Path}{ctx.Request.QueryString} -> {ctx.Response.StatusCode}");
                });
                app.Lifetime.ApplicationStarted.Register(() => Console.WriteLine("Gateway stand-in listening on " + string.Join(", ", app.Urls)));
            }
            var gate = new Gate(store);
            var sg = app.MapGroup("/sg/api/gateway/v1");
            AccountEndpoints.Map(sg, store, gate);
            WatchlistEndpoints.Map(sg, store, gate);
            TradeEndpoints.Map(sg, store, gate);
            ConditionalEndpoints.Map(sg, store, gate);
            OddLotEndpoints.Map(sg, store, gate);
            ReportEndpoints.Map(sg, store, gate);
            TransferEndpoints.Map(sg, store, gate);
            MarginEndpoints.Map(sg, store, gate);
            CustodyEndpoints.Map(app, sg, store, gate);
            StockDetailEndpoints.Map(app, store);
            MarketEndpoints.Map(app, store);
            NewsEndpoints.Map(app, store);
            NotificationEndpoints.Map(app, sg, store, gate);
            AdminEndpoints.Map(app, store);
            WebPageEndpoints.Map(app, store);
            var hsx = new QuoteHub("HubHSX2", () => new[] { QuoteFeeds.MarketStatus(store.System.MarketStatus) });
            var hnx = new QuoteHub("HubHNX2");
            hsx.Map(app, "/hsx/signalr/hubs/signalr");
            hnx.Map(app, "/hnx/signalr/hubs/signalr");
            QuoteFeeds.Connect(store, hsx, hnx);
            return app;
        }
    }
}
