// Stand-in for Sunny.UI (not served by NuGet): the string/date/collection helpers and localized texts the code uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace Sunny.UI
{
    public static class StringEx
    {
        public static bool IsNullOrEmpty(this string s) => string.IsNullOrEmpty(s);

        public static int ToInt(this string s, int defaultValue = 0) => int.TryParse(s, out var v) ? v : defaultValue;

        public static short ToShort(this string s) => short.TryParse(s, out var v) ? v : (short)0;

        public static decimal ToDecimal(this string s) => decimal.TryParse(s, out var v) ? v : 0;

        public static bool ToBoolean(this string s, bool defaultValue = false) =>
            bool.TryParse(s, out var b) ? b : int.TryParse(s, out var i) ? i != 0 : defaultValue;

        public static DateTime ToDateTime(this string s, DateTime def = default) => DateTime.TryParse(s, out var v) ? v : def;

        public static DateTime ToDateTime(this string s, string format) => DateTime.ParseExact(s, format, CultureInfo.InvariantCulture);

        public static string[] Split(this string s, string separator, bool removeEmpty = false) =>
            s.Split(new[] { separator }, removeEmpty ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
    }

    public static class DateTimeEx
    {
        public static DateTime ToDate(this DateTime? d) => d.GetValueOrDefault().Date;
    }

    public static class CollectionsEx
    {
        public static DataTable ToDataTable<T>(IList<T> list)
        {
            var table = new DataTable(typeof(T).Name);
            var props = TypeDescriptor.GetProperties(typeof(T));
            foreach (PropertyDescriptor p in props) table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (var item in list)
            {
                var row = table.NewRow();
                foreach (PropertyDescriptor p in props) row[p.Name] = p.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }
    }

    public static class UILocalize
    {
        public static string SystemProcessing = "系统正在处理中，请稍候...";
        public static string InfoTitle = "提示";
        public static string SuccessTitle = "成功";
        public static string WarningTitle = "警告";
        public static string ErrorTitle = "错误";
        public static string AskTitle = "提示";
    }
}
