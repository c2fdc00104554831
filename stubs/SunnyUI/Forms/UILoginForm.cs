// Stand-in for Sunny.UI (not served by NuGet): UILoginForm, a login window with user name and password boxes
// ("edtUser", "edtPassword") and the buttons "btnLogin" and "btnCancel", which raise ButtonLoginClick / ButtonCancelClick.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UILoginForm : UIForm
    {
        protected UILabel lblTitle = new UILabel { Name = "lblTitle", Location = new Point(20, 20), Size = new Size(710, 50), Font = new Font("微软雅黑", 20F), TextAlign = ContentAlignment.MiddleCenter };
        protected UILabel lblSubText = new UILabel { Name = "lblSubText", Location = new Point(438, 424), Size = new Size(300, 22), TextAlign = ContentAlignment.MiddleRight };
        protected UIPanel uiPanel1 = new UIPanel { Name = "uiPanel1", Location = new Point(415, 95), Size = new Size(315, 270), ShowText = false };
        readonly UITextBox edtUser = new UITextBox { Name = "edtUser", Location = new Point(15, 55), Size = new Size(285, 34), Watermark = "用户名" };
        readonly UITextBox edtPassword = new UITextBox { Name = "edtPassword", Location = new Point(15, 105), Size = new Size(285, 34), PasswordChar = '*', Watermark = "密码" };
        readonly UIButton btnLogin = new UIButton { Name = "btnLogin", Text = "登录", Location = new Point(15, 175), Size = new Size(135, 40) };
        readonly UIButton btnCancel = new UIButton { Name = "btnCancel", Text = "取消", Location = new Point(165, 175), Size = new Size(135, 40) };

        public event EventHandler ButtonLoginClick;
        public event EventHandler ButtonCancelClick;

        public UILoginForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(750, 450);
            uiPanel1.Controls.AddRange(new Control[] { new UILabel { Text = "用户登录", Location = new Point(15, 10), AutoSize = true }, edtUser, edtPassword, btnLogin, btnCancel });
            Controls.AddRange(new Control[] { lblTitle, lblSubText, uiPanel1 });
            AcceptButton = btnLogin;
            btnLogin.Click += (s, e) => ButtonLoginClick?.Invoke(this, e);
            btnCancel.Click += (s, e) => ButtonCancelClick?.Invoke(this, e);
        }

        public bool IsLogin { get; protected set; }
        public string Title { get => lblTitle.Text; set => lblTitle.Text = value; }
        public string SubText { get => lblSubText.Text; set => lblSubText.Text = value; }
        public string UserName { get => edtUser.Text; set => edtUser.Text = value; }
        public string Password { get => edtPassword.Text; set => edtPassword.Text = value; }
    }
}
