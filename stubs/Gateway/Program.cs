// Stand-in for the broker's servers, which can't be reached from here: the stock trading gateway (/sg/api/gateway/v1/...),
// the live-price and exchange feeds (/g5gliveprice/, /hsx|hnx/data.ashx, /root/data.ashx), the IP lookup (/),
// and the two classic SignalR quote hubs (/hsx|hnx/signalr/hubs/signalr/...). One program on 127.0.0.1 serves every
// host's paths; QUATELOR_SERVER points the app at it. State starts from the seed data in data/ and lives in memory.
//   dotnet run --project stubs/Gateway -- --urls http://127.0.0.1:5080
namespace Gateway
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            GatewayHost.Run(args);
        }
    }
}
