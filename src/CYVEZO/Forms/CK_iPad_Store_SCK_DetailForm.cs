/*
 * Shows the stock-in and stock-out records for one DI value in a grid, with in-memory search boxes
 * and Excel export. The constructor stores the DI and hooks the Load handler. That handler defines
 * the grid columns, queries the records once from MySQL through SqlSugar, fills the display text
 * for the in/out flag and binds the list. The list then stays as the fixed source: each search
 * box's TextChanged calls RefreshData, which builds a filtered copy from it rather than querying
 * again. Export writes whatever rows the grid currently shows.
 */
using HZH_Controls;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Entitys;

namespace CYVEZO.Forms
{
    public partial class CK_iPad_Store_SCK_DetailForm : Sunny.UI.UIForm
    {
        // 保存原始数据、搜索条件
        List<ViewCK_Store_SCK_Detail> viewCK_Store_SCK_DetailList;//出入库记录
        /// <summary>
        /// Filter value for the database query; set once in the constructor and read only by the
        /// Load handler's Where clause.
        /// </summary>
        private string DI;
        public CK_iPad_Store_SCK_DetailForm(string di)
        {
            InitializeComponent();
            DI = di;
            this.WindowState = FormWindowState.Maximized;
            // The query runs in the Load event rather than during construction, after
            // InitializeComponent has created the grid.
            this.Load += CK_iPad_Store_SCK_DetailForm_Load;
        }
        /// <summary>
        /// 窗口载入事件触发的自动执行的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CK_iPad_Store_SCK_DetailForm_Load(object sender, EventArgs e)
        {
            //表头定义
            uiDataGridView1.AddColumn("任务单", "HY_CK_STORE_SCK_DETAIL_RWD", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("DI", "HY_CK_STORE_SCK_DETAIL_DI", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("产品名称", "HY_CK_STORE_SCK_DETAIL_Name", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("规格型号", "HY_CK_STORE_SCK_DETAIL_GGXH", 100, DataGridViewContentAlignment.MiddleCenter);
            // Column order matters: this Remark column is index 4 (task order 0, DI 1, name 2,
            // spec 3), which is the index the double-click handler checks.
            uiDataGridView1.AddColumn("备注", "HY_CK_STORE_SCK_DETAIL_Remark", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("生产日期", "HY_CK_STORE_SCK_DETAIL_11", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("有效日期", "HY_CK_STORE_SCK_DETAIL_17", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("批号", "HY_CK_STORE_SCK_DETAIL_10", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("序列号", "HY_CK_STORE_SCK_DETAIL_21", 100, DataGridViewContentAlignment.MiddleCenter);
            // Bound to the text property filled in below from the numeric flag, not to the flag
            // itself.
            uiDataGridView1.AddColumn("出入库标记", "HY_CK_STORE_SCK_DETAIL_INOUT_Text", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("出入库数量", "HY_CK_STORE_SCK_DETAIL_Count", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("出入库时间", "HY_CK_STORE_SCK_DETAIL_Time", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("操作人", "UserNameCRK", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.Init();
            ////数据初始获取
            SqlSugar.SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            // Rows come newest first, and later filtering keeps that order.
            viewCK_Store_SCK_DetailList = db.Queryable<CK_STORE_SCK_DetailModel>().LeftJoin<UserModel>((a, b) => a.HY_CK_STORE_SCK_DETAIL_User_Id == b.HY_User_Id).Where((a, b) => a.HY_CK_STORE_SCK_DETAIL_DI == DI).OrderBy((a, b) => a.HY_CK_STORE_SCK_DETAIL_Time, OrderByType.Desc).Select<ViewCK_Store_SCK_Detail>().ToList();
            // When the query returns no rows the grid is left unbound, and RefreshData later
            // leaves it empty.
            if (viewCK_Store_SCK_DetailList != null && viewCK_Store_SCK_DetailList.Count() > 0)
            {

                foreach (var item in viewCK_Store_SCK_DetailList)
                {
                    // A flag of -1 becomes 出库 and 1 becomes 入库; any other value leaves the text
                    // property as the query returned it.
                    if (item.HY_CK_STORE_SCK_DETAIL_INOUT == -1)
                    {
                        item.HY_CK_STORE_SCK_DETAIL_INOUT_Text = "出库";
                    }
                    else if (item.HY_CK_STORE_SCK_DETAIL_INOUT == 1)
                    {
                        item.HY_CK_STORE_SCK_DETAIL_INOUT_Text = "入库";
                    }
                    // The "UserName" key must exist in appSettings, or ToString on the missing
                    // value throws. Every row gets the same configured name, whatever the joined
                    // user table returned.
                    item.HY_User_Name = ConfigurationManager.AppSettings["UserName"].ToString();
                }
                // Clearing first forces the grid to rebind; assigning the same object reference
                // again would not refresh it.
                uiDataGridView1.DataSource = null;
                uiDataGridView1.DataSource = viewCK_Store_SCK_DetailList;
            }

        }


        private void uiDataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        /// <summary>
        /// Each search box's handler reruns the whole filter, so every keystroke re-filters the
        /// cached list in memory and never queries the database.
        /// </summary>
        private void uiTextBox_21_TextChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void uiTextBox_11_TextChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void uiTextBox_17_TextChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void uiTextBox_10_TextChanged(object sender, EventArgs e)
        {
            RefreshData();
        }
        /// <summary>
        /// 筛选数据源
        /// </summary>
        private void RefreshData()
        {
            // Cleared up front so that, with no cached rows, the grid ends empty instead of
            // showing an earlier result.
            uiDataGridView1.DataSource = null;
            if (viewCK_Store_SCK_DetailList != null && viewCK_Store_SCK_DetailList.Count() > 0)
            {
                // Starts as a reference to the cached list. FindAll returns a new list each time,
                // so the cache is never altered; with every box empty the grid is bound to the
                // cache itself.
                List<ViewCK_Store_SCK_Detail> tempSources = viewCK_Store_SCK_DetailList;
                if (!string.IsNullOrEmpty(uiTextBox_21.Text))
                {
                    // Filters combine as AND with case-sensitive substring matching. For example,
                    // batch box "A1" plus remark box "x" keeps only rows whose batch contains "A1"
                    // and whose remark contains "x". A row whose field is null drops out whenever
                    // that field's box is non-empty.
                    tempSources = tempSources.FindAll(it => it.HY_CK_STORE_SCK_DETAIL_21 != null && it.HY_CK_STORE_SCK_DETAIL_21.Contains(uiTextBox_21.Text));
                }
                if (!string.IsNullOrEmpty(uiTextBox_11.Text))
                {
                    tempSources = tempSources.FindAll(it => it.HY_CK_STORE_SCK_DETAIL_11 != null && it.HY_CK_STORE_SCK_DETAIL_11.Contains(uiTextBox_11.Text));
                }
                if (!string.IsNullOrEmpty(uiTextBox_17.Text))
                {
                    tempSources = tempSources.FindAll(it => it.HY_CK_STORE_SCK_DETAIL_17 != null && it.HY_CK_STORE_SCK_DETAIL_17.Contains(uiTextBox_17.Text));
                }
                if (!string.IsNullOrEmpty(uiTextBox_10.Text))
                {
                    tempSources = tempSources.FindAll(it => it.HY_CK_STORE_SCK_DETAIL_10 != null && it.HY_CK_STORE_SCK_DETAIL_10.Contains(uiTextBox_10.Text));
                }
                if (!string.IsNullOrEmpty(uiTextBox_rwd.Text))
                {
                    tempSources = tempSources.FindAll(it => it.HY_CK_STORE_SCK_DETAIL_RWD.Contains(uiTextBox_rwd.Text));
                }
                if (!string.IsNullOrEmpty(uiTextBox_DI.Text))
                {
                    tempSources = tempSources.FindAll(it => it.HY_CK_STORE_SCK_DETAIL_DI.Contains(uiTextBox_DI.Text));
                }
                if (!string.IsNullOrEmpty(uiTextBox1.Text))
                {
                    tempSources = tempSources.FindAll(it => it.HY_CK_STORE_SCK_DETAIL_Remark != null && it.HY_CK_STORE_SCK_DETAIL_Remark.Contains(uiTextBox1.Text));
                }

                uiDataGridView1.DataSource = tempSources;
            }
        }

        private void uiSymbolButton_Export_Click(object sender, EventArgs e)
        {
            // Default file name is the current time as digits, in year, month, day, hour, minute,
            // second order.
            string filename = System.DateTime.Now.ToString("yyyyMMddhhmmss");
            //确认对话框，传入对话框标题
            SaveFileDialog fileDialog = new SaveFileDialog();
            //设置文件格式
            fileDialog.Title = "导出Excel文件";
            // FilterIndex 1 selects the .xls entry, and AddExtension appends that extension when
            // the typed name has none.
            fileDialog.Filter = "Excel 文件(*.xls)|*.xls|Excel 文件(*.xlsx)|*.xlsx|所有文件(*.*)|*.*";
            fileDialog.FilterIndex = 1;
            fileDialog.AddExtension = true;
            fileDialog.RestoreDirectory = true;
            fileDialog.FileName = filename;
            //当点击了确定按钮
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string path = fileDialog.FileName.ToString();

                // Converts the grid contents, so the exported rows are the ones left by the
                // current search filters. The helper's boolean result picks the success or failure
                // tip.
                if (CYVEZO.Utilities.CommonUtility.ExportExcelWithAspose(CYVEZO.Utilities.CommonUtility.DataGridViewToDataTable(this.uiDataGridView1), path))
                {
                    this.ShowSuccessTip("导出成功");
                }
                else
                {
                    this.ShowErrorTip("导出失败");
                }
            }


        }

        private void uiTextBox_rwd_TextChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void uiTextBox_DI_TextChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void uiDataGridView1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index 4 is the Remark column from the Load handler's column order. Double-clicking
            // there puts the cell into edit mode with its text selected.
            if (e.ColumnIndex == 4)
            {
                uiDataGridView1.BeginEdit(true);
            }
        }

        private void uiTextBox1_TextChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void uiButton_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
