using System.Globalization;
using System.Reflection;
using System.Resources;

namespace QuateLor.Portable.Resources
{
    /// <summary>
    /// Strongly typed access to AppResources.resx (Vietnamese, neutral) and AppResources.en.resx,
    /// in the shape the .resx designer generates. Resource names are upper case because the
    /// translate helpers upper-case every key; a name starting with a digit gets a leading "_"
    /// as a member (e.g. _1111203 reads "1111203"). Only members the code reads are listed.
    /// </summary>
    public partial class AppResources
    {
        private static ResourceManager _resourceManager;

        internal AppResources()
        {
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("QuateLor.Portable.Resources.AppResources",
                        typeof(AppResources).GetTypeInfo().Assembly);
                }
                return _resourceManager;
            }
        }

        /// <summary>
        /// Culture of the typed members; null means the current UI culture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        public static string BUY
        {
            get { return ResourceManager.GetString("BUY", Culture); }
        }

        public static string SELL
        {
            get { return ResourceManager.GetString("SELL", Culture); }
        }

        public static string PLACEORDERS
        {
            get { return ResourceManager.GetString("PLACEORDERS", Culture); }
        }

        public static string PRICE
        {
            get { return ResourceManager.GetString("PRICE", Culture); }
        }

        public static string CONFIRMORDER
        {
            get { return ResourceManager.GetString("CONFIRMORDER", Culture); }
        }

        public static string CONFIRM
        {
            get { return ResourceManager.GetString("CONFIRM", Culture); }
        }

        public static string PLEASEINPUTSTOCKCODE
        {
            get { return ResourceManager.GetString("PLEASEINPUTSTOCKCODE", Culture); }
        }

        public static string INVALIDSTOCKCODE
        {
            get { return ResourceManager.GetString("INVALIDSTOCKCODE", Culture); }
        }

        public static string PLEASEINPUTQUANTITY
        {
            get { return ResourceManager.GetString("PLEASEINPUTQUANTITY", Culture); }
        }

        public static string INVALIDQUANTITY
        {
            get { return ResourceManager.GetString("INVALIDQUANTITY", Culture); }
        }

        public static string PLEASEINPUTPRICE
        {
            get { return ResourceManager.GetString("PLEASEINPUTPRICE", Culture); }
        }

        public static string INVALIDPRICE
        {
            get { return ResourceManager.GetString("INVALIDPRICE", Culture); }
        }

        public static string PLEASEINPUTTRADINGPASSWORD
        {
            get { return ResourceManager.GetString("PLEASEINPUTTRADINGPASSWORD", Culture); }
        }

        public static string MODIFYORDER
        {
            get { return ResourceManager.GetString("MODIFYORDER", Culture); }
        }

        public static string MODIFYORDERSUCCESS
        {
            get { return ResourceManager.GetString("MODIFYORDERSUCCESS", Culture); }
        }

        public static string CANCELORDERQUESTION
        {
            get { return ResourceManager.GetString("CANCELORDERQUESTION", Culture); }
        }

        public static string DELETEORDER
        {
            get { return ResourceManager.GetString("DELETEORDER", Culture); }
        }

        public static string _1111202
        {
            get { return ResourceManager.GetString("1111202", Culture); }
        }

        public static string ALL
        {
            get { return ResourceManager.GetString("ALL", Culture); }
        }

        public static string BIL
        {
            get { return ResourceManager.GetString("BIL", Culture); }
        }

        public static string BUYFONTNORMAL
        {
            get { return ResourceManager.GetString("BUYFONTNORMAL", Culture); }
        }

        public static string CALLMARGIN
        {
            get { return ResourceManager.GetString("CALLMARGIN", Culture); }
        }

        public static string CANCEL
        {
            get { return ResourceManager.GetString("CANCEL", Culture); }
        }

        public static string CANCELLED
        {
            get { return ResourceManager.GetString("CANCELLED", Culture); }
        }

        public static string CASH_DIVIDEND
        {
            get { return ResourceManager.GetString("CASH_DIVIDEND", Culture); }
        }

        public static string CEIL
        {
            get { return ResourceManager.GetString("CEIL", Culture); }
        }

        public static string CHECKDATEREPORT
        {
            get { return ResourceManager.GetString("CHECKDATEREPORT", Culture); }
        }

        public static string CLOSE
        {
            get { return ResourceManager.GetString("CLOSE", Culture); }
        }

        public static string COMPLETED_RIGHT
        {
            get { return ResourceManager.GetString("COMPLETED_RIGHT", Culture); }
        }

        public static string DEBTFEE
        {
            get { return ResourceManager.GetString("DEBTFEE", Culture); }
        }

        public static string DELETEBENEFICARY
        {
            get { return ResourceManager.GetString("DELETEBENEFICARY", Culture); }
        }

        public static string DELETEODDLOT
        {
            get { return ResourceManager.GetString("DELETEODDLOT", Culture); }
        }

        public static string DETAIL
        {
            get { return ResourceManager.GetString("DETAIL", Culture); }
        }

        public static string DISTRIBUTED
        {
            get { return ResourceManager.GetString("DISTRIBUTED", Culture); }
        }

        public static string DOYOUWANTTOLOGOUT
        {
            get { return ResourceManager.GetString("DOYOUWANTTOLOGOUT", Culture); }
        }

        public static string ERRORCONNECT
        {
            get { return ResourceManager.GetString("ERRORCONNECT", Culture); }
        }

        public static string FLOOR
        {
            get { return ResourceManager.GetString("FLOOR", Culture); }
        }

        public static string FULLY_PAID
        {
            get { return ResourceManager.GetString("FULLY_PAID", Culture); }
        }

        public static string HASERRORDOWNLOAD
        {
            get { return ResourceManager.GetString("HASERRORDOWNLOAD", Culture); }
        }

        public static string LOGOUT
        {
            get { return ResourceManager.GetString("LOGOUT", Culture); }
        }

        public static string NOTIFICATION
        {
            get { return ResourceManager.GetString("NOTIFICATION", Culture); }
        }

        public static string NOTIFICATIONINPUT
        {
            get { return ResourceManager.GetString("NOTIFICATIONINPUT", Culture); }
        }

        public static string NOTIFY1
        {
            get { return ResourceManager.GetString("NOTIFY1", Culture); }
        }

        public static string NOTIFY2
        {
            get { return ResourceManager.GetString("NOTIFY2", Culture); }
        }

        public static string NOTIFYCLOSEAPP
        {
            get { return ResourceManager.GetString("NOTIFYCLOSEAPP", Culture); }
        }

        public static string NOT_CONFIRMED
        {
            get { return ResourceManager.GetString("NOT_CONFIRMED", Culture); }
        }

        public static string ORDERSUCCESS
        {
            get { return ResourceManager.GetString("ORDERSUCCESS", Culture); }
        }

        public static string PARTLY_PAID
        {
            get { return ResourceManager.GetString("PARTLY_PAID", Culture); }
        }

        public static string PENDING_FOR_TRADING
        {
            get { return ResourceManager.GetString("PENDING_FOR_TRADING", Culture); }
        }

        public static string REJECT
        {
            get { return ResourceManager.GetString("REJECT", Culture); }
        }

        public static string RIGHT_DA_DANG_KY_MUA
        {
            get { return ResourceManager.GetString("RIGHT_DA_DANG_KY_MUA", Culture); }
        }

        public static string RIGHT_DA_HUY_QUY
        {
            get { return ResourceManager.GetString("RIGHT_DA_HUY_QUY", Culture); }
        }

        public static string SAFE
        {
            get { return ResourceManager.GetString("SAFE", Culture); }
        }

        public static string SELLFONTNORMAL
        {
            get { return ResourceManager.GetString("SELLFONTNORMAL", Culture); }
        }

        public static string STATUS
        {
            get { return ResourceManager.GetString("STATUS", Culture); }
        }

        public static string STOCK_DIVIDEND_AND_STOCK_BONUS
        {
            get { return ResourceManager.GetString("STOCK_DIVIDEND_AND_STOCK_BONUS", Culture); }
        }

        public static string SUCCESS
        {
            get { return ResourceManager.GetString("SUCCESS", Culture); }
        }

        public static string SYMBOL
        {
            get { return ResourceManager.GetString("SYMBOL", Culture); }
        }

        public static string THEREWEREANERRORDURINGPROCESSING
        {
            get { return ResourceManager.GetString("THEREWEREANERRORDURINGPROCESSING", Culture); }
        }

        public static string TIMEOUTADVANCE
        {
            get { return ResourceManager.GetString("TIMEOUTADVANCE", Culture); }
        }

        public static string TODAYORDERSBOOK
        {
            get { return ResourceManager.GetString("TODAYORDERSBOOK", Culture); }
        }

        public static string UNREALIZED
        {
            get { return ResourceManager.GetString("UNREALIZED", Culture); }
        }

        public static string VOTING_RIGHTS
        {
            get { return ResourceManager.GetString("VOTING_RIGHTS", Culture); }
        }

        public static string WARNING
        {
            get { return ResourceManager.GetString("WARNING", Culture); }
        }

        public static string _1111156
        {
            get { return ResourceManager.GetString("1111156", Culture); }
        }

        public static string _1111157
        {
            get { return ResourceManager.GetString("1111157", Culture); }
        }

        public static string _1111158
        {
            get { return ResourceManager.GetString("1111158", Culture); }
        }

        public static string _1111159
        {
            get { return ResourceManager.GetString("1111159", Culture); }
        }

        public static string _1111160
        {
            get { return ResourceManager.GetString("1111160", Culture); }
        }

        public static string _1111161
        {
            get { return ResourceManager.GetString("1111161", Culture); }
        }

        public static string _1111162
        {
            get { return ResourceManager.GetString("1111162", Culture); }
        }

        public static string _1111163
        {
            get { return ResourceManager.GetString("1111163", Culture); }
        }

        public static string _1111164
        {
            get { return ResourceManager.GetString("1111164", Culture); }
        }

        public static string _1111168
        {
            get { return ResourceManager.GetString("1111168", Culture); }
        }

        public static string _1111180
        {
            get { return ResourceManager.GetString("1111180", Culture); }
        }

        public static string _1111181
        {
            get { return ResourceManager.GetString("1111181", Culture); }
        }

        public static string _1111191
        {
            get { return ResourceManager.GetString("1111191", Culture); }
        }

        public static string _1111192
        {
            get { return ResourceManager.GetString("1111192", Culture); }
        }

        public static string _1111194
        {
            get { return ResourceManager.GetString("1111194", Culture); }
        }

        public static string _1111198
        {
            get { return ResourceManager.GetString("1111198", Culture); }
        }

        public static string _1111199
        {
            get { return ResourceManager.GetString("1111199", Culture); }
        }

        public static string _1111203
        {
            get { return ResourceManager.GetString("1111203", Culture); }
        }

        public static string _1111210
        {
            get { return ResourceManager.GetString("1111210", Culture); }
        }

        public static string _1111217
        {
            get { return ResourceManager.GetString("1111217", Culture); }
        }

        public static string _1111219
        {
            get { return ResourceManager.GetString("1111219", Culture); }
        }

        public static string _1111226
        {
            get { return ResourceManager.GetString("1111226", Culture); }
        }

        public static string _1111233
        {
            get { return ResourceManager.GetString("1111233", Culture); }
        }

        public static string _1111269
        {
            get { return ResourceManager.GetString("1111269", Culture); }
        }

        public static string _1111271
        {
            get { return ResourceManager.GetString("1111271", Culture); }
        }

        public static string _1111272
        {
            get { return ResourceManager.GetString("1111272", Culture); }
        }

        public static string _1111295
        {
            get { return ResourceManager.GetString("1111295", Culture); }
        }
    }
}
