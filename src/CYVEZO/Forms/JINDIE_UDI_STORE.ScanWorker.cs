/*
 * Handles one scanner read on the stock in/out form. The code is parsed as a UDI and checked
 * against the task order, the product tables, its expiry date and the stock history. It then
 * becomes detail records plus a summary grid row. The sign in flag is written into each record's
 * INOUT field, and stock for a code is the sum of Count × INOUT over its stored records, so each
 * in/out check compares that sum with zero or one. Scans for which isBrilanix returns true are
 * handled as cartons whose child UDIs come from udi_udi_sc_detail, and the two sound methods play
 * prompt files from the program folder.
 */
using HZH_Controls;
using Newtonsoft.Json;
using Sunny.UI;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;
using MySql.Data.MySqlClient;
using System.Configuration;

namespace CYVEZO.Forms
{
    public partial class JINDIE_UDI_STORE : UIForm
    {
        #region 成员变量



        #endregion

        #region 窗体连接
        /// <summary>
        /// 任务单
        /// </summary>
        private UITextBox uiTextBox_RWD;

        /// <summary>
        /// 数据列表
        /// </summary>
        private UIDataGridView uiDataGridView2;


        /// <summary>
        /// 数量
        /// </summary>
        private UITextBox uiTextBox_SJRKSL;

        /// <summary>
        /// 数据列表
        /// </summary>
        private UIDataGridView uiDataGridView1;

        /// <summary>
        /// 类型
        /// </summary>
        private UIComboBox cbType;

        /// <summary>
        /// 客户
        /// </summary>
        private UITextBox txtCustID;

        /// <summary>
        /// Its Text is stored as SaleOrderNo on every detail record built from a scan.
        /// </summary>
        private UIComboDataGridView cdgvJDSheet;
        #endregion





        #region DataGridView数据更新

       

        /// <summary>
        /// 更新DataGridView数据
        /// </summary>
        private bool HandleScannedCode(ScannerUtility scannerUtility)
        {
            #region 初始化变量
            // Scanners often end a read with CR or LF. Stripping them here matters because the
            // cleaned code is the key for every later lookup and duplicate check, both in the
            // databases and in the grids.
            scannerUtility.Code = scannerUtility.Code.Replace("\r", "").Replace("\n", "");

            // Computed once up front, because the result picks the lookup path for the DI, turns
            // the outbound stock check on or off, and picks between adding one record or expanding
            // the scan into its child codes.
            var isBrilanixCode = isBrilanix(scannerUtility.Code);

            // Nothing is parsed until a task order exists, because every detail record copies
            // uiTextBox_RWD.Text into its RWD field.
            if(StringEx.IsNullOrEmpty(uiTextBox_RWD.Text.ToString()))
            {
                ShowErrorDialog("请先生成任务单", true);
                return false;
            }
            // A null parse result ends the scan with a tip. A non-null result supplies the UID_01,
            // UID_11, UID_17, UID_10 and UID_21 parts used below.
            UDIModel scanModel = CYVEZO.Utilities.AnalysisUDI.AnalysisUDIString(scannerUtility.Code);
            if (scanModel == null)
            {
                ShowErrorTip("扫码错误");
                return false;
            }
            // On this path the scanned DI itself is the product key; on the other path queryDI
            // maps it to the key first.
            if (!isBrilanixCode)
            {
                // An empty udv1_data_list means no restriction. Otherwise the DI must equal the
                // aux_id1 of at least one entry.
                if (udv1_data_list.Count > 0)
                {
                    if (!udv1_data_list.Any(it => it.aux_id1 == scanModel.UID_01))
                    {
                        ShowErrorDialog("DI不符合生产任务单要求！", true);
                        return false;
                    }
                }
                // The catch also covers the case where neither table has the DI: di2 is then null,
                // reading di2.CPMCTYMC throws, and the scan is reported as not linked.
                try
                {
                    // udi_di is searched first and udi_download_di only when it has no match. The
                    // product name and GGXH found are kept on the form and copied into every
                    // record built later in this scan.
                    var di = db.Queryable<udi_di>().First(it => it.ZXXSDYCPBS == scanModel.UID_01);
                    if (di == null)
                    {
                        var di2 = db.Queryable<udi_download_di>().First(it => it.ZXXSDYCPBS == scanModel.UID_01);

                        this.Name = di2.CPMCTYMC;
                        this.GGXH = di2.GGXH;
                    }
                    else
                    {
                        this.Name = di.CPMCTYMC;
                        this.GGXH = di.GGXH;
                    }

                }
                catch
                {
                    ShowErrorTip("此码未关联，请检查");
                    return false;

                }
            }
            else
            {
                // Unlike the path above, the udv1_data_list check below still uses the raw UID_01,
                // while the table lookups use the value returned here.
                var di = queryDI(scanModel.UID_01);

                if (udv1_data_list.Count > 0)
                {
                    if (!udv1_data_list.Any(it => it.aux_id1 == scanModel.UID_01))
                    {
                        ShowErrorDialog("DI不符合生产任务单要求！", true);
                        return false;
                    }
                }
                // Here a missing product is caught by explicit null checks rather than by an
                // exception.
                var di1 = db.Queryable<udi_di>().First(it => it.ZXXSDYCPBS == di);
                if (di1 == null)
                {
                    var di2 = db.Queryable<udi_download_di>().First(it => it.ZXXSDYCPBS == di);
                    if (di2 == null)
                    {
                        ShowErrorTip("此码未关联，请检查");
                        return false;
                    }

                    this.Name = di2.CPMCTYMC;
                    this.GGXH = di2.GGXH;
                }
                else
                {
                    this.Name = di1.CPMCTYMC;
                    this.GGXH = di1.GGXH;
                }
            }
            //判断失效日期
            // Day 00 stands for the last day of that month.
            if (scanModel.UID_17 != null && AnalysisUDI.ParseUdiDate(scanModel.UID_17).Date < DateTime.Now.Date)
            {
                // Only a code that carries UID_17 is checked. A date before today's date is
                // rejected, while a date equal to today still passes.
                ShowErrorTip("UDI失效日期已过，请检查");
                return false;
            }
            #endregion

            #region 判断是否重复扫描bar3
            //主箱不能判断
            if (!isBrilanixCode && flag==-1)
            {
                // Single quotes are doubled because the code is inlined into a DataTable filter
                // expression. Without this, a quote in a scan would break the filter.
                var item_ = ckDT.Select("HY_CK_STORE_SCK_DETAIL_UDI = '" + scannerUtility.Code.Replace("'", "''") + "'").ToList().ConvertAll((DataRow it) => new CK_STORE_SCK_DetailModel
                {
                    HY_CK_STORE_SCK_DETAIL_Count = it.Field<int>("HY_CK_STORE_SCK_DETAIL_Count"),
                    HY_CK_STORE_SCK_DETAIL_INOUT = it.Field<int>("HY_CK_STORE_SCK_DETAIL_INOUT")
                });
                // Example: one inbound row (Count 1, INOUT 1) plus one outbound row (Count 1,
                // INOUT -1) gives 0, so the code counts as having no stock.
                var inventory = item_.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT);
                // Cartons skip this check, since their stock is checked per child code further
                // down.
                if (inventory == 0)
                {
                    ShowErrorDialog("该产品无库存，请检查", false);
                    return false;
                }

                //箱贴
                if (scanModel.UID_21 != null)
                {
                    // Only codes with a serial part (UID_21) are checked against db2, since a
                    // serialized code identifies one unit.
                    var item2 = db2.Queryable<CK_STORE_SCK_DetailModel>().Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == scannerUtility.Code).ToList();
                    if (item2 != null && item2.Count > 0)
                    {
                        var item_3 = item2.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT);
                        // This branch sits inside the flag == -1 guard above, so only the ≤ 0 test
                        // takes effect here.
                        if (flag == -1)
                        {
                            if (item_3 <= 0)
                            {
                                ShowErrorTip("该产品已出库");
                                return false;
                            }
                        }
                        else
                        {
                            if (item_3 > 0)
                            {
                                ShowErrorTip("该产品已入库");
                                return false;
                            }
                        }
                    }
                }
            }
            // Runs for every scan, cartons included. For inbound (flag 1), a serialized code whose
            // stock sum is already 1 or more is refused.
            var item4 = db2.Queryable<CK_STORE_SCK_DetailModel>().Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == scannerUtility.Code).ToList();
            var count = item4.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT);
            if(flag==1 && scanModel.UID_21 != null && count>=1)
            {
                Sunny.UI.UIMessageBox.ShowError("库存内已存在相同UDI产品，请检查");
                return false;
            }

            //List中是否有重复
            if (cK_STORE_SCK_DetailModelList != null && cK_STORE_SCK_DetailModelList.Count() > 0 &&
                cK_STORE_SCK_DetailModelList.Exists(it => it.HY_CK_STORE_SCK_DETAIL_UDI == scannerUtility.Code))
            {
                if (scanModel.UID_21 != null)
                {
                    ShowErrorTip("已扫描相同UDI产品，请检查");
                    return false;
                }
                else
                {
                    // For a code without a serial already in the list, the scan is still refused
                    // if column 0 of the summary grid already holds this exact code.
                    for (int i = 0; i < uiDataGridView1.Rows.Count; i++)
                    {
                        if (uiDataGridView1.Rows[i].Cells[0].Value.ToString() == scannerUtility.Code)
                        {
                            ShowErrorTip("已扫描相同UDI产品，请检查");
                            return false;
                        }
                    }
                    // Defaults to 1 when the code has no proportion row in udi_udi_sc_detail.
                    var containItemCount = 1;
                    using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))//实例化一个连接对象
                    {
                        conn.Open();//打开数据库连接
                        MySqlCommand cmd = new MySqlCommand();
                        cmd.Connection = conn;
                        cmd.CommandText = "SELECT proportion FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @parent";
                        cmd.Parameters.AddWithValue("@parent", scannerUtility.Code);
                        // ExecuteScalar runs twice: once for the emptiness test and once to read
                        // the value.
                        if (!HZH_Controls.Ext.IsEmpty(cmd.ExecuteScalar()))
                        {
                            containItemCount = StringEx.ToInt(cmd.ExecuteScalar().ToString());
                        }
                        conn.Close();
                    }
                    // This path adds a summary row without adding a new detail record. The row
                    // holds the code, the DI, the proportion, 1 and an empty cell, and UpdateQty
                    // is then told which code was scanned.
                    uiDataGridView1.AddRow(new object[] { scannerUtility.Code, scanModel.UID_01, containItemCount, 1, "" });
                    UpdateQty(scannerUtility.Code);
                    return true;
                }


            }
            #endregion

            #region 添加到具体数据模型
            //箱贴码
            if (!isBrilanixCode)
            {
                // A serialized code for which isChaibao returns false is refused silently: no tip,
                // no record, no grid row.
                if (scanModel.UID_21 != null && !isChaibao(scannerUtility.Code))
                {
                    return false;
                }
                else
                {
                    // The PI text joins the application identifiers in order. Example: UID_11 "A",
                    // UID_17 "B", UID_10 "C", UID_21 "D" gives "(11)A(17)B(10)C(21)D" plus the
                    // extension text; a null part adds nothing after its prefix.
                    var item = new CK_STORE_SCK_DetailModel()
                    {
                        HY_CK_STORE_SCK_DETAIL_DI = scanModel.UID_01,
                        HY_CK_STORE_SCK_DETAIL_PI = "(11)" + scanModel.UID_11 +
                            "(17)" + scanModel.UID_17 + "(10)" + scanModel.UID_10 + "(21)" + scanModel.UID_21 + CYVEZO.Utilities.AnalysisUDI.GetUDIExtString(scannerUtility.Code, ""),
                        HY_CK_STORE_SCK_DETAIL_UDI = scannerUtility.Code,
                        HY_CK_STORE_SCK_DETAIL_01 = scanModel.UID_01,
                        HY_CK_STORE_SCK_DETAIL_11 = scanModel.UID_11,
                        HY_CK_STORE_SCK_DETAIL_17 = scanModel.UID_17,
                        HY_CK_STORE_SCK_DETAIL_10 = scanModel.UID_10,
                        HY_CK_STORE_SCK_DETAIL_21 = scanModel.UID_21,
                        HY_CK_STORE_SCK_DETAIL_INOUT = flag,
                        HY_CK_STORE_SCK_DETAIL_Time = DateTime.Now,
                        HY_CK_STORE_SCK_DETAIL_User_Id = Main.HY_User_Id,
                        HY_CK_STORE_SCK_DETAIL_Count = 1,
                        HY_CK_STORE_SCK_DETAIL_RWD = uiTextBox_RWD.Text,
                        HY_CK_STORE_SCK_DETAIL_Name = this.Name,
                        HY_CK_STORE_SCK_DETAIL_GGXH = this.GGXH,
                        HY_CK_STORE_SCK_DETAIL_KHMC = this.txtCustID.Text,
                        UserNameCRK = ConfigurationManager.AppSettings["UserName"].ToString(),
                        HY_CK_STORE_SCK_DETAIL_Type = this.cbType.Text,
                        SaleOrderNo = this.cdgvJDSheet.Text,
                        HY_CK_STORE_SCK_DETAIL_Remark = Remark,
                    };
                    // The list is created lazily, so the first accepted scan after it was cleared
                    // to null starts a fresh list.
                    if (cK_STORE_SCK_DetailModelList == null)
                    {
                        cK_STORE_SCK_DetailModelList = new List<CK_STORE_SCK_DetailModel>();
                    }
                    cK_STORE_SCK_DetailModelList.Add(item);
                    //刷新数据列表
                    uiDataGridView2.DataSource = null;
                    // The grid is first bound to null and then bound again, because a plain List
                    // raises no change events; this makes the grid show the added record. The
                    // quantity box then shows the sum of Count over the whole list.
                    uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                    //刷新数量
                    uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
                }
            }
            else
            {
                if (cK_STORE_SCK_DetailModelList == null)
                {
                    cK_STORE_SCK_DetailModelList = new List<CK_STORE_SCK_DetailModel>();
                }

                // The direct children of the scanned carton are read into a one-column table, one
                // row per child UDI.
                DataTable tc = new DataTable();
                using (MySqlConnection conn_mysql = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))//实例化一个连接对象
                {
                    conn_mysql.Open();//打开数据库连接

                    tc.Columns.Add("udi_udi_sc_detail_udi", typeof(string));
                    string sql1 = "select udi_udi_sc_detail_udi from udi_udi_sc_detail where udi_udi_sc_detail_udi_parent = @parent";
                    using (MySqlCommand cmd = new MySqlCommand(sql1, conn_mysql))
                    {
                        cmd.Parameters.AddWithValue("@parent", scannerUtility.Code);
                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string string1 = reader.GetString(0);

                                DataRow newRow = tc.NewRow();
                                newRow["udi_udi_sc_detail_udi"] = string1;
                                tc.Rows.Add(newRow);
                            }
                        }
                    }
                }


                // In override mode, the table from the query is replaced by the result of the
                // recursive expansion. If the scanned code has no children, that result is just
                // the scanned code itself.
                if (bOverideMode)
                {
                    tc.Rows.Clear();

                    List<string> buf = new List<string>();
                    buf.Add(scannerUtility.Code);
                    buf = GetInsideUDI(buf);
                    foreach(var it in buf)
                        tc.Rows.Add(it);
                }

                // Each child is parsed and checked on its own. The first child that fails ends the
                // scan, and no child of the carton is added to the list.
                var cartonItems = new List<CK_STORE_SCK_DetailModel>();
                // scanModel is overwritten for each child. After the loop it therefore holds the
                // last child's parse, and that DI is what the summary row shows.
                foreach (DataRow row in tc.Rows)
                {
                    //箱码
                    scanModel = CYVEZO.Utilities.AnalysisUDI.AnalysisUDIString(row["udi_udi_sc_detail_udi"].ToString());

                    // Only serialized children are checked against stored stock; children without
                    // UID_21 go straight to record building.
                    if (scanModel.UID_21 != null)
                    {
                        var item = db2.Queryable<CK_STORE_SCK_DetailModel>().Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == row["udi_udi_sc_detail_udi"].ToString()).ToList();
                        if (item != null && item.Count > 0)
                        {
                            var item_ = item.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT);
                            if (flag == -1)
                            {
                                if (item_ <= 0)
                                {
                                    ShowErrorTip("该产品已出库");
                                    return false;
                                }
                            }
                            else
                            {
                                if (item_ > 0)
                                {
                                    ShowErrorTip("该产品已入库");
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // A serialized child with no stored rows is acceptable for inbound,
                            // but for outbound it means there is no stock.
                            if (flag == -1)
                            {
                                ShowErrorTip("该产品无库存，请检查");
                                return false;
                            }
                        }
                    }

                    // Each child record takes its own code as UDI. The PI extension, however, is
                    // taken from the scanned carton code, not from the child.
                    var item2 = new CK_STORE_SCK_DetailModel()
                    {
                        HY_CK_STORE_SCK_DETAIL_DI = scanModel.UID_01,
                        HY_CK_STORE_SCK_DETAIL_PI = "(11)" + scanModel.UID_11 +
                            "(17)" + scanModel.UID_17 + "(10)" + scanModel.UID_10 + "(21)" + scanModel.UID_21 + CYVEZO.Utilities.AnalysisUDI.GetUDIExtString(scannerUtility.Code, ""),
                        HY_CK_STORE_SCK_DETAIL_UDI = row["udi_udi_sc_detail_udi"].ToString(),
                        HY_CK_STORE_SCK_DETAIL_01 = scanModel.UID_01,
                        HY_CK_STORE_SCK_DETAIL_11 = scanModel.UID_11,
                        HY_CK_STORE_SCK_DETAIL_17 = scanModel.UID_17,
                        HY_CK_STORE_SCK_DETAIL_10 = scanModel.UID_10,
                        HY_CK_STORE_SCK_DETAIL_21 = scanModel.UID_21,
                        HY_CK_STORE_SCK_DETAIL_INOUT = flag,
                        HY_CK_STORE_SCK_DETAIL_Time = DateTime.Now,
                        HY_CK_STORE_SCK_DETAIL_User_Id = Main.HY_User_Id,
                        HY_CK_STORE_SCK_DETAIL_Count = 1,
                        HY_CK_STORE_SCK_DETAIL_RWD = uiTextBox_RWD.Text,
                        HY_CK_STORE_SCK_DETAIL_Name = this.Name,
                        HY_CK_STORE_SCK_DETAIL_GGXH = this.GGXH,
                        HY_CK_STORE_SCK_DETAIL_KHMC = this.txtCustID.Text,
                        UserNameCRK = ConfigurationManager.AppSettings["UserName"].ToString(),
                        HY_CK_STORE_SCK_DETAIL_Type = this.cbType.Text,
                        SaleOrderNo = this.cdgvJDSheet.Text,
                        HY_CK_STORE_SCK_DETAIL_Remark = Remark,
                    };
                    // The child is compared with the records already in the list, not with the
                    // children gathered so far for this carton.
                    if (cK_STORE_SCK_DetailModelList.Count() > 0 &&
           cK_STORE_SCK_DetailModelList.Exists(it => it.HY_CK_STORE_SCK_DETAIL_UDI == row["udi_udi_sc_detail_udi"].ToString()))
                    {
                        if (scanModel.UID_21 != null)
                        {
                            ShowErrorTip("已扫描相同UDI产品，请检查");
                            return false;
                        }
                        else
                        {
                            // As on the single-code path, the grid is searched for the carton
                            // code, not the child code.
                            for (int i = 0; i < uiDataGridView1.Rows.Count; i++)
                            {
                                if (uiDataGridView1.Rows[i].Cells[0].Value.ToString() == scannerUtility.Code)
                                {
                                    ShowErrorTip("已扫描相同UDI产品，请检查");
                                    return false;
                                }
                            }
                            var containItemCount = 1;
                            using (MySqlConnection connMysql = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))//实例化一个连接对象
                            {
                                connMysql.Open();//打开数据库连接
                                MySqlCommand cmd = new MySqlCommand();
                                cmd.Connection = connMysql;
                                cmd.CommandText = "SELECT proportion FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @parent";
                                cmd.Parameters.AddWithValue("@parent", scannerUtility.Code);
                                if (!HZH_Controls.Ext.IsEmpty(cmd.ExecuteScalar()))
                                {
                                    containItemCount = StringEx.ToInt(cmd.ExecuteScalar().ToString());
                                }
                            }
                        
                        // Children gathered before this duplicate are still committed. The summary
                        // row is added and the scan is accepted without looking at the remaining
                        // children.
                        cK_STORE_SCK_DetailModelList.AddRange(cartonItems);
                        uiDataGridView1.AddRow(new object[] { scannerUtility.Code, scanModel.UID_01, containItemCount, 1, "" });
                        UpdateQty(scannerUtility.Code);
                        return true;
                        }
                    }
                    // Nothing is added to the shared list until every child has passed, so a
                    // failing child leaves the list as it was.
                    cartonItems.Add(item2);
                }
                // All children of the carton enter the list together, then the grid is rebound and
                // the quantity total recomputed as on the single-code path.
                cK_STORE_SCK_DetailModelList.AddRange(cartonItems);
                //刷新数据列表
                uiDataGridView2.DataSource = null;
                uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                //刷新数量
                uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
            }
            // Proportion lookup for the summary row, defaulting to 1, done the same way as on the
            // duplicate paths.
            var containItemCount2 = 1;

            using (MySqlConnection conn1 = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))//实例化一个连接对象
            {
                conn1.Open();//打开数据库连接
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn1;
                cmd.CommandText = "SELECT proportion FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @parent";
                cmd.Parameters.AddWithValue("@parent", scannerUtility.Code);
                if (!HZH_Controls.Ext.IsEmpty(cmd.ExecuteScalar()))
                {
                    containItemCount2 = StringEx.ToInt(cmd.ExecuteScalar().ToString());
                }
                conn1.Close();
            }

             // The proportion here is looked up for the scanned code, even when the code is a
             // child-level single code.
             uiDataGridView1.AddRow(new object[] { scannerUtility.Code, scanModel.UID_01, containItemCount2, 1, "" });
            UpdateQty(scannerUtility.Code);
            // The last row of each grid is selected so that the newest scan is the one in view.
            uiDataGridView1.CurrentCell = uiDataGridView1.Rows[uiDataGridView1.Rows.Count - 1].Cells[0];
            uiDataGridView2.CurrentCell = uiDataGridView2.Rows[uiDataGridView2.Rows.Count - 1].Cells[0];
            #endregion
            return true;
        }




        /// <summary>
        /// Walks down the code tree one generation per level and returns the generation reached at
        /// level 1. Example: with level = maxLevel = 3, the first call reads the children of code,
        /// the level-2 call reads their children, and the level-1 call returns those grandchildren
        /// unchanged.
        /// </summary>
        private List<string> GetInsideUDI(string code, int level, int maxLevel, List<string> udiList = null)
        {
            // Only the top call queries by the single parent code; lower levels query by every
            // code in the list passed down.
            if (level == maxLevel)
            {
                udiList = new List<string>();
                udiList = db.Queryable<udi_udi_sc_detail>().Where
                    (it => it.udi_udi_sc_detail_udi_parent == code).Select(it => it.udi_udi_sc_detail_udi).ToList();
                udiList = GetInsideUDI(code, level - 1, maxLevel, udiList);
            }
            else if (level != 1)
            {
                List<string> temp = new List<string>();
                temp = db.Queryable<udi_udi_sc_detail>().Where
                    (it => udiList.Contains(it.udi_udi_sc_detail_udi_parent)).Select(it => it.udi_udi_sc_detail_udi).ToList();
                udiList = GetInsideUDI(code, level - 1, maxLevel, temp);
            }

            // At level 1 the list passed in is returned as it is.
            return udiList;
        }

        /// <summary>
        /// Expands codes generation by generation until a query finds no children, and returns the
        /// last non-empty generation. Example: [C] gives [B1, B2], which gives [I1..I4]; the next
        /// query is empty, so I1..I4 is returned.
        /// </summary>
        private List<string> GetInsideUDI(List<string> udiList)
        {
            List<string> temp = new List<string>();
            // A single query reads the children of every code in the current generation at once.
            temp = db.Queryable<udi_udi_sc_detail>().Where
                (it => udiList.Contains(it.udi_udi_sc_detail_udi_parent)).Select(it => it.udi_udi_sc_detail_udi).ToList();
            // An empty result ends the recursion. Codes whose own children were not found are only
            // returned when they belong to the final generation.
            if (temp.Count > 0)
            {
                udiList = GetInsideUDI(temp);
            }
            return udiList;
        }


        #endregion


        /// <summary>
        /// 成功提示
        /// </summary>
        private void PlayOkSound()
        {
            // The prompt file is resolved under the program folder. A new player is made for each
            // call, and Load reads the file before Play starts it.
            System.Media.SoundPlayer player = new System.Media.SoundPlayer();
            player.SoundLocation = Application.StartupPath + "\\Prompt speech\\正常.wav";
            player.Load();
            player.Play();
        }

        /// <summary>
        /// 失败提示
        /// </summary>
        private void PlayErrorSound()
        {
            // Same steps as the success prompt, with the error sound file.
            System.Media.SoundPlayer player = new System.Media.SoundPlayer();
            player.SoundLocation = Application.StartupPath + "\\Prompt speech\\异常.wav";
            player.Load();
            player.Play();
        }
    }
}
