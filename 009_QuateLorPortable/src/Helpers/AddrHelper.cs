/*
 * Holds the bank, province and branch picked last, and whether the pick is for the transfer or the
 * beneficiary side, as static state shared across pages.
 */
using QuateLor.Portable.Models;
using Newtonsoft.Json.Linq;

namespace QuateLor.Portable.Helpers
{
    public class AddrHelper
    {
        public enum ChooseBank
        {
            Transfer,
            Beneficiary
        }
        public static ChooseBank SwitchBank { get; set; }
        public static BankInfo Bank { get; set; }
        public static ProvinceInfo Province { get; set; }
        public static BranchInfo Branch { get; set; }       
    }
}
