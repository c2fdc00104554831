/*
 * Writes one udi_actionlog row per call with the DI, the action text, the current local time, and
 * the user name stored under UserName in app settings.
 */
using System;
using System.Configuration;
using Entitys;
using SqlSugar;

namespace CYVEZO.Utilities
{
    /// <summary>
    /// DI操作记录（udi_actionlog），DI追溯按 di 查询
    /// </summary>
    class ActionLog
    {
        public static void CreateActionLog(string di, string action)
        {
            // A new client is created per call, and IsAutoCloseConnection closes the connection
            // after the insert.
            SqlSugarClient db = new(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            db.Insertable(new udi_actionlog
            {
                di = di,
                username = ConfigurationManager.AppSettings["UserName"].ToString(),
                action = action,
                datetime = DateTime.Now
            }).ExecuteCommand();
        }
    }
}
