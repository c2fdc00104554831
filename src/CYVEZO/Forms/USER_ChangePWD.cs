/*
 * Changes a password with a single UPDATE whose WHERE matches both the username and the old
 * password. A wrong name or wrong old password updates no row, and the form stays open with an
 * error tip.
 */
using System;
using System.Drawing;
using CYVEZO.Utilities;
using Entitys;
using SqlSugar;
using Sunny.UI;

namespace CYVEZO.Forms
{
    public class USER_ChangePWD : UIForm
    {
        private UITextBox uiTextBox_UserName;
        private UITextBox uiTextBox_OldPwd;
        private UITextBox uiTextBox_NewPwd;
        private UISymbolButton uiSymbolButton1;

        public USER_ChangePWD()
        {
            InitializeComponent();
        }

        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ServerInfo.GetAddress(),
                DbType = DbType.MySql,
                IsAutoCloseConnection = true,
            });
            string userName = uiTextBox_UserName.Text;
            string oldPwd = uiTextBox_OldPwd.Text;
            string newPwd = uiTextBox_NewPwd.Text;
            // The affected row count decides the outcome: 0 means no user had this name and old
            // password together.
            int count = db.Updateable<udi_cer_userinfo>().SetColumns(it => it.udi_cer_userinfo_pwd == newPwd).Where(it => it.udi_cer_userinfo_username == userName && it.udi_cer_userinfo_pwd == oldPwd).ExecuteCommand();
            if (count > 0)
            {
                ShowSuccessTip("修改成功", 1000, true);
                // The form closes only when at least one row was updated.
                this.Close();
            }
            else
            {
                ShowErrorTip("用户名或原密码错误！", 1000, true);
            }
        }

        private void InitializeComponent()
        {
            this.uiTextBox_UserName = new UITextBox();
            this.uiTextBox_OldPwd = new UITextBox();
            this.uiTextBox_NewPwd = new UITextBox();
            this.uiSymbolButton1 = new UISymbolButton();
            this.SuspendLayout();
            this.uiTextBox_UserName.Location = new Point(40, 60);
            this.uiTextBox_UserName.Size = new Size(300, 29);
            this.uiTextBox_UserName.Watermark = "用户名";
            this.uiTextBox_OldPwd.Location = new Point(40, 100);
            this.uiTextBox_OldPwd.Size = new Size(300, 29);
            this.uiTextBox_OldPwd.Watermark = "原密码";
            this.uiTextBox_OldPwd.PasswordChar = '*';
            this.uiTextBox_NewPwd.Location = new Point(40, 140);
            this.uiTextBox_NewPwd.Size = new Size(300, 29);
            this.uiTextBox_NewPwd.Watermark = "新密码";
            this.uiTextBox_NewPwd.PasswordChar = '*';
            this.uiSymbolButton1.Location = new Point(40, 185);
            this.uiSymbolButton1.Size = new Size(300, 35);
            this.uiSymbolButton1.Text = "确定";
            this.uiSymbolButton1.Click += new EventHandler(this.uiSymbolButton1_Click);
            this.ClientSize = new Size(380, 240);
            this.Controls.Add(this.uiTextBox_UserName);
            this.Controls.Add(this.uiTextBox_OldPwd);
            this.Controls.Add(this.uiTextBox_NewPwd);
            this.Controls.Add(this.uiSymbolButton1);
            this.Text = "修改密码";
            this.ResumeLayout(false);
        }
    }
}
