using Xamarin.Forms;

namespace QuateLor.Portable.Views.Info
{
    /// <summary>
    /// The template classes the board's view tree names: each builds its index row, header or cell
    /// from the part that holds it.
    /// </summary>
    public partial class WatchlistPage : ContentPage
    {
        // The ceiling column's header holder and cell template, which header_product and
        // SetRowTemplateHeader fill.
        private StackLayout stack_header;
        private DataTemplate RowTemplateHeader;

        private abstract class ColumnTemplate
        {
            internal WatchlistPage root;

            internal abstract object LoadDataTemplate();
        }

        private sealed class IndexItemTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.LoadDataTemplate();
        }

        private sealed class IndexFooterTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateIndexDetailArrowTemplate().CreateContent();
        }

        private sealed class FirstColumnHeaderTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateSymbolHeaderTemplate().CreateContent();
        }

        private sealed class FirstColumnCellTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateSymbolCellTemplate().CreateContent();
        }

        private sealed class SecondColumnHeaderTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateRefHeaderTemplate().CreateContent();
        }

        private sealed class SecondColumnCellTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateRefCellTemplate().CreateContent();
        }

        private sealed class CeilingHeaderTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate()
            {
                root.stack_header = new StackLayout();
                root.header_product();
                return root.stack_header;
            }
        }

        private sealed class CeilingCellTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate()
            {
                root.SetRowTemplateHeader();
                return root.RowTemplateHeader.CreateContent();
            }
        }

        private sealed class BuyPrice4HeaderTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.LoadBuy4HeaderTemplate();
        }

        private sealed class BuyPrice4CellTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.LoadBuy4CellTemplate();
        }

        private sealed class BuyPrice3HeaderTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.LoadBuy3HeaderTemplate();
        }

        private sealed class BuyPrice3CellTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root._messageWidgetTemplate1.CreateContent();
        }

        private sealed class BuyPrice2HeaderTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root._groupHeaderTemplate.CreateContent();
        }

        private sealed class BuyPrice2CellTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root._messageWidgetTemplate.CreateContent();
        }

        private sealed partial class BuyPrice1HeaderTemplate
        {
            internal WatchlistPage root;

            private object[] parentValues => new object[] { root };
        }

        private sealed partial class MatchPriceHeaderTemplate
        {
            internal object LoadDataTemplate()
            {
                return new Label
                {
                    BackgroundColor = (Color)root.FindStaticResource("ColorWatchlistHeader1"),
                    FontFamily = (string)root.FindStaticResource("FontFamilyRegular"),
                    FontSize = 12,
                    HorizontalTextAlignment = TextAlignment.Center,
                    MaxLines = 1,
                    Text = Translate("Matched1"),
                    TextColor = Color.White,
                    VerticalTextAlignment = TextAlignment.Center
                };
            }
        }

        /// <summary>
        /// Matched price above matched quantity, both in the row's change colour.
        /// </summary>
        private sealed class MatchPriceCellTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateSellCell("ChangeColorBg", "MatchPriceValue", "MatchQtyValueStr", "ChangeColor", false);
        }

        private sealed class ChangePriceHeaderTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateChangeHeaderTemplate().CreateContent();
        }

        private sealed class ChangePriceCellTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateChangeCellTemplate().CreateContent();
        }

        private sealed class TotalQttyHeaderTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateTotalQtyHeaderTemplate().CreateContent();
        }

        private sealed class TotalQttyCellTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateTotalQtyCellTemplate().CreateContent();
        }

        private sealed class SellPrice1HeaderTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateSell1HeaderTemplate().CreateContent();
        }

        private sealed class SellPrice1CellTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateSell1CellTemplate().CreateContent();
        }

        private sealed class SellPrice2HeaderTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateSell2HeaderTemplate().CreateContent();
        }

        private sealed class SellPrice2CellTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateSell2CellTemplate().CreateContent();
        }

        private sealed class SellPrice3HeaderTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.Sell3HeaderTemplate.CreateContent();
        }

        private sealed class SellPrice3CellTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.Sell3CellTemplate.CreateContent();
        }

        private sealed class SellPrice4HeaderTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.Sell4HeaderTemplate.CreateContent();
        }

        private sealed class SellPrice4CellTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.Sell4CellTemplate.CreateContent();
        }

        private sealed class OpenPriceHeaderTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateOpenHeaderTemplate().CreateContent();
        }

        private sealed class OpenPriceCellTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateOpenCellTemplate().CreateContent();
        }

        private sealed class HighestPriceHeaderTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateHighLowHeaderTemplate().CreateContent();
        }

        private sealed class HighestPriceCellTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateHighestLowestCellTemplate().CreateContent();
        }

        private sealed class AverageHeaderTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateAverageHeaderTemplate().CreateContent();
        }

        private sealed class AverageCellTemplate : ColumnTemplate
        {
            internal override object LoadDataTemplate() => root.CreateAverageCellTemplate().CreateContent();
        }

        private sealed partial class ForeignBuyQttyHeaderTemplate
        {
            internal WatchlistPage root;
        }
    }
}
