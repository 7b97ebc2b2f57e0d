/*
 * Builds keys by joining the parts, a dot and the current time as HHmmssfffff, e.g. "C01", "ABC"
 * and 1 at 09:05:03.12345 give "C01ABC1.09050312345".
 */
using System;

namespace QuateLor.Portable.Helpers
{
    public class MarginHelper
    {
        public static string GetStringMortgageSecuritiesKey(string clientCode, string stockCode, int type)
        {
            return clientCode + stockCode + type + "." + DateTime.Now.ToString("HHmmssfffff");
        }
        public static string GetStringPay_RenewKey(string contractNo)
        {
            return contractNo + "." + DateTime.Now.ToString("HHmmssfffff");
        }
    }
}
