using System.Globalization;
using QuateLor.Portable.Core;
using QuateLor.Portable.Models.StockGatewayModel.ReportModel;
using Xamarin.Forms;

namespace QuateLor.Portable.Models.Dto
{
    /// <summary>
    /// A stock row of the asset page, mapped from AssetStockModel. Figures are given as plain
    /// numeric text for the money converter (an absent figure as empty text); the last row,
    /// symbol "TOTAL", is the totals line and shows in bold with a translated label.
    /// </summary>
    public class AssetStockItemDto : AssetStockModel
    {
        private readonly ITranslateService _translateService;

        public AssetStockItemDto(ITranslateService translateService)
        {
            _translateService = translateService;
        }

        /// <summary>
        /// The group of the row (from GR), used to group the table.
        /// </summary>
        public double? Group { get; set; }

        public bool IsTotal => symbol == "TOTAL";

        public string SymbolExtend => IsTotal ? _translateService.Translate("TOTAL") : symbol;

        public string FontData => Application.Current?.Resources[IsTotal ? "FontHelvBold" : "FontFamilyRegular"] as string;

        public string ValExtend => Text(VAL);
        public string REExtend => Text(RE);
        public string MOExtend => Text(MO);
        public string Stockt0Extend => Text(stockt0);
        public string Stockt1Extend => Text(stockt1);
        public string Stockt2Extend => Text(stockt2);
        public string PendingQttyExtend => Text(PendingQtty);
        public string AvailableQtyExtend => Text(Available_Qty);
        public string Lastest_PriceExtend => Text(Lastest_Price);
        public string AvgPriceExtend => Text(AvgPrice);

        private static string Text(double? value)
        {
            return value?.ToString(CultureInfo.InvariantCulture) ?? "";
        }
    }
}
