/*
 * Holds two result sets from one response, Table and Table1, each a sequence of its own row type.
 */
using System.Collections.Generic;

namespace QuateLor.Portable.Models.StockGatewayModel.ReportModel
{
    public class StockAvailableDetailsResponse
    {
        public IEnumerable<StockAvailableDetailsModel> Table { get; set; }

        public IEnumerable<StockAvailableDetailsTable2Model> Table1 { get; set; }
    }
}
