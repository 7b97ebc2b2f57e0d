/*
 * Holds one stock's quote as strings filled by Json.NET from the keys named in the JsonProperty
 * attributes, and raises change notifications through Prism's BindableBase so bound views refresh
 * when a price or quantity is reassigned. Most setters go through SetProperty, which stores the
 * value in the matching backing field and raises PropertyChanged only when the new string differs
 * from the old one. StockCode, UpDown and CenterNo are plain auto-properties, so changing them
 * raises no notification. Nothing is parsed or validated here; numbers stay as the text received.
 */
using Newtonsoft.Json;
using Prism.Mvvm;

namespace QuateLor.Portable.Models
{
    /// <summary>
    /// Each of the four buy and four sell levels is its own Price/Qtty property pair numbered 1 to
    /// 4, so a bound view addresses a level by property name; a fifth level would need a new field,
    /// property and JSON key.
    /// </summary>
    public class StockPrice3 : BindableBase
    {
        /// <summary>
        /// Backing fields for the notifying properties; each is written only through SetProperty,
        /// since assigning a field directly would skip PropertyChanged and leave bound views stale.
        /// </summary>
        private string _matchPrice;
        private string _changePrice;
        private string _buyQtty4;
        private string _buyPrice4;
        private string _buyPrice3;
        private string _buyQtty3;
        private string _buyPrice2;
        private string _buyQtty2;
        private string _totalQtty;
        private string _floor;
        private string _refPrice;
        private string _ceiling;
        private string _buyPrice1;
        private string _buyQtty1;
        private string _sellPrice1;
        private string _sellQtty1;
        private string _sellPrice2;
        private string _sellQtty2;
        private string _sellPrice3;
        private string _sellQtty3;
        private string _sellPrice4;
        private string _sellQtty4;
        private string _openPrice;
        private string _highestPrice;
        private string _lowestPrice;
        private string _average;
        private string _room;
        private string _foreignBuyQtty;
        private string _foreignSellQtty;
        private string _matchQty;

        /// <summary>
        /// Maps the JSON key Code; as an auto-property it raises no PropertyChanged, so a later
        /// change does not reach a view already bound to it.
        /// </summary>
        [JsonProperty("Code")]
        public string StockCode { get; set; }

        /// <summary>
        /// Not routed through SetProperty, so reassigning UpDown does not update a bound view even
        /// when MatchPrice and ChangePrice beside it do.
        /// </summary>
        [JsonProperty("UpDown")]
        public string UpDown { get; set; }

        [JsonProperty("MatchPrice")]
        public string MatchPrice
        {
            get => _matchPrice;
            // SetProperty compares old and new strings with the default equality comparer: going
            // from "25.3" to "25.3" raises no event, while "25.3" to "25.4" raises PropertyChanged
            // for MatchPrice.
            set => SetProperty(ref _matchPrice, value);
        }

        [JsonProperty("ChangePrice")]
        public string ChangePrice
        {
            get => _changePrice;
            set => SetProperty(ref _changePrice, value);
        }

        /// <summary>
        /// Reads the key TotalQtty, whereas StockPriceHome reads TotalQuantity, so the two models
        /// expect different key names for the total volume.
        /// </summary>
        [JsonProperty("TotalQtty")]
        public string TotalQtty
        {
            get => _totalQtty;
            set => SetProperty(ref _totalQtty, value);
        }

        /// <summary>
        /// CenterNo is also set without notification.
        /// </summary>
        [JsonProperty("CenterNo")]
        public string CenterNo { get; set; }

        [JsonProperty("Ceiling")]
        public string Ceiling
        {
            get => _ceiling;
            set => SetProperty(ref _ceiling, value);
        }

        [JsonProperty("Floor")]
        public string Floor
        {
            get => _floor;
            set => SetProperty(ref _floor, value);
        }

        [JsonProperty("RefPrice")]
        public string RefPrice
        {
            get => _refPrice;
            set => SetProperty(ref _refPrice, value);
        }

        /// <summary>
        /// Buy levels are declared from 4 down to 1 while sell levels run from 1 up to 4; the order
        /// does not affect deserialization, because Json.NET matches properties by key.
        /// </summary>
        [JsonProperty("BuyPrice4")]
        public string BuyPrice4
        {
            get => _buyPrice4;
            set => SetProperty(ref _buyPrice4, value);
        }

        [JsonProperty("BuyQtty4")]
        public string BuyQtty4
        {
            get => _buyQtty4;
            set => SetProperty(ref _buyQtty4, value);
        }

        [JsonProperty("BuyPrice3")]
        public string BuyPrice3
        {
            get => _buyPrice3;
            set => SetProperty(ref _buyPrice3, value);
        }

        [JsonProperty("BuyQtty3")]
        public string BuyQtty3
        {
            get => _buyQtty3;
            set => SetProperty(ref _buyQtty3, value);
        }

        [JsonProperty("BuyPrice2")]
        public string BuyPrice2
        {
            get => _buyPrice2;
            set => SetProperty(ref _buyPrice2, value);
        }

        [JsonProperty("BuyQtty2")]
        public string BuyQtty2
        {
            get => _buyQtty2;
            set => SetProperty(ref _buyQtty2, value);
        }

        [JsonProperty("BuyPrice1")]
        public string BuyPrice1
        {
            get => _buyPrice1;
            set => SetProperty(ref _buyPrice1, value);
        }

        [JsonProperty("BuyQtty1")]
        public string BuyQtty1
        {
            get => _buyQtty1;
            set => SetProperty(ref _buyQtty1, value);
        }

        [JsonProperty("SellPrice1")]
        public string SellPrice1
        {
            get => _sellPrice1;
            set => SetProperty(ref _sellPrice1, value);
        }

        [JsonProperty("SellQtty1")]
        public string SellQtty1
        {
            get => _sellQtty1;
            set => SetProperty(ref _sellQtty1, value);
        }

        [JsonProperty("SellPrice2")]
        public string SellPrice2
        {
            get => _sellPrice2;
            set => SetProperty(ref _sellPrice2, value);
        }

        [JsonProperty("SellQtty2")]
        public string SellQtty2
        {
            get => _sellQtty2;
            set => SetProperty(ref _sellQtty2, value);
        }

        [JsonProperty("SellPrice3")]
        public string SellPrice3
        {
            get => _sellPrice3;
            set => SetProperty(ref _sellPrice3, value);
        }

        [JsonProperty("SellQtty3")]
        public string SellQtty3
        {
            get => _sellQtty3;
            set => SetProperty(ref _sellQtty3, value);
        }

        [JsonProperty("SellPrice4")]
        public string SellPrice4
        {
            get => _sellPrice4;
            set => SetProperty(ref _sellPrice4, value);
        }

        [JsonProperty("SellQtty4")]
        public string SellQtty4
        {
            get => _sellQtty4;
            set => SetProperty(ref _sellQtty4, value);
        }

        [JsonProperty("OpenPrice")]
        public string OpenPrice
        {
            get => _openPrice;
            set => SetProperty(ref _openPrice, value);
        }

        [JsonProperty("HighestPrice")]
        public string HighestPrice
        {
            get => _highestPrice;
            set => SetProperty(ref _highestPrice, value);
        }

        [JsonProperty("LowestPrice")]
        public string LowestPrice
        {
            get => _lowestPrice;
            set => SetProperty(ref _lowestPrice, value);
        }

        [JsonProperty("Average")]
        public string Average
        {
            get => _average;
            set => SetProperty(ref _average, value);
        }

        [JsonProperty("Room")]
        public string Room
        {
            get => _room;
            set => SetProperty(ref _room, value);
        }

        [JsonProperty("ForeignBuyQtty")]
        public string ForeignBuyQtty
        {
            get => _foreignBuyQtty;
            set => SetProperty(ref _foreignBuyQtty, value);
        }

        [JsonProperty("ForeignSellQtty")]
        public string ForeignSellQtty
        {
            get => _foreignSellQtty;
            set => SetProperty(ref _foreignSellQtty, value);
        }

        /// <summary>
        /// The JSON key is MatchQtty while the property and field are spelled MatchQty: bindings
        /// and code use MatchQty, payloads must carry MatchQtty.
        /// </summary>
        [JsonProperty("MatchQtty")]
        public string MatchQty
        {
            get => _matchQty;
            set => SetProperty(ref _matchQty, value);
        }
    }
}
