namespace QuateLor.Portable.Models.StockGatewayModel.ReportModel
{
    /// <summary>
    /// A matched trade of an earlier day (traded result history report).
    /// </summary>
    public class TradedResultHistory
    {
    }
}
