using System;
using System.Configuration;
using System.Windows.Forms;
using Entitys;
using SqlSugar;
using Sunny.UI;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 临床尺寸信息 of one DI (udi_di_deviceclinical rows keyed by di), opened from the DI生成 grid's context menu.
    /// </summary>
    public class DI_DeviceClinical : UIForm
    {
        private string di;

        private SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });

        public DI_DeviceClinical(string di)
        {
            InitializeComponent();
            this.di = di;
            this.Load += (s, e) => RefreshForm();
        }

        private void RefreshForm()
        {
            uiDataGridView1.DataSource = db.Queryable<udi_di_deviceclinical>().Where(it => it.di == di).ToList();
        }

        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            UIEditOption options = new UIEditOption();
            options.AutoLabelWidth = true;
            options.Text = "新增临床尺寸信息";
            options.AddText("LCSYCCLX", "尺寸类型", null, true);
            options.AddInteger("CCZ", "尺寸值", 0, true);
            options.AddText("CCDW", "尺寸单位", null, true);
            UIEditForm frm = new UIEditForm(options);
            frm.Render();
            frm.ShowDialog();
            if (frm.IsOK)
            {
                db.Insertable(new udi_di_deviceclinical()
                {
                    di = di,
                    LCSYCCLX = options.Dictionary["LCSYCCLX"].Value.ToString(),
                    CCZ = (int)options.Dictionary["CCZ"].Value,
                    CCDW = options.Dictionary["CCDW"].Value.ToString()
                }).ExecuteCommand();
                RefreshForm();
            }
        }

        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            if (uiDataGridView1.SelectedIndex < 0)
            {
                ShowErrorTip("请点击一行数据进行操作.");
                return;
            }
            int id = ((udi_di_deviceclinical)uiDataGridView1.SelectedRows[0].DataBoundItem).id;
            if (ShowAskDialog("是否确认删除？"))
            {
                db.Deleteable<udi_di_deviceclinical>().Where(it => it.id == id).ExecuteCommand();
                RefreshForm();
            }
        }

        private void InitializeComponent()
        {
            this.uiDataGridView1 = new UIDataGridView();
            this.uiSymbolButton1 = new UISymbolButton();
            this.uiSymbolButton2 = new UISymbolButton();
            this.panel1 = new Panel();
            this.SuspendLayout();
            this.uiDataGridView1.Init();
            this.uiDataGridView1.AddColumn("尺寸类型", "LCSYCCLX", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiDataGridView1.AddColumn("尺寸值", "CCZ", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiDataGridView1.AddColumn("尺寸单位", "CCDW", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.uiDataGridView1.Dock = DockStyle.Fill;
            this.uiDataGridView1.Name = "uiDataGridView1";
            this.uiSymbolButton1.Location = new System.Drawing.Point(10, 8);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(100, 35);
            this.uiSymbolButton1.Text = "新增";
            this.uiSymbolButton1.Click += new EventHandler(this.uiSymbolButton1_Click);
            this.uiSymbolButton2.Location = new System.Drawing.Point(120, 8);
            this.uiSymbolButton2.Name = "uiSymbolButton2";
            this.uiSymbolButton2.Size = new System.Drawing.Size(100, 35);
            this.uiSymbolButton2.Text = "删除";
            this.uiSymbolButton2.Click += new EventHandler(this.uiSymbolButton2_Click);
            this.panel1.Controls.Add(this.uiSymbolButton1);
            this.panel1.Controls.Add(this.uiSymbolButton2);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 50;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.uiDataGridView1);
            this.Controls.Add(this.panel1);
            this.Name = "DI_DeviceClinical";
            this.Text = "临床尺寸信息";
            this.ResumeLayout(false);
        }

        private UIDataGridView uiDataGridView1;
        private UISymbolButton uiSymbolButton1;
        private UISymbolButton uiSymbolButton2;
        private Panel panel1;
    }
}
