/*
 * Translates Vietnamese corporate-action labels into AppResources strings for display. Each method
 * compares its input with fixed Vietnamese literals by exact, case-sensitive equality and returns
 * the matching resource string. Any other input, including null, is returned unchanged.
 */
using QuateLor.Portable.Resources;
using Xamarin.Forms;

namespace QuateLor.Portable.Helpers
{
    public class RightExerciseHelper
    {
        public static string CorporateActionType(string str)
        {
            var strConvert = str;
            switch (str)
            {
                // An exact match is required, so any difference in wording, spacing or accent
                // encoding falls to the default and the Vietnamese text is shown.
                case "Quyền nhận lãi, vốn gốc trái phiếu và cổ tức cổ phiếu bằng tiền":
                    strConvert = AppResources.CASH_DIVIDEND;
                    break;
                case "Quyền nhận cổ tức bằng cổ phiếu, cổ phiếu thưởng":
                    strConvert = AppResources.STOCK_DIVIDEND_AND_STOCK_BONUS;
                    break;
                default: strConvert = str; break;
            }
            return strConvert;
        }

        /// <summary>
        /// Maps ten status labels to resources; unmatched input comes back as given.
        /// </summary>
        public static string RightsStatus(string str)
        {
            var strConvert = "";
            switch (str)
            {
                case "Chưa thực hiện":
                    strConvert = AppResources.UNREALIZED;
                    break;
                case "Từ chối quyền":
                    strConvert = AppResources.REJECT;
                    break;
                case "Đã nộp một phần":
                    strConvert = AppResources.PARTLY_PAID;
                    break;
                case "Đã nộp đủ tiền":
                    strConvert = AppResources.FULLY_PAID;
                    break;
                case "Chờ giao dịch":
                    strConvert = AppResources.PENDING_FOR_TRADING;
                    break;
                case "Đã phân bổ":
                    strConvert = AppResources.DISTRIBUTED;
                    break;
                case "Đã hủy quyền":
                    strConvert = AppResources.RIGHT_DA_HUY_QUY;
                    break;
                case "Đã đăng ký mua":
                    strConvert = AppResources.RIGHT_DA_DANG_KY_MUA;
                    break;
            

                case "Chưa chốt danh sách":
                    strConvert = AppResources.NOT_CONFIRMED;
                    break;

                // This literal has two spaces after "chốt", so a status written with one space is
                // not translated.
                case "Đã chốt  Ds gửi TT Lưu ký":
                    strConvert = AppResources.COMPLETED_RIGHT;
                    break;


                default: strConvert = str; break;
            }
            return strConvert;
        }

        public static string NameofCorporateActions(string str)
        {
            var strConvert = "";
            if (str == "Quyền bỏ phiếu")
            {
                strConvert = AppResources.VOTING_RIGHTS;
            }
            else
            {
                strConvert = str;
            }

            return strConvert;
        }
    }
}
