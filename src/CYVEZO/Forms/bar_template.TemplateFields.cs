/*
 * Ensures the template field table holds every label the printing code expects. It reads all
 * ysdtemplateinfo rows once into the form's dt field, notes which TmpFL labels already exist, then
 * inserts one row for each required label that is missing. Some labels are always required. Others
 * are required only when a user print-permission or company function attribute read through
 * AttributeModule equals "Y", and a company attribute sets how many numbered DI custom labels are
 * required. Each new row uses the same fixed template id and is written through its own
 * short-lived MySqlConnection, separate from the SqlSugar client used for the read.
 */
using Entitys;
using log4net;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class bar_template : Form
    {
        /// <summary>
        ///  字符串添加，主要是内部电脑端扫描打印时，不一样的地方，该类的存在是 为了在软件升级后可以自动添加必须要的数据项目
        /// </summary>
        private void AddMissingTemplateFields()
        {
            // SqlSugar client used only for the read; IsAutoCloseConnection lets it open and close
            // its own connection around the query. The configured connection string has Old
            // Guids=true appended directly, so the stored value must end with a semicolon for the
            // combined string to parse. A missing appSettings key makes ToString throw before any
            // work is done.
            SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString() + "Old Guids=true;",
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true,
            });

            // Loads every template row, not only rows for the template id used by the inserts
            // below, so a label found under any template counts as present. dt is a form field, so
            // this replaces whatever other code left there. It keeps the snapshot taken before the
            // inserts, so rows added later in this method are not in it.
            dt = db.Queryable<ysdtemplateinfo>().OrderBy(it => it.TemplateId).ToDataTable();

            // One flag per expected label, set by an exact, case-sensitive match on TmpFL in the
            // loop below. A flag that is still false after the loop marks the label as missing, so
            // it may be inserted.
            bool productionDate = false;
            bool expiryDate = false;
            bool sterilizationDate = false;
            bool sterilizationBatch = false;
            bool number = false;
            bool version = false;
            bool inner = false;
            bool inner2 = false;

            // UDI, P, S and R track the UDI(240) information, product name, specification/model
            // and registration certificate number labels.
            bool UDI = false;
            bool P = false;
            bool S = false;
            bool R = false;
            bool pack_number = false;

            // all tracks 拓展信息1. sjsfyj1 tracks 生产日期(特殊). Below, the inserts for both are gated by
            // company attributes, not user ones.
            bool all = false;

            bool sjsfyj1 = false;
            bool barcode = false;
            bool single_no = false;
            bool udi_NoSingleNo = false;

            // Ten flags: index i-1 stands for label DI自定义i, with i from 1 to 10. A DI label with a
            // higher number is never matched or inserted.
            List<bool> diB = new List<bool> { };
            for (int i = 1; i < 11; i++)
            {
                diB.Add(false);
            }

            bool PI = false;

            // Each row is tested against every label. Duplicate rows with the same label set the
            // same flag again, and an unknown label sets none. With an empty table all flags stay
            // false. Because presence is read from the table on each call, a second run after a
            // successful one adds nothing for labels already inserted.
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["TmpFL"].ToString() == "生产日期(yyyyMMdd)") { productionDate = true; }
                if (dr["TmpFL"].ToString() == "失效日期(yyyyMMdd)") { expiryDate = true; }
                if (dr["TmpFL"].ToString() == "灭菌日期(yyyyMMdd)") { sterilizationDate = true; }
                if (dr["TmpFL"].ToString() == "灭菌批号") { sterilizationBatch = true; }
                if (dr["TmpFL"].ToString() == "项目数量(30)") { number = true; }
                if (dr["TmpFL"].ToString() == "软件版本号(8012)") { version = true; }
                if (dr["TmpFL"].ToString() == "公司内部信息(91)") { inner = true; }
                if (dr["TmpFL"].ToString() == "公司内部信息(92)") { inner2 = true; }
                if (dr["TmpFL"].ToString() == "UDI信息(240)") { UDI = true; }
                if (dr["TmpFL"].ToString() == "产品名称") { P = true; }
                if (dr["TmpFL"].ToString() == "规格型号") { S = true; }
                if (dr["TmpFL"].ToString() == "注册证编号") { R = true; }
                if (dr["TmpFL"].ToString() == "包装数量") { pack_number = true; }
                if (dr["TmpFL"].ToString() == "拓展信息1") { all = true; }
                if (dr["TmpFL"].ToString() == "生产日期(特殊)") { sjsfyj1 = true; }
                if (dr["TmpFL"].ToString() == "商品条码") { barcode = true; }
                if (dr["TmpFL"].ToString() == "内盒序列号") { single_no = true; }

                // Equality, not prefix matching: "DI自定义3" sets diB[2] when i is 3, while "DI自定义11"
                // matches no i because i stops at 10.
                for (int i = 1; i < 11; i++)
                {
                    if (dr["TmpFL"].ToString() == "DI自定义" + i.ToString())
                    {
                        diB[i - 1] = true;
                    }
                }

                if (dr["TmpFL"].ToString() == "PI") { PI = true; }

                if (dr["TmpFL"].ToString() == "UDI码(无序列号)") { udi_NoSingleNo = true; }
            }

            // The four date and batch labels are inserted whenever missing, with no permission
            // check; the same holds for PI and the no-serial UDI label further down.
            if (!productionDate)
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());

                // Every insert block below repeats this statement and its three parameters and
                // changes only the TmpFL value.
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                // Nothing here or in ExecuteNonQuery is caught, so a failure leaves rows from
                // earlier blocks in place and stops all later blocks.
                sqlconn.Open();
                // A fresh 36-character hyphenated GUID string per row, so two inserted rows never
                // share an id.
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                // Every row this method adds goes under this one fixed template id, whichever
                // templates the rows read above belong to.
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "生产日期(yyyyMMdd)");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }


            if (!expiryDate)
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "失效日期(yyyyMMdd)");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }

            if (!sterilizationDate)
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "灭菌日期(yyyyMMdd)");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }

            if (!sterilizationBatch)
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "灭菌批号");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }

            // From here, most labels also need the user attribute for that label under 打印权限 to be
            // exactly "Y"; any other value, lowercase "y" included, skips the insert. Because &&
            // short-circuits, the attribute is looked up only when the label is missing.
            if ((!number) && (AttributeModule.GetUserAttrValue("打印权限", "项目数量(30)") == "Y"))
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "项目数量(30)");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }

            if ((!version) && (AttributeModule.GetUserAttrValue("打印权限", "软件版本号(8012)") == "Y"))
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "软件版本号(8012)");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }

            if ((!inner) && (AttributeModule.GetUserAttrValue("打印权限", "公司内部信息(91)") == "Y"))
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "公司内部信息(91)");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }

            if ((!inner2) && (AttributeModule.GetUserAttrValue("打印权限", "公司内部信息(92)") == "Y"))
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "公司内部信息(92)");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }

            if ((!UDI) && (AttributeModule.GetUserAttrValue("打印权限", "UDI信息(240)") == "Y"))
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "UDI信息(240)");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }

            if ((!P) && (AttributeModule.GetUserAttrValue("打印权限", "产品名称") == "Y"))
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "产品名称");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }

            // The specification/model label is the only one that accepts either the user print
            // permission or the company 功能权限 flag. The || evaluates the company lookup only when
            // the user value is not "Y".
            if ((!S) && ((AttributeModule.GetUserAttrValue("打印权限", "规格型号") == "Y") || (AttributeModule.GetCompanyAttrValue("功能权限", "规格型号") == "Y")))
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "规格型号");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }

            if ((!R) && (AttributeModule.GetUserAttrValue("打印权限", "注册证编号") == "Y"))
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "注册证编号");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }

            if ((!pack_number) && (AttributeModule.GetUserAttrValue("打印权限", "包装数量") == "Y"))
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "包装数量");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }

            // This label and the three after it depend only on company 功能权限 attributes, never on
            // the current user.
            if ((!all) && (AttributeModule.GetCompanyAttrValue("功能权限", "拓展信息1") == "Y"))
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "拓展信息1");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }

            // The special production-date label is gated by the company attribute key 拓展信息2, so
            // the key and the inserted TmpFL text differ here. Renaming one of them leaves the
            // other as it is.
            if ((!sjsfyj1) && (AttributeModule.GetCompanyAttrValue("功能权限", "拓展信息2") == "Y"))
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "生产日期(特殊)");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }


            // The barcode label is gated by a company function key whose text differs from the
            // inserted label, so both must be kept in step by hand.
            if ((!barcode) && (AttributeModule.GetCompanyAttrValue("功能权限", "金发SAP") == "Y"))
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "商品条码");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }

            if ((!single_no) && (AttributeModule.GetCompanyAttrValue("功能权限", "内盒序列号") == "Y"))
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "内盒序列号");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }

            // Count of DI custom labels to ensure, read from a company attribute. If the lookup or
            // conversion throws, the empty catch leaves the count at 0, and no DI label is added.
            int diB_num = 0;
            try
            {
                diB_num = Sunny.UI.StringEx.ToInt(AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段数"), 0);
            }
            catch (Exception)
            {

            }

            // Inserts DI自定义i for each i from 1 up to the configured count, capped at 10, when it
            // is not already present. Example: count 3 with only DI自定义2 in the table inserts
            // DI自定义1 and DI自定义3. A count of 12 acts like 10, and 0 or a negative count inserts
            // nothing. Existing labels above the count are left alone.
            for (int i = 1; i < 11; i++)
            {
                if ((!diB[i - 1]) && (diB_num >= i))
                {
                    MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                    MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                    sqlconn.Open();
                    sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                    sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                    // string.Format gives the same text the matching loop built with "DI自定义" + i,
                    // so an inserted label is found as present on the next run.
                    sqlcmd.Parameters.AddWithValue("@TmpFL", string.Format("DI自定义{0}", i));
                    sqlcmd.ExecuteNonQuery();
                    sqlconn.Close();
                }
            }

            // PI is required regardless of permissions, so every run ensures it exists.
            if (!PI)
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "PI");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }

            // The UDI-code-without-serial label is likewise unconditional and is the last insert.
            if (!udi_NoSingleNo)
            {
                MySqlConnection sqlconn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
                MySqlCommand sqlcmd = new MySqlCommand("insert into ysdtemplateInfo (ID,TemplateID,TmpFL) values (@ID,@TemplateID,@TmpFL)", sqlconn);
                sqlconn.Open();
                sqlcmd.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("D"));
                sqlcmd.Parameters.AddWithValue("@TemplateId", "4000f4b5-66a9-45c4-8d50-ca9e4f3a3cd4");
                sqlcmd.Parameters.AddWithValue("@TmpFL", "UDI码(无序列号)");
                sqlcmd.ExecuteNonQuery();
                sqlconn.Close();
            }
        }

        /// <summary>
        /// When disposing is true and the component container exists, it is released first.
        /// base.Dispose runs in every case, so the form's own controls and handle are still cleaned
        /// up when components is null or disposing is false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
