/*
 * Turns loosely formatted date text into a DateTime, or null when it cannot. All-digit input is
 * read as yyyyMMdd, or as yyMMdd with the two-digit year expanded by ConvertTwoDigitYear. Any
 * other text is tried in order against a fixed list of dash and Chinese year-month-day patterns.
 */
using System;
using System.Globalization;
using System.Linq;

namespace CYVEZO.Utilities
{
    public static class DateParser
    {
        // 解析灵活日期，支持格式：yyyyMMdd、yyMMdd、yyyy-MM-dd、yyyy年MM月dd日等
        public static DateTime? ParseFlexibleDate(string input)
        {
            // Null, empty or whitespace-only text gives null instead of throwing.
            if (string.IsNullOrWhiteSpace(input))
                return null;

            input = input.Trim();

            // 处理纯数字格式（如20250818或250818）
            if (input.All(char.IsDigit))
            {
                // 处理8位格式（yyyyMMdd）
                if (input.Length == 8)
                {
                    // 尝试解析8位格式（yyyyMMdd）
                    if (DateTime.TryParseExact(input, "yyyyMMdd",
                        CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime result8))
                        return result8;
                }
                // 处理6位格式（yyMMdd）
                else if (input.Length == 6)
                {
                    // 小于30按2000年后处理
                    string newInput = ConvertTwoDigitYear(input.Substring(0, 2)) + input.Substring(2);

                    // 解析转换后的8位格式
                    if (DateTime.TryParseExact(newInput, "yyyyMMdd",
                        CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime result))
                        return result;
                }

                // Digit strings of any other length, such as seven digits, end here. So does an 8-
                // or 6-digit string that is not a real date, like "20251318". None of these are
                // tried against the patterns below.
                return null; // 仅含数字但无法解析
            }

            // 其他格式按原顺序解析
            string[] formats = {
            "yyyy-MM-dd",
            "yyyy-M-d",
            "yyyy年MM月dd日",
            "yyyy年M月d日",
            "yyyy年M月dd日",
            "yyyy年MM月d日"
        };

            foreach (var format in formats)
            {
                // The first pattern that fits wins. "2025-8-1" fails "yyyy-MM-dd", whose MM needs
                // two digits, and then matches "yyyy-M-d".
                if (DateTime.TryParseExact(input, format,
                    CultureInfo.CurrentCulture,
                    DateTimeStyles.None,
                    out DateTime result))
                    return result;
            }

            return null;
        }

        // 辅助方法：转换两位数字年份
        private static string ConvertTwoDigitYear(string twoDigitYear)
        {
            // Example: "25" becomes "2025" and "30" becomes "1930", so "250818" parses as 18
            // August 2025.
            int year = int.Parse(twoDigitYear);
            // 规则：00-29视为2000年代，30-99视为1900年代
            return year >= 0 && year <= 29 ? $"20{year:D2}" : $"19{year:D2}";
        }
    }
}
