/*
 * Turns the per-product status strings from AccountHelper into a registration verdict. The
 * single-product Check treats status "1" or "5" as registered. EzMarginPro instead expects "2" or
 * "5", and EzFuture "4" or "5". "-1" (AccountHelper's not-found or failed value), an empty status
 * or an exception give LostData, and any other value gives UnRegister. EzMortgage is answered from
 * the EzMargin status using the default codes. The list overload returns Register as soon as any
 * product matches its codes.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Helpers
{
    public class CheckServiceHelper
    {
        public enum CheckProductRegister
        {
            Register,
            UnRegister,
            LostData
        }
        public static async Task<CheckProductRegister> Check(string nameService)
        {
            try
            {
                var statue = "1";
                var statue2 = "5";
                // Example: for EzMortgage, an EzMargin status of "5" gives Register, "3" gives
                // UnRegister and "-1" gives LostData.
                if (nameService == "EzMortgage")
                {
                    var status1 = await AccountHelper.Instance().GetValue("EzMargin");
                    if (!string.IsNullOrEmpty(status1))
                    {
                        if (status1 == statue || status1 == statue2)
                        {
                            return CheckProductRegister.Register;
                        }
                        else if (status1 == "-1")
                        {
                            return CheckProductRegister.LostData;
                        }
                        else
                        {
                            return CheckProductRegister.UnRegister;
                        }
                    }
                    // Reached when the status is null or empty.
                    return CheckProductRegister.LostData;
                }

                if (nameService == "EzMarginPro")
                {
                    statue = "2";
                }

                if (nameService == "EzFuture")
                {
                    statue = "4";
                }

                // Example: EzFuture with status "1" gives UnRegister, because its code is "4"; a
                // product with no special case and status "1" gives Register.
                var status = await AccountHelper.Instance().GetValue(nameService);
                if (!string.IsNullOrEmpty(status))
                {
                    if (status == statue || status == statue2)
                    {
                        return CheckProductRegister.Register;
                    }
                    else if (status == "-1")
                    {
                        return CheckProductRegister.LostData;
                    }
                    else
                    {
                        return CheckProductRegister.UnRegister;
                    }
                }
                return CheckProductRegister.LostData;
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            return CheckProductRegister.LostData;
             
        }

        /// <summary>
        /// Unlike the single-product check, this overload does not separate "-1" or empty statuses:
        /// non-matching products are skipped, and an empty list or no match returns UnRegister.
        /// Only an exception, such as a null list, gives LostData. EzMortgage gets no special case
        /// here.
        /// </summary>
        public static async Task<CheckProductRegister> Check(List<string> products)
        {
            try
            {
                for (int i = 0; i < products.Count; i++)
                {
                    var statue = "1";
                    var statue2 = "5";

                    var nameService = products[i];
                    
                    if (nameService == "EzMarginPro")
                    {
                        statue = "2";
                    }

                    if (nameService == "EzFuture")
                    {
                        statue = "4";
                    }

                    // GetValue reuses AccountHelper's cached list once it holds entries, so the
                    // service is asked again only while that list is missing or empty.
                    var status = await AccountHelper.Instance().GetValue(nameService);
                    if (!string.IsNullOrEmpty(status))
                    {
                        if (status == statue || status == statue2)
                        {
                            return CheckProductRegister.Register;
                        }
                    }
                }
                return CheckProductRegister.UnRegister;
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            return CheckProductRegister.LostData;
        }
    }
}
