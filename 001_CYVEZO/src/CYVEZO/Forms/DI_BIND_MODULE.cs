using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using SqlSugar;
using Sunny.UI;
using Entitys;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    /// <summary>
    /// DI绑定标签模版：GCM表"DI绑定标签模版信息表"，key_1 为DI，key_2 为模版名称（dtemplate.DName），打印时按DI筛选模版
    /// </summary>
    public class DI_BIND_MODULE : UIForm
    {
        private UIDataGridView uiDataGridView1 = new UIDataGridView { Name = "uiDataGridView1", Dock = DockStyle.Fill, ReadOnly = true };
        private FlowLayoutPanel uiPanel1 = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 40 };

        public DI_BIND_MODULE()
        {
            Text = "DI绑定标签模版";
            ClientSize = new Size(600, 400);
            uiDataGridView1.AddColumn("DI", "key_1");
            uiDataGridView1.AddColumn("标签模版", "key_2");
            UISymbolButton btnAdd = new UISymbolButton { Name = "btnAdd", Text = "新增", Symbol = 61543 };
            UISymbolButton btnDelete = new UISymbolButton { Name = "btnDelete", Text = "删除", Symbol = 61544 };
            btnAdd.Click += btnAdd_Click;
            btnDelete.Click += btnDelete_Click;
            uiPanel1.Controls.AddRange(new Control[] { btnAdd, btnDelete });
            Controls.Add(uiDataGridView1);
            Controls.Add(uiPanel1);
            RefreshForm();
        }

        private void RefreshForm()
        {
            uiDataGridView1.DataSource = GcmtbldatModule.GCM_InquiryList("DI绑定标签模版信息表");
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = DbType.MySql, IsAutoCloseConnection = true });
            UIEditOption option = new UIEditOption { AutoLabelWidth = true, Text = "新增绑定" };
            option.AddText("di", "DI", null, true);
            string[] dnames = db.Queryable<dtemplate>().Select(it => it.DName).ToList().ToArray();
            option.AddCombobox("dname", "标签模版", dnames, 0, true);
            UIEditForm frm = new UIEditForm(option);
            frm.Render();
            frm.ShowDialog();
            if (!frm.IsOK) return;
            string dname = dnames[(int)frm["dname"]];
            GcmtbldatModule.GCM_Delete("DI绑定标签模版信息表", frm["di"].ToString(), dname);
            GcmtbldatModule.GCM_Insert("DI绑定标签模版信息表", frm["di"].ToString(), dname);
            RefreshForm();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (uiDataGridView1.SelectedIndex < 0 || !ShowAskDialog("确认删除？")) return;
            GcmtbldatModule.mgcmtbldat row = (GcmtbldatModule.mgcmtbldat)uiDataGridView1.SelectedRows[0].DataBoundItem;
            GcmtbldatModule.GCM_Delete("DI绑定标签模版信息表", row.key_1, row.key_2);
            RefreshForm();
        }
    }
}
