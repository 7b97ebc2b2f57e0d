namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// A cash transfer order of the client (transfer order list). TransStatus: 1 waiting (can
    /// still be cancelled), 2 being transferred, 3 done, 4 cancelled, 5 rejected.
    /// </summary>
    public class CashTransferInfo
    {
        public string TransId { get; set; }
        public string TransDate { get; set; }
        public string Quantity { get; set; }
        public string FeeAmount { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverAcc { get; set; }
        public string BankRcv { get; set; }
        public string TransInfo { get; set; }
        public int TransStatus { get; set; }
    }
}
