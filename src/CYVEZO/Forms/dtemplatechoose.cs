/*
 * Lists every dtemplate row, sorted by name, and on a double-click passes that row's template to
 * clickEvent subscribers and closes. The query runs in the constructor, so the list is fixed for
 * the form's life. Callers subscribe to clickEvent after constructing the form.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using SqlSugar;
using Sunny.UI;
using Entitys;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 选择模板：双击一行，把该模板交给调用方
    /// </summary>
    public class dtemplatechoose : UIForm
    {
        private UIDataGridView uiDataGridView1 = new UIDataGridView { Name = "uiDataGridView1", Dock = DockStyle.Fill, ReadOnly = true };
        /// <summary>
        /// Raised with the chosen template. With no subscriber, the double-click just closes the
        /// form.
        /// </summary>
        public event Action<dtemplate> clickEvent;

        public dtemplatechoose()
        {
            Text = "选择模板";
            ClientSize = new Size(600, 400);
            uiDataGridView1.Init();
            uiDataGridView1.AddColumn("名称", "DName");
            uiDataGridView1.AddColumn("更新时间", "updateTime");
            uiDataGridView1.AddColumn("审核状态", "shstus");
            uiDataGridView1.CellDoubleClick += uiDataGridView1_CellDoubleClick;
            Controls.Add(uiDataGridView1);
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = DbType.MySql, IsAutoCloseConnection = true });
            uiDataGridView1.DataSource = db.Queryable<dtemplate>().OrderBy(it => it.DName).ToList();
        }

        private void uiDataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks report a row index of -1 and have no bound item, so they are
            // ignored.
            if (e.RowIndex < 0) return;
            // The cast relies on the grid being bound to the dtemplate list loaded in the
            // constructor.
            clickEvent?.Invoke((dtemplate)uiDataGridView1.Rows[e.RowIndex].DataBoundItem);
            Close();
        }
    }
}
