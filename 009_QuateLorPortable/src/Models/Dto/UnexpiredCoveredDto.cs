/*
 * Adds display text for two coded fields of UnexpiredCoveredModel. Listed codes written as "n.0"
 * map to localised resource strings, and any other value is returned unchanged.
 */
using System;
using QuateLor.Portable.Models.AccountManagement;

namespace QuateLor.Portable.Models.Dto
{
    public class UnexpiredCoveredDto: UnexpiredCoveredModel
    {
        /// <summary>
        /// Equals is an ordinal string comparison, so only the exact text matches. For example,
        /// "1.0" maps to a resource, while "1" or "1.00" falls through and is returned as is.
        /// </summary>
        public string SecurityTypeExtend
        {
            get
            {
                if (SecurityType.Equals("1.0"))
                {
                    return Resources.AppResources._1111156;
                }

                if (SecurityType.Equals("3.0"))
                {
                    return Resources.AppResources._1111157;
                }

                if (SecurityType.Equals("7.0"))
                {
                    return Resources.AppResources._1111158;
                }

                if (SecurityType.Equals("8.0"))
                {
                    return Resources.AppResources._1111159;
                }

                return SecurityType;
            }
        }

        /// <summary>
        /// Same pattern for SettleStatus, with three recognised codes. Any other value passes
        /// through unchanged.
        /// </summary>
        public string SettleStatusExtend
        {
            get
            {
                if (SettleStatus.Equals("0.0"))
                {
                    return Resources.AppResources._1111160;
                }

                if (SettleStatus.Equals("1.0"))
                {
                    return Resources.AppResources._1111161;
                }

                if (SettleStatus.Equals("9.0"))
                {
                    return Resources.AppResources._1111162;
                }

                return SettleStatus;
            }
        }
    }

}
