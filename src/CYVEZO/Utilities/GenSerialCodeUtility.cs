/*
 * Issues sequential codes from counters stored in MySQL. SerialCode maps one counter row per id in
 * udi_gencode, with its prefix, date format, width, last date and last number. Each generator
 * opens its own connection and transaction, reads the counter row with a waiting lock, advances
 * the number, writes it back and commits, then returns the built string. GenSerialCode keeps a
 * per-id counter that restarts daily, while BatchSerialCode keeps a per-batch counter shown as the
 * batch plus three digits.
 */
using SqlSugar;
using System;
using System.Configuration;
using Entitys;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace CYVEZO.Utilities
{
    /// <summary>
    /// udi_gencode
    /// </summary>
    [SugarTable("udi_gencode")]
    class SerialCode
    {
        /// <summary>
        /// Key of the counter row; GenSerialCode's update matches on this column alone.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        /// <summary>
        /// Desc:主键
        /// Default:
        /// Nullable:False
        /// </summary>
        public string udi_GC_Id { get; set; }

        /// <summary>
        /// Desc:自定义前缀
        /// Default:
        /// Nullable:False
        /// </summary>
        public string udi_GC_Prefix_Code { get; set; }

        /// <summary>
        /// Desc:日期类型
        /// Default:
        /// Nullable:False
        /// </summary>
        public string udi_GC_DataType { get; set; }

        /// <summary>
        /// Desc:流水号长度
        /// Default:
        /// Nullable:False
        /// </summary>
        public int udi_GC_Serial_Length { get; set; }

        /// <summary>
        /// Desc:最后生成日期
        /// Default:
        /// Nullable:False
        /// </summary>
        public DateTime udi_GC_Last_Gen_Date { get; set; }

        /// <summary>
        /// Desc:最新流水号
        /// Default:
        /// Nullable:False
        /// </summary>
        public int udi_GC_Last_Gen_Num { get; set; }


    }
    /// <summary>
    /// Serial numbers are read and written in one transaction with a waiting row lock, so
    /// concurrent callers receive distinct numbers.
    /// </summary>
    class GenSerialCodeUtility
    {
        /// <summary>
        /// Builds prefix + date formatted by udi_GC_DataType + number padded to
        /// udi_GC_Serial_Length, e.g. "AB"+"20240105"+"007". Returns null for an unknown id.
        /// </summary>
        public static string GenSerialCode(string id)
        {

            string result = string.Empty;
            SerialCode serialCode;

            // Auto-close is off so the locking read, the update and the commit all run on one open
            // connection inside the same transaction; the finally block closes it.
            SqlSugarClient db = new(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = false
            }
            );
            //开启事务
            db.BeginTran();
            try
            {

            // The waiting lock makes another transaction reading the same id wait until this one
            // commits or rolls back, so two callers cannot both advance from the same last number.
            // Only the first matching row is used.
            List<SerialCode> serialCodeList = db.Queryable<SerialCode>()
                .TranLock(DbLockType.Wait)
                .Where(it => it.udi_GC_Id == id)
                .ToList();
            if (serialCodeList.Count > 0)
            {
                serialCode = serialCodeList[0];
            }
            else
            {
                serialCode = null;
            }

            // For an unknown id the transaction is rolled back and null is returned; the finally
            // block still runs Close.
            if (serialCode == null)
            {
                db.RollbackTran();
                db.Close();
                return null;
            }

            // The number restarts at 1 each new day; the stored date moves to today.
            if (serialCode.udi_GC_Last_Gen_Date.Date < DateTime.Now.Date)
            {
                serialCode.udi_GC_Last_Gen_Date = DateTime.Now.Date;
                serialCode.udi_GC_Last_Gen_Num = 1;
            }
            else
            {
                // A stored date later than today also lands here, so counting continues and the
                // code carries that stored date.
                serialCode.udi_GC_Last_Gen_Num = serialCode.udi_GC_Last_Gen_Num + 1;
            }


            // When the update affects no row, result stays "" while the transaction still commits.
            if (db.Updateable(serialCode).WhereColumns(t => new { t.udi_GC_Id }).ExecuteCommand() > 0)
            {
                result = string.Empty;
                // The date is formatted with udi_GC_DataType as a .NET format string. PadLeft
                // never truncates: with width 3, number 7 gives "007" but 1000 stays "1000",
                // making the code longer.
                result += serialCode.udi_GC_Prefix_Code + serialCode.udi_GC_Last_Gen_Date.ToString(serialCode.udi_GC_DataType) +
                    serialCode.udi_GC_Last_Gen_Num.ToString().PadLeft(serialCode.udi_GC_Serial_Length, '0');
            }
            //提交事务
            db.CommitTran();
            db.Close();
            return result;
            }
            catch
            {
                // A failure in the read, update or commit rolls back, so the stored counter does
                // not move, and the exception is rethrown to the caller.
                db.RollbackTran();
                throw;
            }
            finally
            {
                db.Close();
            }
        }

        /// <summary>
        /// 按批号生成001流水号
        /// </summary>
        /// <param name="batch"></param>
        /// <returns></returns>
        public static string BatchSerialCode(string batch)
        {
            bool IsUpdate = false;
            string result = string.Empty;
            batchserialnumber batchserialnumber;
            SqlSugarClient db = new(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = false
            }
    );
            //开启事务
            db.BeginTran();
            try
            {

            // A found row is updated; when none exists a new row starting at 0 is built and
            // inserted, so the first code for a batch ends in 001.
            List<batchserialnumber> batchserialnumberList = db.Queryable<batchserialnumber>()
                .TranLock(DbLockType.Wait)
                .Where(it => it.BatchNumber == batch)
                .ToList();
            if (batchserialnumberList.Count > 0)
            {
                batchserialnumber = batchserialnumberList[0];
                IsUpdate = true;
            }
            else
            {
                batchserialnumber = new batchserialnumber();
                batchserialnumber.BatchNumber = batch;
                batchserialnumber.SerialNumber = 0;
                IsUpdate = false;
            }
            // Traced: batch "B1" first gives "B1001", the tenth call "B1010"; past 999 the number
            // exceeds three digits, e.g. "B11000".
            batchserialnumber.SerialNumber = batchserialnumber.SerialNumber + 1;
            if (IsUpdate)
            {
                db.Updateable(batchserialnumber).ExecuteCommand();
                result = string.Empty;
                result += batchserialnumber.BatchNumber + batchserialnumber.SerialNumber.ToString().PadLeft(3, '0');
            }
            else
            {
                db.Insertable(batchserialnumber).ExecuteCommand();
                result = string.Empty;
                result += batchserialnumber.BatchNumber + batchserialnumber.SerialNumber.ToString().PadLeft(3, '0');
            }
            //提交事务
            db.CommitTran();
            db.Close();
            return result;
            }
            catch
            {
                // Rolling back here undoes both the increment and any insert of a new batch row
                // before rethrowing.
                db.RollbackTran();
                throw;
            }
            finally
            {
                db.Close();
            }
        }
    }
}
