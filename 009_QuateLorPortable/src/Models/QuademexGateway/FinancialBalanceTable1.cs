namespace QuateLor.Portable.Models.QuademexGateway
{
    /// <summary>
    /// One line of a financial statement: its item (code, parent, level "1" for a heading), the
    /// item name and the values of the ten period columns as numeric text.
    /// </summary>
    public class FinancialBalanceTable1
    {
        public string code { get; set; }
        public string parentCode { get; set; }
        public string level { get; set; }
        public string description { get; set; }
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

        /// <summary>
        /// The item name indented by its depth: a heading (level 1) as is, each deeper level three
        /// spaces further in.
        /// </summary>
        public string descriptionExtend
        {
            get
            {
                int.TryParse(level, out var depth);
                return depth > 1 ? new string(' ', (depth - 1) * 3) + description : description;
            }
        }
    }
}
