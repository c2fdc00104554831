using System;
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 包装等级配置：GCM表"DI等级配置表"，key_1 为外包装DI，data_1 为出库时拆到的包装等级
    /// </summary>
    public class DI_LEVEL_SET : UIForm
    {
        private UIDataGridView uiDataGridView1 = new UIDataGridView { Name = "uiDataGridView1", Dock = DockStyle.Fill, ReadOnly = true };
        private FlowLayoutPanel uiPanel1 = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 40 };

        public DI_LEVEL_SET()
        {
            Text = "设置包装等级";
            ClientSize = new Size(600, 400);
            uiDataGridView1.AddColumn("DI", "key_1");
            uiDataGridView1.AddColumn("包装等级", "data_1");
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
            uiDataGridView1.DataSource = GcmtbldatModule.GCM_InquiryList("DI等级配置表");
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            UIEditOption option = new UIEditOption { AutoLabelWidth = true, Text = "新增包装等级" };
            option.AddText("di", "DI", null, true);
            option.AddInteger("level", "包装等级", 1, true);
            UIEditForm frm = new UIEditForm(option);
            frm.Render();
            frm.ShowDialog();
            if (!frm.IsOK) return;
            GcmtbldatModule.GCM_Delete("DI等级配置表", frm["di"].ToString());
            GcmtbldatModule.GCM_Insert2("DI等级配置表", frm["di"].ToString(), frm["level"].ToString());
            RefreshForm();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (uiDataGridView1.SelectedIndex < 0 || !ShowAskDialog("确认删除？")) return;
            GcmtbldatModule.GCM_Delete("DI等级配置表", ((GcmtbldatModule.mgcmtbldat)uiDataGridView1.SelectedRows[0].DataBoundItem).key_1);
            RefreshForm();
        }
    }
}
