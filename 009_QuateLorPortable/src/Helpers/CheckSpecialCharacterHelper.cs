using QuateLor.Portable.Resources;
using Prism.Services;
using System;
using System.Text.RegularExpressions;

namespace QuateLor.Portable.Helpers
{
    /// <summary>
    /// Keeps only letters, digits, underscore, space, dot and comma.
    /// </summary>
    class CheckSpecialCharacterHelper
    {
        //Nếu toàn bộ ký tự trong chuỗi nằm trong dãy ký tự mong muốn thì trả về isMatch là true.
        //Nếu chuỗi chứa 1 ký tự không nằm trong dãy cho phép thì isMatch là false.
        public static string CheckSpecialCharacter(string str, IPageDialogService pageDialogService)
        {
            Regex regex = new Regex("^[a-zA-Z0-9_ .,]*$");

            if (regex.IsMatch(str))
            {
                return str;
            }
            else
            {
                // Strips every disallowed character and warns the user once; the alert is not
                // awaited, so the cleaned string returns immediately.
                var afterReplaceStr = Regex.Replace(str, "[^a-zA-Z0-9_ .,]", string.Empty);
                pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.NOTIFICATIONINPUT, "OK");
                return afterReplaceStr;
            }
        }

    }
}
