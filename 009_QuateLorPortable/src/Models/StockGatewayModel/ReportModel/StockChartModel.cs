using System;

namespace QuateLor.Portable.Models.StockGatewayModel.ReportModel
{
    /// <summary>
    /// One point of a stock's price history chart: the trading date and closing price.
    /// </summary>
    public class StockChartModel
    {
        public DateTime Date { get; set; }
        public double Close { get; set; }
    }
}
