/*
 * Spells numbers as words and parses or shortens numeric strings. ConvertWholeNumber spells a
 * rounded amount in Vietnamese and appends "đồng", walking the digits from the highest place down
 * and taking words from three fixed tables. ConvertWholeNumberEn names the leading digit group
 * with a hundred, thousand, million or billion word and recurses on both parts, using onesEn and
 * tensEn for one- and two-digit pieces. ConvertToDouble and ConvertStringToCollapseString turn
 * text into a double or a whole-billions figure; their parse failures return 0 or the original
 * text.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using System;
using System.Globalization;


namespace QuateLor.Portable.Helpers
{
    public class NumberHelpers
    {
        /// <summary>
        /// Maps one digit's text to its capitalised Vietnamese word. "0" and any value outside 1–9
        /// give an empty string, and non-numeric text makes Convert.ToInt32 throw.
        /// </summary>
        private static String ones(String Number)
        {
            var _Digit = Convert.ToInt32(Number);
            String name = "";

            switch (_Digit)
            {
                case 1:
                    name = "Một";
                    break;
                case 2:
                    name = "Hai";
                    break;
                case 3:
                    name = "Ba";
                    break;
                case 4:
                    name = "Bốn";
                    break;
                case 5:
                    name = "Năm";
                    break;
                case 6:
                    name = "Sáu";
                    break;
                case 7:
                    name = "Bảy";
                    break;
                case 8:
                    name = "Tám";
                    break;
                case 9:
                    name = "Chín";
                    break;
            }
            return name;
        }

        /// <summary>
        /// Names 10–19 and the round tens directly. Any other positive value is split into its
        /// first character plus "0" and the rest, e.g. "47" gives tens("40") + " " + ones("7").
        /// Zero or negative input leaves name null.
        /// </summary>
        private static String tens(String Number)
        {
            var _Digit = Convert.ToInt32(Number);
            String name = null;
            switch (_Digit)
            {
                case 10:
                    name = "Mười";
                    break;
                case 11:
                    name = "Mười Một";
                    break;
                case 12:
                    name = "Mười Hai";
                    break;
                case 13:
                    name = "Mười Ba";
                    break;
                case 14:
                    name = "Mười Bốn";
                    break;
                case 15:
                    name = "Mười Lăm";
                    break;
                case 16:
                    name = "Mười Sáu";
                    break;
                case 17:
                    name = "Mười Bảy";
                    break;
                case 18:
                    name = "Mười Tám";
                    break;
                case 19:
                    name = "Mười Chín";
                    break;
                case 20:
                    name = "Hai Mươi";
                    break;
                case 30:
                    name = "Ba Mươi";
                    break;
                case 40:
                    name = "Bốn Mươi";
                    break;
                case 50:
                    name = "Năm Mươi";
                    break;
                case 60:
                    name = "Sáu Mươi";
                    break;
                case 70:
                    name = "Bảy Mươi";
                    break;
                case 80:
                    name = "Tám Mươi";
                    break;
                case 90:
                    name = "Chín Mươi";
                    break;
                default:
                    if (_Digit > 0)
                    {
                        name = tens(Number.Substring(0, 1) + "0") + " " + ones(Number.Substring(1));
                    }
                    break;
            }
            return name;
        }

        /// <summary>
        /// Spells a whole amount in Vietnamese, e.g. "1250" gives "Một ngàn hai trăm năm mươi
        /// đồng". Each digit is treated by its place within a three-digit group (hundreds, tens,
        /// units), and the group name follows the group's units digit.
        /// </summary>
        public static String ConvertWholeNumber(String Number)
        {
            try
            {
                var word = "";

                // Parses with the current culture; a parse failure lands in the catch and yields
                // an empty string.
                var value = decimal.Parse(Number);
                // Rounds to a whole number with the default to-even midpoint rule, e.g. 2.5
                // becomes 2 and 3.5 becomes 4.
                value = Math.Round(value, 0);

                string[] unitNumbers = new string[] { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
                // Indexed by digit. [0] "lẻ" fills an empty tens place. [1] "mốt" replaces "một"
                // as a units digit after tens of 2 or more, and [5] "lăm" replaces "năm" after any
                // non-zero tens.
                string[] placeValues = new string[] { "lẻ", "mốt", "", "", "", "lăm" };
                // Indexed by position i. i % 3 == 1 gives "mươi" and i % 3 == 2 gives "trăm". A
                // group's units position reads partNames[i] directly: 3 ngàn, 6 triệu, 9 tỷ, 12
                // ngàn, 15 triệu. A 19-digit number reaches index 18 and ends in the catch.
                string[] partNames = new string[] { "", "mươi", "trăm", "ngàn", "", "", "triệu", "", "", "tỷ", "", "", "ngàn", "", "", "triệu" };


                var strValue = value.ToString();

                // The digits are stored reversed, so decValue[i] is the digit of 10^i. For
                // example, "1250" gives [0, 5, 2, 1], and the loop runs from i = 3 down to 0.
                var decValue = new int[strValue.Length];
                var len = decValue.Length;
                for (var i = 0; i < len; i++)
                {
                    // A minus sign is not a digit, so a negative amount throws here and returns an
                    // empty string.
                    decValue[len - 1 - i] = System.Convert.ToInt32(strValue.Substring(i, 1));
                }

                for (var i = len - 1; i >= 0; i--)
                {
                    var number = decValue[i];


                    // A group whose three digits are all zero adds nothing here. Otherwise a zero
                    // hundreds digit still falls to the default, so 1050 reads "một ngàn không
                    // trăm năm mươi".
                    if (i % 3 == 2)
                    {
                        if (number == 0 &&
                            decValue[i - 1] == 0 && decValue[i - 2] == 0)
                            continue;
                    }
                    else if (i % 3 == 1)
                    {
                        // A zero tens digit is silent when the units digit is also zero, and "lẻ"
                        // otherwise, so 105 reads "một trăm lẻ năm".
                        if (number == 0)
                        {
                            if (decValue[i - 1] == 0) continue;
                            word += " " + placeValues[decValue[i]];
                            continue;
                        }
                        else if (number == 1)
                        {
                            // A tens digit of 1 is "mười" with no "mươi", e.g. 15 gives "mười
                            // lăm".
                            word += " mười";
                            continue;
                        }
                    }
                    else if (i != len - 1)
                    {
                        // These special cases skip the number's leading digit, which always takes
                        // the plain word in the default below.
                        if (number == 0)
                        {
                            // A zero units digit still adds the group name unless the whole group
                            // is zero. Position 9 always adds "tỷ", so 10^12 reads "một ngàn tỷ".
                            // A group with no hundreds digit keeps its name, as in 20000 → "hai
                            // mươi ngàn".
                            if (i != 9 && i + 2 <= len - 1 && decValue[i + 2] == 0 && decValue[i + 1] == 0) continue;
                            word += " " + (i % 3 == 0 ? partNames[i] : partNames[i % 3]);
                            continue;
                        }
                        else if (number == 1)
                        {
                            // Units 1 is "một" after tens 0 or 1 (101, 11) and "mốt" after higher
                            // tens, e.g. 21 → "hai mươi mốt".
                            word += " " + ((decValue[i + 1] == 1 || decValue[i + 1] == 0) ? unitNumbers[decValue[i]] : placeValues[decValue[i]]);
                            word += " " + (i % 3 == 0 ? partNames[i] : partNames[i % 3]);
                            continue;
                        }
                        else if (number == 5 && decValue[i + 1] != 0)
                        {
                            // Units 5 after a non-zero tens is "lăm" (25 → "hai mươi lăm"). After
                            // tens 0 it stays "năm" through the default.
                            word += " " + placeValues[decValue[i]];
                            word += " " + (i % 3 == 0 ? partNames[i] : partNames[i % 3]);
                            continue;
                        }
                    }
                    // Default: the digit's word followed by its place or group name. At position 0
                    // that name is "", which leaves a trailing space.
                    word += (word == "" ? " " : " ") + unitNumbers[decValue[i]];
                    word += " " + (i % 3 == 0 ? partNames[i] : partNames[i % 3]);
                }

                // A trailing space comes from the empty name at position 0, so "đồng" is joined
                // without adding a second space.
                if (word[word.Length - 1] != ' ')
                    word += " đồng";
                else
                    word += "đồng";
                if (word.Length > 2)
                {
                    // Every append starts with a space, so upper-casing the first two characters
                    // capitalises the first letter (" hai" → " Hai"). Trim then removes the space.
                    var lastValue = word.Substring(0, 2).ToUpper();
                    word = word.Substring(2);
                    word = lastValue + word;
                }


                return word.Trim().Replace("lẻ", "lẻ").Replace("mươi", "mươi").Replace("trăm", "trăm").Replace("mười", "mười");
            }
            catch
            {
                return "";
            }
        }

        private static String onesEn(String Number)
        {
            var _Digit = Convert.ToInt32(Number);
            String name = "";
            switch (_Digit)
            {
                case 1:
                    name = "One";
                    break;
                case 2:
                    name = "Two";
                    break;
                case 3:
                    name = "Three";
                    break;
                case 4:
                    name = "Four";
                    break;
                case 5:
                    name = "Five";
                    break;
                case 6:
                    name = "Six";
                    break;
                case 7:
                    name = "Seven";
                    break;
                case 8:
                    name = "Eight";
                    break;
                case 9:
                    name = "Nine";
                    break;
            }
            return name;
        }

        private static String tensEn(String Number)
        {
            var _Digit = Convert.ToInt32(Number);
            String name = null;
            switch (_Digit)
            {
                case 10:
                    name = "Ten";
                    break;
                case 11:
                    name = "Eleven";
                    break;
                case 12:
                    name = "Twelve";
                    break;
                case 13:
                    name = "Thirteen";
                    break;
                case 14:
                    name = "Fourteen";
                    break;
                case 15:
                    name = "Fifteen";
                    break;
                case 16:
                    name = "Sixteen";
                    break;
                case 17:
                    name = "Seventeen";
                    break;
                case 18:
                    name = "Eighteen";
                    break;
                case 19:
                    name = "Nineteen";
                    break;
                case 20:
                    name = "Twenty";
                    break;
                case 30:
                    name = "Thirty";
                    break;
                case 40:
                    name = "Fourty";
                    break;
                case 50:
                    name = "Fifty";
                    break;
                case 60:
                    name = "Sixty";
                    break;
                case 70:
                    name = "Seventy";
                    break;
                case 80:
                    name = "Eighty";
                    break;
                case 90:
                    name = "Ninety";
                    break;
                default:
                    if (_Digit > 0)
                    {
                        name = tensEn(Number.Substring(0, 1) + "0") + " " + onesEn(Number.Substring(1));
                    }
                    break;
            }
            return name;
        }

        /// <summary>
        /// Spells a positive integer string in English by splitting off the part above the
        /// hundreds, thousands, millions or billions and recursing. For example, "12367" becomes
        /// En("12") + " thousand " + En("367"), giving "Twelve thousand Three hundred Sixty Seven".
        /// </summary>
        public static String ConvertWholeNumberEn(String Number)
        {
            var word = "";
            try
            {
                bool beValue = false;
                // Zero and negative values return an empty string, and non-numeric text does the
                // same through the catch.
                if (Convert.ToDouble(Number) > 0)
                {

                    Number.StartsWith("0");

                    var nDigit = Number.Length;
                    var nPosition = 0;
                    string sGroup = "";
                    // Lengths over 12 set beValue without a word, so the result is empty.
                    switch (nDigit)
                    {
                        case 1:
                            word = onesEn(Number);
                            beValue = true;
                            break;
                        case 2:
                            word = tensEn(Number);
                            beValue = true;
                            break;
                        case 3:
                            nPosition = (nDigit % 3) + 1;
                            sGroup = " hundred ";
                            break;
                        case 4:
                        case 5:
                        case 6:
                            nPosition = (nDigit % 4) + 1;
                            sGroup = " thousand ";
                            break;
                        case 7:
                        case 8:
                        case 9:
                            nPosition = (nDigit % 7) + 1;
                            sGroup = " million ";
                            break;
                        case 10:
                        case 11:
                        case 12:
                            nPosition = (nDigit % 10) + 1;
                            sGroup = " billion ";
                            break;
                        default:
                            beValue = true;
                            break;
                    }

                    if (!beValue)
                    {
                        if ((Convert.ToDouble(Number.Substring(0, nPosition)) != 0) && (Number.Substring(nPosition) != "0"))
                        {
                            try
                            {
                                word = ConvertWholeNumberEn(Number.Substring(0, nPosition)) +
                                sGroup + ConvertWholeNumberEn(Number.Substring(nPosition));
                            }
                            catch
                            {

                            }
                        }
                        else
                        {
                            // A zero leading part drops the group word. Inside "2050", the
                            // remainder "050" becomes En("0") + En("50") = "Fifty", giving "Two
                            // thousand Fifty".
                            word = ConvertWholeNumberEn(Number.Substring(0, nPosition)) +
                                 ConvertWholeNumberEn(Number.Substring(nPosition));
                        }
                    }

                    // Clears a result made of the group word alone.
                    if (word.Trim().Equals(sGroup.Trim()))
                        word = "";
                }
            }
            catch
            {

            }

            return word;
        }

        /// <summary>
        /// Convert string to double number
        /// </summary>
        /// <param name="numberString"></param>
        /// <returns></returns>
        public static double ConvertToDouble(String numberString)
        {
            if (numberString == null || String.IsNullOrWhiteSpace(numberString))
            {
                return 0;
            }
            // Accepts signs, exponents, thousands separators and surrounding whitespace in the
            // AppSettings.EnglishCultureInfo format. Null, blank or unparseable text returns 0,
            // which callers cannot tell apart from a real zero.
            var style = NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent | NumberStyles.AllowLeadingSign | NumberStyles.AllowLeadingWhite | NumberStyles.AllowThousands | NumberStyles.AllowTrailingWhite;

            if (Double.TryParse(numberString, style, AppSettings.EnglishCultureInfo, out var number))
            {
                return number;
            }
            return 0;
        }

        /// <summary>
        /// Scales to whole billions with to-even rounding. With "," and "." as separators,
        /// "12345678901234" becomes 12346, formats as "12,346.00" and returns "12,346". Null or
        /// empty text comes back unchanged, and so does text that fails to convert, after its error
        /// is tracked.
        /// </summary>
        public static string ConvertStringToCollapseString(string number, IPropertyService propertyService)
        {
            if (!string.IsNullOrEmpty(number))
            {
                try
                {
                    var n = Math.Round(Convert.ToDecimal(number) / 1000000000);
                    var txt = n.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
                    return txt;
                }
                catch (Exception ex)
                {
                    QuateLor.Portable.Helpers.Appcenter.CrashesHelper.TrackError(ex);
                }
            }
            return number;
        }
    }
}
