/*
 * Deserialization targets for a response with two row sets: RightExerciseDetailData gathers
 * RightExerciseBuy rows under Table and RightExerciseOther rows under Table1. Each row class maps
 * upper-case JSON keys onto properties through JsonProperty attributes. Every row property is a
 * string, so amounts, rates and dates arrive as text, and any arithmetic or date handling must
 * parse them first. The objects hold no behaviour; a serializer fills them and readers only
 * consume them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace QuateLor.Portable.Models.RightExercise
{
    /// <summary>
    /// The two sequence properties carry no JsonProperty attribute, so Json.NET binds them by name,
    /// trying an exact match and then a case-insensitive one. The payload keys must therefore be
    /// Table and Table1 in some casing. A set that is absent stays null rather than empty, so check
    /// for null before enumerating.
    /// </summary>
    public class RightExerciseDetailData
    {
        public IEnumerable<RightExerciseBuy> Table { get; set; }

        public IEnumerable<RightExerciseOther> Table1 { get; set; }
    }

    /// <summary>
    /// This is the row type for Table. The JsonProperty string, not the C# name, decides which key
    /// fills each property. A property can be renamed freely, but editing an attribute string
    /// silently stops that value from being read. An absent key leaves the property null.
    /// </summary>
    public class RightExerciseBuy
    {
        [JsonProperty("CUSTD1")]
        public string Custd1 { get; set; }

        [JsonProperty("CUSTACCOUNT")]
        public string Custaccount { get; set; }

        [JsonProperty("IDENTIFYNUMBER")]
        public string Identifynumber { get; set; }

        [JsonProperty("NAME")]
        public string Name { get; set; }

        [JsonProperty("STOCKCODE")]
        public string Stockcode { get; set; }

        /// <summary>
        /// PURCHASERATE and the value fields below are typed as string. If the payload sends a
        /// numeric token, Json.NET stores its text form, so 10000 is held as "10000" and must be
        /// parsed before use in arithmetic or numeric comparison.
        /// </summary>
        [JsonProperty("PURCHASERATE")]
        public string Purchaserate { get; set; }

        [JsonProperty("MARKET")]
        public string Market { get; set; }

        [JsonProperty("MARKETTEXT")]
        public string Markettext { get; set; }

        [JsonProperty("ISSUESTOCKTYPE")]
        public string Issuestocktype { get; set; }

        [JsonProperty("ISSUESTOCKTYPETEXT")]
        public string Issuestocktypetext { get; set; }

        [JsonProperty("ISSUESTOCKTYPETEXTEN")]
        public string IssuestocktypetextEN { get; set; }

        /// <summary>
        /// This date and the other date-named fields below are kept as raw payload text, not
        /// DateTime. Their format is whatever the server sends, and comparing them as strings
        /// orders them correctly only if that format sorts lexically.
        /// </summary>
        [JsonProperty("RECORDDATE")]
        public string Recorddate { get; set; }

        [JsonProperty("PURCHASERATETYPE")]
        public string Purchaseratetype { get; set; }

        [JsonProperty("PURCHASERATETYPETEXT")]
        public string Purchaseratetypetext { get; set; }

        [JsonProperty("PURCHASERATETYPETEXTEN")]
        public string PurchaseratetypetextEN { get; set; }

        [JsonProperty("OFFERPRICE")]
        public string Offerprice { get; set; }

        [JsonProperty("TRANSFERFROMDATE")]
        public string Transferfromdate { get; set; }

        [JsonProperty("TRANSFERTODATE")]
        public string Transfertodate { get; set; }

        [JsonProperty("REGPAYFROMDATE")]
        public string Regpayfromdate { get; set; }

        [JsonProperty("REGPAYTODATE")]
        public string Regpaytodate { get; set; }

        [JsonProperty("EXERCISEDATE")]
        public string Exercisedate { get; set; }

        [JsonProperty("URL")]
        public string Url { get; set; }

        [JsonProperty("GIAPHATHANH")]
        public string Giaphathanh { get; set; }

        [JsonProperty("SLQUYENSOHUUBANDAU")]
        public string Slquyensohuubandau { get; set; }

        [JsonProperty("SOTIENTUONGUNGSOQUYENSOHUU")]
        public string Sotientuongungsoquyensohuu { get; set; }

        [JsonProperty("TONGSOQUYENDACN")]
        public string Tongsoquyendacn { get; set; }

        [JsonProperty("TONGSOQUYENDANHANCN")]
        public string Tongsoquyendanhancn { get; set; }

        [JsonProperty("PURCHASEAMT")]
        public string Purchaseamt { get; set; }

        [JsonProperty("PURCHASEMONEY")]
        public string Purchasemoney { get; set; }

        [JsonProperty("SOTIENDANOPMUA")]
        public string Sotiendanopmua { get; set; }

        [JsonProperty("SOTIENTHUA")]
        public string Sotienthua { get; set; }

        [JsonProperty("SOQUYENDANOPTIENMUA")]
        public string Soquyendanoptienmua { get; set; }

        [JsonProperty("SOQUYENPENDING")]
        public string Soquyenpending { get; set; }

        [JsonProperty("SOTIENPENDING")]
        public string Sotienpending { get; set; }

        [JsonProperty("SOQUYENCONPHAINOP")]
        public string Soquyenconphainop { get; set; }

        [JsonProperty("STCONPHAINOPUNGSQ")]
        public string Stconphainopungsq { get; set; }

        [JsonProperty("STCONPHAINOPDATRUTHUA")]
        public string Stconphainopdatruthua { get; set; }

        [JsonProperty("SOTIENCONPHAINOP")]
        public string Sotienconphainop { get; set; }

        [JsonProperty("MORTQTTY")]
        public string Mortqtty { get; set; }

        [JsonProperty("CRSID")]
        public string Crsid { get; set; }

        [JsonProperty("TINHTRANGQUYEN")]
        public string Tinhtrangquyen { get; set; }

        [JsonProperty("PURCHASERIGHTCODE")]
        public string Purchaserightcode { get; set; }

        [JsonProperty("TONGSOQUYEN")]
        public string Tongsoquyen { get; set; }
    }

    /// <summary>
    /// This is the row type for Table1. As in RightExerciseBuy, every field is a string filled from
    /// the key in its attribute, and an absent key leaves it null.
    /// </summary>
    public class RightExerciseOther
    {
        [JsonProperty("ACLIENTCODE")]
        public string AclientCode { get; set; }

        [JsonProperty("ACASHDEPOSITED")]
        public string Acashdeposited { get; set; }

        [JsonProperty("ALEDGERBALANCE")]
        public string Aledgerbalance { get; set; }

        [JsonProperty("ACASHADVANCE")]
        public string Acashadvance { get; set; }

        [JsonProperty("AADHOCCASH")]
        public string Aadhoccash { get; set; }

        [JsonProperty("AMARGINPRO")]
        public string Amarginpro { get; set; }

        [JsonProperty("ACASHTRADING")]
        public string Acashtrading { get; set; }

        [JsonProperty("ACASHMARGIN")]
        public string Acashmargin { get; set; }

        [JsonProperty("ACASHUSED")]
        public string Acashused { get; set; }

        [JsonProperty("ACASHFEE")]
        public string Acashfee { get; set; }

        [JsonProperty("ACASHTRANSFER")]
        public string Acashtransfer { get; set; }

        [JsonProperty("TIENMAT")]
        public string TienMat { get; set; }

        /// <summary>
        /// The AVAIL_ keys contain underscores that the property names drop. Name matching would
        /// not bind them, so removing these attributes would leave the properties unfilled.
        /// </summary>
        [JsonProperty("AVAIL_TRADINGCASH")]
        public string AvailTradingCash { get; set; }

        [JsonProperty("AVAIL_STOCKVAL")]
        public string AvailStockval { get; set; }

        [JsonProperty("AVAIL_TRANSFER")]
        public string AvailTransfer { get; set; }

        [JsonProperty("REMAININGQUOTA")]
        public string Remainingquota { get; set; }

        [JsonProperty("AVAIL_PLK")]
        public string AvailPlk { get; set; }
    }
}
