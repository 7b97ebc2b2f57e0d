namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// One request to change the client's margin-product limit. Status: 0 waiting, 1 approved,
    /// 2 cancelled, 4 waiting for risk control; StatusText is the status in words, filled by the
    /// page.
    /// </summary>
    public class QuotaChangeHistory
    {
        public long Id { get; set; }
        public string CreateDate { get; set; }
        public string ActiveDate { get; set; }
        public long QuotaOld { get; set; }
        public long QuotaRequest { get; set; }
        public long QuotaAccept { get; set; }
        public long Status { get; set; }
        public string StatusText { get; set; }

        /// <summary>
        /// Only a waiting request can be cancelled.
        /// </summary>
        public bool IsCancelItemLimitChange => Status == 0;
    }
}
