namespace QuateLor.Portable.Configurations
{
    /// <summary>
    /// Address of the stock trading gateway and the path segment of each of its controllers.
    /// </summary>
    public class StockGatewaySettings
    {
        public static StockGatewaySettings Instance { get; } = new StockGatewaySettings();

        public string BaseUrl => AppSettings.StockGateway;

        public string ApiVersionPathPrefix { get; } = "api/gateway/v1/";

        public GatewayControllers Controllers { get; } = new GatewayControllers();

        public class GatewayControllers
        {
            public string Account { get; } = "account";
            public string Cache { get; } = "cache";
            public string MarPro { get; } = "marpro";
            public string Margin { get; } = "margin";
            public string MarketWatch { get; } = "marketwatch";
            public string Notification { get; } = "notification";
            public string OddLot { get; } = "oddlot";
            public string Report { get; } = "report";
            public string RightExerciseAdvance { get; } = "advance";
            public string Shovel { get; } = "shovel";
            public string Trade { get; } = "trade";
            public string Transfer { get; } = "transfer";

            /// <summary>The whole path of the version check.</summary>
            public string Version { get; } = "version/check";
        }
    }
}
