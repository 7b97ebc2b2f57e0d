/*
 * Lookup tables for market indexes on two exchanges and for their statistics. Index names map to
 * list positions, AppConstants keys map to index names, and positions map back to AppConstants
 * keys. A second group maps raw field keys to property names, and positions to raw keys for each
 * exchange. All tables are static and filled when the type is first used, so the constructor does
 * nothing; any duplicate key in an initializer makes that type initialization throw.
 */
using System.Collections.Generic;
using QuateLor.Portable.Configurations;

namespace QuateLor.Portable.Helpers
{
    public class IndexPropertyHelper
    {
        public IndexPropertyHelper()
        {

        }

        /// <summary>
        /// Position of each HSX index name, from 0 to 6.
        /// </summary>
        public static Dictionary<string, int> HsxIndexDic = new Dictionary<string, int>()
        {
            { "VN100", 1},
            { "VN30" , 2},
            { "VNALL", 3},
            { "VNI"  , 0},
            { "VNMID", 4},
            { "VNSML", 5},
            { "VNXALL", 6}
        };


        /// <summary>
        /// Position of each HNX index name, from 0 to 7; UPCOM shares this table.
        /// </summary>
        public static Dictionary<string, int> HnxIndexDic = new Dictionary<string, int>()
        {
            { "HNX30"  , 0},
            { "HNXCON" , 1},
            { "HNXFIN" , 2},
            { "HNX"    , 3},
            { "HNXLCAP", 4},
            { "HNXMAN" , 5},
            { "HNXMSCAP", 6},
            { "UPCOM"   , 7}
        };

        /// <summary>
        /// Position of each statistic by property name, from 0 to 7.
        /// </summary>
        public static Dictionary<string, int> PropertyIndex= new Dictionary<string, int>()
        {
            { "Change", 0},
            { "ChangePercent" , 1},
            { "IndexValue", 2},
            { "TotalQty", 3},
            { "TotalValue"  , 4},
            { "CountInc", 5},
            { "CountEqual", 6},
            { "CountDown", 7}
        };

        /// <summary>
        /// Maps AppConstants index keys to the short names used in HsxIndexDic and HnxIndexDic; the
        /// fifteen AppConstants values must all differ, or the initializer throws.
        /// </summary>
        public static Dictionary<string,string> KeyIndex = new Dictionary<string, string>()
        {
            { AppConstants.IndexHNXConstants.HNX30, "HNX30"},
            { AppConstants.IndexHNXConstants.HNXCon, "HNXCON"},
            { AppConstants.IndexHNXConstants.HNXFin ,"HNXFIN"},
            { AppConstants.IndexHNXConstants.HNXIndex , "HNX"},
            { AppConstants.IndexHNXConstants.HNXLCap, "HNXLCAP"},
            { AppConstants.IndexHNXConstants.HNXMan , "HNXMAN"},
            { AppConstants.IndexHNXConstants.HNXMSCap,"HNXMSCAP"},
            { AppConstants.IndexHNXConstants.UpCom   ,"UPCOM"},
            { AppConstants.IndexHSXConstants.VN100 ,"VN100"},
            { AppConstants.IndexHSXConstants.VN30 , "VN30"},
            { AppConstants.IndexHSXConstants.VNALL , "VNALL"},
            { AppConstants.IndexHSXConstants.VNI,"VNI"},
            { AppConstants.IndexHSXConstants.VNMID, "VNMID"},
            { AppConstants.IndexHSXConstants.VNSML,"VNSML"},
            { AppConstants.IndexHSXConstants.VNXALL  , "VNXALL"}
        };

        /// <summary>
        /// For HNX, this table and KeyIndex lead back to HnxIndexDic: position 2 gives the HNXFin
        /// constant, KeyIndex turns it into "HNXFIN", and HnxIndexDic["HNXFIN"] is 2 again.
        /// </summary>
        public static Dictionary<int,string> KeyIndexHnx= new Dictionary<int, string>()
        {
            {0,AppConstants.IndexHNXConstants.HNX30},
            {1,AppConstants.IndexHNXConstants.HNXCon},
            {2,AppConstants.IndexHNXConstants.HNXFin},
            {3,AppConstants.IndexHNXConstants.HNXIndex},
            {4,AppConstants.IndexHNXConstants.HNXLCap},
            {5,AppConstants.IndexHNXConstants.HNXMan},
            {6,AppConstants.IndexHNXConstants.HNXMSCap},
            {7,AppConstants.IndexHNXConstants.UpCom}
        };

        /// <summary>
        /// The HSX positions here follow their own order: position 3 is VNI here, while HsxIndexDic
        /// gives "VNI" position 0.
        /// </summary>
        public static Dictionary<int, string> KeyIndexHsx = new Dictionary<int, string>()
        {
            { 3,   AppConstants.IndexHSXConstants.VNI },
            { 0,   AppConstants.IndexHSXConstants.VN100},
            { 1,   AppConstants.IndexHSXConstants.VN30},
            { 2,   AppConstants.IndexHSXConstants.VNALL},
            { 4,   AppConstants.IndexHSXConstants.VNMID},
            { 5,   AppConstants.IndexHSXConstants.VNSML},
            { 6, AppConstants.IndexHSXConstants.VNXALL}
        };

        /// <summary>
        /// Maps two kinds of raw key to one property name each: numeric codes such as "5" or
        /// "x251", and named fields such as "TotalSharesAOM" or "Up". Property names also map to
        /// themselves, so the result can always be looked up in PropertyIndex.
        /// </summary>
        public static Dictionary<string,string> SubKeyIndex = new Dictionary<string, string>()
        {
            {"5"              , "Change" },
            {"6"              , "ChangePercent" },
            {"3"              , "IndexValue" },
            {"7"              , "TotalQty" },
            {"14"             , "TotalValue" },
            {"x251"           ,"CountInc" },
            {"x252"           , "CountEqual"},
            {"x253"           ,"CountDown" },
            {"IndexValue"     ,"IndexValue"},
            {"TotalSharesAOM" ,"TotalQty"},
            {"TotalValuesAOM" ,"TotalValue"},
            {"ChangePercent"  ,"ChangePercent"},
            {"Change"         ,"Change"},
            {"Up"             ,"CountInc"},
            {"NoChange"       ,"CountEqual"},
            {"Down"           ,"CountDown"}
        };

        /// <summary>
        /// Raw HSX field names by position; sent through SubKeyIndex, each position gives the same
        /// property as the matching position in SubKeyIndexHnx.
        /// </summary>
        public static Dictionary<int, string> SubKeyIndexHsx = new Dictionary<int, string>()
        {
            {0 , "IndexValue"},
            {1 , "TotalSharesAOM"},
            {2 , "TotalValuesAOM"},
            {3 , "ChangePercent"},
            {4 ,"Change"},
            {5 ,"Up"},
            {6 ,"NoChange"},
            {7 ,"Down"}
        };

        /// <summary>
        /// Raw HNX codes by position. Position 1 gives "7", SubKeyIndex turns it into "TotalQty",
        /// and PropertyIndex gives 3. The HSX table reaches the same result through
        /// "TotalSharesAOM".
        /// </summary>
        public static Dictionary<int,string> SubKeyIndexHnx = new Dictionary<int, string>()
        {
            { 0, "3"},
            { 1, "7" },
            { 2, "14" },
            { 3, "6" },
            { 4, "5" },
            { 5, "x251" },
            { 6, "x252" },
            { 7, "x253" }
        };
    }
}
