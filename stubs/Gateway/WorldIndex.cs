// Stand-in for the market data vendor's world indexes: one foreign index with its previous close and last value.
namespace Gateway
{
    public class WorldIndex
    {
        public string IndexName { get; set; }
        public decimal RefValue { get; set; }
        public decimal Value { get; set; }
    }
}
