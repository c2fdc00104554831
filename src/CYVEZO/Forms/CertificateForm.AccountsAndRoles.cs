/*
 * Account and role management handlers for the certificate form. Company and user rows are read
 * from MySQL through SqlSugar. Each add, edit or delete of a user, and each new role when the
 * company's operation-log attribute is "Y", is followed by a row in udi_log on a second
 * connection. The load handler creates the role table if it is missing before anything else runs,
 * and in user mode it swaps the administrator tabs for tabPage9. Role creation either reuses an
 * existing role name or inserts a new one, reads back its sequence number, and then opens the role
 * permission window for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;
using System.Configuration;
using SqlSugar;
using CYVEZO.Utilities;




namespace CYVEZO.Forms
{
    public partial class CertificateForm : UIForm
    {
        /// <summary>
        /// Fills the company grid with only those companies whose expire_date equals the fixed date
        /// literal, sorted ascending by expiry. This uses a local client that hides the form's db
        /// member, opened on ServerInfo.GetAddress().
        /// </summary>
        private void btnView2_Click(object sender, EventArgs e)
        {
            var db = new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = ServerInfo.GetAddress(), //必填, 连接符字串
                DbType = DbType.MySql, //必填, 数据库类型
                IsAutoCloseConnection = true, //默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
            });

            // The filter is an exact equality on the date, so companies with a null or any other
            // expiry are left out of the grid.
            List<Entitys.udi_cer_company> list = db.Queryable<Entitys.udi_cer_company>().Where(it => it.expire_date == DateTime.Parse("2099-12-31")).OrderBy(it => it.expire_date, OrderByType.Asc).ToList();
            uiDataGridView_gs.DataSource = list;
        }

        /// <summary>
        /// Finds the next company whose 公司名称 cell contains txt1's text and wraps around to the top
        /// if needed. It searches the rows after the selection first, then the rows before it, and
        /// moves the current cell to column 0 of the first hit. Example: with 5 rows and row 3
        /// selected, it checks rows 4, 0, 1 and 2 in that order. The selected row itself is never
        /// retested, so repeated clicks step through all matches.
        /// </summary>
        private void uiSymbolButton12_Click(object sender, EventArgs e)
        {
            // If nothing is selected, SelectedIndex is -1, so the first loop starts at row 0 and
            // covers every row while the second loop does nothing.
            var SelectIndex = uiDataGridView_gs.SelectedIndex;
            for (int i = SelectIndex + 1; i < uiDataGridView_gs.Rows.Count; i++)
            {
                // An empty search text is contained in every string, so the search then simply
                // moves to the next row.
                if (uiDataGridView_gs.Rows[i].Cells["公司名称"].Value.ToString().Contains(txt1.Text))
                {
                    uiDataGridView_gs.CurrentCell = uiDataGridView_gs.Rows[i].Cells[0];
                    return;
                }
            }

            // This second pass covers only the rows above the selection, so the wrap stops just
            // before the starting row.
            for (int i = 0; i < SelectIndex; i++)
            {
                if (uiDataGridView_gs.Rows[i].Cells["公司名称"].Value.ToString().Contains(txt1.Text))
                {
                    uiDataGridView_gs.CurrentCell = uiDataGridView_gs.Rows[i].Cells[0];
                    return;
                }
            }
        }
        /// <summary>
        /// Collapses or expands the tab's filter area by showing or hiding every control on
        /// tabPage1 except this button and the company grid. The button's Symbol value is the
        /// toggle state: each click switches it to the other of the two values and applies the
        /// matching visibility.
        /// </summary>
        private void btn1Top_Click(object sender, EventArgs e)
        {
            if (btn1Top.Symbol == 61454)
            {
                btn1Top.Symbol = 61456;
                foreach (Control control in tabPage1.Controls)
                {
                    if (control.Name != "btn1Top" && control.Name != "uiDataGridView_gs")
                    {
                        control.Show();
                    }
                }
            }
            else
            {
                btn1Top.Symbol = 61454;
                foreach (Control control in tabPage1.Controls)
                {
                    if (control.Name != "btn1Top" && control.Name != "uiDataGridView_gs")
                    {
                        control.Hide();
                    }
                }
            }
        }
        /// <summary>
        /// Adds a user to the current user's company. The steps are a quota check against the
        /// account grid, a lookup of the current user and the company's expiry, an input dialog, a
        /// duplicate-name check, the insert, a log row, and a refresh. Any exception ends up in the
        /// catch block and is shown with the 配置失败 prefix.
        /// </summary>
        private void uiSymbolButton15_Click(object sender, EventArgs e)
        {
            try
            {
                var db = new SqlSugarClient(new ConnectionConfig
                {
                    ConnectionString = ServerInfo.GetAddress(), //必填, 连接符字串
                    DbType = DbType.MySql, //必填, 数据库类型
                    IsAutoCloseConnection = true, //默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
                });


                // An empty attribute or "0" skips the quota check entirely, so that company has no
                // limit here.
                var companyAttr = AttributeModule.GetCompanyAttrValue("功能权限", "公司账号数");
                if (companyAttr != "" && companyAttr != "0")
                {
                    // The quota is compared with the number of rows in uiDataGridView_ry2, not
                    // with a database count. Example: a quota of 5 with 5 rows shown blocks the
                    // add, and with 4 rows it is allowed.
                    if (companyAttr.ToInt() <= uiDataGridView_ry2.Rows.Count)
                    {
                        ShowErrorDialog("公司账号数量已达到配额上限，无法添加！");
                        return;
                    }
                }
                // The logged-in user is taken from the UserName app setting, and the new account
                // inherits that user's company id and company name.
                var currentUserName = System.Configuration.ConfigurationManager.AppSettings["UserName"].ToString();
                var user_info = db.Queryable<Entitys.udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == currentUserName).First();

                // The new account's due date copies the company's expire_date. The fixed date
                // literal is used only when that column is null.
                DateTime expire_date = db.Queryable<Entitys.udi_cer_company>().First(it => it.udi_cer_company_id == user_info.udi_cer_userinfo_companyid).expire_date ?? DateTime.Parse("2099-12-31");

                UIEditOption addUIEditOption = new UIEditOption();
                addUIEditOption.AutoLabelWidth = true;
                addUIEditOption.Text = "权限";
                // The third positional argument true marks each field as required in the Sunny.UI
                // edit dialog.
                addUIEditOption.AddText("udi_cer_userinfo_username", "用户名"
                    , null, true, editable: true);
                addUIEditOption.AddPassword("udi_cer_userinfo_pwd", "密码"
                    , null, true, editable: true);
                addUIEditOption.AddText("udi_cer_userinfo_phone", "电话"
                    , null, true, editable: true);
                UIEditForm addUIEditForm = new UIEditForm(addUIEditOption);
                addUIEditForm.Render();
                addUIEditForm.ShowDialog();
                // IsOK is false when the dialog is cancelled, and then nothing is written.
                if (addUIEditForm.IsOK)
                {
                    var user_name = addUIEditOption.Dictionary["udi_cer_userinfo_username"].Value.ToString();
                    // Usernames must be unique across all companies, because this check filters by
                    // username only and not by company.
                    if (db.Queryable<Entitys.udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == user_name).Any())
                    {
                        ShowErrorDialog("用户名已存在，请重新输入！");
                        return;
                    }
                    Entitys.udi_cer_userinfo cer_insert = new Entitys.udi_cer_userinfo()
                    {
                        udi_cer_userinfo_companyid = user_info.udi_cer_userinfo_companyid,
                        udi_cer_userinfo_username = addUIEditOption.Dictionary["udi_cer_userinfo_username"].Value.ToString(),
                        udi_cer_userinfo_pwd = addUIEditOption.Dictionary["udi_cer_userinfo_pwd"].Value.ToString(),
                        udi_cer_userinfo_phone = addUIEditOption.Dictionary["udi_cer_userinfo_phone"].Value.ToString(),
                        udi_cer_userinfo_companyname = user_info.udi_cer_userinfo_companyname,
                        udi_cer_userinfo_duedate = expire_date,
                        udi_cer_userinfo_createdate = DateTime.Now,
                    };

                    // The log row and the refresh happen only when the insert reports at least one
                    // affected row. A zero count ends silently, without any dialog.
                    if (db.Insertable(cer_insert).ExecuteCommand() > 0)
                    {
                        // Log rows go to a separate connection string from the app settings, not
                        // to ServerInfo.GetAddress().
                        var log_db = new SqlSugarClient(new ConnectionConfig
                        {
                            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), //必填, 连接符字串
                            DbType = DbType.MySql, //必填, 数据库类型
                            IsAutoCloseConnection = true, //默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
                        });
                        // The detail text records the action and the affected username, and
                        // disk_id stores whatever AttributeModule.getDiskId returns.
                        var Hds = "新增人员。人员名" + cer_insert.udi_cer_userinfo_username;
                        var diskid = AttributeModule.getDiskId();
                        var dateTime_log = log_db.Insertable<Entitys.udi_log>(new Entitys.udi_log()
                        {
                            op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                            op_time = DateTime.Now,
                            page_name = this.Text,
                            disk_id = diskid,
                            detail = Hds
                        }).ExecuteCommand();
                        ShowSuccessDialog("添加成功！");
                        // RefreshForm reloads the grids, so the new row shows up and the next
                        // quota check counts it.
                        RefreshForm();
                    }
                }
            }

            catch (Exception ex)
            {
                ShowErrorDialog("配置失败" + ex.Message);
            }
        }

        /// <summary>
        /// Opens CertificateUserPermission for the selected account row in user mode. Throwing on
        /// an empty selection sends that case to the same error dialog as any other failure.
        /// </summary>
        private void uiSymbolButton16_Click(object sender, EventArgs e)
        {
            try
            {
                if (uiDataGridView_ry2.SelectedIndex < 0)
                {
                    throw new Exception("请选中一行进行修改");
                }
                // DataBoundItem is cast with as, so the grid must be bound to udi_cer_userinfo
                // objects for the window to receive a real row.
                Entitys.udi_cer_userinfo selectedRow = uiDataGridView_ry2.SelectedRows[0].DataBoundItem as Entitys.udi_cer_userinfo;
                CertificateUserPermission cer_Permission = new CertificateUserPermission(selectedRow);
                cer_Permission.user_mode = true;
                cer_Permission.ShowDialog();
            }
            catch (Exception ex)
            {
                ShowErrorDialog("配置失败" + ex.Message);
            }
        }


        /// <summary>
        /// Deletes the selected account after confirmation, then logs the deletion and refreshes.
        /// Row 0 of the grid is treated as the company's initial account and can never be deleted
        /// here, whatever its data.
        /// </summary>
        private void uiSymbolButton14_Click(object sender, EventArgs e)
        {
            if (uiDataGridView_ry2.SelectedIndex < 0)
            {
                ShowWarningDialog("请选择需要删除的数据！");
                return;
            }
            // The protection depends only on grid position, so it relies on the grid's ordering
            // placing the initial account first.
            if (uiDataGridView_ry2.SelectedIndex == 0)
            {
                this.ShowErrorDialog("禁止删除初始账号！");
                return;
            }
            if (this.ShowAskDialog("删除提示", "确定删除选中的数据吗？"))
            {
                var db = new SqlSugarClient(new ConnectionConfig
                {
                    ConnectionString = ServerInfo.GetAddress(), //必填, 连接符字串
                    DbType = DbType.MySql, //必填, 数据库类型
                    IsAutoCloseConnection = true, //默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
                });

                Entitys.udi_cer_userinfo udi_Cer_Userinfo = uiDataGridView_ry2.SelectedRows[0].DataBoundItem as Entitys.udi_cer_userinfo;
                // Deletes by primary key udi_cer_userinfo_id taken from the bound row, so at most
                // one account row is removed.
                int chg = db.Deleteable<Entitys.udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_id == udi_Cer_Userinfo.udi_cer_userinfo_id).ExecuteCommand();
                // A zero count means no row matched that id, for example when it was already
                // removed, and only the failure dialog is shown.
                if (chg > 0)
                {
                    var log_db = new SqlSugarClient(new ConnectionConfig
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), //必填, 连接符字串
                        DbType = DbType.MySql, //必填, 数据库类型
                        IsAutoCloseConnection = true, //默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
                    });
                    var Hds = "删除人员。人员名" + udi_Cer_Userinfo.udi_cer_userinfo_username;
                    var diskid = AttributeModule.getDiskId();
                    var dateTime_log = log_db.Insertable<Entitys.udi_log>(new Entitys.udi_log()
                    {
                        op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                        op_time = DateTime.Now,
                        page_name = this.Text,
                        disk_id = diskid,
                        detail = Hds
                    }).ExecuteCommand();
                    ShowSuccessDialog("删除成功");
                    // No try/catch wraps this handler, so a database or configuration error
                    // propagates to the caller.
                    RefreshForm();
                }
                else
                {
                    ShowErrorDialog("删除失败");
                }
            }
        }

        /// <summary>
        /// Live search on each keystroke: it always restarts from row 0 and selects the first
        /// username that contains the text. Later matches are reached with btnFilter2.
        /// </summary>
        private void txtFilter2_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < uiDataGridView_ry2.Rows.Count; i++)
            {
                // The cell's Value is converted with ToString(), so every row needs a non-null 用户名
                // value.
                if (uiDataGridView_ry2.Rows[i].Cells["用户名"].Value.ToString().Contains(txtFilter2.Text))
                {
                    uiDataGridView_ry2.CurrentCell = uiDataGridView_ry2.Rows[i].Cells[0];
                    return;
                }
            }
        }

        /// <summary>
        /// Next-match search over the account grid with wrap-around, the same as the company search
        /// but on the 用户名 column and txtFilter2's text.
        /// </summary>
        private void btnFilter2_Click(object sender, EventArgs e)
        {
            var SelectIndex = uiDataGridView_ry2.SelectedIndex;
            for (int i = SelectIndex + 1; i < uiDataGridView_ry2.Rows.Count; i++)
            {
                if (uiDataGridView_ry2.Rows[i].Cells["用户名"].Value.ToString().Contains(txtFilter2.Text))
                {
                    uiDataGridView_ry2.CurrentCell = uiDataGridView_ry2.Rows[i].Cells[0];
                    return;
                }
            }

            for (int i = 0; i < SelectIndex; i++)
            {
                if (uiDataGridView_ry2.Rows[i].Cells["用户名"].Value.ToString().Contains(txtFilter2.Text))
                {
                    uiDataGridView_ry2.CurrentCell = uiDataGridView_ry2.Rows[i].Cells[0];
                    return;
                }
            }
        }

        /// <summary>
        /// AddTable must run first because the role handlers below query udi_cer_character right
        /// away. In user mode the administrator tabs are removed and tabPage9 is added, so the user
        /// sees only their own company's screen.
        /// </summary>
        private void CertificateForm_Load(object sender, EventArgs e)
        {
            AddTable();
            if (user_mode)
            {
                this.uiTabControlMenu1.Controls.Remove(this.tabPage1);
                this.uiTabControlMenu1.Controls.Remove(this.tabPage2);
                this.uiTabControlMenu1.Controls.Remove(this.tabPage3);
                this.uiTabControlMenu1.Controls.Remove(this.tabPage4);
                this.uiTabControlMenu1.Controls.Remove(this.tabPage5);
                this.uiTabControlMenu1.Controls.Remove(this.tabPage8);
                this.uiTabControlMenu1.Controls.Add(this.tabPage9);
            }
        }

        /// <summary>
        /// Ensures the role table exists by running CREATE TABLE IF NOT EXISTS through the form's
        /// db client, which makes it harmless to repeat on every load. AUTO_INCREMENT = 10001 means
        /// the first role created gets character_seq 10001. Roles are indexed by company_id because
        /// every role query filters on it.
        /// </summary>
        private void AddTable()
        {
            var tbName = "udi_cer_character"; //表名
            string sql = @"CREATE TABLE IF NOT EXISTS " + tbName + @" (
                                character_seq int(11) NOT NULL AUTO_INCREMENT COMMENT '角色id',
																company_id int(11) NOT NULL,
                                character_name VARCHAR(50) NOT NULL,
                                create_user_id VARCHAR(20) NOT NULL,
                                create_time TIMESTAMP(0) NOT NULL DEFAULT CURRENT_TIMESTAMP(0),
																PRIMARY KEY (character_seq),
																INDEX idx_company_id (company_id)
															) AUTO_INCREMENT = 10001";
            db.Ado.ExecuteCommand(sql);
        }

        /// <summary>
        /// Picks or creates a role for the company selected in the company grid and then opens its
        /// permission window. An existing role chosen in the combo takes priority: the new-name box
        /// is used only when the combo is left blank.
        /// </summary>
        private void btnAddCharacter_Click(object sender, EventArgs e)
        {
            try
            {
                if (uiDataGridView_gs.SelectedIndex < 0)
                {
                    throw new Exception("请选中一行进行修改");
                }
                Entitys.udi_cer_company selectedRow = uiDataGridView_gs.SelectedRows[0].DataBoundItem as Entitys.udi_cer_company;
                var currentUserName = System.Configuration.ConfigurationManager.AppSettings["UserName"].ToString();
                //获取公司对应的角色id
                var ids = db.Queryable<udi_cer_character>().Where(it => it.company_id == selectedRow.udi_cer_company_id).OrderBy(p => p.character_seq, OrderByType.Asc).Select(it => it.character_name).ToList();
                // A blank entry is put at index 0, and the combo defaults to index 0, so "nothing
                // chosen" reads as an empty string.
                ids.Insert(0, "");
                UIEditOption addUIEditOption = new UIEditOption();
                addUIEditOption.AutoLabelWidth = true;
                addUIEditOption.Text = "角色选择";
                addUIEditOption.AddText("company_name", "公司名"
                    , selectedRow.udi_cer_company_name, true, editable: false);
                addUIEditOption.AddCombobox("character_name", "角色名(已有)"
                   , ids, "character_name", "character_name", 0, true, editable: false);
                addUIEditOption.AddText("character_name2", "角色名(新增)"
                    , "", false, editable: true);
                UIEditForm addUIEditForm = new UIEditForm(addUIEditOption);
                addUIEditForm.Render();
                addUIEditForm.ShowDialog();

                if (addUIEditForm.IsOK)
                {
                    // The combo value may be null, hence the ?? "", while the text box value is
                    // converted directly.
                    string character_name = (addUIEditOption.Dictionary["character_name"].Value??"").ToString();
                    string character_name2 = addUIEditOption.Dictionary["character_name2"].Value.ToString();
                    // Example: combo blank and new name "质检" gives the role "质检". Combo "财务" with
                    // any text gives "财务", and the typed text is ignored. Both blank shows an
                    // error and nothing is written.
                    if (character_name == "")
                    {
                        if (character_name2 == "")
                        {
                            ShowErrorDialog("请输入角色名！", false);
                            return;
                        }
                        character_name = character_name2;
                    }
                    udi_cer_character cer_character = new udi_cer_character()
                    {
                        company_id = selectedRow.udi_cer_company_id,
                        character_name = character_name,
                        create_user_id = currentUserName,
                        create_time = DateTime.Now,
                    };

                    // The role is written only if no row with the same company and name exists, so
                    // a name is never duplicated within a company through this path.
                    if (!db.Queryable<udi_cer_character>().Where(it => it.company_id == cer_character.company_id && it.character_name == cer_character.character_name).Any())
                        db.Storageable<udi_cer_character>(cer_character).ExecuteCommand();
                    // The sequence number is read back by company and name, because the new object
                    // has no key of its own yet and an existing role already has one. The
                    // permission window needs this value.
                    cer_character.character_seq = db.Queryable<udi_cer_character>().Where(it => it.company_id == cer_character.company_id && it.character_name == cer_character.character_name).Select(it => it.character_seq).First();
                    // A log row is written only when the name came from the new-name box and the
                    // company's 操作日志 attribute is exactly "Y". Picking an existing role is never
                    // logged.
                    if (character_name2 != "" && character_name2 == character_name && AttributeModule.GetCompanyAttrValue("功能权限", "操作日志") == "Y")
                    {
                        var log_db = new SqlSugarClient(new ConnectionConfig
                        {
                            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), //必填, 连接符字串
                            DbType = DbType.MySql, //必填, 数据库类型
                            IsAutoCloseConnection = true, //默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
                        });
                        var Hds = "新增角色。编号" + cer_character.character_seq.ToString() + "，名称" + character_name;
                        var diskid = AttributeModule.getDiskId();
                        var dateTime_log = log_db.Insertable<Entitys.udi_log>(new Entitys.udi_log()
                        {
                            op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                            op_time = DateTime.Now,
                            page_name = this.Text,
                            disk_id = diskid,
                            detail = Hds
                        }).ExecuteCommand();
                    }
                    //打开角色权限窗口
                    CertificateCharacterPermission cer_permission = new CertificateCharacterPermission(cer_character);
                    // The window opens even when the role already existed, so this flow also
                    // serves to edit an existing role's permissions.
                    cer_permission.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ShowErrorDialog("配置失败" + ex.Message);
            }
        }
        /// <summary>
        /// User-mode version of role creation: the company comes from the logged-in user's record
        /// instead of the grid selection. The permission window opens with user_mode set. Unlike
        /// the grid version, this handler has no try/catch.
        /// </summary>
        private void btnAddCharacter2_Click(object sender, EventArgs e)
        {
            var currentUserName = System.Configuration.ConfigurationManager.AppSettings["UserName"].ToString();
            // First() returns the single account whose username equals the UserName app setting.
            // Its company id and name drive everything below.
            var user_info = db.Queryable<Entitys.udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == currentUserName).First();
            //获取公司对应的角色id
            var ids = db.Queryable<udi_cer_character>().Where(it => it.company_id == user_info.udi_cer_userinfo_companyid).OrderBy(p => p.character_seq, OrderByType.Asc).Select(it => it.character_name).ToList();
            ids.Insert(0, "");

            UIEditOption addUIEditOption = new UIEditOption();
            addUIEditOption.AutoLabelWidth = true;
            addUIEditOption.Text = "角色选择";
            addUIEditOption.AddText("company_name", "公司名"
                , user_info.udi_cer_userinfo_companyname, true, editable: false);
            addUIEditOption.AddCombobox("character_name", "角色名(已有)"
               , ids, "character_name", "character_name", 0, true, editable: false);
            addUIEditOption.AddText("character_name2", "角色名(新增)"
                , "", false, editable: true);
            UIEditForm addUIEditForm = new UIEditForm(addUIEditOption);
            addUIEditForm.Render();
            addUIEditForm.ShowDialog();

            if (addUIEditForm.IsOK)
            {
                string character_name = (addUIEditOption.Dictionary["character_name"].Value??"").ToString();
                string character_name2 = addUIEditOption.Dictionary["character_name2"].Value.ToString();
                if (character_name == "")
                {
                    if (character_name2 == "")
                    {
                        ShowErrorDialog("请输入角色名！", false);
                        return;
                    }
                    character_name = character_name2;
                }
                // The (int) cast on the nullable company id throws InvalidOperationException if
                // that account has no company id.
                udi_cer_character cer_character = new udi_cer_character()
                {
                    company_id = (int)user_info.udi_cer_userinfo_companyid,
                    character_name = character_name,
                    create_user_id = currentUserName,
                    create_time = DateTime.Now,
                };

                if (!db.Queryable<udi_cer_character>().Where(it => it.company_id == cer_character.company_id && it.character_name == cer_character.character_name).Any())
                    db.Storageable<udi_cer_character>(cer_character).ExecuteCommand();
                cer_character.character_seq = db.Queryable<udi_cer_character>().Where(it => it.company_id == cer_character.company_id && it.character_name == cer_character.character_name).Select(it => it.character_seq).First();
                if (character_name2 != "" && character_name2 == character_name && AttributeModule.GetCompanyAttrValue("功能权限", "操作日志") == "Y")
                {
                    var log_db = new SqlSugarClient(new ConnectionConfig
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), //必填, 连接符字串
                        DbType = DbType.MySql, //必填, 数据库类型
                        IsAutoCloseConnection = true, //默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
                    });
                    var Hds = "新增角色。编号" + cer_character.character_seq.ToString() + "，名称" + character_name;
                    var diskid = AttributeModule.getDiskId();
                    var dateTime_log = log_db.Insertable<Entitys.udi_log>(new Entitys.udi_log()
                    {
                        op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                        op_time = DateTime.Now,
                        page_name = this.Text,
                        disk_id = diskid,
                        detail = Hds
                    }).ExecuteCommand();
                }
                //打开角色权限窗口
                CertificateCharacterPermission cer_permission = new CertificateCharacterPermission(cer_character);
                cer_permission.user_mode = true;
                cer_permission.ShowDialog();
            }
        }
        /// <summary>
        /// Returns one row per role and menu permission for a company, ordered by role sequence and
        /// then menu code. Permission rows are matched on udi_cer_userinfo_permission_userid equal
        /// to character_seq, and their menu code is joined to udi_cer_menu. Because both joins are
        /// left joins, a role with no permissions still yields one row, with null menu fields, so
        /// the list is non-empty whenever the company has any role.
        /// </summary>
        public List<CharacterMenuDTO> getCharacterMenuDTO(int udi_cer_company_id)
        {
            List<CharacterMenuDTO> dataSource = db.Queryable<udi_cer_character>().LeftJoin<Entitys.udi_cer_userinfo_permission>((aa, bb) => aa.character_seq == bb.udi_cer_userinfo_permission_userid).LeftJoin<Entitys.udi_cer_menu>((aa, bb, cc) => bb.udi_cer_userinfo_permission_menucode == cc.udi_cer_menu_Code).Where((aa, bb, cc) => aa.company_id == udi_cer_company_id).OrderBy((aa, bb, cc) => aa.character_seq, OrderByType.Asc).OrderBy((aa, bb, cc) => cc.udi_cer_menu_Code, OrderByType.Asc).Select((aa, bb, cc) => new CharacterMenuDTO
            {
                character_seq = aa.character_seq,
                character_name = aa.character_name,
                udi_cer_menu_Name = cc.udi_cer_menu_Name,
                udi_cer_menu_Code = cc.udi_cer_menu_Code,
                udi_cer_menu_Par_Code = cc.udi_cer_menu_Par_Code
            }).ToList();
            return dataSource;
        }
        /// <summary>
        /// Loads the logged-in user's company and its role and menu rows, then opens
        /// CertificateCharacterList with this form, the company name, the rows and the company id.
        /// An empty list means the company has no roles and shows 未设置角色 instead.
        /// </summary>
        private void but_CharList_Click(object sender, EventArgs e)
        {
            try
            {
                var currentUserName = ConfigurationManager.AppSettings["UserName"].ToString();
                int? companyid = db.Queryable<Entitys.udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == currentUserName).Select(it => it.udi_cer_userinfo_companyid).First();
                // A null company id from the previous query makes this match nothing, and the next
                // line then fails inside the try, so the catch dialog shows the message.
                Entitys.udi_cer_company cer_Company = db.Queryable<Entitys.udi_cer_company>().Where(it => it.udi_cer_company_id == companyid).First();
                List<CharacterMenuDTO> dataSource = getCharacterMenuDTO(cer_Company.udi_cer_company_id);
                if (dataSource.Count > 0)
                {
                    CertificateCharacterList certificateCharacterList = new CertificateCharacterList(this, cer_Company.udi_cer_company_name, dataSource,cer_Company.udi_cer_company_id);
                    certificateCharacterList.ShowDialog();
                }
                else
                {
                    ShowErrorDialog("未设置角色", false);
                }

            }
            catch (Exception ex)
            {
                ShowErrorDialog("删除失败" + ex.Message);
            }
        }
        /// <summary>
        /// Same flow as but_CharList_Click, for the second role-list button: it also uses the
        /// logged-in user's company, not a grid selection.
        /// </summary>
        private void btnCharList2_Click(object sender, EventArgs e)
        {
            try
            {
                var currentUserName = ConfigurationManager.AppSettings["UserName"].ToString();
                int? companyid = db.Queryable<Entitys.udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == currentUserName).Select(it => it.udi_cer_userinfo_companyid).First();
                Entitys.udi_cer_company cer_Company = db.Queryable<Entitys.udi_cer_company>().Where(it => it.udi_cer_company_id == companyid).First();
                List<CharacterMenuDTO> dataSource = getCharacterMenuDTO(cer_Company.udi_cer_company_id);
                if (dataSource.Count > 0)
                {
                    CertificateCharacterList certificateCharacterList = new CertificateCharacterList(this, cer_Company.udi_cer_company_name, dataSource, cer_Company.udi_cer_company_id);
                    certificateCharacterList.ShowDialog();
                }
                else
                {
                    ShowErrorDialog("未设置角色", false);
                }

            }
            catch (Exception ex)
            {
                ShowErrorDialog("删除失败" + ex.Message);
            }
        }

        /// <summary>
        /// Edits the password and phone of the account selected in uiDataGridView_ry. The username
        /// is shown read-only, so it cannot change. The widened label and value columns set the
        /// dialog layout only.
        /// </summary>
        private void uiSymbolButton17_Click(object sender, EventArgs e)
        {
            try
            {
                if (uiDataGridView_ry.SelectedIndex < 0)
                {
                    throw new Exception("请选中一行进行修改");
                }
                Entitys.udi_cer_userinfo selectedRow = uiDataGridView_ry.SelectedRows[0].DataBoundItem as Entitys.udi_cer_userinfo;
                UIEditOption addUIEditOption = new UIEditOption();
                addUIEditOption.AutoLabelWidth = true;
                addUIEditOption.Text = "修改人员";
                addUIEditOption.AddText("udi_cer_userinfo_username", "用户名"
                    , selectedRow.udi_cer_userinfo_username, true, editable: false);
                addUIEditOption.AddText("udi_cer_userinfo_pwd", "密码"
                    , selectedRow.udi_cer_userinfo_pwd, true, editable: true);
                addUIEditOption.AddText("udi_cer_userinfo_phone", "电话"
                    , selectedRow.udi_cer_userinfo_phone, true, editable: true);
                addUIEditOption.LabelWidth = 300;
                addUIEditOption.ValueWidth = 400;
                UIEditForm addUIEditForm = new UIEditForm(addUIEditOption);
                addUIEditForm.Render();
                addUIEditForm.ShowDialog();
                if (addUIEditForm.IsOK)
                {
                    var db = new SqlSugarClient(new ConnectionConfig
                    {
                        ConnectionString = ServerInfo.GetAddress(), //必填, 连接符字串
                        DbType = DbType.MySql, //必填, 数据库类型
                        IsAutoCloseConnection = true, //默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
                    });

                    // cer_insert is the same object as the grid's bound item, so the new values
                    // are set on that item before the save is attempted.
                    Entitys.udi_cer_userinfo cer_insert = selectedRow;
                    cer_insert.udi_cer_userinfo_pwd = addUIEditOption.Dictionary["udi_cer_userinfo_pwd"].Value.ToString();
                    cer_insert.udi_cer_userinfo_phone = addUIEditOption.Dictionary["udi_cer_userinfo_phone"].Value.ToString();
                    // Storageable picks insert or update by primary key. With the existing
                    // udi_cer_userinfo_id this row is updated, and a count above zero triggers the
                    // log and the refresh.
                    if (db.Storageable(cer_insert).ExecuteCommand() > 0)
                    {
                        var log_db = new SqlSugarClient(new ConnectionConfig
                        {
                            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), //必填, 连接符字串
                            DbType = DbType.MySql, //必填, 数据库类型
                            IsAutoCloseConnection = true, //默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
                        });
                        var Hds = "修改人员。人员名" + cer_insert.udi_cer_userinfo_username;
                        var diskid = AttributeModule.getDiskId();
                        var dateTime_log = log_db.Insertable<Entitys.udi_log>(new Entitys.udi_log()
                        {
                            op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                            op_time = DateTime.Now,
                            page_name = this.Text,
                            disk_id = diskid,
                            detail = Hds
                        }).ExecuteCommand();
                        ShowSuccessDialog("修改成功！");
                        RefreshForm();
                    }
                }
            }

            catch (Exception ex)
            {
                ShowErrorDialog("配置失败" + ex.Message);
            }
        }
    }
}
