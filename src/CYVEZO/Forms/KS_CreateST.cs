/*
 * Edits one exam question, new or existing, bound directly to the udi_st_tm passed in. The text
 * boxes write category, question and score into that object as they change. 保存 checks that a
 * question was entered, stores the object, raises Refresh and closes the form.
 */
using Entitys;
using SqlSugar;
using Sunny.UI;
using System;
using System.Drawing;
using System.Windows.Forms;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public class KS_CreateST : UIForm
    {
        udi_st_tm udi_St_Tm = null;
        public delegate void RefreshDelegate();
        public event RefreshDelegate Refresh;

        private UITextBox uiTextBox_type;
        private UITextBox uiTextBox_question;
        private UITextBox uiTextBox_fs;
        private UIButton uiButton1;

        public KS_CreateST(udi_st_tm udi_st_tm)
        {
            InitializeComponent();
            udi_St_Tm = udi_st_tm;

            this.Load += KS_CreateST_Load;
        }
        private void KS_CreateST_Load(object sender, EventArgs e)
        {
            // OnPropertyChanged pushes each edit into the object at once, so the save handler
            // reads the object rather than the boxes.
            this.uiTextBox_type.DataBindings.Add("Text", udi_St_Tm, "udi_st_tm_type", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_question.DataBindings.Add("Text", udi_St_Tm, "udi_st_tm_question", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_fs.DataBindings.Add("Text", udi_St_Tm, "udi_st_tm_fs", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void uiButton1_Click(object sender, EventArgs e)
        {
            if (udi_St_Tm.udi_st_tm_question.IsNullOrEmpty())
            {
                this.ShowErrorDialog("请先输入问题");
                return;
            }
            SqlSugarClient SqlSugar = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ServerInfo.GetAddress(),
                DbType = DbType.MySql,
                IsAutoCloseConnection = true
            });
            // A positive id marks an existing question, which Storageable writes. Otherwise the
            // object is inserted and the new identity is stored back into it, so a later save of
            // the same object takes the Storageable branch.
            if (udi_St_Tm.udi_st_tm_id > 0)
            {
                SqlSugar.Storageable(udi_St_Tm).ExecuteCommand();
            }
            else
            {
                udi_St_Tm.udi_st_tm_id = SqlSugar.Insertable(udi_St_Tm).ExecuteReturnIdentity();
            }
            // Refresh is invoked directly, so callers subscribe to it before 保存 is clicked.
            Refresh();
            this.Close();
        }

        private void InitializeComponent()
        {
            this.uiTextBox_type = new UITextBox();
            this.uiTextBox_question = new UITextBox();
            this.uiTextBox_fs = new UITextBox();
            this.uiButton1 = new UIButton();
            this.SuspendLayout();
            void AddField(string label, UITextBox box, int top, int height)
            {
                this.Controls.Add(new UILabel { Text = label, Location = new Point(3, top), Size = new Size(60, 29), TextAlign = ContentAlignment.MiddleLeft });
                box.Location = new Point(70, top);
                box.Size = new Size(465, height);
                this.Controls.Add(box);
            }
            this.uiTextBox_question.Multiline = true;
            this.uiTextBox_fs.Type = UITextBox.UIEditType.Integer;
            AddField("分类", this.uiTextBox_type, 49, 29);
            AddField("问题", this.uiTextBox_question, 88, 100);
            AddField("分值", this.uiTextBox_fs, 198, 29);
            this.uiButton1.Location = new Point(447, 245);
            this.uiButton1.Size = new Size(88, 28);
            this.uiButton1.Text = "保存";
            this.uiButton1.Click += new EventHandler(this.uiButton1_Click);
            this.Controls.Add(this.uiButton1);
            this.ClientSize = new Size(545, 285);
            this.Text = "试题";
            this.ResumeLayout(false);
        }
    }
}
