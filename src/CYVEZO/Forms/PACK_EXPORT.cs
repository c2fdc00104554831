/*
 * Lets the user pick a DI, then one of its production batches, preview the distinct packaging
 * (second-level) codes for that pair, and export each packaging code with its product codes to an
 * Excel workbook. Every step queries MySQL through SqlSugar, each time with a new client built
 * from the same app setting. Selections pass from handler to handler through control state:
 * cdgvDI.Text feeds the batch query, cbBatch.SelectedItem feeds the code query, and a non-empty
 * lbBarcode is what allows an export. The export writes the sheet through Excel COM interop, saves
 * an .xlsx file next to the executable, opens it, and releases the COM objects.
 */
using Microsoft.Office.Interop.Excel;
using Sunny.UI;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Entitys;
using Path = System.IO.Path;
using DataTable = System.Data.DataTable;


namespace CYVEZO.Forms
{
    /// <summary>
    /// 关联二级码导出至Excel表格
    /// </summary>
    public partial class PACK_EXPORT : UIForm
    {
        private UILabel lblBatch;//批次
        private UILabel lblDI;//DI
        private UIComboBox cbBatch;//生产批次下拉框
        private UIComboDataGridView cdgvDI;//DI选择
        private UISymbolButton btnExport;//导出
        private UIListBox lbBarcode;//条码清单列表
        private UILabel lblBarcode;//条码清单标签
        /// <summary>
        /// Source table for the DI drop-down grid; GetDiList replaces this instance, so it stays
        /// this empty table only if the first query fails.
        /// </summary>
        private DataTable dtDI = new DataTable();//DI列表
        public PACK_EXPORT()
        {
            InitializeComponent();
            // Load has to run after InitializeComponent, because it configures cdgvDI, which the
            // designer code creates.
            this.Load += new System.EventHandler(this.PACK_EXPORT_Load);
        }
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PACK_EXPORT_Load(object sender, EventArgs e)
        {
            //数据类型下拉选择框
            cdgvDI.DataGridView.Init();
            cdgvDI.DropDownWidth = 800;
            // The second argument of each column must match a column name that GetDiList's
            // anonymous projection gives dtDI, or the grid cell stays empty.
            cdgvDI.DataGridView.AddColumn("DI", "ZXXSDYCPBS", 100, DataGridViewContentAlignment.MiddleCenter, true);
            cdgvDI.DataGridView.AddColumn("产品名称", "CPMCTYMC", 100, DataGridViewContentAlignment.MiddleCenter, true);
            cdgvDI.DataGridView.AddColumn("规格型号", "GGXH", 100, DataGridViewContentAlignment.MiddleCenter, true);
            cdgvDI.DataGridView.ReadOnly = true;
            cdgvDI.ShowFilter = true;
            //获取数据
            GetDiList();
            // Binding comes after GetDiList because that method swaps dtDI for a new table; a
            // binding made earlier would keep showing the old one.
            cdgvDI.DataGridView.DataSource = dtDI;
        }
        /// <summary>
        /// 获取DI列表
        /// </summary>
        private void GetDiList()
        {
            // Builds the table from udi_di, keeping its three projected member names as column
            // names, then appends udi_download_di rows after it. Each source is sorted on its own,
            // so the combined list is not sorted as a whole, and a DI found in both tables appears
            // twice. If the second query throws, dtDI keeps the first query's rows and the user
            // still sees the error dialog.
            try
            {
                // IsAutoCloseConnection closes the connection after each query, so the client
                // needs no dispose. A missing setting key gives null, and ToString on it throws,
                // which the catch reports as a network error.
                SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });

                //获取数据
                dtDI = db.Queryable<udi_di>().Select(it => new { it.ZXXSDYCPBS, it.CPMCTYMC, it.GGXH }).OrderBy(it => it.ZXXSDYCPBS).ToDataTable();

                List<udi_download_di> liDIs = db.Queryable<udi_download_di>().OrderBy(it => it.ZXXSDYCPBS).ToList();
                //将查询的数据添加到dt中
                foreach (udi_download_di di in liDIs)
                {
                    // Values are added by position, in the same order as the projection's columns:
                    // ZXXSDYCPBS, CPMCTYMC, GGXH.
                    dtDI.Rows.Add(di.ZXXSDYCPBS, di.CPMCTYMC, di.GGXH);
                }
            }
            catch (Exception)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！");
                return;
            }
        }
        /// <summary>
        /// 获取批次列表
        /// </summary>
        private void GetBatchList()
        {
            // Reloads cbBatch with the distinct, sorted batch values of the DI now in cdgvDI.Text.
            // No match leaves the combo box empty.
            try
            {
                SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });

                //获取数据
                List<string> liBatch = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_01 == cdgvDI.Text).OrderBy(it => it.udi_udi_sc_detail_10).Select(it => it.udi_udi_sc_detail_10).Distinct().ToList();
                //将查询的数据添加到批次下拉框中
                cbBatch.Items.Clear();
                foreach (string batch in liBatch)
                {
                    // A null batch is skipped, so it never appears as a choice.
                    if (batch is null)
                        continue;
                    cbBatch.Items.Add(batch);
                }
            }
            catch (Exception)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！");
                return;
            }
        }
        #region 导出Excel
        /// <summary>
        /// 释放对象
        /// </summary>
        /// <param name="obj">对象</param>
        private void ReleaseObject(object obj)
        {
            // Errors are shown rather than rethrown, so the caller goes on to release its
            // remaining objects; GC.Collect in finally runs either way.
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                ShowErrorDialog("释放COM对象时出错：" + ex.Message);
            }
            finally
            {
                GC.Collect();
            }
        }
        #endregion
        #region 事件
        /// <summary>
        /// DI选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="value"></param>
        private void cdgvDI_ValueChanged(object sender, object value)
        {
            // A null value, or one that is not a grid row, leaves cdgvDI.Text as it was, but the
            // batch list is still reloaded for that text.
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow row = (DataGridViewRow)value;
                // Copies the chosen row's DI into the box text, which GetBatchList and both later
                // handlers read as the current DI.
                cdgvDI.Text = row.Cells["DI"].Value.ToString();
            }
            //刷新批次
            cbBatch.Clear();
            cbBatch.Text = "";
            GetBatchList();
        }
        /// <summary>
        /// 批次选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbBatch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the combo box also raises this event, with no selected item; that case
            // returns before anything is queried.
            if (cbBatch.SelectedItem == null)
                return;

            //清空二级码列表
            lbBarcode.Items.Clear();

            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });

            try
            {
                string sDi = cdgvDI.Text;
                string sBatch = cbBatch.SelectedItem.ToString();

                // Only rows that have a parent code count. Each distinct parent value appears
                // once, sorted, as a packaging code in the preview list.
                List<string> liBarCode = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_01 == sDi && it.udi_udi_sc_detail_10 == sBatch && it.udi_udi_sc_detail_udi_parent != null).OrderBy(it => it.udi_udi_sc_detail_udi_parent).Select(it => it.udi_udi_sc_detail_udi_parent).Distinct().ToList();
                if (liBarCode.Count == 0)
                {
                    ShowErrorDialog("该批次无条码！");
                    return;
                }

                foreach (string barCode in liBarCode)
                {
                    lbBarcode.Items.Add(barCode);
                }

                if (lbBarcode.Items.Count == 0)
                {
                    ShowErrorDialog("该批次无条码！");
                    return;
                }
            }
            catch (Exception)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！");
                return;
            }
        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            //检查是否有条码
            if (lbBarcode.Items.Count == 0)
                return;

            DataTable dt = new DataTable();
            Microsoft.Office.Interop.Excel.Application excel = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet = null;
            // Set once Excel.Quit has run, so the catch block does not close and quit an instance
            // that has already quit.
            bool quit = false;

            //查询Mysql数据库
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });

            try
            {
                string sDi = cdgvDI.Text;
                string sBatch = cbBatch.SelectedItem.ToString();

                // Sorting by parent and then by child keeps all children of one parent in
                // consecutive rows, which the blank-cell writing and the merge loop below both
                // need.
                List<OrderByModel> liFild = new List<OrderByModel>
                {
                    new OrderByModel() { FieldName = "udi_udi_sc_detail_udi_parent", OrderByType=OrderByType.Asc },
                    new OrderByModel() { FieldName = "udi_udi_sc_detail_udi", OrderByType=OrderByType.Asc },
                };

                // The projected member names become the DataTable column names that the copy loop
                // reads by name.
                dt = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_01 == sDi && it.udi_udi_sc_detail_10 == sBatch && it.udi_udi_sc_detail_udi_parent != null).Select(it => new { it.udi_udi_sc_detail_udi_parent, it.udi_udi_sc_detail_udi }).OrderBy(liFild).ToDataTable();

                //创建Excel
                excel = new Microsoft.Office.Interop.Excel.Application();
                // With alerts off, SaveAs replaces an existing file of the same name without
                // asking.
                excel.DisplayAlerts = false;
                workbook = excel.Workbooks.Add(true);
                worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets.Add();
                // Excel limits sheet names to 31 characters and rejects some characters; a long DI
                // and batch make this assignment throw into the catch.
                worksheet.Name = sDi + "-" + sBatch + "包装关联";

                // 自动调整列宽
                worksheet.Columns.AutoFit();

                //设置列宽
                foreach (Microsoft.Office.Interop.Excel.Range r in worksheet.Columns)
                {
                    r.ColumnWidth = 60;//单位是字符宽度，一个汉字是两个字符
                }

                // Its column names become the header row written to the sheet.
                DataTable dtExcel = new DataTable();

                dtExcel.Clear();
                dtExcel.Columns.Clear();
                dtExcel.Columns.Add("包装码(二级码)");
                dtExcel.Columns.Add("产品码(一级码)");

                //获取当前程序路径
                string sLocPath = AppDomain.CurrentDomain.BaseDirectory;
                //组合文件名目录
                string sPath = Path.Combine(sLocPath, "包装关联");
                //创建文件夹
                Directory.CreateDirectory(sPath);

                //遍历
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow drExcel = dt.Rows[i];
                    dtExcel.Rows.Add(drExcel["udi_udi_sc_detail_udi_parent"], drExcel["udi_udi_sc_detail_udi"]);
                }

                // Holds the previous parent code, so a parent is written only on the first row of
                // its run. For example, parents A, A, B go to sheet rows 2, 3, 4 as A, blank, B.
                string sLastValue = "";
                //表中有数据添加
                if (dtExcel.Rows.Count > 0)
                {
                    //循环填充表头数据
                    for (int i = 0; i < dtExcel.Columns.Count; i++)
                    {
                        // Excel cells are 1-based. Headers fill row 1, so data row i goes to sheet
                        // row i + 2.
                        worksheet.Cells[1, i + 1] = dtExcel.Columns[i].ColumnName;
                    }

                    //写入相应列的值
                    for (int i = 0; i < dtExcel.Rows.Count; i++)
                    {
                        if (i == 0 || sLastValue != dtExcel.Rows[i][0].ToString())
                        {
                            worksheet.Cells[i + 2, 1] = dtExcel.Rows[i][0].ToString();
                            sLastValue = dtExcel.Rows[i][0].ToString();
                        }

                        worksheet.Cells[i + 2, 2] = dtExcel.Rows[i][1].ToString();
                    }

                    //合并单元格
                    int iX = 0;
                    // iX is the first data row of the current run and iY scans ahead; the
                    // condition never becomes false, so the loop ends only at the break. Tracing
                    // parents A, A, B: A equals A, so iY becomes 2. A differs from B, so sheet
                    // rows 2 to 3 are merged and iX=2, iY=3. iY now equals the row count, so row 4
                    // is merged alone and the loop stops.
                    int iY = 1;
                    while (!(iX < 0))
                    {
                        if (iY == dtExcel.Rows.Count)
                        {
                            worksheet.Range[worksheet.Cells[iX + 2, 1], worksheet.Cells[iY + 1, 1]].Merge();
                            break;
                        }
                        if (dtExcel.Rows[iX][0].ToString() == dtExcel.Rows[iY][0].ToString())
                        {
                            iY += 1;
                        }
                        else
                        {
                            worksheet.Range[worksheet.Cells[iX + 2, 1], worksheet.Cells[iY + 1, 1]].Merge();
                            iX = iY;
                            iY = iX + 1;
                        }
                    }

                    //边框
                    Microsoft.Office.Interop.Excel.Range range = worksheet.UsedRange;
                    foreach (Microsoft.Office.Interop.Excel.Range row in range.Rows)
                    {
                        foreach (Microsoft.Office.Interop.Excel.Range cell in row.Cells)
                        {
                            // A merged parent cell gets one outline around its whole merge area;
                            // other cells, the header row among them, are outlined one by one.
                            if (cell.MergeCells)
                            {
                                Microsoft.Office.Interop.Excel.Range rng = cell.MergeArea;
                                rng.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = XlLineStyle.xlContinuous;
                                rng.Borders[XlBordersIndex.xlEdgeTop].LineStyle = XlLineStyle.xlContinuous;
                                rng.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
                                rng.Borders[XlBordersIndex.xlEdgeRight].LineStyle = XlLineStyle.xlContinuous;
                            }
                            else
                            {
                                cell.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = XlLineStyle.xlContinuous;
                                cell.Borders[XlBordersIndex.xlEdgeTop].LineStyle = XlLineStyle.xlContinuous;
                                cell.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
                                cell.Borders[XlBordersIndex.xlEdgeRight].LineStyle = XlLineStyle.xlContinuous;
                            }
                        }
                    }
                }

                //拼接文件名
                string sFileName = Path.Combine(sPath, sDi + "-" + sBatch + "包装关联.xlsx");

                //保存
                workbook.SaveAs(sFileName, XlFileFormat.xlOpenXMLWorkbook);

                // 关闭工作簿
                workbook.Close(false, Type.Missing, Type.Missing);

                // 关闭应用程序
                excel.Quit();
                quit = true;

                // UseShellExecute is needed so the document opens in the program the shell links
                // to .xlsx files, instead of being started as an executable.
                ProcessStartInfo psi = new ProcessStartInfo(sFileName)
                {
                    UseShellExecute = true
                };
                System.Diagnostics.Process.Start(psi);

                // 释放对象
                ReleaseObject(worksheet);
                ReleaseObject(workbook);
                ReleaseObject(excel);
            }
            catch (Exception ex)
            {
                // Cleanup runs only when Excel was started and not yet quit. Errors from Close or
                // Quit are swallowed, so the COM references are still released.
                if (excel != null && !quit)
                {
                    try
                    {
                        if (workbook != null)
                            workbook.Close(false, Type.Missing, Type.Missing);
                        excel.Quit();
                    }
                    catch (Exception)
                    {
                    }
                    if (worksheet != null)
                        ReleaseObject(worksheet);
                    if (workbook != null)
                        ReleaseObject(workbook);
                    ReleaseObject(excel);
                }
                ShowErrorDialog("生成Excel文件时出错：" + ex.Message);
            }
        }
        #endregion
    }
}
