/*
 * Generic envelope pairing an integer Code and a Message with a payload typed TData.
 */
namespace QuateLor.Portable.Models.StockGatewayModel
{
    public class ResponseModel<TData>
    {
        public int Code { get; set; }
        public string Message { get; set; }
        public TData Data { get; set; }
    }
}
