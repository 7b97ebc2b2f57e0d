/*
 * Maps exchange aliases to one code and picks an order's price step. GetPriceStep compares
 * exchanges through GetExchange, so "HOSE", "hose" and "HOSTC" are treated alike. It then chooses
 * the step from stockType and, for the HSX group, from price.
 */
using System;

namespace QuateLor.Portable.Helpers
{
    public static class StockHelper
    {
        public static double GetPriceStep(string exchange, double price, long stockType)
        {
            if (exchange == null || string.IsNullOrEmpty(exchange)) return 0;

            if (GetExchange(exchange) == GetExchange("HNX") ||
                    GetExchange(exchange) == GetExchange("UPCOM"))
            {
                // On HNX and UPCOM, type 2 steps by 0.1 and all other types by 0.001.
                if (stockType == 2) return 0.1;
                else return 0.001;
            }
            else if (GetExchange(exchange) == GetExchange("HOSE"))
            {
                if (stockType == 2 || stockType == 3)
                {
                    // Bands are inclusive: 10000 gives 0.01, 49950 gives 0.05 and 49960 gives 0.1.
                    if (price <= 10000)
                        return 0.01;
                    else if (price <= 49950)
                        return 0.05;
                    else
                        return 0.1;

                }
                else if (stockType == 6 || stockType == 7)
                {
                    return 0.01;
                }
            }
            // Other exchanges, and HSX types other than 2, 3, 6 and 7, get 0.
            return 0;
        }

        public static string GetExchange(string exchange)
        {
            switch (exchange.ToUpper())
            {
                // #Rule-13: Tích hợp trả response dạng mới
                case "HSX":
                case "HOSE":
                case "HOSTC":
                    return "HSX";
                case "HNX":
                case "HNX.LISTED":
                case "HASTC":
                    return "HNX.LISTED";
                case "UPCOM":
                case "HNX.UPCOM":
                    return "HNX.UPCOM";

                default:
                    return "";
            }
        }
    }
}
