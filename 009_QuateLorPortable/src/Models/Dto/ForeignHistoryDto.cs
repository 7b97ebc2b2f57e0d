using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models.StockDetail;

namespace QuateLor.Portable.Models.Dto
{
    /// <summary>
    /// A day of foreign trading for display: volumes grouped, and the net (buy minus sell) volume.
    /// </summary>
    public class ForeignHistoryDto : ForeignHistory
    {
        public string BuyForeignQttyExtend => Format(BuyForeignQtty.ConvertToDouble());

        public string SellForeignQttyExtend => Format(SellForeignQtty.ConvertToDouble());

        public string NetForeignQttyExtend => Format(BuyForeignQtty.ConvertToDouble() - SellForeignQtty.ConvertToDouble());

        private static string Format(double value)
        {
            return value.ToString("N0", AppSettings.EnglishCultureInfo);
        }
    }
}
