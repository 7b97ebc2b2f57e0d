using System;

namespace QuateLor.Portable.Models.QuademexGatewayModel
{
    /// <summary>
    /// Valuation and trading ratios of one stock from the research gateway; a figure the gateway
    /// does not have is null.
    /// </summary>
    public class Ratios
    {
        public string StockCode { get; set; }
        public decimal? MktCap { get; set; }
        public decimal? PE { get; set; }
        public decimal? RepEPS { get; set; }
        public decimal? EpsAdj { get; set; }
        public decimal? EpsAdjustedSTC { get; set; }
        public decimal? PBv { get; set; }
        public decimal? Last4qBvOCp { get; set; }
        public decimal? Os { get; set; }
        public decimal? PeriodBvOcp { get; set; }
        public decimal? Listed { get; set; }
        public decimal? AvgQty10 { get; set; }
        public decimal? Low52 { get; set; }
        public decimal? High52 { get; set; }
        public decimal? TLSHNN { get; set; }
        public decimal? RoomTotal { get; set; }
        public decimal? RoomCurrent { get; set; }
        public decimal? RoomRemain { get; set; }
        public decimal? RoomRatio { get; set; }
        public decimal? YTD { get; set; }
        public decimal? MTD { get; set; }
        public DateTime TradingDate { get; set; }
        public decimal? PeAdj { get; set; }
        public decimal? PbAdj { get; set; }
        public decimal? Last4qEPSAdj { get; set; }
        public decimal? Last4qPEAdj { get; set; }
        public decimal? Last4qPBAdj { get; set; }
    }
}
