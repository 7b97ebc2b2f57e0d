using QuateLor.Portable.Resources;

namespace QuateLor.Portable.Models.AccountManagement
{
    /// <summary>
    /// A line of the custody fee history: the month (Date), the kind of securities (LOAICK1,
    /// the gateway's code, or "TOTAL" for a month's total), the securities held, the fee and
    /// whether it is paid (Status "1") or still owed ("0").
    /// </summary>
    public class FeeHistoryDto
    {
        public string Date { get; set; }
        public string LOAICK1 { get; set; }
        public string TotalSecurities { get; set; }
        public string Money { get; set; }
        public string Status { get; set; }

        public string SecuritiesExtend
        {
            get
            {
                switch (LOAICK1)
                {
                    case "TOTAL":
                        return AppResources.ResourceManager.GetString("TOTAL", AppResources.Culture);
                    case "1.0":
                        return AppResources._1111156;
                    case "3.0":
                        return AppResources._1111157;
                    case "7.0":
                        return AppResources._1111158;
                    case "8.0":
                        return AppResources._1111159;
                    default:
                        return LOAICK1;
                }
            }
        }
    }
}
