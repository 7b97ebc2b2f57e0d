namespace QuateLor.Portable
{
    /// <summary>
    /// A stock the client can pledge for a mortgage loan (margin mortgage list): its code,
    /// price, special lending rate (%) and available quantity, all as numeric text.
    /// </summary>
    public class Mor_StockInfo
    {
        public string Mor_Stock_Asecabb { get; set; }
        public string Mor_Stock_price { get; set; }
        public string Mor_Stock_ASPECIALRATE { get; set; }
        public string Mor_Stock_Avai_bal { get; set; }
    }
}
