/*
 * Allocates and checks UDI device identifiers made of a packaging indicator, a manufacturer code
 * and an item code, recorded in udi_di_gen. GetDIXMDM proposes the next free item code for a
 * manufacturer, and VerifyDIXMDM tells whether a triple is still unused. GenDI refuses a triple
 * that is already stored and otherwise returns its check digit from GenDIJYW. InsertGenDI records
 * the triple and RecoverDI deletes it again, while CheckDI looks a finished identifier up in the
 * udi_di table. Each method opens its own connection from the udi_cer_company_sqlconnection app
 * setting.
 */
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using SqlSugar;
using System;
using System.Configuration;
using System.Data;
using Entitys;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Sunny.UI;

namespace CYVEZO.Utilities
{
    class GenDIUtility
    {
        /// <summary>
        /// 校验DI是否存在
        /// </summary>
        /// <param name="bzzsf">UDI包装标识符</param>
        /// <param name="csdm">厂商代码</param>
        /// <param name="xmdm">项目代码</param>
        public static bool VerifyDIXMDM(int bzzsf, string csdm, string xmdm)
        {
            SqlSugarClient db = new(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            udi_di_gen model = db.Queryable<udi_di_gen>()
                .Where(it => it.BZZSF == bzzsf && it.CSDM == csdm && it.XMDM == xmdm)
                .First();


            // True means no udi_di_gen row holds this indicator, manufacturer code and item code,
            // so the combination is free. False means it is taken.
            if (model == null)
            {
                return true;
            }


            return false;
        }

        public static bool CheckDI(string DI)
        {
            DataTable dataTable = new DataTable();

            using (MySqlConnection Conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                dataTable.Clear();

                Conn.Open();
                string sql = "select distinct di from (\r\nselect ZXXSDYCPBS di from udi_di where ZXXSDYCPBS is not null and ZXXSDYCPBS <> ''\r\nunion all\r\nselect SYDYCPBS  di from udi_di where ZXXSDYCPBS is not null and ZXXSDYCPBS <> ''\r\nunion all\r\nselect BTCPBS  di from udi_di where ZXXSDYCPBS is not null and ZXXSDYCPBS <> ''\r\n) a where a.di = @di";

                MySqlDataAdapter myCommand = new MySqlDataAdapter(sql, Conn);
                myCommand.SelectCommand.Parameters.AddWithValue("@di", DI);

                // Fill runs on the connection opened above. The using block closes it once the
                // rows are in dataTable.
                myCommand.Fill(dataTable);

            }
            if (dataTable.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Picks the next item code for a manufacturer: the first gap after an existing code in
        /// sorted order, else the highest code + 1 (1 when there is none). Codes are padded so
        /// indicator, manufacturer code and item code total 13 digits; with an 7-digit csdm the
        /// width is 13-7-1=5, giving "00004".
        /// </summary>
        public static string GetDIXMDM(int bzzsf, string csdm)
        {
            SqlSugarClient db = new(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            string aaa = string.Empty;
            // Rows are sorted by the XMDM string. The gap search below therefore relies on codes
            // of equal width, so that text order matches numeric order.
            List<udi_di_gen> list = db.Queryable<udi_di_gen>()
                .Where(it => it.BZZSF == bzzsf && it.CSDM == csdm)
                .OrderBy(it => it.XMDM).ToList();

            if (list != null && list.Count > 0)
            {
                for (int i = 1; i < list.Count; i++)
                {
                    // Finds the first break in the sequence. For example, with codes 00001, 00002,
                    // 00004, the check at i=2 sees 4 ≠ 2+1, so the result is "00003".
                    if (list[i].XMDM.ToInt() != (list[i - 1].XMDM.ToInt() + 1))
                    {
                        aaa = ((list[i - 1].XMDM.ToInt()) + 1).ToString().PadLeft(13 - csdm.Length - 1, '0');
                        break;
                    }
                }
            }
            // When there are no rows or no gap, the code after the highest one is used, so codes
            // that do not start at 1 are not proposed again.
            if (aaa.IsNullOrEmpty())
            {
                // With no rows the code is 1, which becomes "00001" for a 7-digit csdm. With the
                // contiguous codes 00001 to 00003, the result is "00004".
                aaa = (list.Count > 0 ? list[list.Count - 1].XMDM.ToInt() + 1 : 1).ToString().PadLeft(13 - csdm.Length - 1, '0');
            }
            return aaa;
        }


        /// <summary>
        /// 单个DI码生成
        /// </summary>
        /// <param name="bzzsf">包装标识符</param>
        /// <param name="csdm">厂商代码</param>
        /// <param name="xmdm">项目代码</param>
        /// <param name="jyw">校验码</param>
        public static void GenDI(int bzzsf, string csdm, string xmdm, out int jyw)
        {
            udi_di_gen udi_Di_Gen = new udi_di_gen()
            {
                BZZSF = bzzsf,
                CSDM = csdm,
                XMDM = xmdm
            };
            SqlSugarClient db = new(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            udi_di_gen model = db.Queryable<udi_di_gen>()
            .Where(it => it.BZZSF == udi_Di_Gen.BZZSF && it.CSDM == udi_Di_Gen.CSDM && it.XMDM == udi_Di_Gen.XMDM)
            .First();

            // Only computes the check digit; nothing is written here. InsertGenDI has to be called
            // separately to reserve the triple.
            if (model == null)
            {
                // Adding the int bzzsf to the strings concatenates them as text. For example, 1,
                // "1234567" and "00004" give "1123456700004", the 13-digit input GenDIJYW expects.
                jyw = GenDIJYW(udi_Di_Gen.BZZSF + udi_Di_Gen.CSDM + udi_Di_Gen.XMDM);
            }
            else
            {
                throw new Exception("已存在相同包装标识符+厂商代码+项目代码的DI.");
            }
        }

        /// <summary>
        /// 插入DI数据库
        /// </summary>
        /// <param name="bzzsf"></param>
        /// <param name="csdm"></param>
        /// <param name="xmdm"></param>
        public static void InsertGenDI(int bzzsf, string csdm, string xmdm)
        {
            SqlSugarClient db = new(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });

            udi_di_gen udi_Di_Gen = new udi_di_gen()
            {
                BZZSF = bzzsf,
                CSDM = csdm,
                XMDM = xmdm
            };
            // Storageable lets SqlSugar choose between insert and update for this row, instead of
            // always issuing an INSERT.
            db.Storageable(udi_Di_Gen).ExecuteCommand();
        }
        /// <summary>
        /// DI校验算法
        /// </summary>
        /// <param name="temp">DI码</param>
        /// <returns>校验位</returns>
        public static int GenDIJYW(string temp)
        {
            // Splitting on an empty pattern yields an empty string first, then one element per
            // character. So strAry[1] to strAry[13] are the 13 digits, and a shorter input throws
            // IndexOutOfRangeException.
            string[] strAry = Regex.Split(temp, @"");
            int a13 = int.Parse(strAry[13]);
            int a12 = int.Parse(strAry[12]);
            int a11 = int.Parse(strAry[11]);
            int a10 = int.Parse(strAry[10]);
            int a9 = int.Parse(strAry[9]);
            int a8 = int.Parse(strAry[8]);
            int a7 = int.Parse(strAry[7]);
            int a6 = int.Parse(strAry[6]);
            int a5 = int.Parse(strAry[5]);
            int a4 = int.Parse(strAry[4]);
            int a3 = int.Parse(strAry[3]);
            int a2 = int.Parse(strAry[2]);
            int a1 = int.Parse(strAry[1]);
            // Odd positions, counted from the left, weigh 3 and even positions weigh 1. For
            // "1234567890123": (1+3+5+7+9+1+3)×3 = 87 and 2+4+6+8+0+2 = 22, so the sum is 109.
            int temp1 = (a13 + a11 + a9 + a7 + a5 + a3 + a1) * 3;
            int temp2 = a12 + a10 + a8 + a6 + a4 + a2;
            // Gives the amount needed to reach the next multiple of 10, with 10 mapped to 0. For a
            // sum of 109, that is 10 − 9 = 1.
            return ((10 - ((temp1 + temp2) % 10)) == 10 ? 0 : 10 - ((temp1 + temp2) % 10));
        }

        /// <summary>
        /// 撤销DI
        /// </summary>
        /// <param name="bzzsf"></param>
        /// <param name="csdm"></param>
        /// <param name="xmdm"></param>
        /// <returns></returns>
        public static bool RecoverDI(int bzzsf, string csdm, string xmdm)
        {
            bool result = false;
            udi_di_gen udi_Di_Gen = new udi_di_gen()
            {
                BZZSF = bzzsf,
                CSDM = csdm,
                XMDM = xmdm
            };
            SqlSugarClient db = new(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            udi_di_gen model = db.Queryable<udi_di_gen>()
            .Where(it => it.BZZSF == udi_Di_Gen.BZZSF && it.CSDM == udi_Di_Gen.CSDM && it.XMDM == udi_Di_Gen.XMDM)
            .First();

            // The delete runs only after a matching row is found. True is returned only if it
            // removed at least one row; otherwise result stays false.
            if (model != null)
            {
                if (db.Deleteable<udi_di_gen>()
                    .Where(it => it.BZZSF == udi_Di_Gen.BZZSF && it.CSDM == udi_Di_Gen.CSDM && it.XMDM == udi_Di_Gen.XMDM)
                    .ExecuteCommand() > 0)
                {
                    return true;
                }
            }
            return result;
        }
    }

}
