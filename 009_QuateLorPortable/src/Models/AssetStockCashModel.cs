/*
 * Holds stock asset rows in Table and cash asset rows in Table1, side by side.
 */
using QuateLor.Portable.Models.StockGatewayModel.ReportModel;
using System.Collections.Generic;

namespace QuateLor.Portable.Models
{
    public class AssetStockCashModel
    {
        public List<AssetStockModel> Table { get; set; }
        public List<AssetCashModel> Table1 { get; set; }
    }
}
