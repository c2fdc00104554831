/*
 * Stores and looks up rows in one shared MySQL table, mgcmtbldat, where each row is identified by
 * a table_name plus ten string keys and carries ten optional data strings. GCM_Init creates the
 * table. The insert, delete and query methods then read and write it, either through SqlSugar's
 * typed mgcmtbldat class or through raw SQL with a caller-supplied column name. No connection is
 * shared: every method builds its own SqlSugarClient from the udi_cer_company_sqlconnection app
 * setting, with IsAutoCloseConnection set. Unused key slots are stored as empty strings, which is
 * why most parameters default to "".
 */
using Newtonsoft.Json;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace CYVEZO.Utilities
{
    internal class GcmtbldatModule
    {
        /// <summary>
        /// The eleven properties marked IsPrimaryKey match the composite primary key that GCM_Init
        /// declares. So table_name together with key_1 to key_10 names at most one row, and
        /// SqlSugar uses that combination as the row identity.
        /// </summary>
        public class mgcmtbldat
        {
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string table_name { get; set; }
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string key_1 { get; set; }
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string key_2 { get; set; }
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string key_3 { get; set; }
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string key_4 { get; set; }
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string key_5 { get; set; }
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string key_6 { get; set; }
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string key_7 { get; set; }
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string key_8 { get; set; }
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string key_9 { get; set; }
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string key_10 { get; set; }
            /// <summary>
            /// The data columns are not part of the key. In the created table they are nullable
            /// VARCHAR(100), while keys are NOT NULL VARCHAR(50), so a key longer than 50
            /// characters is rejected or truncated by MySQL depending on its mode.
            /// </summary>
            public string data_1 { get; set; }
            public string data_2 { get; set; }
            public string data_3 { get; set; }
            public string data_4 { get; set; }
            public string data_5 { get; set; }
            public string data_6 { get; set; }
            public string data_7 { get; set; }
            public string data_8 { get; set; }
            public string data_9 { get; set; }
            public string data_10 { get; set; }
            /// <summary>
            /// The insert methods fill create_user_id and create_time. No method here writes
            /// update_user_id or update_time.
            /// </summary>
            public string create_user_id { get; set; }
            public DateTime create_time { get; set; }
            public string update_user_id { get; set; }
            public DateTime? update_time { get; set; }

        }
        /// <summary>
        /// Creating the table uses IF NOT EXISTS, so repeated calls leave an existing table and its
        /// rows untouched. It must have run at least once on a fresh database before any other
        /// method here.
        /// </summary>
        public static void GCM_Init()
        {
            // If the app setting is missing, the indexer returns null and ToString throws
            // NullReferenceException. The same holds in every method below.
            SqlSugarClient db = new(new ConnectionConfig()
            { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });

            // The keys being NOT NULL is why callers pass "" rather than null for unused slots.
            // The extra indexes cover lookups on key_1 to key_3 and data_1 to data_3 alone, which
            // the composite key cannot serve unless table_name is also given.
            string createTables = "CREATE TABLE IF NOT EXISTS mgcmtbldat (" +
                "table_name VARCHAR(50) NOT NULL, " +
                "key_1 VARCHAR(50) NOT NULL, " +
                "key_2 VARCHAR(50) NOT NULL, " +
                "key_3 VARCHAR(50) NOT NULL, " +
                "key_4 VARCHAR(50) NOT NULL, " +
                "key_5 VARCHAR(50) NOT NULL, " +
                "key_6 VARCHAR(50) NOT NULL, " +
                "key_7 VARCHAR(50) NOT NULL, " +
                "key_8 VARCHAR(50) NOT NULL, " +
                "key_9 VARCHAR(50) NOT NULL, " +
                "key_10 VARCHAR(50) NOT NULL, " +
                "data_1 VARCHAR(100) NULL, " +
                "data_2 VARCHAR(100) NULL, " +
                "data_3 VARCHAR(100) NULL, " +
                "data_4 VARCHAR(100) NULL, " +
                "data_5 VARCHAR(100) NULL, " +
                "data_6 VARCHAR(100) NULL, " +
                "data_7 VARCHAR(100) NULL, " +
                "data_8 VARCHAR(100) NULL, " +
                "data_9 VARCHAR(100) NULL, " +
                "data_10 VARCHAR(100) NULL, " +
                "create_user_id VARCHAR(20) NULL, " +
                "create_time DATETIME NULL, " +
                "update_user_id VARCHAR(20) NULL, " +
                "update_time DATETIME NULL, " +
                "CONSTRAINT PK_mgcmtbldat PRIMARY KEY (table_name, key_1, key_2, key_3, key_4, key_5, key_6, key_7, key_8, key_9, key_10), " +
                "INDEX idx_key_1 (key_1), " +
                "INDEX idx_key_2 (key_2), " +
                "INDEX idx_key_3 (key_3), " +
                "INDEX idx_data_1 (data_1), " +
                "INDEX idx_data_2 (data_2), " +
                "INDEX idx_data_3 (data_3));";


            db.Ado.ExecuteCommand(createTables);

        }

        /// <summary>
        /// Inserts a row with keys only; its data columns are not assigned. If a row with the same
        /// table_name and ten keys already exists, MySQL rejects it with a primary-key error, which
        /// ExecuteCommand raises as an exception.
        /// </summary>
        public static void GCM_Insert(string tableName, string key1 = "", string key2 = "", string key3 = "", string key4 = "", string key5 = "", string key6 = "",
            string key7 = "", string key8 = "", string key9 = "", string key10 = "")
        {

            SqlSugarClient db = new(new ConnectionConfig()
            { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });

            // The creator is the UserName app setting, not a parameter. The creation time is local
            // DateTime.Now.
            string userName = ConfigurationManager.AppSettings["UserName"].ToString();
            _ = db.Insertable(new mgcmtbldat
            {
                table_name = tableName,
                key_1 = key1,
                key_2 = key2,
                key_3 = key3,
                key_4 = key4,
                key_5 = key5,
                key_6 = key6,
                key_7 = key7,
                key_8 = key8,
                key_9 = key9,
                key_10 = key10,
                create_user_id = userName,
                create_time = DateTime.Now
            }).ExecuteCommand();
        }
        /// <summary>
        /// Parameters alternate as key1, data1, key2, data2 and so on, unlike GCM_Insert.
        /// Positional calls must therefore interleave the two, and leaving out a key also leaves
        /// out its data value.
        /// </summary>
        public static void GCM_Insert2(string tableName, string key1 = "", string data1 = "", string key2 = "", string data2 = "", string key3 = "", string data3 = "", string key4 = "", string data4 = "", string key5 = "", string data5 = "",
            string key6 = "", string data6 = "", string key7 = "", string data7 = "", string key8 = "", string data8 = "", string key9 = "", string data9 = "", string key10 = "", string data10 = "")
        {

            SqlSugarClient db = new(new ConnectionConfig()
            { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = DbType.MySql, IsAutoCloseConnection = true });

            string userName = ConfigurationManager.AppSettings["UserName"].ToString();
            _ = db.Insertable(new mgcmtbldat
            {
                table_name = tableName,
                key_1 = key1,
                key_2 = key2,
                key_3 = key3,
                key_4 = key4,
                key_5 = key5,
                key_6 = key6,
                key_7 = key7,
                key_8 = key8,
                key_9 = key9,
                key_10 = key10,
                data_1 = data1,
                data_2 = data2,
                data_3 = data3,
                data_4 = data4,
                data_5 = data5,
                data_6 = data6,
                data_7 = data7,
                data_8 = data8,
                data_9 = data9,
                data_10 = data10,
                create_user_id = userName,
                create_time = DateTime.Now
            }).ExecuteCommand();
        }
        /// <summary>
        /// All ten keys must match exactly. For example, a row stored with key_1 "A" and key_2 "B"
        /// is removed by GCM_Delete(t, "A", "B"), but GCM_Delete(t, "A") looks for key_2 = "" and
        /// deletes nothing.
        /// </summary>
        public static void GCM_Delete(string tableName, string key1 = "", string key2 = "", string key3 = "", string key4 = "", string key5 = "", string key6 = "", string key7 = "", string key8 = "", string key9 = "", string key10 = "")
        {
            SqlSugarClient db = new(new ConnectionConfig()
            { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });

            // The two Where calls are joined with AND, so table_name and every key must match
            // together.
            _ = db.Deleteable<mgcmtbldat>()
                .Where(it => it.table_name == tableName)
                .Where(it => it.key_1 == key1 && it.key_2 == key2 && it.key_3 == key3 && it.key_4 == key4 && it.key_5 == key5 &&
                it.key_6 == key6 && it.key_7 == key7 && it.key_8 == key8 && it.key_9 == key9 && it.key_10 == key10)
                .ExecuteCommand();
        }
        /// <summary>
        /// Besides all ten keys, every data column must equal the given value. A caller must
        /// therefore pass the stored data values as well, or the row is left in place.
        /// </summary>
        public static void GCM_Delete2(string tableName, string key1 = "", string data1 = "", string key2 = "", string data2 = "", string key3 = "", string data3 = "", string key4 = "", string data4 = "", string key5 = "", string data5 = "", string key6 = "",
            string data6 = "", string key7 = "", string data7 = "", string key8 = "", string data8 = "", string key9 = "", string data9 = "", string key10 = "", string data10 = "")
        {
            SqlSugarClient db = new(new ConnectionConfig()
            { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });

            _ = db.Deleteable<mgcmtbldat>()
                .Where(it => it.table_name == tableName)
                .Where(it => it.key_1 == key1 && it.data_1 == data1 && it.key_2 == key2 && it.data_2 == data2 && it.key_3 == key3 && it.data_3 == data3
                && it.key_4 == key4 && it.data_4 == data4 && it.key_5 == key5 && it.data_5 == data5 && it.key_6 == key6 && it.data_6 == data6
                && it.key_7 == key7 && it.data_7 == data7 && it.key_8 == key8 && it.data_8 == data8 && it.key_9 == key9 && it.data_9 == data9
                && it.key_10 == key10 && it.data_10 == data10)
                .ExecuteCommand();
        }
        /// <summary>
        /// Returns key_1 of every row under tableName, sorted ascending. Duplicates are kept, since
        /// rows that differ only in later keys each contribute their key_1.
        /// </summary>
        public static List<string> GCM_InquiryList_Key1(string tableName)
        {
            SqlSugarClient db = new(new ConnectionConfig()
            { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });

            List<string> dtResult = db.Queryable<mgcmtbldat>()
                .Where(it => it.table_name == tableName)
                .OrderBy(it => it.key_1)
                .Select(it => it.key_1)
                .ToList();

            return dtResult;
        }
        /// <summary>
        /// Only the value and table name are bound as parameters. inquiryColumn1 is placed into the
        /// SQL text as given, so it must be an exact column name of mgcmtbldat.
        /// </summary>
        public static List<mgcmtbldat> GCM_InquiryList_1In(string tableName, string inquiryColumn1, string inquiryColumnValue1)
        {
            SqlSugarClient db = new(new ConnectionConfig()
            { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });

            List<mgcmtbldat> dtResult = db.Queryable<mgcmtbldat>()
                .Where("table_name = @tableName AND " + inquiryColumn1 + " = @columnValue1")
                .AddParameters(new { tableName = tableName, columnValue1 = inquiryColumnValue1 })
                .ToList();

            return dtResult;
        }
        /// <summary>
        /// Returns every non-null value of targetColumn for the table, in no set order and with
        /// duplicates kept. The column name goes into the SQL text unbound.
        /// </summary>
        public static List<string> GCM_InquiryList_1out(string tableName, string targetColumn)
        {
            SqlSugarClient db = new(new ConnectionConfig()
            { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });


            List<string> dtResult = db.Ado.SqlQuery<string>("SELECT " + targetColumn + " FROM mgcmtbldat WHERE table_name = @tableName AND " + targetColumn + " IS NOT NULL",
                new { tableName = tableName }).ToList();

            return dtResult;
        }
        /// <summary>
        /// Same as GCM_InquiryList_1out, with one extra equality filter on inquiryColumn. Both
        /// column names are written into the SQL text, and only the two values are parameters.
        /// </summary>
        public static List<string> GCM_InquiryList_1In1out(string tableName, string inquiryColumn, string inquiryColumnValue, string targetColumn)
        {
            SqlSugarClient db = new(new ConnectionConfig()
            { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });


            List<string> dtResult = db.Ado.SqlQuery<string>("SELECT " + targetColumn + " FROM mgcmtbldat " +
                "WHERE table_name = @tableName AND " + inquiryColumn + "= @columnValue " +
                "AND " + targetColumn + " IS NOT NULL",
                new { tableName = tableName, columnValue = inquiryColumnValue }).ToList();

            return dtResult;
        }

        /// <summary>
        /// Runs the same query as GCM_InquiryList_1In1out but keeps only the first value returned.
        /// The query sets no order, so with several matches which one comes back is not fixed.
        /// </summary>
        public static string GCM_Inquiry_1In1out(string tableName, string inquiryColumn, string inquiryColumnValue, string targetColumn)
        {
            SqlSugarClient db = new(new ConnectionConfig()
            { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });


            string dtResult = db.Ado.SqlQuery<string>("SELECT " + targetColumn + " FROM mgcmtbldat " +
                "WHERE table_name = @tableName AND " + inquiryColumn + "= @columnValue " +
                "AND " + targetColumn + " IS NOT NULL",
                new { tableName = tableName, columnValue = inquiryColumnValue })
                .ToList().FirstOrDefault();

            // An empty string instead of null means "no match", so callers can compare with ""
            // without a null check.
            return dtResult ?? "";
        }
        /// <summary>
        /// Returns all rows for one table_name, ordered by key_1, then key_2, then key_3.
        /// </summary>
        public static List<mgcmtbldat> GCM_InquiryList(string tableName)
        {
            SqlSugarClient db = new(new ConnectionConfig()
            { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });

            // The empty list is replaced by the query result; ToList returns an empty list, not
            // null, when nothing matches.
            List<mgcmtbldat> dtResult = new();
            dtResult = db.Queryable<mgcmtbldat>()
                .Where(it => it.table_name == tableName)
                .OrderBy(it => it.key_1).OrderBy(it => it.key_2).OrderBy(it => it.key_3)
                .ToList();

            return dtResult;
        }
        /// <summary>
        /// key1 is required and the other keys default to "". Because the filter covers table_name
        /// and all ten keys, which form the primary key, the list holds at most one row.
        /// </summary>
        public static List<mgcmtbldat> GCM_InquiryList(string tableName, string key1, string key2 = "", string key3 = "", string key4 = "", string key5 = "", string key6 = "", string key7 = "", string key8 = "", string key9 = "", string key10 = "")
        {

            SqlSugarClient db = new(new ConnectionConfig()
            { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });

            List<mgcmtbldat> dtResult = new();
            dtResult = db.Queryable<mgcmtbldat>()
                .Where(it => it.table_name == tableName && it.key_1 == key1 && it.key_2 == key2 && it.key_3 == key3 && it.key_4 == key4 && it.key_5 == key5
                && it.key_6 == key6 && it.key_7 == key7 && it.key_8 == key8 && it.key_9 == key9 && it.key_10 == key10)
                .OrderBy(it => it.key_1).OrderBy(it => it.key_2).OrderBy(it => it.key_3)
                .ToList();

            return dtResult;
        }

    }
}
