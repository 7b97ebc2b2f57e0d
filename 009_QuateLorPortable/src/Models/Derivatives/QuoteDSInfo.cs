using Prism.Mvvm;

namespace QuateLor.Portable.Models.Derivatives
{
    /// <summary>
    /// One derivatives board row: three price levels on each side, match data and day statistics,
    /// all kept as server strings. The setters raise no change notice although the class is
    /// bindable, so a row shown on screen must be replaced, not edited in place, to refresh.
    /// </summary>
    public class QuoteDSInfo : BindableBase
    {
        /// <summary>
        /// Danh muc
        /// </summary>
        public string ContractCode { get; set; }

        /// <summary>
        /// Tham chieu
        /// </summary>
        public string RefPrice { get; set; }

        /// <summary>
        /// Tran
        /// </summary>
        public string CeilPrice { get; set; }

        /// <summary>
        /// San
        /// </summary>
        public string FloorPrice { get; set; }

        /// <summary>
        /// Dat mua 3.
        /// </summary>
        public string BuyPrice3 { get; set; }

        /// <summary>
        /// Khoi luong mua 3
        /// </summary>
        public string BuyQty3 { get; set; }

        /// <summary>
        /// Dat mua 2.
        /// </summary>
        public string BuyPrice2 { get; set; }

        /// <summary>
        /// Khoi luong mua 2
        /// </summary>
        public string BuyQty2 { get; set; }

        /// <summary>
        /// Dat mua 1.
        /// </summary>
        public string BuyPrice1 { get; set; }

        /// <summary>
        /// Khoi luong mua 1
        /// </summary>
        public string BuyQty1 { get; set; }

        /// <summary>
        /// Gia khop
        /// </summary>
        public string MatchPrice { get; set; }

        /// <summary>
        /// Khoi luong khop
        /// </summary>
        public string MatchQty { get; set; }

        /// <summary>
        /// Thay doi gia tri tuyet doi.
        /// </summary>
        public string MatchChange { get; set; }

        /// <summary>
        /// Thay doi theo phan tram.
        /// </summary>
        public string MatchChangePct { get; set; }

        /// <summary>
        /// Dat ban 1.
        /// </summary>
        public string SellPrice1 { get; set; }

        /// <summary>
        /// Khoi luong ban 1
        /// </summary>
        public string SellQty1 { get; set; }

        /// <summary>
        /// Dat ban 2.
        /// </summary>
        public string SellPrice2 { get; set; }

        /// <summary>
        /// Khoi luong ban 2
        /// </summary>
        public string SellQty2 { get; set; }

        /// <summary>
        /// Dat ban 3.
        /// </summary>
        public string SellPrice3 { get; set; }

        /// <summary>
        /// Khoi luong ban 3.
        /// </summary>
        public string SellQty3 { get; set; }

        /// <summary>
        /// Tong khoi luong
        /// </summary>
        public string TotalQty { get; set; }

        /// <summary>
        /// Gia mo cua.
        /// </summary>
        public string OpenPrice { get; set; }

        /// <summary>
        /// Gia cao nhat.
        /// </summary>
        public string HighPrice { get; set; }

        /// <summary>
        /// Gia thap nhat.
        /// </summary>
        public string LowPrice { get; set; }

        /// <summary>
        /// Khoi luong mo cua
        /// </summary>
        public string OpenQty { get; set; }

        /// <summary>
        /// Ngay dao han
        /// </summary>
        public string MaturityDate { get; set; }

        /// <summary>
        /// Nuoc ngoai mua
        /// </summary>
        public string BuyFrgn { get; set; }

        /// <summary>
        /// Nuoc ngoai ban
        /// </summary>
        public string SellFrgn { get; set; }

        /// <summary>
        /// Trang thai.
        /// </summary>
        public string Status { get; set; }
    }
}
