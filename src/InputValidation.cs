/*
 * Regex checks for user names, QQ numbers, digits, comma lists and positive decimals, plus
 * out-overloads that, when the whole string fails, rebuild a string from the characters that pass
 * a one-character test. KeepInBox writes such a filtered result back into a TextBox.
 */
using System.Text.RegularExpressions;
using System.Text;

namespace demo2
{
    /// <summary>
    /// 输入内容的验证
    /// </summary>
    internal static class InputValidation
    {
        /// <summary>
        /// 验证是否用户名
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public static bool IsTrueUserNamer(string userName)
        {
            // The whole name: 4 to 18 letters, digits or underscores.
            return Regex.IsMatch(userName, @"^[0-9a-zA-Z_]{4,18}$");
        }

        /// <summary>
        /// Matches exactly one letter, digit or underscore; IsUserName applies it to each
        /// character.
        /// </summary>
        public static bool IsTrueUserNamerKey(string userName)
        {
            return Regex.IsMatch(userName, @"^[0-9a-zA-Z_]$");
        }


        public static bool IsTrueQQ(string QQ)
        {
            // Five to fourteen digits and nothing else.
            return Regex.IsMatch(QQ, @"^[0-9]{5,14}$");
        }

        /// <summary>
        /// 是否是数字
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static bool IsNumber(string num)
        {
            // The star lets an empty string match, so "" returns true.
            return Regex.IsMatch(num, "^[0-9]*$");
        }
        /// <summary>
        /// 是否是字母和数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNumbersAndLetters(string str)
        {
            // Matches a single letter or digit only; "a1" returns false.
            return Regex.IsMatch(str, "^[0-9a-zA-Z]$");
        }

        /// <summary>
        /// 验证是否数字   返回符合要求的数字
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static bool IsNumber(string number, out string strNum)
        {
            StringBuilder strNumber = new StringBuilder();
            // When number is all digits it is returned unchanged whatever its length; otherwise
            // only the digits among its first 14 characters are kept, e.g. "12a34" gives "1234"
            // and the method returns false.
            bool isNumber = IsNumber(number);
            if (!isNumber)
            {
                for (int i = 0; i < number.Length && i < 14; i++)
                {
                    if (IsNumber(number[i].ToString()))
                    {
                        strNumber.Append(number[i].ToString());
                    }
                }
                strNum = strNumber.ToString();
            }
            else
            {
                strNum = number;
            }
            return isNumber;
        }

        /// <summary>
        /// 验证字符串是否为整数数字和逗号
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNumberOrComma(string str)
        {
            // One or more digits and commas; the out overload also tests one character at a time.
            return Regex.IsMatch(str, "^[0-9,]+$");
        }
        /// <summary>
        /// 验证字符串是否为整数数字或者逗号  返回符合要求的
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static bool IsNumberOrComma(string number, out string strNum)
        {
            // The full-width comma becomes an ASCII comma first, so both count as valid and strNum
            // holds only ASCII commas; e.g. "1，2;3" becomes "1,2;3", fails, and gives "1,23".
            number = number.Replace("，", ",");
            StringBuilder strNumber = new StringBuilder();
            bool isNumber = IsNumberOrComma(number);
            if (!isNumber)
            {
                for (int i = 0; i < number.Length; i++)
                {
                    if (IsNumberOrComma(number[i].ToString()))
                    {
                        strNumber.Append(number[i].ToString());
                    }
                }
                strNum = strNumber.ToString();
            }
            else
            {
                strNum = number;
            }
            return isNumber;
        }

        /// <summary>
        /// 验证是否是浮点数
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsPositiveFloat(string str)
        {
            // Digits with no leading zero (or a lone 0), then an optional dot followed by one or
            // more digits: "0.5" and "12" match, "01" and "1." do not.
            return Regex.IsMatch(str, @"^(?:[1-9]\d*|0)(?:\.\d+)?$");
        }

        /// <summary>
        /// 验证是否是数字或者点
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsPointOrNumber(string str)
        {
            // Only the end is anchored, so this tests the last character; on a one-character
            // string it checks that character is a digit or a dot.
            return Regex.IsMatch(str, "[0-9.]$");
        }

        /// <summary>
        /// 验证是否是浮点数
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static bool IsPositiveFloat(string number, out string strNum)
        {
            StringBuilder strNumber = new StringBuilder();
            bool isNumber = IsPositiveFloat(number);
            if (!isNumber)
            {
                for (int i = 0; i < number.Length && i < 14; i++)
                {
                    // Before each character the text gathered so far is checked, and the scan
                    // stops once it is non-empty and not a valid float; "12a" fails as a whole and
                    // gives "12".
                    if (!string.IsNullOrEmpty(strNumber.ToString()) && !IsPositiveFloat(strNumber.ToString()))
                    {
                        break;
                    }
                    if (IsPointOrNumber(number[i].ToString()))
                    {
                        strNumber.Append(number[i].ToString());
                    }
                }
                strNum = strNumber.ToString();
            }
            else
            {
                strNum = number;
            }
            return isNumber;
        }


        /// <summary>
        /// Puts the text that a filter left back into the box, with the caret at its end.
        /// </summary>
        public static void KeepInBox(System.Windows.Forms.TextBox box, string text)
        {
            // Setting Text raises TextChanged, so returning when nothing changed keeps a filter
            // run from that event from setting it again.
            if (text == box.Text) return;
            box.Text = text;
            // Puts the caret after the last character instead of where replacing Text leaves it.
            box.SelectionStart = text.Length;
        }

        /// <summary>
        /// Writes str unchanged when it is a valid name; otherwise keeps the letters, digits and
        /// underscores among its first 18 characters, e.g. "ab-cd" gives "abcd". The result can
        /// still be shorter than four characters, and nothing is returned.
        /// </summary>
        public static void IsUserName(string str, out string outStr)
        {
            StringBuilder strNumber = new StringBuilder();
            var IsOk = IsTrueUserNamer(str);
            if (!IsOk)
            {
                for (int i = 0; i < str.Length && i < 18; i++)
                {
                    if (IsTrueUserNamerKey(str[i].ToString()))
                    {
                        strNumber.Append(str[i].ToString());
                    }
                }
                outStr = strNumber.ToString();
            }
            else
            {
                outStr = str;
            }
        }

    }
}
