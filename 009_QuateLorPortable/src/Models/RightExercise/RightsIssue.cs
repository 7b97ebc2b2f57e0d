namespace QuateLor.Portable.Models.RightExercise
{
    /// <summary>
    /// A purchase right of the client (second table of the rights overview): the stock, the right
    /// code (MaQuyen), the payment deadline and the status as the gateway words it (Vietnamese).
    /// </summary>
    public class RightsIssue
    {
        public string StockCode { get; set; }
        public string MaQuyen { get; set; }
        public string NgayHetHanNopTien { get; set; }
        public string TinhTrangQuyen { get; set; }
    }
}
