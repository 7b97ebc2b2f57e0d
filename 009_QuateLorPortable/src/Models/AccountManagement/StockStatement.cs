namespace QuateLor.Portable.Models.AccountManagement
{
    /// <summary>
    /// A line of the stock statement (stock settlement report). Group: 1 opening balance, 2
    /// movements, 3 closing balance; the page adds one heading line per group (IDGroup orders
    /// them). Quantities are numeric text per holding kind: normal, margin, pledged at the bank
    /// or the broker, and restricted.
    /// </summary>
    public class StockStatement
    {
        public string Date { get; set; }
        public int Group { get; set; }
        public int IDGroup { get; set; }
        public string Stock { get; set; }
        public string Normal { get; set; }
        public string Margin { get; set; }
        public string MorBank { get; set; }
        public string MorFENNEVO { get; set; }
        public string ReSecuriti { get; set; }
        public string UpDown { get; set; }
        public string Remarks { get; set; }
    }
}
