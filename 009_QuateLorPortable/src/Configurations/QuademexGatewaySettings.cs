namespace QuateLor.Portable.Configurations
{
    /// <summary>
    /// Address of the company-financials (Quademex) gateway.
    /// </summary>
    public class QuademexGatewaySettings
    {
        public static QuademexGatewaySettings Instance { get; } = new QuademexGatewaySettings();

        public string QuadeMexUrl => AppSettings.Server("https://quademex.broker.example/");

        public string QuademexApi { get; } = "";
    }
}
