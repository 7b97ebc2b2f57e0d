/*
 * Wraps the returned transfer templates as a sequence under Table.
 */
using System.Collections.Generic;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    public class TransferTemplateResponse
    {
        public IEnumerable<TransferTemplateInfo> Table { get; set; }
    }
}
