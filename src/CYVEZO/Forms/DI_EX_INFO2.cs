/*
 * Shows every UDI product identifier found in the local and downloaded DI tables and their package
 * tables, each with its model, review status and ten custom fields, and lets the user edit those
 * fields one row at a time or in bulk from a spreadsheet. Load and RefreshData build the rows the
 * same way: they collect identifiers into dic with their model, join them with di_ex and
 * udi_di_status, sort by model then identifier, and bind the result to udv through di_info_list.
 * Grid column positions are shared state. Columns 2 to 11 hold the ten custom fields, and their
 * header texts serve as edit labels, as export headers and as the column names the import reads.
 * Both edits and imports are saved with SqlSugar upserts and recorded in udi_log. An import
 * reloads the grid afterwards, while a single edit changes the bound object in place.
 */
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class DI_EX_INFO2 : Sunny.UI.UIForm
    {
        /// <summary>
        /// Every handler shares this client. IsAutoCloseConnection lets each query open and close
        /// its own connection, so no explicit Open or Close is needed. If the connection-string key
        /// is missing from the app settings, ToString on the null result throws while the form is
        /// being constructed.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });
        /// <summary>
        /// Maps each identifier to its model text. Load fills it and RefreshData adds to it, but
        /// nothing clears it, so a key keeps the first value it received. Every Add is guarded by
        /// ContainsKey so that repeated identifiers never raise a duplicate-key exception.
        /// </summary>
        Dictionary<string, string> dic = new Dictionary<string, string>();
        /// <summary>
        /// These are the rows bound to udv. btnImport_Click also compares against this list to
        /// build its change log, so the list must still hold the pre-import values when that
        /// comparison runs.
        /// </summary>
        List<di_ex_view> di_info_list = new List<di_ex_view>();
        public DI_EX_INFO2()
        {
            InitializeComponent();

            Load += DI_EX_INFO2_Load;
        }

        private void DI_EX_INFO2_Load(object sender, EventArgs e)
        {
            // Each custom column label comes from the company attribute with the same number. When
            // that attribute is an empty string, the label falls back to 自定义N. The lookup runs
            // twice per field, once to test the value and once to use it.
            var diex1 = AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名1") != "" ? AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名1") : "自定义1";
            var diex2 = AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名2") != "" ? AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名2") : "自定义2";
            var diex3 = AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名3") != "" ? AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名3") : "自定义3";
            var diex4 = AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名4") != "" ? AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名4") : "自定义4";
            var diex5 = AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名5") != "" ? AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名5") : "自定义5";
            var diex6 = AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名6") != "" ? AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名6") : "自定义6";
            var diex7 = AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名7") != "" ? AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名7") : "自定义7";
            var diex8 = AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名8") != "" ? AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名8") : "自定义8";
            var diex9 = AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名9") != "" ? AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名9") : "自定义9";
            var diex10 = AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名10") != "" ? AttributeModule.GetCompanyAttrValue("功能权限", "DI自定义字段名10") : "自定义10";
            // Column order matters: index 0 is the model, 1 the identifier, 2 to 11 are diex1 to
            // diex10 and 12 is the status. btnUpdate_Click, btnImport_Click and
            // btnOpenModule_Click all address columns by these positions.
            udv.AddColumn("规格型号", "ggxh", 100, DataGridViewContentAlignment.MiddleCenter);
            udv.AddColumn("DI", "di", 100, DataGridViewContentAlignment.MiddleCenter);
            udv.AddColumn(diex1, "diex1", 100, DataGridViewContentAlignment.MiddleCenter);
            udv.Columns["DI"].Width = 150;
            udv.AddColumn(diex2, "diex2", 100, DataGridViewContentAlignment.MiddleCenter);
            udv.AddColumn(diex3, "diex3", 100, DataGridViewContentAlignment.MiddleCenter);
            udv.AddColumn(diex4, "diex4", 100, DataGridViewContentAlignment.MiddleCenter);
            udv.AddColumn(diex5, "diex5", 100, DataGridViewContentAlignment.MiddleCenter);
            udv.AddColumn(diex6, "diex6", 100, DataGridViewContentAlignment.MiddleCenter);
            udv.AddColumn(diex7, "diex7", 100, DataGridViewContentAlignment.MiddleCenter);
            udv.AddColumn(diex8, "diex8", 100, DataGridViewContentAlignment.MiddleCenter);
            udv.AddColumn(diex9, "diex9", 100, DataGridViewContentAlignment.MiddleCenter);
            udv.AddColumn(diex10, "diex10", 100, DataGridViewContentAlignment.MiddleCenter);
            udv.AddColumn("DI状态", "statustext", 100, DataGridViewContentAlignment.MiddleCenter);

            // This keeps binding di_ex_view objects to the thirteen columns added above, instead
            // of also generating a column for every other public property.
            udv.AutoGenerateColumns = false;
            List<string> dilist = new List<string>();
            // Each udi_di row carries three identifiers, and all three go into dilist, including
            // empty ones. Empty entries are skipped later, when the rows are built.
            var udipList = db.Queryable<udi_di>().Select(it => new { it.ZXXSDYCPBS, it.SYDYCPBS, it.BTCPBS, it.GGXH }).ToList();
            dilist.AddRange(udipList.ConvertAll(it => it.ZXXSDYCPBS));
            dilist.AddRange(udipList.ConvertAll(it => it.SYDYCPBS));
            dilist.AddRange(udipList.ConvertAll(it => it.BTCPBS));
            // A non-empty identifier takes the model of the first row it appears in. udi_di is
            // read before udi_download_di, so when an identifier is in both tables the udi_di
            // model wins.
            foreach (var d in udipList)
            {
                if (!d.ZXXSDYCPBS.IsNullOrEmpty() && !dic.ContainsKey(d.ZXXSDYCPBS)) dic.Add(d.ZXXSDYCPBS, d.GGXH);
                if (!d.SYDYCPBS.IsNullOrEmpty() && !dic.ContainsKey(d.SYDYCPBS)) dic.Add(d.SYDYCPBS, d.GGXH);
                if (!d.BTCPBS.IsNullOrEmpty() && !dic.ContainsKey(d.BTCPBS)) dic.Add(d.BTCPBS, d.GGXH);
            }
            var udipList1 = db.Queryable<udi_download_di>().Select(it => new { it.ZXXSDYCPBS, it.SYDYCPBS, it.BTCPBS, it.GGXH }).ToList();
            dilist.AddRange(udipList1.ConvertAll(it => it.ZXXSDYCPBS));
            dilist.AddRange(udipList1.ConvertAll(it => it.SYDYCPBS));
            dilist.AddRange(udipList1.ConvertAll(it => it.BTCPBS));
            foreach (var d in udipList1)
            {
                if (!d.ZXXSDYCPBS.IsNullOrEmpty() && !dic.ContainsKey(d.ZXXSDYCPBS)) dic.Add(d.ZXXSDYCPBS, d.GGXH);
                if (!d.SYDYCPBS.IsNullOrEmpty() && !dic.ContainsKey(d.SYDYCPBS)) dic.Add(d.SYDYCPBS, d.GGXH);
                if (!d.BTCPBS.IsNullOrEmpty() && !dic.ContainsKey(d.BTCPBS)) dic.Add(d.BTCPBS, d.GGXH);
            }
            // Package identifiers have no model column. Each one takes its model from the
            // identifier stored in its BZNHXYJBZCPBS field.
            var ddlist = db.Queryable<udi_di_devicepackage>().Select(it => new { it.BZCPBS, it.BZNHXYJBZCPBS }).ToList();
            dilist.AddRange(ddlist.ConvertAll(it => it.BZCPBS));
            foreach (var d in ddlist)
            {
                if (!dic.ContainsKey(d.BZCPBS))
                {
                    if (dic.ContainsKey(d.BZNHXYJBZCPBS))
                    {
                        dic.Add(d.BZCPBS, dic[d.BZNHXYJBZCPBS]);
                    }
                    else
                    {
                        // This is the second hop: find the package row whose own identifier is the
                        // one pointed to, and take the identifier that row points to. Example: P2
                        // points to P1 and P1 points to product D; if P1 has no entry yet, P2 gets
                        // dic[D]. Only rows in this same list are searched, and chains longer than
                        // two hops are not followed.
                        var nhxyjbzcpbs = ddlist.Where(it => it.BZCPBS == d.BZNHXYJBZCPBS).Select(it => it.BZNHXYJBZCPBS).FirstOrDefault();
                        if (!nhxyjbzcpbs.IsNullOrEmpty() && dic.ContainsKey(nhxyjbzcpbs))
                        {
                            dic.Add(d.BZCPBS, dic[nhxyjbzcpbs]);
                        }
                        else
                        {
                            // An unresolved package still gets an entry, with an empty model. This
                            // way the dic[d] lookup during row building finds every non-empty
                            // identifier.
                            dic.Add(d.BZCPBS, "");
                        }
                    }
                }
            }
            // Downloaded package rows go through the same resolution. Entries already added from
            // the local tables keep their values.
            var ddlist1 = db.Queryable<udi_download_di_devicepackage>().Select(it => new { it.BZCPBS, it.BZNHXYJBZCPBS }).ToList();
            dilist.AddRange(ddlist1.ConvertAll(it => it.BZCPBS));
            foreach (var d in ddlist1)
            {
                if (!dic.ContainsKey(d.BZCPBS))
                {
                    if (dic.ContainsKey(d.BZNHXYJBZCPBS))
                    {
                        dic.Add(d.BZCPBS, dic[d.BZNHXYJBZCPBS]);
                    }
                    else
                    {
                        var nhxyjbzcpbs = ddlist1.Where(it => it.BZCPBS == d.BZNHXYJBZCPBS).Select(it => it.BZNHXYJBZCPBS).FirstOrDefault();
                        if (!nhxyjbzcpbs.IsNullOrEmpty() && dic.ContainsKey(nhxyjbzcpbs))
                        {
                            dic.Add(d.BZCPBS, dic[nhxyjbzcpbs]);
                        }
                        else
                        {
                            dic.Add(d.BZCPBS, "");
                        }
                    }
                }
            }
            // Distinct leaves one row per identifier, even when the identifier appears in several
            // tables or fields.
            var tempdilist = dilist.Distinct().ToList();
            tempdilist.Sort();
            // Both tables are read in full once, then searched in memory for each identifier.
            var diexlist = db.Queryable<di_ex>().ToList();
            var di_status = db.Queryable<udi_di_status>().ToList();
            foreach (var d in tempdilist)
            {
                if (d.IsNullOrEmpty()) continue;

                // dic[d] cannot miss here, because every non-empty identifier put into dilist was
                // given a dic entry above.
                di_ex_view di_ex = new di_ex_view() { di = d, ggxh = dic[d] };
                var status = di_status.Where(it => it.code == d).FirstOrDefault();
                // An identifier with no udi_di_status row shows 无需审核. Status 0, 1 and 2 map to the
                // three review texts. Any other value leaves statustext null, which shows as an
                // empty cell.
                if (status == null)
                {
                    di_ex.statustext = "无需审核";
                }
                else
                {
                    switch (status.status)
                    {
                        case 0:
                            di_ex.statustext = "未审核";
                            break;
                        case 1:
                            di_ex.statustext = "审核中";
                            break;
                        case 2:
                            di_ex.statustext = "审核完成";
                            break;
                    }
                }
                // An identifier with no saved di_ex row gets ten empty strings rather than nulls.
                // The per-field comparison in btnImport_Click therefore sees blanks.
                var diex = diexlist.Where(it => it.di == d).FirstOrDefault();
                if (diex != null)
                {
                    di_ex.diex1 = diex.diex1;
                    di_ex.diex2 = diex.diex2;
                    di_ex.diex3 = diex.diex3;
                    di_ex.diex4 = diex.diex4;
                    di_ex.diex5 = diex.diex5;
                    di_ex.diex6 = diex.diex6;
                    di_ex.diex7 = diex.diex7;
                    di_ex.diex8 = diex.diex8;
                    di_ex.diex9 = diex.diex9;
                    di_ex.diex10 = diex.diex10;
                }
                else
                {
                    di_ex.diex1 = "";
                    di_ex.diex2 = "";
                    di_ex.diex3 = "";
                    di_ex.diex4 = "";
                    di_ex.diex5 = "";
                    di_ex.diex6 = "";
                    di_ex.diex7 = "";
                    di_ex.diex8 = "";
                    di_ex.diex9 = "";
                    di_ex.diex10 = "";
                }
                di_info_list.Add(di_ex);
            }
            // The final order is by model, then by identifier within the same model. Both
            // comparisons use string CompareTo.
            di_info_list.Sort((x, y) =>
            {
                int result = x.ggxh.CompareTo(y.ggxh);
                if (result == 0)
                {
                    result = x.di.CompareTo(y.di);
                }
                return result;
            });
            // The list itself is bound, so btnUpdate_Click can change a bound object and show the
            // result with a repaint, without rebinding.
            udv.DataSource = di_info_list;
        }

        /// <summary>
        /// txtDI is read-only, so this picker is the way to enter an identifier. The box is cleared
        /// first, so a cancelled pick leaves it empty and a later search does nothing.
        /// </summary>
        private void btnDI_Click(object sender, EventArgs e)
        {
            txtDI.Text = "";
            DI_CHOOSE dI_CHOOSE = new DI_CHOOSE();
            dI_CHOOSE.ShowDialog();
            if (dI_CHOOSE.isSet)
            {
                txtDI.Text = dI_CHOOSE.DI;
                btnSearch_Click(sender, e);
            }
        }

        /// <summary>
        /// Scans every row in order for the first one whose identifier cell exactly equals the
        /// text. Setting CurrentCell selects that whole row, because the grid uses full-row
        /// selection, and scrolls it into view. If nothing matches, the current selection stays as
        /// it was.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (txtDI.Text == "") return;
            for (int i = 0; i < udv.Rows.Count; i++)
            {
                if (udv.Rows[i].Cells["di"].Value.ToString() == txtDI.Text)
                {
                    udv.CurrentCell = udv.Rows[i].Cells[0];
                    break;
                }
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (udv.CurrentRow == null) return;
            // DataBoundItem is the di_ex_view object held in di_info_list, so assigning its fields
            // changes what the grid displays.
            di_ex_view di_ex_view = (di_ex_view)udv.CurrentRow.DataBoundItem;
            UIEditOption editOption = new UIEditOption();
            editOption.AutoLabelWidth = true;
            editOption.Text = "修改DI信息";
            editOption.AddText("DI", "DI", di_ex_view.di, false, false);
            // The labels are the header texts of columns 2 to 11, which are the configured custom
            // names. Each value starts as the field's current content.
            editOption.AddText("diex1", udv.Columns[2].HeaderText, di_ex_view.diex1, false, true);
            editOption.AddText("diex2", udv.Columns[3].HeaderText, di_ex_view.diex2, false, true);
            editOption.AddText("diex3", udv.Columns[4].HeaderText, di_ex_view.diex3, false, true);
            editOption.AddText("diex4", udv.Columns[5].HeaderText, di_ex_view.diex4, false, true);
            editOption.AddText("diex5", udv.Columns[6].HeaderText, di_ex_view.diex5, false, true);
            editOption.AddText("diex6", udv.Columns[7].HeaderText, di_ex_view.diex6, false, true);
            editOption.AddText("diex7", udv.Columns[8].HeaderText, di_ex_view.diex7, false, true);
            editOption.AddText("diex8", udv.Columns[9].HeaderText, di_ex_view.diex8, false, true);
            editOption.AddText("diex9", udv.Columns[10].HeaderText, di_ex_view.diex9, false, true);
            editOption.AddText("diex10", udv.Columns[11].HeaderText, di_ex_view.diex10, false, true);
            editOption.LabelWidth = 300;
            editOption.ValueWidth = 400;
            var form = new UIEditForm(editOption);
            form.Render();
            form.ShowDialog();
            if (form.IsOK)
            {
                // Values are copied back only when the dialog was confirmed. A cancel leaves both
                // the row and the database untouched.
                di_ex_view.diex1 = editOption.Dictionary["diex1"].Value.ToString();
                di_ex_view.diex2 = editOption.Dictionary["diex2"].Value.ToString();
                di_ex_view.diex3 = editOption.Dictionary["diex3"].Value.ToString();
                di_ex_view.diex4 = editOption.Dictionary["diex4"].Value.ToString();
                di_ex_view.diex5 = editOption.Dictionary["diex5"].Value.ToString();
                di_ex_view.diex6 = editOption.Dictionary["diex6"].Value.ToString();
                di_ex_view.diex7 = editOption.Dictionary["diex7"].Value.ToString();
                di_ex_view.diex8 = editOption.Dictionary["diex8"].Value.ToString();
                di_ex_view.diex9 = editOption.Dictionary["diex9"].Value.ToString();
                di_ex_view.diex10 = editOption.Dictionary["diex10"].Value.ToString();
                // The upcast makes SqlSugar work with the di_ex entity. Storageable inserts the
                // row if it does not exist yet and updates it otherwise.
                db.Storageable((di_ex)di_ex_view).ExecuteCommand();
                ShowSuccessTip("修改成功", 1000);
                // This only repaints with the changed bound object; nothing is reloaded from the
                // database.
                udv.Refresh();

                // This log names only the identifier, unlike the import log, which lists each
                // changed field. It is written through a separate client that uses the same
                // connection settings.
                var talks = "DI" + di_ex_view.di + "自定义消息变更";
                var diskId = AttributeModule.getDiskId();
                SqlSugarClient logDb = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });
                logDb.Insertable(new udi_log
                {
                    op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                    op_time = DateTime.Now,
                    page_name = this.Text,
                    disk_id = diskId,
                    detail = talks
                }).ExecuteCommand();

            }
        }
        /// <summary>
        /// Bulk import: reads the DI自定义信息 sheet, upserts every row into di_ex, logs per-field
        /// changes against the grid's current values, then reloads the grid. Any exception from
        /// reading, mapping or saving lands in the catch below and is shown to the user.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            #region EXCal打开对话框
            openFileDialog.Title = "打开EXCEl或WPS电子表格文件";
            openFileDialog.Filter = "EXCEl或WPS电子表格文件(*.xls,*.xlsx)|*.xls;*.xlsx";
            // The dialog opens in the exl folder under the program directory, where
            // btnOpenModule_Click saves its template.
            string begin_path = System.Windows.Forms.Application.StartupPath + "\\exl";
            string exl_path = begin_path + "\\DI自定义信息.xlsx";
            openFileDialog.InitialDirectory = begin_path;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filepath = openFileDialog.FileName;
                try
                {
                    // The table key must match the name passed to Fill in GetExcelData. The sheet
                    // must be named DI自定义信息; a file without it, or one that cannot be opened,
                    // is reported by the catch below.
                    DataTable dt = GetExcelData(filepath).Tables["[DI自定义信息$]"];
                    List<di_ex> dilist = new List<di_ex>();
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Columns are read by name: DI plus the header texts of grid columns 2 to
                        // 11. The sheet's header row must therefore match the configured custom
                        // names exactly, as the exported template does. A missing column throws,
                        // and empty cells (DBNull) become empty strings.
                        di_ex di = new di_ex()
                        {
                            di = dr["DI"].ToString(),
                            diex1 = dr[udv.Columns[2].HeaderText].ToString(),
                            diex2 = dr[udv.Columns[3].HeaderText].ToString(),
                            diex3 = dr[udv.Columns[4].HeaderText].ToString(),
                            diex4 = dr[udv.Columns[5].HeaderText].ToString(),
                            diex5 = dr[udv.Columns[6].HeaderText].ToString(),
                            diex6 = dr[udv.Columns[7].HeaderText].ToString(),
                            diex7 = dr[udv.Columns[8].HeaderText].ToString(),
                            diex8 = dr[udv.Columns[9].HeaderText].ToString(),
                            diex9 = dr[udv.Columns[10].HeaderText].ToString(),
                            diex10 = dr[udv.Columns[11].HeaderText].ToString()
                        };
                        dilist.Add(di);
                    }
                    // All rows are upserted in one call, including rows whose values did not
                    // change.
                    db.Storageable(dilist).ExecuteCommand();

                    var logs = new List<udi_log>();
                    var diskId = AttributeModule.getDiskId();
                    // The comparison runs against di_info_list, which still holds the pre-import
                    // values because RefreshData is called only afterwards.
                    foreach (di_ex di_ex in dilist)
                    {
                        var d = di_info_list.Where(it => it.di == di_ex.di).FirstOrDefault();
                        if (d == null)
                        {
                            // An identifier that is not in the grid is compared with all-empty
                            // fields, so every non-empty imported value counts as a change.
                            d = new di_ex_view() { di = di_ex.di, ggxh = "", diex1 = "", diex2 = "", diex3 = "", diex4 = "", diex5 = "", diex6 = "", diex7 = "", diex8 = "", diex9 = "", diex10 = "" };
                        }
                        if (di_ex.diex1 != d.diex1 ||
                            di_ex.diex2 != d.diex2 ||
                            di_ex.diex3 != d.diex3 ||
                            di_ex.diex4 != d.diex4 ||
                            di_ex.diex5 != d.diex5 ||
                            di_ex.diex6 != d.diex6 ||
                            di_ex.diex7 != d.diex7 ||
                            di_ex.diex8 != d.diex8 ||
                            di_ex.diex9 != d.diex9 ||
                            di_ex.diex10 != d.diex10)
                        {
                            // Each changed field appends its number, its old value and its new
                            // value. Example: diex1 changing from A to B on identifier X gives
                            // DIX自定义消息变更1：A->B。
                            var talks = "DI" + di_ex.di + "自定义消息变更";
                            if (di_ex.diex1 != d.diex1) talks += "1：" + d.diex1 + "->" + di_ex.diex1 + "。";
                            if (di_ex.diex2 != d.diex2) talks += "2：" + d.diex2 + "->" + di_ex.diex2 + "。";
                            if (di_ex.diex3 != d.diex3) talks += "3：" + d.diex3 + "->" + di_ex.diex3 + "。";
                            if (di_ex.diex4 != d.diex4) talks += "4：" + d.diex4 + "->" + di_ex.diex4 + "。";
                            if (di_ex.diex5 != d.diex5) talks += "5：" + d.diex5 + "->" + di_ex.diex5 + "。";
                            if (di_ex.diex6 != d.diex6) talks += "6：" + d.diex6 + "->" + di_ex.diex6 + "。";
                            if (di_ex.diex7 != d.diex7) talks += "7：" + d.diex7 + "->" + di_ex.diex7 + "。";
                            if (di_ex.diex8 != d.diex8) talks += "8：" + d.diex8 + "->" + di_ex.diex8 + "。";
                            if (di_ex.diex9 != d.diex9) talks += "9：" + d.diex9 + "->" + di_ex.diex9 + "。";
                            if (di_ex.diex10 != d.diex10) talks += "10：" + d.diex10 + "->" + di_ex.diex10 + "。";
                            udi_log udi_log = new udi_log
                            {
                                op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                                op_time = DateTime.Now,
                                page_name = this.Text,
                                disk_id = diskId,
                                detail = talks
                            };
                            logs.Add(udi_log);
                        }
                    }
                    // Rows with no changes produce no log entry, so this list can be empty.
                    db.Storageable(logs).ExecuteCommand();
                    ShowSuccessTip("导入成功", 1000);

                    // Reloads so the grid shows the imported values.
                    RefreshData();
                }
                catch (Exception ex)
                {
                    ShowErrorDialog("处理表单数据时发生错误！" + ex.Message);
                }
            }
            #endregion
        }
        /// <summary>
        /// Rebuilds di_info_list with the same steps as DI_EX_INFO2_Load, except that no columns
        /// are created. dic is reused without clearing, so existing keys keep their earlier models
        /// and only new identifiers are added.
        /// </summary>
        void RefreshData()
        {
            List<string> dilist = new List<string>();
            var udipList = db.Queryable<udi_di>().Select(it => new { it.ZXXSDYCPBS, it.SYDYCPBS, it.BTCPBS, it.GGXH }).ToList();
            dilist.AddRange(udipList.ConvertAll(it => it.ZXXSDYCPBS));
            dilist.AddRange(udipList.ConvertAll(it => it.SYDYCPBS));
            dilist.AddRange(udipList.ConvertAll(it => it.BTCPBS));
            foreach (var d in udipList)
            {
                if (!d.ZXXSDYCPBS.IsNullOrEmpty() && !dic.ContainsKey(d.ZXXSDYCPBS)) dic.Add(d.ZXXSDYCPBS, d.GGXH);
                if (!d.SYDYCPBS.IsNullOrEmpty() && !dic.ContainsKey(d.SYDYCPBS)) dic.Add(d.SYDYCPBS, d.GGXH);
                if (!d.BTCPBS.IsNullOrEmpty() && !dic.ContainsKey(d.BTCPBS)) dic.Add(d.BTCPBS, d.GGXH);
            }
            var udipList1 = db.Queryable<udi_download_di>().Select(it => new { it.ZXXSDYCPBS, it.SYDYCPBS, it.BTCPBS, it.GGXH }).ToList();
            dilist.AddRange(udipList1.ConvertAll(it => it.ZXXSDYCPBS));
            dilist.AddRange(udipList1.ConvertAll(it => it.SYDYCPBS));
            dilist.AddRange(udipList1.ConvertAll(it => it.BTCPBS));
            foreach (var d in udipList1)
            {
                if (!d.ZXXSDYCPBS.IsNullOrEmpty() && !dic.ContainsKey(d.ZXXSDYCPBS)) dic.Add(d.ZXXSDYCPBS, d.GGXH);
                if (!d.SYDYCPBS.IsNullOrEmpty() && !dic.ContainsKey(d.SYDYCPBS)) dic.Add(d.SYDYCPBS, d.GGXH);
                if (!d.BTCPBS.IsNullOrEmpty() && !dic.ContainsKey(d.BTCPBS)) dic.Add(d.BTCPBS, d.GGXH);
            }
            var ddlist = db.Queryable<udi_di_devicepackage>().Select(it => new { it.BZCPBS, it.BZNHXYJBZCPBS }).ToList();
            dilist.AddRange(ddlist.ConvertAll(it => it.BZCPBS));
            foreach (var d in ddlist)
            {
                if (!dic.ContainsKey(d.BZCPBS))
                {
                    if (dic.ContainsKey(d.BZNHXYJBZCPBS))
                    {
                        dic.Add(d.BZCPBS, dic[d.BZNHXYJBZCPBS]);
                    }
                    else
                    {
                        var nhxyjbzcpbs = ddlist.Where(it => it.BZCPBS == d.BZNHXYJBZCPBS).Select(it => it.BZNHXYJBZCPBS).FirstOrDefault();
                        if (!nhxyjbzcpbs.IsNullOrEmpty() && dic.ContainsKey(nhxyjbzcpbs))
                        {
                            dic.Add(d.BZCPBS, dic[nhxyjbzcpbs]);
                        }
                        else
                        {
                            dic.Add(d.BZCPBS, "");
                        }
                    }
                }
            }
            var ddlist1 = db.Queryable<udi_download_di_devicepackage>().Select(it => new { it.BZCPBS, it.BZNHXYJBZCPBS }).ToList();
            dilist.AddRange(ddlist1.ConvertAll(it => it.BZCPBS));
            foreach (var d in ddlist1)
            {
                if (!dic.ContainsKey(d.BZCPBS))
                {
                    if (dic.ContainsKey(d.BZNHXYJBZCPBS))
                    {
                        dic.Add(d.BZCPBS, dic[d.BZNHXYJBZCPBS]);
                    }
                    else
                    {
                        var nhxyjbzcpbs = ddlist1.Where(it => it.BZCPBS == d.BZNHXYJBZCPBS).Select(it => it.BZNHXYJBZCPBS).FirstOrDefault();
                        if (!nhxyjbzcpbs.IsNullOrEmpty() && dic.ContainsKey(nhxyjbzcpbs))
                        {
                            dic.Add(d.BZCPBS, dic[nhxyjbzcpbs]);
                        }
                        else
                        {
                            dic.Add(d.BZCPBS, "");
                        }
                    }
                }
            }
            var tempdilist = dilist.Distinct().ToList();
            tempdilist.Sort();
            var diexlist = db.Queryable<di_ex>().ToList();
            var di_status = db.Queryable<udi_di_status>().ToList();
            // The list is cleared in place, so it stays the same instance that udv is bound to.
            di_info_list.Clear();
            foreach (var d in tempdilist)
            {
                if (d.IsNullOrEmpty()) continue;

                di_ex_view di_ex = new di_ex_view() { di = d, ggxh = dic[d] };
                var status = di_status.Where(it => it.code == d).FirstOrDefault();
                if (status == null)
                {
                    di_ex.statustext = "无需审核";
                }
                else
                {
                    switch (status.status)
                    {
                        case 0:
                            di_ex.statustext = "未审核";
                            break;
                        case 1:
                            di_ex.statustext = "审核中";
                            break;
                        case 2:
                            di_ex.statustext = "审核完成";
                            break;
                    }
                }
                var diex = diexlist.Where(it => it.di == d).FirstOrDefault();
                if (diex != null)
                {
                    di_ex.diex1 = diex.diex1;
                    di_ex.diex2 = diex.diex2;
                    di_ex.diex3 = diex.diex3;
                    di_ex.diex4 = diex.diex4;
                    di_ex.diex5 = diex.diex5;
                    di_ex.diex6 = diex.diex6;
                    di_ex.diex7 = diex.diex7;
                    di_ex.diex8 = diex.diex8;
                    di_ex.diex9 = diex.diex9;
                    di_ex.diex10 = diex.diex10;
                }
                else
                {
                    di_ex.diex1 = "";
                    di_ex.diex2 = "";
                    di_ex.diex3 = "";
                    di_ex.diex4 = "";
                    di_ex.diex5 = "";
                    di_ex.diex6 = "";
                    di_ex.diex7 = "";
                    di_ex.diex8 = "";
                    di_ex.diex9 = "";
                    di_ex.diex10 = "";
                }
                di_info_list.Add(di_ex);
            }
            di_info_list.Sort((x, y) =>
            {
                int result = x.ggxh.CompareTo(y.ggxh);
                if (result == 0)
                {
                    result = x.di.CompareTo(y.di);
                }
                return result;
            });
            // Assigning the same list instance again would not rebind. The source is set to null
            // first so the grid rebuilds its rows from the reloaded list.
            udv.DataSource = null;
            udv.DataSource = di_info_list;
        }

        /// <summary>
        /// EXCEL导入到DataSet
        /// </summary>
        /// <param name="str">excel文件路径</param>
        /// <returns></returns>
        public static DataSet GetExcelData(string str)
        {
            // HDR=YES makes the first sheet row supply the column names that btnImport_Click looks
            // up, and IMEX=1 reads mixed-type columns as text. The ACE OLE DB 12.0 provider must
            // be installed, or Open throws.
            string connStr = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + str + ";"
                          + "Extended Properties='Excel 12.0;HDR=YES;IMEX=1;'";//此连接可以操作.xls与.xlsx文件 (支持Excel2003 和 Excel2007 的连接字符串)
            OleDbConnection myConn = new OleDbConnection(connStr);
            // The sheet name is fixed, so a workbook whose sheet has a different name fails here.
            string sql = "SELECT * FROM [DI自定义信息$]";

            myConn.Open();
            // 适配到数据集
            OleDbDataAdapter myAdatpter = new OleDbDataAdapter(sql, myConn);
            DataSet myDataSet = new DataSet();
            myAdatpter.Fill(myDataSet, "[DI自定义信息$]");
            myConn.Close();

            return myDataSet;
        }

        /// <summary>
        /// Writes the grid to a template workbook through Excel automation, so Excel must be
        /// installed. The sheet name matches what GetExcelData reads, and the headers are the grid
        /// headers, so the file can be edited and imported back.
        /// </summary>
        private void btnOpenModule_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            // Suppresses Excel prompts, including the overwrite confirmation when the template
            // file already exists at the save path.
            excel.DisplayAlerts = false;
            excel.SheetsInNewWorkbook = 1;
            excel.Workbooks.Add(Type.Missing);
            object missing = Type.Missing;

            #region 导出结果数据
            Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveWorkbook.Worksheets[1];
            sheet.Name = "DI自定义信息";
            // Count - 1 leaves out the last column, the status text, so the sheet holds the model,
            // DI and the ten custom columns. The import reads DI and the custom columns by header
            // and ignores the model column.
            for (int j = 0; j < udv.Columns.Count - 1; j++)
            {
                sheet.Cells[1, j + 1] = udv.Columns[j].HeaderText;
            }
            for (int i = 0; i < udv.Rows.Count; i++)
            {
                for (int j = 0; j < udv.Columns.Count - 1; j++)
                {
                    // Data starts on row 2, under the headers. The leading apostrophe makes Excel
                    // store each value as text, so long numeric identifiers are not turned into
                    // numbers. Null cells are written as empty text.
                    sheet.Cells[i + 2, j + 1] = "'" + (udv.Rows[i].Cells[j].Value == null ? "" : udv.Rows[i].Cells[j].Value.ToString());
                }
            }

            #endregion
            #region 保存并打开
            string begin_path = System.Windows.Forms.Application.StartupPath + "\\exl";
            string exl_path = begin_path + "\\DI自定义信息.xlsx";
            // The file is saved into the exl folder under the program directory, and that folder
            // must already exist for SaveAs to succeed.
            excel.ActiveWorkbook.SaveAs(exl_path, missing, missing, missing, missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, missing);

            excel.Quit();
            // Excel is quit first, then the saved file is opened with the program associated with
            // .xlsx.
            Process.Start(exl_path);
            #endregion
        }

        /// <summary>
        /// The grid row type: a di_ex plus the resolved model and the status text. Because it
        /// derives from di_ex, a row can be upcast and saved straight to the di_ex table.
        /// </summary>
        class di_ex_view : di_ex
        {
            public string ggxh { get; set; }
            public string statustext { get; set; }
        }
    }
}
