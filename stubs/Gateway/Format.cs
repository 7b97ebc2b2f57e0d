// Stand-in for the feeds' number formats: prices as invariant strings with two decimals.
using System.Globalization;

namespace Gateway
{
    public static class Format
    {
        public static string Price(decimal value)
        {
            return value.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>Empty for a book level outside the price band.</summary>
        public static string BookPrice(decimal value)
        {
            return value == 0 ? "" : Price(value);
        }
    }
}
