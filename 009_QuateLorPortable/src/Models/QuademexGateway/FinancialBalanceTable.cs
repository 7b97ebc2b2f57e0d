namespace QuateLor.Portable.Models.QuademexGateway
{
    /// <summary>
    /// The captions (periods) of a financial statement's ten columns.
    /// </summary>
    public class FinancialBalanceTable
    {
        public string col1 { get; set; }
        public string col2 { get; set; }
        public string col3 { get; set; }
        public string col4 { get; set; }
        public string col5 { get; set; }
        public string col6 { get; set; }
        public string col7 { get; set; }
        public string col8 { get; set; }
        public string col9 { get; set; }
        public string col10 { get; set; }
    }
}
