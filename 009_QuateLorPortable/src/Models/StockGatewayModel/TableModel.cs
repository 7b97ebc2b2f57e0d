/*
 * Generic wrapper exposing a single TData payload through a property named Table.
 */
namespace QuateLor.Portable.Models.StockGatewayModel
{
    public class TableModel<TData>
    {
        public TData Table { get; set; }
    }
}
