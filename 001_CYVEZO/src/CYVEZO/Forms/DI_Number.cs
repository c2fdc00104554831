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
    /// 金蝶商品维护：DI 对应的金蝶商品编号及有效期（di_number）
    /// </summary>
    public class DI_Number : UIForm
    {
        private SqlSugarClient db = new SqlSugarClient(new ConnectionConfig { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = DbType.MySql, IsAutoCloseConnection = true });
        private UIDataGridView uiDataGridView1 = new UIDataGridView { Name = "uiDataGridView1", Dock = DockStyle.Fill, ReadOnly = true };
        private FlowLayoutPanel uiPanel1 = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 40 };

        public DI_Number()
        {
            Text = "金蝶商品维护";
            ClientSize = new Size(600, 400);
            uiDataGridView1.AddColumn("DI", "di");
            uiDataGridView1.AddColumn("商品编号", "number");
            uiDataGridView1.AddColumn("有效期(年)", "expirationDate");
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
            uiDataGridView1.DataSource = db.Queryable<di_number>().OrderBy(it => it.di).ToList();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            UIEditOption option = new UIEditOption { AutoLabelWidth = true, Text = "新增金蝶商品" };
            option.AddText("di", "DI", null, true);
            option.AddText("number", "商品编号", null, true);
            option.AddInteger("expirationDate", "有效期(年)", 1, true);
            UIEditForm frm = new UIEditForm(option);
            frm.Render();
            frm.ShowDialog();
            if (!frm.IsOK) return;
            db.Storageable(new di_number { di = frm["di"].ToString(), number = frm["number"].ToString(), expirationDate = Convert.ToInt32(frm["expirationDate"]) }).ExecuteCommand();
            RefreshForm();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (uiDataGridView1.SelectedIndex < 0 || !ShowAskDialog("确认删除？")) return;
            string di = ((di_number)uiDataGridView1.SelectedRows[0].DataBoundItem).di;
            db.Deleteable<di_number>().Where(it => it.di == di).ExecuteCommand();
            RefreshForm();
        }
    }
}
