/*
 * Shows and edits which menu functions a role may use, as a two-level checkbox tree built from the
 * menu table. Load reads the role's company name and all menus, builds the tree from root menus
 * and their direct children, then checks nodes from the permission rows stored under the role's
 * character_seq. Saving turns the checked nodes back into permission rows, replaces the role's old
 * rows, and writes a log entry. In user_mode the tree is limited to menus held by the first user
 * of the current user's company, and saving also copies the new rows to every user tied to the
 * role. The B1 button copies a chosen user's rows onto the role, and GetUserList fills the user
 * picker it reads from.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Entitys;
using static CYVEZO.Forms.CertificateForm;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 角色功能授权
    /// </summary>
    public class CertificateCharacterPermission : Sunny.UI.UIForm
    {
        /// <summary>
        /// Role being edited; its character_seq is stored as the userid of every permission row
        /// this form reads or writes, and its company_id is used for the header label.
        /// </summary>
        private udi_cer_character user;
        /// <summary>
        /// Filled in Load and read again at save time, where a parent node's text is matched
        /// against it to recover that parent's menu code.
        /// </summary>
        private List<udi_cer_menu> udi_Cer_MenuList; //菜单



        // 是否以人员方式进入 （人员登录系统中无人员角色管理功能，皆为角色管理员登录）
        public bool user_mode { get; set; } = false;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITreeView uiTreeView1;
        private Sunny.UI.UISymbolButton B1;
        private Sunny.UI.UIComboDataGridView cbEmpName;
        private Sunny.UI.UISymbolButton uiSymbolButton1;
        /// <summary>
        /// Client used by Load; IsAutoCloseConnection releases the connection after each command,
        /// and the other handlers build their own clients with the same settings.
        /// </summary>
        private SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
        {
            ConnectionString = ServerInfo.GetAddress(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });
        private IContainer components = null;
        /// <summary>
        /// user_mode has to be set before the form is shown, because Load, which this constructor
        /// wires up, is where it is read.
        /// </summary>
        public CertificateCharacterPermission(udi_cer_character udi_Cer_Character)
        {
            InitializeComponent();
            user = udi_Cer_Character;
            Load += CertificateCharacterPermission_Load;
        }
        private void CertificateCharacterPermission_Load(object sender, EventArgs e)
        {
            string companyname = db.Queryable<udi_cer_company>().Where(it => it.udi_cer_company_id == user.company_id).Select(it => it.udi_cer_company_name).First();
            uiLabel1.Text = "当前角色：" + companyname + " - " + user.character_name;
            // Sorted ascending by code, so roots and children are added to the tree in code order.
            udi_Cer_MenuList = db.Queryable<udi_cer_menu>().OrderBy(it => it.udi_cer_menu_Code, SqlSugar.OrderByType.Asc).ToList();
            if(user_mode)
            {
                // In user_mode the full menu list is replaced by the menus the company's lowest-id
                // user is permitted, so the role can only be granted what that user has.
                string currentUserName = ConfigurationManager.AppSettings["UserName"].ToString();
                int?  companyid = this.db.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == currentUserName).Select(it=>it.udi_cer_userinfo_companyid).First();
                // Takes the smallest id in the company, e.g. users 12, 15 and 20 give 12.
                int  first_user_id = this.db.Queryable<udi_cer_userinfo>().Where(it=>it.udi_cer_userinfo_companyid == companyid).OrderBy(it => it.udi_cer_userinfo_id, SqlSugar.OrderByType.Asc).Select(it=>it.udi_cer_userinfo_id).First();
                List<int> menu_list = this.db.Queryable<udi_cer_userinfo_permission>().Where(it => it.udi_cer_userinfo_permission_userid == first_user_id).Select(it => it.udi_cer_userinfo_permission_menucode).ToList();
                this.udi_Cer_MenuList = db.Queryable<udi_cer_menu>().Where(it => menu_list.Contains(it.udi_cer_menu_Code)).OrderBy(it => it.udi_cer_menu_Code, SqlSugar.OrderByType.Asc).ToList();
                cbEmpName.Visible = false;
                B1.Visible = false;
            }
            // Only roots, whose parent code is null, and their direct children become nodes; menus
            // nested deeper get no node.
            foreach (var item in udi_Cer_MenuList.FindAll(it => it.udi_cer_menu_Par_Code == null))
            {
                var node = new TreeNode(item.udi_cer_menu_Name) { Tag = item.udi_cer_menu_Code };
                if (udi_Cer_MenuList.FindAll(it => it.udi_cer_menu_Par_Code == item.udi_cer_menu_Code) != null)
                {
                    if (udi_Cer_MenuList.FindAll(it => it.udi_cer_menu_Par_Code == item.udi_cer_menu_Code).Count > 0)
                    {
                        foreach (var itemSub in udi_Cer_MenuList.FindAll(it => it.udi_cer_menu_Par_Code == item.udi_cer_menu_Code))
                        {
                    
                            node.Nodes.Add(new TreeNode(itemSub.udi_cer_menu_Name) { Tag = itemSub.udi_cer_menu_Code });
                        }
                    }
                }
                uiTreeView1.Nodes.Add(node);
            }
            // Existing permission rows for the role, looked up by character_seq rather than by a
            // user id.
            List<udi_cer_userinfo_permission> udi_Cer_User_Permissions = db.Queryable<udi_cer_userinfo_permission>().Where(it => it.udi_cer_userinfo_permission_userid == user.character_seq).OrderBy(it => it.udi_cer_userinfo_permission_menucode, SqlSugar.OrderByType.Asc).ToList();
            if (udi_Cer_User_Permissions != null && udi_Cer_User_Permissions.Count > 0)
            {
                foreach (TreeNode item in uiTreeView1.Nodes)
                {
                    // A child's box is set only when its parent code is stored too, which matches
                    // save writing the parent code whenever any child is checked; e.g. stored rows
                    // 200 and 201 check child 201 under parent 200.
                    if (udi_Cer_User_Permissions.Find(it => it.udi_cer_userinfo_permission_menucode == (int)item.Tag) != null)
                    {
                        foreach (TreeNode itemSub in item.Nodes)
                        {
                            if (udi_Cer_User_Permissions.Find(it => it.udi_cer_userinfo_permission_menucode == (int)itemSub.Tag) != null)
                            {
                                itemSub.Checked = true;
                            }
                            else
                            {
                                itemSub.Checked = false;
                            }
                        }
                    }
                    // Only parents whose code is in this fixed list get their own checkbox set
                    // from a stored row; other parents stay unchecked and are saved only through
                    // their children.
                    if (((int)item.Tag == 600 || (int)item.Tag == 700 || (int)item.Tag == 800 || (int)item.Tag == 900 || (int)item.Tag == 1000 || (int)item.Tag == 1100 || (int)item.Tag == 1200 || (int)item.Tag == 1300) && udi_Cer_User_Permissions.Find(it => it.udi_cer_userinfo_permission_menucode == (int)item.Tag) != null)
                    {
                        item.Checked = true;
                    }
                }
            }
            else
            {
                // With no stored rows every box is cleared.
                foreach (TreeNode item in uiTreeView1.Nodes)
                {
                    item.Checked = false;
                    foreach (TreeNode itemSub in item.Nodes)
                    {
                        itemSub.Checked = false;
                    }
                }
            }
            uiTreeView1.ExpandAll();
            // Fills the user picker after the tree is ready, so a failure there does not stop the
            // tree from showing.
            GetUserList();
        }
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            try
            {
                List<udi_cer_userinfo_permission> userinfo_Permissions = new List<udi_cer_userinfo_permission>();
                bool IsParCheck = false;
                foreach (TreeNode item in uiTreeView1.Nodes)
                {
                    // Reset for each root so a checked child under one parent does not mark the
                    // next parent.
                    IsParCheck = false;
                    foreach (TreeNode itemSub in item.Nodes)
                    {
                        if (itemSub.Checked)
                        {
                            IsParCheck = true;
                            userinfo_Permissions.Add(new udi_cer_userinfo_permission()
                            {
                                udi_cer_userinfo_permission_userid = user.character_seq,
                                udi_cer_userinfo_permission_menucode = (int)itemSub.Tag
                            });
                        }
                    }
                    // The parent code is added once when at least one child is checked, e.g.
                    // checked children 201 and 203 under parent 200 produce rows 201, 203 and 200.
                    // It is found by comparing the node text with menu names, so menu names must
                    // be unique for the right code to be picked.
                    if (IsParCheck)
                    {
                        userinfo_Permissions.Add(new udi_cer_userinfo_permission()
                        {
                            udi_cer_userinfo_permission_userid = user.character_seq,
                            udi_cer_userinfo_permission_menucode = udi_Cer_MenuList.Find(it => it.udi_cer_menu_Name == item.Text).udi_cer_menu_Code
                        });
                    }
                    // Parents in the same fixed list used by Load are saved from their own
                    // checkbox.
                    if (((int)item.Tag == 600 || (int)item.Tag == 700 || (int)item.Tag == 800 || (int)item.Tag == 900 || (int)item.Tag == 1000 || (int)item.Tag == 1100 || (int)item.Tag == 1200 || (int)item.Tag == 1300) && item.Checked)
                    {
                        userinfo_Permissions.Add(new udi_cer_userinfo_permission()
                        {
                            udi_cer_userinfo_permission_userid = user.character_seq,
                            udi_cer_userinfo_permission_menucode = (int)item.Tag
                        });
                    }
                }
                // If nothing is checked, no rows are deleted or stored and the form stays open.
                if (userinfo_Permissions != null && userinfo_Permissions.Count > 0)
                {
                    SqlSugar.SqlSugarClient dbNew = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
                    {
                        ConnectionString = ServerInfo.GetAddress(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true
                    });
                    // The old rows are deleted first so that menus unchecked in the tree do not
                    // remain; Storageable then writes the new set.
                    dbNew.Deleteable<udi_cer_userinfo_permission>().Where(it => it.udi_cer_userinfo_permission_userid == user.character_seq).ExecuteCommand();
                    // Propagation, logging and closing happen only when the store reports at least
                    // one affected row.
                    if (dbNew.Storageable(userinfo_Permissions).ExecuteCommand() > 0)
                    {
                        if(user_mode == true)
                        {
                            // Users are tied to the role by matching user_character_id against
                            // character_seq converted to a string.
                            List<udi_cer_userinfo> userinfo_list = dbNew.Queryable<udi_cer_userinfo>().Where(it => it.user_character_id == user.character_seq.ToString()).ToList();
                            foreach (udi_cer_userinfo item in userinfo_list)
                            {
                                // Each linked user's rows are replaced. The same row objects are
                                // reused, and their userid is rewritten before each insert, so
                                // every insert carries the current user's id.
                                dbNew.Deleteable<udi_cer_userinfo_permission>().Where(it => it.udi_cer_userinfo_permission_userid == item.udi_cer_userinfo_id).ExecuteCommand();
                                foreach (udi_cer_userinfo_permission i in userinfo_Permissions)
                                {
                                    i.udi_cer_userinfo_permission_userid = item.udi_cer_userinfo_id;
                                }
                                dbNew.Insertable(userinfo_Permissions).ExecuteCommand();
                            }
                        }
                        //添加日志
                        SqlSugar.SqlSugarClient dbLog = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
                        {
                            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                            DbType = SqlSugar.DbType.MySql,
                            IsAutoCloseConnection = true
                        });
                        // The log goes through a separate connection taken from the
                        // udi_cer_company_sqlconnection app setting. It records the operator from
                        // the UserName setting, the time, the form title, the disk id and the role
                        // number and name.
                        string logStr = "";
                        logStr = "修改" + "角色界面权限。编号" + user.character_seq.ToString() + "，名称" + user.character_name;
                        String disk_id = CYVEZO.Utilities.AttributeModule.getDiskId();
                        dbLog.Insertable<udi_log>(new udi_log { op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(), op_time = DateTime.Now, page_name = Text, disk_id = disk_id, detail = logStr }).ExecuteCommand();
                        //添加日志
                        ShowSuccessDialog("配置成功", true);
                        Close();
                    }
                }
            }
            catch (Exception msg)
            {
                // Any failure shows its message and leaves the form open, so the user can retry.
                ShowErrorDialog(msg.Message, true);
            }
        }
        //权限套用
        private void B1_Click(object sender, EventArgs e)
        {
            // Stops unless the user confirms the prompt. The role's existing rows are not deleted
            // before the copy, so rows already stored remain alongside the copied ones.
            if (!ShowAskDialog("仅支持新用户！")) return;  
            var dbNew = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
            {
                ConnectionString = ServerInfo.GetAddress(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            // The source user is looked up by the name currently shown in cbEmpName, which the two
            // selection handlers below keep in step with the picked row.
            int firstUserId = dbNew.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == this.cbEmpName.Text).Select(it => it.udi_cer_userinfo_id).First();
            List<udi_cer_userinfo_permission> list = dbNew.Queryable<udi_cer_userinfo_permission>().Where(it => it.udi_cer_userinfo_permission_userid == firstUserId).ToList();
            // Each copied row is moved from the source user's id to the role's character_seq
            // before insert.
            foreach (var item in list)
            {
                item.udi_cer_userinfo_permission_userid = user.character_seq;
            }
            dbNew.Insertable(list).ExecuteCommand();
     
            //添加日志
            SqlSugar.SqlSugarClient dbLog = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            string logStr = "";
            logStr = "修改" + "角色界面权限。编号" + user.character_seq.ToString() + "，名称" + user.character_name;
            String disk_id = CYVEZO.Utilities.AttributeModule.getDiskId();
            // Writes the same kind of log entry as the save handler.
            dbLog.Insertable<udi_log>(new udi_log { op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(), op_time = DateTime.Now, page_name = Text, disk_id = disk_id, detail = logStr }).ExecuteCommand();
            //添加日志
            ShowSuccessDialog("配置成功", true);
            Close();


        }
        /// <summary>
        /// 获取人员列表
        /// </summary>
        private void GetUserList()
        {
            try
            {
                var dbNew = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
                {
                    ConnectionString = ServerInfo.GetAddress(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });
                // Loads every user, with no company filter, as four columns into a DataTable for
                // the grid drop-down.
                var dt = dbNew.Queryable<udi_cer_userinfo>().Select(i => new
                {
                    udi_cer_userinfo_companyid = i.udi_cer_userinfo_companyid,
                    udi_cer_userinfo_companyname = i.udi_cer_userinfo_companyname,
                    udi_cer_userinfo_id = i.udi_cer_userinfo_id,
                    udi_cer_userinfo_username = i.udi_cer_userinfo_username,
                }).ToDataTable();

                // Columns are added after Init, and the data source is set after the columns, so
                // the rows bind to the added fields.
                cbEmpName.DataGridView.Init();
                cbEmpName.DataGridView.AddColumn("公司ID", "udi_cer_userinfo_companyid", 100);
                cbEmpName.DataGridView.AddColumn("公司名", "udi_cer_userinfo_companyname", 100);
                cbEmpName.DataGridView.AddColumn("员工ID", "udi_cer_userinfo_id", 100);
                cbEmpName.DataGridView.AddColumn("员工名", "udi_cer_userinfo_username", 100);
                cbEmpName.DataGridView.DataSource = dt;

                //过滤框功能
                cbEmpName.ShowFilter = true; //打开过滤功能
                // Typing in the picker filters rows by the username column.
                cbEmpName.FilterColumnName = "udi_cer_userinfo_username"; //搜索哪个列


            }
            catch (Exception)
            {
                // Any failure while loading users shows a generic network error; the tree stays
                // usable.
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Copies the selected row's employee-name cell into the picker text, which B1_Click then
        /// uses for its lookup.
        /// </summary>
        private void cbEmpName_SelectIndexChange(object sender, int index)
        {
            if (cbEmpName.DataGridView.SelectedRows.Count > 0)
            {
                cbEmpName.Text = cbEmpName.DataGridView.SelectedRows[0].Cells["员工名"].Value.ToString();
            }
        }
        /// <summary>
        /// Same text update when the picker reports a chosen row as its value; other value types
        /// are ignored.
        /// </summary>
        private void cbEmpName_ValueChanged(object sender, object value)
        {

            if (value != null)
            {
                if (value is DataGridViewRow)
                {
                    DataGridViewRow row = value as DataGridViewRow;
                    cbEmpName.Text = row.Cells["员工名"].Value.ToString();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The tree has CheckBoxes enabled, which Load and the save handler rely
        /// on. B1 and cbEmpName start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.uiTreeView1 = new Sunny.UI.UITreeView();
            this.B1 = new Sunny.UI.UISymbolButton();
            this.cbEmpName = new Sunny.UI.UIComboDataGridView();
            this.SuspendLayout();
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new System.Drawing.Point(3, 49);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(330, 23);
            this.uiLabel1.TabIndex = 0;
            this.uiLabel1.Text = "uiLabel1";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Location = new System.Drawing.Point(719, 38);
            this.uiSymbolButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(78, 35);
            this.uiSymbolButton1.Symbol = 61639;
            this.uiSymbolButton1.TabIndex = 16;
            this.uiSymbolButton1.Text = "保存";
            this.uiSymbolButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiTreeView1
            // 
            this.uiTreeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTreeView1.CheckBoxes = true;
            this.uiTreeView1.FillColor = System.Drawing.Color.White;
            this.uiTreeView1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTreeView1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.uiTreeView1.Location = new System.Drawing.Point(7, 77);
            this.uiTreeView1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTreeView1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiTreeView1.Name = "uiTreeView1";
            this.uiTreeView1.ShowText = false;
            this.uiTreeView1.Size = new System.Drawing.Size(789, 503);
            this.uiTreeView1.TabIndex = 17;
            this.uiTreeView1.Text = "uiTreeView1";
            this.uiTreeView1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // B1
            // 
            this.B1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.B1.Location = new System.Drawing.Point(500, 40);
            this.B1.MinimumSize = new System.Drawing.Size(1, 1);
            this.B1.Name = "B1";
            this.B1.Size = new System.Drawing.Size(70, 30);
            this.B1.Symbol = 61540;
            this.B1.TabIndex = 385;
            this.B1.Text = "套用";
            this.B1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.B1.Visible = false;
            this.B1.Click += new System.EventHandler(this.B1_Click);
            // 
            // cbEmpName
            // 
            this.cbEmpName.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbEmpName.FillColor = System.Drawing.Color.White;
            this.cbEmpName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbEmpName.Location = new System.Drawing.Point(380, 40);
            this.cbEmpName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbEmpName.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbEmpName.Name = "cbEmpName";
            this.cbEmpName.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbEmpName.Size = new System.Drawing.Size(100, 30);
            this.cbEmpName.TabIndex = 408;
            this.cbEmpName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbEmpName.Visible = false;
            this.cbEmpName.Watermark = "";
            this.cbEmpName.SelectIndexChange += new Sunny.UI.UIDataGridView.OnSelectIndexChange(this.cbEmpName_SelectIndexChange);
            this.cbEmpName.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cbEmpName_ValueChanged);
            // 
            // CertificateCharacterPermission
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 585);
            this.Controls.Add(this.cbEmpName);
            this.Controls.Add(this.B1);
            this.Controls.Add(this.uiTreeView1);
            this.Controls.Add(this.uiSymbolButton1);
            this.Controls.Add(this.uiLabel1);
            this.Name = "CertificateCharacterPermission";
            this.Text = "角色功能授权";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.ResumeLayout(false);

        }

    }
}
