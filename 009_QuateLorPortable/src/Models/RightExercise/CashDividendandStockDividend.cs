namespace QuateLor.Portable.Models.RightExercise
{
    /// <summary>
    /// A dividend right of the client (first table of the rights overview): the stock, the right
    /// code, RightType "2" for a cash dividend or "3" for a stock dividend, the record date and
    /// the status as the gateway words it (Vietnamese).
    /// </summary>
    public class CashDividendandStockDividend
    {
        public string SecuritiesSymbol { get; set; }
        public string CodeOfCorporateActions { get; set; }
        public string RightType { get; set; }
        public string RecordDate { get; set; }
        public string RightsStatus { get; set; }
    }
}
