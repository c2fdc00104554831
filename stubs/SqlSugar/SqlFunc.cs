// Stand-in for SqlSugar's SqlFunc (SQL functions in lambdas, translated by linq2db) and SqlSugar.Extensions.
using System;
using LinqToDB;

namespace SqlSugar
{
    /// <summary>
    /// Inside queries these become SQL REPLACE and CAST; called directly they compute in memory,
    /// where SqlSugar's own throw.
    /// </summary>
    public static class SqlFunc
    {
        [Sql.Function("REPLACE")]
        public static string Replace(object value, string oldChar, string newChar) => value?.ToString().Replace(oldChar, newChar);

        [Sql.Expression("CAST({0} AS CHAR)")]
        public static string ToString(object value) => value?.ToString();
    }
}

namespace SqlSugar.Extensions
{
    public static class UtilExtensions
    {
        public static int ObjToInt(this object thisValue) => thisValue != null && thisValue != DBNull.Value && int.TryParse(thisValue.ToString(), out var r) ? r : 0;
        public static bool ObjToBool(this object thisValue) => thisValue != null && thisValue != DBNull.Value && bool.TryParse(thisValue.ToString(), out var r) && r;
        public static DateTime ObjToDate(this object thisValue) =>
            thisValue is DateTime d ? d : thisValue != null && thisValue != DBNull.Value && DateTime.TryParse(thisValue.ToString(), out var r) ? r : DateTime.MinValue;
    }
}
