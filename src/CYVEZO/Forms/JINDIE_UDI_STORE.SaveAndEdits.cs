/*
 * Runs the save, edit, delete and scanner side of a stock-movement form. Grid 1 shows the scanned
 * codes, and grid 2 is bound to the shared list cK_STORE_SCK_DetailModelList, which is the list
 * that gets saved. When a grid 1 quantity changes or a row is deleted, the matching grid 2 line is
 * recomputed by summing quantity × packing ratio over every code in the same carton, as linked in
 * udi_udi_sc_detail. Saving requires a new order number; when flag is -1 it also checks stock and
 * recall flags. CheckPushForward and PushForward must then succeed before the list is upserted and
 * a log row is written. A TCP scanner feeds a background read loop that hands each chunk to the UI
 * thread, but only after cbType or btnConnectSAP has filled the order number.
 */
using System;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SqlSugar;
using MySql.Data.MySqlClient;
using CYVEZO.Utilities;
using System.Threading.Tasks;
using System.Data;
using Entitys;
using System.Configuration;
using System.Security.Cryptography;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using System.Web;
using System.Net.NetworkInformation;
using System.Net;
using System.Net.Sockets;
using AutoUpdaterDotNET;
using System.Net.Mail;
using System.Xml.Serialization;

namespace CYVEZO.Forms
{
    public partial class JINDIE_UDI_STORE : UIForm
    {
        /// <summary>
        /// Saves the order. If the detail list is null or empty, nothing is written and the form
        /// just closes. Any early return before the upsert leaves the database untouched, and this
        /// includes a failed CheckPushForward or PushForward.
        /// </summary>
        private async void uiSymbolButton1_Click(object sender, EventArgs e)
        {

            // Any saved detail row with this order number blocks the save. This also catches a
            // second order generated within the same second by cbType_SelectedIndexChanged, since
            // its number would be identical.
            List<CK_STORE_SCK_DetailModel> check = db2.Queryable<CK_STORE_SCK_DetailModel>().Where(it => it.HY_CK_STORE_SCK_DETAIL_RWD == uiTextBox_RWD.Text).ToList();
            if (check.Count > 0)
            {
                ShowErrorDialog("该单号已存在！");
                return;
            }
            if(cK_STORE_SCK_DetailModelList != null && cK_STORE_SCK_DetailModelList.Count > 0)
            {
                // The stock and recall checks run only for flag -1. For other flag values the
                // lines go straight to the push steps.
                if (flag == -1)
                {
                    foreach (var item in cK_STORE_SCK_DetailModelList)
                    {
                        // Lines with a serial part (DETAIL_21 set) skip the stock comparison, so
                        // only batch-level lines are checked against stock.
                        if (item.HY_CK_STORE_SCK_DETAIL_21 != null) continue;

                        //判断销售数量是否大于库存
                        List<CK_STORE_SCK_DetailModel> cK_STORE_SCK_DetailModelListTmp = db2.Queryable<CK_STORE_SCK_DetailModel>().Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == item.HY_CK_STORE_SCK_DETAIL_UDI).ToList();
                        // A UDI with no history has a stock of zero, so an outbound line for it
                        // is blocked here.
                        if (cK_STORE_SCK_DetailModelListTmp != null)
                        {
                            // Stock is the sum of Count × INOUT over every saved row for this UDI.
                            // For example, rows of 10 with INOUT 1 and 4 with INOUT -1 give 6.
                            // Rows whose product is null are skipped by Sum.
                            int count = cK_STORE_SCK_DetailModelListTmp.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT) ?? 0;
                            // With stock 6 and a line count of 8, 6 < 8 holds, and the first short
                            // UDI aborts the whole save.
                            if (count < item.HY_CK_STORE_SCK_DETAIL_Count)
                            {
                                ShowErrorTip("出库数量大于库存数量\nUDI:" + item.HY_CK_STORE_SCK_DETAIL_UDI, 1000);
                                return;
                            }
                        }
                    }
                    List<string> udi_list = new List<string>();
                    for (int i = 0; i < cK_STORE_SCK_DetailModelList.Count; i++)
                    {
                   
                        udi_list.Add(cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI);
                    }
                    // Recall flags are read through db, not db2. Any code of the order with
                    // callback_flag true blocks the save, and only the first such code is named in
                    // the message.
                    List<udi_udi_sc_detail> callback_list = db.Queryable<udi_udi_sc_detail>().Where(it => udi_list.Contains(it.udi_udi_sc_detail_udi) && it.callback_flag == true).ToList();

                    if (callback_list.Count > 0)
                    {
                        ShowErrorDialog("存在召回产品，无法出库！" + callback_list[0].udi_udi_sc_detail_udi);
                        return;
                    }
                }

                if (!CheckPushForward()) return;
   
                if (!await PushForward()) return;

                // Storageable is SqlSugar's insert-or-update by primary key. ExecuteCommand
                // returns the affected row count, so 0 counts as failure.
                if (db2.Storageable<CK_STORE_SCK_DetailModel>(cK_STORE_SCK_DetailModelList).ExecuteCommand() > 0)
                {
                    string detail = "单号" + uiTextBox_RWD.Text;
                    string disk_id = AttributeModule.getDiskId();

                    // The log row records the AppSettings user name, the window title, the disk id
                    // and the order number. It is written only after a successful upsert.
                    db.Insertable<udi_log>(new udi_log() 
                    { 
                        op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                        op_time = DateTime.Now,
                        page_name = this.Text,
                        disk_id = disk_id,
                        detail = detail
                    }).ExecuteCommand();

                    ShowSuccessTip("成功");
                    if (this != null && !this.IsDisposed)
                    {
                        this.Refresh();
                    }
                    // On a form shown with ShowDialog, this closes the form and reports success to
                    // the caller. The return skips the plain Close below.
                    this.DialogResult = DialogResult.OK;
                    return;
                }
                else
                {
                    // After a failure, control falls through to Refresh and Close. The form then
                    // closes without DialogResult OK.
                    ShowErrorTip("失败");
                }
            }
            this.Refresh();
            this.Close();
        }

        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void uiDataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column index 10 of grid 2 is the quantity editor for a detail line.
            if (e.ColumnIndex == 10)
            {
                CK_STORE_SCK_DetailModel cK_STORE_SCK_DetailModelTmp = uiDataGridView2.SelectedRows[0].DataBoundItem as CK_STORE_SCK_DetailModel;
                UIEditOption uiinOption = new UIEditOption();
                uiinOption.AutoLabelWidth = true;

                uiinOption.Text = "修改入库数量";
                uiinOption.AddInteger("HY_CK_STORE_SCK_DETAIL_Count", "数量", cK_STORE_SCK_DetailModelTmp.HY_CK_STORE_SCK_DETAIL_Count.Value, true);

                UIEditForm dialog = new UIEditForm(uiinOption);
                dialog.Render();
                dialog.ShowDialog();

                if (dialog.IsOK)
                {
                    // Remove then Add moves the edited item to the end of the list. Setting
                    // DataSource to null first forces the grid to re-read the List<T>, which
                    // raises no change events of its own.
                    cK_STORE_SCK_DetailModelList.Remove(cK_STORE_SCK_DetailModelTmp);
                    cK_STORE_SCK_DetailModelTmp.HY_CK_STORE_SCK_DETAIL_Count = int.Parse(dialog["HY_CK_STORE_SCK_DETAIL_Count"].ToString());
                    cK_STORE_SCK_DetailModelList.Add(cK_STORE_SCK_DetailModelTmp);
                    uiDataGridView2.DataSource = null;
                    uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                    // The total in uiTextBox_SJRKSL is always the sum of Count over the whole
                    // list, not only the edited line.
                    uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
                }
            }
        }

        private void uiDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The first cell of the selected row is parsed before the column is checked, so every
            // click on grid 1 parses it.
            Entitys.UDIModel UDImodel = AnalysisUDI.AnalysisUDIString(uiDataGridView1.SelectedRows[0].Cells[0].Value.ToString());
            if (e.ColumnIndex == uiDataGridView1.Columns["修改数量"].Index)
            {
                // A code with a serial part (UID_21) is a single item, so only batch-level codes
                // may change quantity.
                if(UDImodel.UID_21 != null)
                {
                    ShowErrorDialog("非批次包装产品不可以变更数量！", true);
                    return;
                }
                UIEditOption uiinOption = new UIEditOption();
                uiinOption.AutoLabelWidth = true;

                uiinOption.Text = "修改入库数量";
                uiinOption.AddInteger("数量", "数量", uiDataGridView1.SelectedRows[0].Cells["数量"].Value.ToString().ToInt(), true);

                UIEditForm dialog = new UIEditForm(uiinOption);
                dialog.Render();
                dialog.ShowDialog();

                if (dialog.IsOK)
                {
                     // The value is stored as a string because UpdateQty and the other readers
                     // convert cells with ToString().ToInt().
                     uiDataGridView1.SelectedRows[0].Cells["数量"].Value = uiinOption.Dictionary["数量"].Value + "";
                     string udi = uiDataGridView1.SelectedRows[0].Cells[0].Value.ToString();
                    //同步数量
                    UpdateQty(udi);
                }
            }

        }
        /// <summary>
        /// Recomputes the grid 2 quantity for the carton that udi belongs to. The carton is udi's
        /// parent in udi_udi_sc_detail when one is set, otherwise udi itself. The sum runs over
        /// grid 1 rows for the carton or its children as 数量 × 包装比. For example, two child rows with
        /// 数量 3 and 2 and 包装比 10 give 50.
        /// </summary>
        private void UpdateQty(string udi)
        {
            int quantity = 0;
            string outboxudi = udi;
            HashSet<string> subUdi = new HashSet<string>();
            HashSet<string> subUdi2 = new HashSet<string>();
            // This local client hides the form's db field and opens its own MySQL connection from
            // udi_cer_company_sqlconnection.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true,
            });
            List<string> fUdi = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == outboxudi).Select(it=>it.udi_udi_sc_detail_udi_parent).ToList();
            // A null parent means udi is already the top level, so it remains the carton code.
            if (fUdi[0] != null) outboxudi = fUdi[0];
            List<string> newSubUdi = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi_parent == outboxudi).Select(it => it.udi_udi_sc_detail_udi).ToList();
        

            foreach(string item in newSubUdi)
            {
                subUdi.Add(item);
                subUdi2.Add(item);
            }
            // subUdi holds the codes that can appear as grid 2 lines: the children, or the carton
            // itself when it has none. subUdi2 always adds the carton, so a scanned carton row in
            // grid 1 is counted too.
            if (newSubUdi.Count == 0)
                subUdi.Add(outboxudi);
            subUdi2.Add(outboxudi);
            for (int i = 0; i < uiDataGridView1.Rows.Count; i++)
            {

                if (subUdi2.Contains(uiDataGridView1.Rows[i].Cells[0].Value.ToString()))
                    quantity += uiDataGridView1.Rows[i].Cells["数量"].Value.ToString().ToInt() * uiDataGridView1.Rows[i].Cells["包装比"].Value.ToString().ToInt();
            }
            // Grid 2 row i is matched through cK_STORE_SCK_DetailModelList[i], which relies on the
            // grid being bound to that list in the same order. Only the first matching line is
            // updated.
            for (int i=0;i< uiDataGridView2.Rows.Count; i++)
            {
                if (subUdi.Contains(cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI))
                {
                    uiDataGridView2.Rows[i].Cells["数量"].Value = quantity;
                    break;
                }
            }
            uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
        }
        /// <summary>
        /// Does the same carton lookup and sum as UpdateQty, after a grid 1 row has been removed.
        /// Here subUdi never receives the carton itself, so a code with no children matches no grid
        /// 2 line. Every matching line is updated, and a line whose carton total has fallen to 0 is
        /// dropped from the list.
        /// </summary>
        private void UpdateQtyAfterDelete(string udi)
        {
            int quantity = 0;
            string outboxudi = udi;
            HashSet<string> subUdi = new HashSet<string>();
            HashSet<string> subUdi2 = new HashSet<string>();
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true,
            });
            List<string> fUdi = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == outboxudi).Select(it => it.udi_udi_sc_detail_udi_parent).ToList();
            if (fUdi[0] != null) outboxudi = fUdi[0];

            List<string> newSubUdi = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi_parent == outboxudi).Select(it => it.udi_udi_sc_detail_udi).ToList();
      
            
            foreach (string item in newSubUdi)
            {
                subUdi.Add(item);
                subUdi2.Add(item);
            }
            subUdi2.Add(outboxudi);

            for (int i = 0; i < uiDataGridView1.Rows.Count; i++)
            {

                if (subUdi2.Contains(uiDataGridView1.Rows[i].Cells[0].Value.ToString()))
                    quantity += uiDataGridView1.Rows[i].Cells["数量"].Value.ToString().ToInt() * uiDataGridView1.Rows[i].Cells["包装比"].Value.ToString().ToInt();
            }
            // The loop runs backwards so that removing the list item at i does not shift the items
            // at lower indices that are still to be visited.
            for (int i = uiDataGridView2.Rows.Count - 1; i >= 0; i--)
            {
                if (subUdi.Contains(cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI))
                {
                    if (quantity == 0)
                    {
                        
                        CK_STORE_SCK_DetailModel c = uiDataGridView2.Rows[i].DataBoundItem as CK_STORE_SCK_DetailModel;
                     
                        cK_STORE_SCK_DetailModelList.Remove(c);
                    }
                    else
                    {
                        uiDataGridView2.Rows[i].Cells["数量"].Value = quantity;
                    }
                }
            }
            // Rebinding after the loop brings the grid in line with the removals made to the list.
            uiDataGridView2.DataSource = null;
            uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
            uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
        }
 
        private void uiTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Remark mirrors the text box on every change.
            Remark = uiTextBox1.Text;
        }

        /// <summary>
        /// Deletes the selected scan. If its quantity is 1 and grid 2 has a line with exactly that
        /// code, that line is removed directly and no carton lookup is made. Otherwise the grid 1
        /// row is removed before UpdateQtyAfterDelete runs, so the deleted row is no longer counted
        /// in the carton total.
        /// </summary>
        private void uiButton2_Click(object sender, EventArgs e)
        {
            if (uiDataGridView1.SelectedRows.Count > 0)
            {
                string udi = uiDataGridView1.SelectedRows[0].Cells[0].Value.ToString();
                int count = uiDataGridView1.SelectedRows[0].Cells["数量"].Value.ToString().ToInt();
                if (count == 1)
                {
                    for (int i = 0; i < uiDataGridView2.Rows.Count; i++)
                    {
                        CK_STORE_SCK_DetailModel c = uiDataGridView2.Rows[i].DataBoundItem as CK_STORE_SCK_DetailModel;
                        if (c.HY_CK_STORE_SCK_DETAIL_UDI == udi)
                        {
                            cK_STORE_SCK_DetailModelList.Remove(c);
                            uiDataGridView2.DataSource = null;
                            uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                            uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
                            uiDataGridView1.Rows.RemoveAt(uiDataGridView1.SelectedIndex);
                            return;
                        }
                    }
                }
                uiDataGridView1.Rows.RemoveAt(uiDataGridView1.SelectedIndex);
                UpdateQtyAfterDelete(udi);

            }
        }

        private void uiDataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column index 3 of grid 2 is the remark editor. Like the quantity edit, it moves the
            // edited item to the end of the list.
            if (e.ColumnIndex == 3)
            {
                CK_STORE_SCK_DetailModel cK_STORE_SCK_DetailModelTmp = uiDataGridView2.SelectedRows[0].DataBoundItem as CK_STORE_SCK_DetailModel;
                UIEditOption uiinOption = new UIEditOption();
                uiinOption.AutoLabelWidth = true;

                uiinOption.Text = "修改备注";
                uiinOption.AddText("HY_CK_STORE_SCK_DETAIL_Remark", "备注", cK_STORE_SCK_DetailModelTmp.HY_CK_STORE_SCK_DETAIL_Remark, true);

                UIEditForm dialog = new UIEditForm(uiinOption);
                dialog.Render();
                dialog.ShowDialog();

                if (dialog.IsOK)
                {
                    cK_STORE_SCK_DetailModelList.Remove(cK_STORE_SCK_DetailModelTmp);
                    cK_STORE_SCK_DetailModelTmp.HY_CK_STORE_SCK_DETAIL_Remark = dialog["HY_CK_STORE_SCK_DETAIL_Remark"].ToString();
                    cK_STORE_SCK_DetailModelList.Add(cK_STORE_SCK_DetailModelTmp);
                    uiDataGridView2.DataSource = null;
                    uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                }
            }
        }
        /// <summary>
        /// Looks up the code's parent. A NULL parent reads as an empty string through DBNull, and
        /// the method returns true. If a parent exists, the user is asked whether to unpack. Yes
        /// clears the association date, associator and parent of every row under that parent, so
        /// the whole carton is unpacked and not only this code, and returns true. No returns false.
        /// </summary>
        private bool isChaibao(string str)
        {
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                conn.Open();
                string sql = "select udi_udi_sc_detail_udi_parent from udi_udi_sc_detail where udi_udi_sc_detail_udi = @udi";//带参数
                using (MySqlCommand command = new MySqlCommand(sql, conn))
                {
                    command.Parameters.AddWithValue("@udi", str);

                    var obj = command.ExecuteScalar();
                    if (!string.IsNullOrEmpty(obj.ToString()))
                    {
                        string udip = obj.ToString();
                        if (UIMessageBox.ShowAsk("检测到该产品已有二级包装，是否拆包？", true))
                        {
                            sql = "update udi_udi_sc_detail set udi_udi_sc_detail_glrq = null, udi_udi_sc_detail_glr = null, udi_udi_sc_detail_udi_parent = null where udi_udi_sc_detail_udi_parent = @udip";
                            command.CommandText = sql;
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@udip", udip);
                            // ExecuteScalar is used here to run the update, and its result is
                            // ignored.
                            command.ExecuteScalar();
                            return true;
                        }
                        else
                        {

                            return false;
                        }

                    }
                }
                return true;
            };
        
        }
        // A carton code is one that codes in udi_udi_sc_detail name as their parent.
        private bool isBrilanix(string str)
        {
            // Gives the same answer as isFuji for every input.
            return isFuji(str);
        }
        /// <summary>
        /// Returns true when at least one row in udi_udi_sc_detail names str as its parent.
        /// ExecuteScalar yields null when no row matches.
        /// </summary>
        private bool isFuji(string str)
        {
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                conn.Open();
                string sql = "select udi_udi_sc_detail_udi from udi_udi_sc_detail where udi_udi_sc_detail_udi_parent = @udip";//带参数
                using (MySqlCommand command = new MySqlCommand(sql, conn))
                {
                    command.Parameters.AddWithValue("@udip", str);

                    var obj = command.ExecuteScalar();
                    if (obj != null)
                    {
                        return true;
                    }
                    return false;
                }
            };
        }

        /// <summary>
        /// Walks down the packaging levels. While x is found as BZCPBS, it is replaced by the
        /// BZNHXYJBZCPBS of the first match and the lookup recurses. udi_di_devicepackage is
        /// searched first, and udi_download_di_devicepackage only when x is absent there. For a
        /// chain A→B→C where C is in neither table, the result is C. Each level costs a Count and a
        /// First query.
        /// </summary>
        private string queryDI(string x)
        {
            if (db.Queryable<udi_di_devicepackage>().Where(it => it.BZCPBS == x).Count() != 0)
            {
                x = queryDI(db.Queryable<udi_di_devicepackage>().Where(it => it.BZCPBS == x).First().BZNHXYJBZCPBS);
            }
            else
            {
                if (db.Queryable<udi_download_di_devicepackage>().Where(it => it.BZCPBS == x).Count() != 0)
                {
                    x = queryDI(db.Queryable<udi_download_di_devicepackage>().Where(it => it.BZCPBS == x).First().BZNHXYJBZCPBS);
                }
                return x;
            }
            return x;
        }

        /// <summary>
        /// Waits for an order number. It clears uiTextBox_RWD, shows lblWarn, and a 100 ms timer
        /// polls until the text is non-empty, then stops and hides the label. A visible lblWarn
        /// means a wait is already running, so further clicks are ignored. The Windows Forms timer
        /// ticks on the UI thread, so the handler can touch controls directly.
        /// </summary>
        private void btnConnectSAP_Click(object sender, EventArgs e)
        {
            if (lblWarn.Visible == true) return;
            uiTextBox_RWD.Text = "";

            System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();
            myTimer.Interval = 100;
            lblWarn.Show();
            myTimer.Tick += (s, ev) =>
            {
                if (uiTextBox_RWD.Text != "")
                {
                    myTimer.Stop();
                    lblWarn.Hide();
                }
            };

            myTimer.Start(); // 启动定时器
        }

        /// <summary>
        /// Writes the serial port name into the exe's config file. RefreshSection makes later
        /// ConfigurationManager reads see the new value, though the tip says it applies from the
        /// next opening of the form.
        /// </summary>
        private void btnSetPort_Click(object sender, EventArgs e)
        {
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            config.AppSettings.Settings["udi_store_port"].Value = cbPort.Text;
            config.Save(System.Configuration.ConfigurationSaveMode.Modified);
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");
            ShowSuccessTip("配置成功,下次打开界面生效", 10000);
        }

        /// <summary>
        /// Saves the IP and port to the config file and connects only when no client exists or the
        /// existing one is disconnected. The receive loop runs on the thread pool, and awaiting it
        /// keeps this handler pending until the loop ends. A bad IP string or a failed connection
        /// lands in the catch.
        /// </summary>
        private async void btnPort_Click(object sender, EventArgs e)
        {
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            config.AppSettings.Settings["udi_store_net_ip"].Value = txtIP.Text;
            config.AppSettings.Settings["udi_store_net_port"].Value = txtPort.Text;
            config.Save(System.Configuration.ConfigurationSaveMode.Modified);
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");

            try
            {
                if (tcpClient == null || !tcpClient.Connected)
                {
                    tcpClient = new TcpClient();
                    await tcpClient.ConnectAsync(IPAddress.Parse(txtIP.Text), txtPort.Text.ToInt());
                    networkStream = tcpClient.GetStream();
                    UIMessageTip.ShowOk("网口已打开，开始扫码");
                    await Task.Run(() => Sp_ReceivingAsync());
                }
            }
            catch
            {
                ShowErrorDialog("网口配置错误，请检查！");
            }
        }
        /// <summary>
        /// A blocking read loop on a background thread. Each Read result is treated as one complete
        /// scan: it is appended to stringBuilder and cleared at once, with no splitting on line
        /// ends. A code that arrives across two reads is therefore handled as two scans. A 0-byte
        /// read means the remote side closed the connection, and the loop exits.
        /// </summary>
        private void Sp_ReceivingAsync()
        {
            try
            {
                byte[] buffer = new byte[4096];
                while (tcpClient?.Connected == true)
                {
                    int bytesRead = networkStream.Read(buffer, 0, buffer.Length);
                    if (bytesRead == 0)
                    {
                        break;
                    }
                    string temp = System.Text.Encoding.ASCII.GetString(buffer, 0, bytesRead);
                    stringBuilder.Append(temp);
                    string content = stringBuilder.ToString();
                    stringBuilder.Clear();
                    // Scans are refused until an order number exists. The loop keeps reading, so
                    // later scans are handled once the number is set.
                    if (uiTextBox_RWD.Text == "")
                    {
                        ShowErrorDialog("请先扫描单号");
                        continue;
                    }
                    scannerUtility.Code = content;
                    bool tempSuccess = false;
                    // Invoke runs the grid update on the UI thread and waits for it, so
                    // tempSuccess is set before it is tested below.
                    Invoke(new MethodInvoker(() =>
                    {
                        tempSuccess = UpdateCK_STORE_SCK_DetailDataGrid(scannerUtility);
                    }));

                    if(tempSuccess)
                    {
                        // Each sound plays on its own background thread, so the loop goes back to
                        // reading without waiting for playback.
                        Thread thread = new Thread(PlayOkSound);
                        thread.IsBackground = true; // 设置为后台线程，以便程序退出时结束线程  
                        thread.Start();
                    }
                    else
                    {
                        Thread thread = new Thread(PlayErrorSound);
                        thread.IsBackground = true; // 设置为后台线程，以便程序退出时结束线程  
                        thread.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception whose text contains "调用中断" ends the loop silently, and any other is
                // shown as a tip. Either way the loop does not resume.
                if (!ex.ToString().Contains("调用中断"))
                {
                    ShowErrorTip("接收错误: " + ex.Message, 1000);
                }
            }
        }

        private void cbCustName_ValueChanged(object sender, object value)
        {
            // The fields are cleared first, so any value that is not a DataGridViewRow leaves them
            // all empty.
            cbCustName.Text = "";
            txtCustAddress.Text = "";
            txtCustContactTel.Text = "";
            txtCustID.Text = "";
            if(value != null && value is DataGridViewRow)
            {
                DataGridViewRow firstRow = (DataGridViewRow)value;
                cbCustName.Text = firstRow.Cells["客户名称"].Value.ToString();
                txtCustAddress.Text = firstRow.Cells["客户地址"].Value.ToString();
                txtCustContactTel.Text = firstRow.Cells["客户电话"].Value.ToString();
                txtCustID.Text = firstRow.Cells["客户编号"].Value.ToString();
            }
            
        }

        /// <summary>
        /// The order number is a two-letter prefix per type plus yyMMddHHmmss, e.g. "XS" followed
        /// by 12 digits. The customer panel is shown only for 退货入库 and 销售出库. An unlisted type
        /// clears the customer fields but leaves the order number unchanged.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbCustName.Text = "";
            txtCustAddress.Text = "";
            txtCustContactTel.Text = "";
            txtCustID.Text = "";
            if(cbType.Text == "生产入库")
            {
                lblCustInfo.Hide();
                pnlCust.Hide();
                uiTextBox_RWD.Text = "SC"+DateTime.Now.ToString("yyMMddHHmmss");
            }
            else if (cbType.Text == "退货入库")
            {
                lblCustInfo.Show();
                pnlCust.Show();
                uiTextBox_RWD.Text = "TH" + DateTime.Now.ToString("yyMMddHHmmss");
            }
            else if (cbType.Text == "其他入库")
            {
                lblCustInfo.Hide();
                pnlCust.Hide();
                uiTextBox_RWD.Text = "QT" + DateTime.Now.ToString("yyMMddHHmmss");
            }
            else if (cbType.Text == "销售出库")
            {
                lblCustInfo.Show();
                pnlCust.Show();
                uiTextBox_RWD.Text = "XS" + DateTime.Now.ToString("yyMMddHHmmss");
            }
            else if (cbType.Text == "其他出库")
            {
                lblCustInfo.Hide();
                pnlCust.Hide();
                uiTextBox_RWD.Text = "OT" + DateTime.Now.ToString("yyMMddHHmmss");
            }
        }
    }
}
