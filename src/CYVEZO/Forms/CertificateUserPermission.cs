/*
 * Lets an operator choose which menus one user account may use, and stores that choice as
 * permission rows keyed by the user's id. On load, the form reads the menu table and builds a
 * two-level checkbox tree from it, then checks the nodes that match the user's stored rows. When
 * user_mode is true, the tree is first narrowed to the menus held by the lowest-id user of the
 * logged-in user's company. Saving rebuilds the rows from the checked nodes. The copy button
 * instead replaces them with the rows of a user or role picked in the combo grid, whose id the two
 * combo handlers keep in copy_user_id. Each action opens its own SqlSugarClient from
 * ServerInfo.GetAddress(), and log entries go to a second connection named in app settings.
 */
using Newtonsoft.Json;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    /// <summary>
    /// Edits one user's permissions for its whole life. The user is fixed by the constructor, and
    /// each save or copy closes the form once it succeeds.
    /// </summary>
    public class CertificateUserPermission : Sunny.UI.UIForm
    {
        /// <summary>
        /// Read only inside Load, so it has to be set before the form is shown. When true, the tree
        /// is limited to the company's first user's menus and the combo lists only roles. B1 may
        /// then also write user_character_id.
        /// </summary>
        public bool user_mode { get; set; } = false;

        /// <summary>
        /// Id of the user or role picked in the combo, written by both combo handlers. It stays 0
        /// until a pick is made, and B1_Click then returns without changing anything.
        /// </summary>
        private int copy_user_id = 0;
        /// <summary>
        /// The account being edited. Its udi_cer_userinfo_id keys every read, delete and insert of
        /// permission rows in this form.
        /// </summary>
        udi_cer_userinfo user;
        /// <summary>
        /// Menus offered by the tree, filled in Load. Saving reuses it to turn a parent node's
        /// display text back into a menu code.
        /// </summary>
        List<udi_cer_menu> udi_Cer_MenuList;

        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UITreeView uiTreeView1;
        private Sunny.UI.UISymbolButton B1;
        private Sunny.UI.UIComboDataGridView cbEmpName;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// No database work happens here. Everything is loaded by the Load handler, once the caller
        /// has had a chance to set user_mode.
        /// </summary>
        public CertificateUserPermission(udi_cer_userinfo udi_Cer_Userinfo)
        {
            InitializeComponent();
            user = udi_Cer_Userinfo;
            this.Load += CertificateUserPermission_Load;
        }

        private void CertificateUserPermission_Load(object sender, EventArgs e)
        {
            // Shows the company and user name of the account being edited, not of the logged-in
            // operator.
            this.uiLabel1.Text = "当前用户：" + user.udi_cer_userinfo_companyname + " - " + user.udi_cer_userinfo_username;
            //初始化菜单树
            var dbConnStr = ServerInfo.GetAddress();
            // One client serves every query in Load. IsAutoCloseConnection lets each query open
            // and close its own connection.
            SqlSugarClient client = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = dbConnStr,
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            // Ordering by code makes roots and children appear in the tree in menu-code order.
            udi_Cer_MenuList = client.Queryable<udi_cer_menu>().OrderBy(it => it.udi_cer_menu_Code).ToList();

            // 确保认证用户界面严格复制员工完整菜单权限包括父级
            if (user_mode)
            {
                // The value is read from app settings with ToString, so a missing "UserName" key
                // throws before any query runs.
                string currentUserName = ConfigurationManager.AppSettings["UserName"].ToString();
                // The company is resolved from the logged-in user name in app settings, not from
                // the user being edited.
                var udi_cer_userinfo_companyid = client.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == currentUserName).Select(it => it.udi_cer_userinfo_companyid).First();
                // "First" user means the smallest udi_cer_userinfo_id within that company.
                int first_user_id = client.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_companyid == udi_cer_userinfo_companyid).OrderBy(it => it.udi_cer_userinfo_id).Select(it => it.udi_cer_userinfo_id).First();

                // Collects only the menu codes of the company's first user, not full menu rows.
                var menu_list = client.Queryable<udi_cer_userinfo_permission>()
                                    .Where(it => it.udi_cer_userinfo_permission_userid == first_user_id)
                                     .Select(it => it.udi_cer_userinfo_permission_menucode)
                                    .ToList();

                
                // Replaces the full list loaded above. A menu that the first user lacks never
                // becomes a node. For example, if that user holds codes 100 and 110 only, the tree
                // shows just those two menus.
                udi_Cer_MenuList = client.Queryable<udi_cer_menu>().Where(it => menu_list.Contains(it.udi_cer_menu_Code)).OrderBy(it => it.udi_cer_menu_Code).ToList();
            }

            // Only two levels are built: roots with no parent code, and their direct children.
            // Deeper menus never appear in the tree.
            foreach (var item in udi_Cer_MenuList.FindAll(it => !it.udi_cer_menu_Par_Code.HasValue))
            {

                // The menu code is boxed into Tag as an int. Every later "(int)Tag" cast in the
                // restore and save code relies on that.
                TreeNode treeNode1 = new TreeNode(item.udi_cer_menu_Name) { Tag = item.udi_cer_menu_Code };
                // A root gets child nodes only when at least one menu in the list names the root's
                // code as its parent. Roots without children are still added, as single nodes.
                if (udi_Cer_MenuList.FindAll(it => it.udi_cer_menu_Par_Code == item.udi_cer_menu_Code) != null && udi_Cer_MenuList.FindAll(it => it.udi_cer_menu_Par_Code == item.udi_cer_menu_Code).Count > 0)
                {
                    // Children keep the list's code order, since FindAll preserves the order of
                    // the sorted list.
                    List<udi_cer_menu> udi_Cer_MenuSubList = udi_Cer_MenuList.FindAll(it => it.udi_cer_menu_Par_Code == item.udi_cer_menu_Code);
                    foreach (var itemSub in udi_Cer_MenuSubList)
                    {
                        TreeNode treeNodeSub = new TreeNode(itemSub.udi_cer_menu_Name) { Tag = itemSub.udi_cer_menu_Code };
                        treeNode1.Nodes.Add(treeNodeSub);

                    }
                }
                // Roots are added after their children are attached, so the node is complete when
                // it enters the tree.
                uiTreeView1.Nodes.Add(treeNode1);

            }

            //从udi_cer_userinfo_permission中查询出用户具有的权限
            var udi_Cer_Userinfo_PermissionList = client.Queryable<udi_cer_userinfo_permission>().Where(it => it.udi_cer_userinfo_permission_userid == user.udi_cer_userinfo_id).OrderBy(it => it.udi_cer_userinfo_permission_menucode).ToList();

            // With no stored rows, every node is cleared explicitly.
            if (udi_Cer_Userinfo_PermissionList != null && udi_Cer_Userinfo_PermissionList.Count > 0)
            {
                // Walks the roots only. Each root's children are handled inside, when their parent
                // qualifies.
                foreach (var item in uiTreeView1.Nodes)
                {
                    // Nodes of a TreeView hold TreeNode items, so this test passes for each root
                    // here.
                    if ((item as TreeNode) != null)
                    {


                        // Children are restored only when the parent code itself is stored. Saving
                        // always stores a parent with any checked child, so the two stay
                        // consistent.
                        if (udi_Cer_Userinfo_PermissionList.Find(it => it.udi_cer_userinfo_permission_menucode == (int)(item as TreeNode).Tag) != null)
                        {
                            // Children of a root whose code is not stored are left as created,
                            // which is unchecked.
                            foreach (TreeNode itemSub in (item as TreeNode).Nodes)
                            {
                                if (udi_Cer_Userinfo_PermissionList.Find(it => it.udi_cer_userinfo_permission_menucode == (int)(itemSub as TreeNode).Tag) != null)
                                {
                                    // A child is checked when its own code is among the stored
                                    // rows. Being under a stored parent is not enough.
                                    itemSub.Checked = true;
                                }
                                else
                                {
                                    itemSub.Checked = false;
                                }
                            }
                        }
                        //对章节章号进行特殊处理
                        if ((int)(item as TreeNode).Tag == 600 || (int)(item as TreeNode).Tag == 700
                           || (int)(item as TreeNode).Tag == 800 || (int)(item as TreeNode).Tag == 900
                           || (int)(item as TreeNode).Tag == 1000 || (int)(item as TreeNode).Tag == 1100
                           || (int)(item as TreeNode).Tag == 1200 || (int)(item as TreeNode).Tag == 1300)
                        {
                            // Only roots whose code is one of the listed values get their own box
                            // checked. For any other root, a stored parent code only decides
                            // whether its children are examined. Root boxes are never set to false
                            // in this branch.
                            if (udi_Cer_Userinfo_PermissionList.Find(it => it.udi_cer_userinfo_permission_menucode == (int)(item as TreeNode).Tag) != null)
                            {
                                (item as TreeNode).Checked = true;
                            }

                        }
                    }
                }
            }
            else
            {
                // The user has no stored rows, so each root and each child is set unchecked.
                foreach (var item in uiTreeView1.Nodes)
                {
                    if ((item as TreeNode) != null)
                    {
                        (item as TreeNode).Checked = false;
                        foreach (TreeNode itemSub in (item as TreeNode).Nodes)
                        {
                            itemSub.Checked = false;
                        }
                    }
                }
            }
            // Expanding after the checks lets the operator see every child's state without opening
            // nodes.
            uiTreeView1.ExpandAll();

            // 初始化用户列表
            if (user_mode)
            {
                // user_mode picks the combo's source. It is either the company's roles only, or
                // all users merged with all roles.
                GetUserListB();
            }
            else
                GetUserList();

        }

        /// <summary>
        /// 设置用户菜单权限（公开API方法）
        /// </summary>
        /// <param name="userId">目标用户ID</param>
        /// <param name="sourceUserId">源用户ID（默认10059）</param>
        public void SetUserMenu(int userId, int sourceUserId = 10059)
        {
            // 源用户即目标用户时已是源权限：先删再复制会清空源用户
            if (userId == sourceUserId)
                return;
            // SetUserMenu reads the same connection address as the form, but it does not depend on
            // the form's state, so it can be called without showing the form.
            var dbConnStr = ServerInfo.GetAddress();
            SqlSugarClient client = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = dbConnStr,
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });

            // The using block disposes the client after the commit or the rollback, including when
            // the wrapped exception leaves the method.
            using (client)
            {
                try
                {
                    // The delete and the copy run in one transaction, so a failed insert restores
                    // the user's previous rows instead of leaving none.
                    client.Ado.BeginTran();

                    // 清空原有权限
                    client.Deleteable<udi_cer_userinfo_permission>()
                        .Where(it => it.udi_cer_userinfo_permission_userid == userId)
                        .ExecuteCommand();

                    // 直接复制源用户权限
                    string insertSql = @"
                    INSERT INTO udi_cer_userinfo_permission(udi_cer_userinfo_permission_userid, udi_cer_userinfo_permission_menucode)
                    SELECT @targetUserId, udi_cer_userinfo_permission_menucode
                    FROM udi_cer_userinfo_permission
                    WHERE udi_cer_userinfo_permission_userid = @sourceUserId";

                    // Copies the rows inside the database with INSERT ... SELECT, so no rows pass
                    // through the client. If the source user has no rows, the target ends with
                    // none after the commit.
                    client.Ado.ExecuteCommand(insertSql, new { targetUserId = userId, sourceUserId = sourceUserId });

                    // Commit happens only after both commands succeed. Any exception before it
                    // goes to the rollback below.
                    client.Ado.CommitTran();
                }
                catch (Exception ex)
                {
                    // The exception is rethrown wrapped, so callers see the original as its
                    // InnerException.
                    client.Ado.RollbackTran();
                    throw new Exception("设置用户菜单权限失败", ex);
                }
            }
        }
        /// <summary>
        /// Save handler. The membership check comes first and can bypass the tree entirely.
        /// Otherwise, rows are built from the tree and then written.
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            // Every failure in the block, including the wrapped exception from SetUserMenu, ends
            // in one error dialog showing the exception's Message.
            try
            {
                // 检查当前系统是否为UDI会员版
                string companyName = AttributeModule.GetCompanyAttrValueByUserId("功能权限", "UDI系统苏州会员版", user.udi_cer_userinfo_id);
                // For companies whose attribute is "Y", the tree is ignored. The user gets a copy
                // of the default source user's rows, and the dialog closes without writing a log
                // entry.
                if (companyName == "Y")
                {
                    // Uses the default source id of SetUserMenu, because no second argument is
                    // given.
                    SetUserMenu(user.udi_cer_userinfo_id);
                    this.ShowSuccessDialog("当前系统为UDI会员版,将使用默认权限",true);
                    this.Close();
                    return;
                }


                // Rows are collected in memory first. Nothing is deleted until this list is known
                // to be non-empty.
                List<udi_cer_userinfo_permission> udi_Cer_Userinfo_PermissionInsertList = new List<udi_cer_userinfo_permission>();
                //遍历菜单树，获取选中状态的菜单，生产Udi_Cer_Userinfo_Permission
                bool firstLevelChecked = false;
                foreach (var item in uiTreeView1.Nodes)
                {
                    // Reset for each parent so a checked child under one parent never pulls in the
                    // next parent.
                    firstLevelChecked = false;
                    // The cast assumes each root is a TreeNode, which holds for nodes built in
                    // Load.
                    foreach (TreeNode itemSub in (item as TreeNode).Nodes)
                    {
                        if (itemSub.Checked)
                        {
                            firstLevelChecked = true;
                            // A checked child stores its own code, which is taken from the node's
                            // Tag.
                            udi_Cer_Userinfo_PermissionInsertList.Add(new udi_cer_userinfo_permission()
                            {
                                udi_cer_userinfo_permission_userid = user.udi_cer_userinfo_id,
                                udi_cer_userinfo_permission_menucode = (int)(itemSub as TreeNode).Tag,
                            });
                        }
                    }
                    // Any checked child adds its parent's code once per parent, so a parent with
                    // three checked children still gives one parent row.
                    if (firstLevelChecked)//如果二级目录下有任意选中的，则添加一级目录
                    {

                        // The parent's code is found by matching the node's text to a menu name,
                        // not by reading Tag. Find returns the first menu with that name. If none
                        // matches, reading its code throws, and the catch below shows the error.
                        udi_Cer_Userinfo_PermissionInsertList.Add(new udi_cer_userinfo_permission()
                        {
                            udi_cer_userinfo_permission_userid = user.udi_cer_userinfo_id,
                            udi_cer_userinfo_permission_menucode = udi_Cer_MenuList.Find(it => it.udi_cer_menu_Name == (item as TreeNode).Text).udi_cer_menu_Code,
                        });
                    }

                    //对章节章号进行特殊处理
                    if ((int)(item as TreeNode).Tag == 600 || (int)(item as TreeNode).Tag == 700
                        || (int)(item as TreeNode).Tag == 800 || (int)(item as TreeNode).Tag == 900
                        || (int)(item as TreeNode).Tag == 1000 || (int)(item as TreeNode).Tag == 1100
                        || (int)(item as TreeNode).Tag == 1200 || (int)(item as TreeNode).Tag == 1300)
                    {
                        // Each listed root adds its own code when its box is checked, even when
                        // none of its children are checked.
                        if ((item as TreeNode).Checked)
                        {
                            udi_Cer_Userinfo_PermissionInsertList.Add(new udi_cer_userinfo_permission()
                            {
                                udi_cer_userinfo_permission_userid = user.udi_cer_userinfo_id,
                                udi_cer_userinfo_permission_menucode = (int)(item as TreeNode).Tag,
                            });
                        }

                    }
                }
                // The list is created above and never set to null, so only its count decides
                // whether anything is written.
                if (udi_Cer_Userinfo_PermissionInsertList != null && udi_Cer_Userinfo_PermissionInsertList.Count > 0)
                {
                    var dbConnStr = ServerInfo.GetAddress();
                    // This client is separate from the one used in Load. The delete and the store
                    // below run as two commands with no transaction around them.
                    SqlSugarClient client = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = dbConnStr,
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true
                    });
                    // Existing rows are removed before the new set is stored. This only runs when
                    // the new list is non-empty, so an all-unchecked tree leaves the old
                    // permissions in place.
                    client.Deleteable<udi_cer_userinfo_permission>().Where(it => it.udi_cer_userinfo_permission_userid == user.udi_cer_userinfo_id).ExecuteCommand();//无条件先删除所有
                    // The log entry, the success message and the closing of the dialog happen only
                    // when the store reports at least one affected row.
                    if (client.Storageable(udi_Cer_Userinfo_PermissionInsertList).ExecuteCommand() > 0)
                    {
                        // The log connection string comes from app settings, not from ServerInfo.
                        var dbConnStrLog = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString();
                        SqlSugarClient clientLog = new SqlSugarClient(new ConnectionConfig()
                        {
                            ConnectionString = dbConnStrLog,
                            DbType = SqlSugar.DbType.MySql,
                            IsAutoCloseConnection = true
                        });
                        // The log detail names the edited user's company and user name. The
                        // operator is recorded separately in op_user_id.
                        var log_detail = "修改用户界面权限。公司名" + user.udi_cer_userinfo_companyname + "，用户名" + user.udi_cer_userinfo_username;
                        // The disk id is stored with each log entry, next to the operator name
                        // from app settings.
                        var diskId = AttributeModule.getDiskId();
                        clientLog.Insertable(new udi_log
                        {
                            op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                             op_time = DateTime.Now,
                            page_name = this.Text,
                            disk_id= diskId,
                            detail = log_detail
                        }).ExecuteCommand();//记录操作日志

                        // Reached only after both the permission store and the log insert have
                        // run. An exception in either skips the dialog and the close.
                        this.ShowSuccessDialog("配置成功", true);
                        this.Close();

                    }
                }


            }
            catch (Exception ex)
            {
                // Exceptions from SetUserMenu arrive wrapped, so this dialog shows the wrapper's
                // message, not the inner cause.
                this.ShowErrorDialog(ex.Message, true);
            }
        }

        /// <summary>
        /// Copy handler. It replaces the user's rows with those of the picked user or role, and it
        /// may record the picked role on the user.
        /// </summary>
        private void B1_Click(object sender, EventArgs e)
        {

            var dbConnStr = ServerInfo.GetAddress();
            SqlSugarClient client = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = dbConnStr,
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });

            // Nothing has been chosen in the combo yet, so nothing is changed.
            if (copy_user_id == 0)
                return;
            // The picked id is copied to a local before the queries. The lambdas below then
            // capture that local rather than the field.
            int firstUserId = copy_user_id;

            // The target's rows are deleted and the copied rows inserted outside a transaction, in
            // separate commands.
            client.Deleteable<udi_cer_userinfo_permission>().Where(it => it.udi_cer_userinfo_permission_userid == user.udi_cer_userinfo_id).ExecuteCommand();


            // 查询第一个用户的这些权限
            List<udi_cer_userinfo_permission> firstUserPermissions = client.Queryable<udi_cer_userinfo_permission>()
                .Where(it => it.udi_cer_userinfo_permission_userid == firstUserId)
                .ToList();

            // 替换当前用户的 user_id 为新用户的 id
            foreach (var permission in firstUserPermissions)
            {
                // Only the user id is changed. Every other field of each row is inserted as it was
                // read.
                permission.udi_cer_userinfo_permission_userid = user.udi_cer_userinfo_id;
            }

            // 插入替换后的权限数据
            client.Insertable(firstUserPermissions).ExecuteCommand();

            //如果是认证用户界面并且是套角色
            if(user_mode && copy_user_id > 10000)
            {
                // Stores the picked id as a string in user_character_id. This runs only in
                // user_mode, and only for ids above 10000.
                client.Updateable<udi_cer_userinfo>()
                    .SetColumns(it => it.user_character_id == copy_user_id.ToString())
                    .Where(it => it.udi_cer_userinfo_id == user.udi_cer_userinfo_id)
                    .ExecuteCommand();
            }    


            // The log goes to the connection named in app settings, which can be a different
            // database from the permission data.
            var dbConnStrLog = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString();
            // A second client is opened for the log only. The permission client above is not
            // reused.
            SqlSugarClient clientLog = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = dbConnStrLog,
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            // The detail text is the same one the save handler writes, so the log does not show
            // whether rows came from the tree or from a copy.
            var log_detail = "修改用户界面权限。公司名" + user.udi_cer_userinfo_companyname + "，用户名" + user.udi_cer_userinfo_username;
            var diskId = AttributeModule.getDiskId();
            clientLog.Insertable(new udi_log
            {
                op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                op_time = DateTime.Now,
                page_name = this.Text,
                disk_id = diskId,
                detail = log_detail
            }).ExecuteCommand();//记录操作日志
            // Shown once the copy has run, whatever number of rows it inserted. The save handler
            // instead requires a positive count.
            this.ShowSuccessDialog("配置成功", true);
            this.Close();
        }

        /// <summary>
        /// Fills the combo with all users and all roles in one grid. Both queries project the same
        /// four column names, so Merge appends role rows instead of adding columns.
        /// </summary>
        private void GetUserList()
        {
            try
            {
                // Both queries below use this one client and the same connection address as the
                // rest of the form.
                var dbConnStr = ServerInfo.GetAddress();
                SqlSugarClient client = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = dbConnStr,
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });

                // 查询 udi_cer_userinfo 
                var userinfoData = client.Queryable<udi_cer_userinfo>()
                    .Select(it => new
                    {
                        udi_cer_userinfo_companyid = it.udi_cer_userinfo_companyid,
                        udi_cer_userinfo_companyname = it.udi_cer_userinfo_companyname,
                        udi_cer_userinfo_id = it.udi_cer_userinfo_id,
                        udi_cer_userinfo_username = it.udi_cer_userinfo_username
                    }).ToDataTable();

                // 查询 UDI_CER_CHARACTER 
                var characterData = client.Queryable<CertificateForm.udi_cer_character, udi_cer_userinfo>(
                    (a, b) => a.company_id == b.udi_cer_userinfo_companyid)
                    .Select((a, b) => new
                    {
                        udi_cer_userinfo_companyid = a.company_id,
                        udi_cer_userinfo_companyname = b.udi_cer_userinfo_companyname,
                        udi_cer_userinfo_id = a.character_seq,
                        udi_cer_userinfo_username = a.character_name
                    }).Distinct().ToDataTable(); ;

                // 合并两个数据表
                userinfoData.Merge(characterData);


                //在DataGridView中的DataSource来源之前，先调用DataGridView的Init()方法初始化样式
                this.cbEmpName.DataGridView.Init();
                //添加自定义列
                this.cbEmpName.DataGridView.AddColumn("公司ID", "udi_cer_userinfo_companyid", 100, DataGridViewContentAlignment.MiddleCenter, true);
                // The column names given here are the keys that the selection handlers use to read
                // cells.
                this.cbEmpName.DataGridView.AddColumn("公司名", "udi_cer_userinfo_companyname", 100, DataGridViewContentAlignment.MiddleCenter, true);
                // For role rows, this column holds the role's character_seq, because the role
                // query maps it to udi_cer_userinfo_id.
                this.cbEmpName.DataGridView.AddColumn("员工ID", "udi_cer_userinfo_id", 100, DataGridViewContentAlignment.MiddleCenter, true);
                // The same column is used below as the filter column, so typing in the combo
                // filters by user or role name.
                this.cbEmpName.DataGridView.AddColumn("员工名", "udi_cer_userinfo_username", 100, DataGridViewContentAlignment.MiddleCenter, true);
                //绑定数据
                this.cbEmpName.DataGridView.DataSource = userinfoData;

                // Filtering is turned on only after the data source is bound.
                this.cbEmpName.ShowFilter = true;
                this.cbEmpName.FilterColumnName = "udi_cer_userinfo_username";
            }
            catch (Exception)
            {
                // Any failure, whatever its cause, is reported as a network error, and the combo
                // is left as it was.
                this.ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Fires on grid selection. It reads the first selected row through the column names set in
        /// GetUserList or GetUserListB.
        /// </summary>
        private void cbEmpName_SelectIndexChange(object sender, int index)
        {
            if (this.cbEmpName.DataGridView.SelectedRows.Count > 0)
            {
                // The cells are read by column name, so these names must match the names given in
                // AddColumn.
                this.cbEmpName.Text = this.cbEmpName.DataGridView.SelectedRows[0].Cells["员工名"].Value.ToString();
                // The cast assumes the id column holds a boxed int. A different numeric type from
                // the query would throw here.
                copy_user_id = (int)this.cbEmpName.DataGridView.SelectedRows[0].Cells["员工ID"].Value;
            }

        }
        /// <summary>
        /// Fills the combo with roles only, taken from the logged-in user's company, for user_mode.
        /// </summary>
        private void GetUserListB()
        {
            try
            {
                // Uses the same connection address as the rest of the form.
                var dbConnStr = ServerInfo.GetAddress();
                SqlSugarClient client = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = dbConnStr,
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });

                // 仅查询 UDI_CER_CHARACTER 
                var currentUserName = ConfigurationManager.AppSettings["UserName"].ToString();
                // Reads the whole record of the logged-in user, because its company id and company
                // name are both needed below.
                var user_info = client.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == currentUserName).First();

                // Roles are filtered to the logged-in user's company. The company name comes from
                // that user's record, not from the role table.
                var characterData = client.Queryable<CertificateForm.udi_cer_character>().Where(it=>it.company_id==user_info.udi_cer_userinfo_companyid).Select(it => new
                    {
                        udi_cer_userinfo_companyid = it.company_id,
                        udi_cer_userinfo_companyname = user_info.udi_cer_userinfo_companyname,
                        udi_cer_userinfo_id = it.character_seq,
                        udi_cer_userinfo_username = it.character_name
                    }).ToDataTable(); ;

                //在DataGridView中的DataSource来源之前，先调用DataGridView的Init()方法初始化样式
                this.cbEmpName.DataGridView.Init();
                //添加自定义列           
                this.cbEmpName.DataGridView.AddColumn("公司ID", "udi_cer_userinfo_companyid", 100, DataGridViewContentAlignment.MiddleCenter, true);
                // Company name values come from the logged-in user's record, so every row shows
                // the same name.
                this.cbEmpName.DataGridView.AddColumn("公司名", "udi_cer_userinfo_companyname", 100, DataGridViewContentAlignment.MiddleCenter, true);

                // Added under the name "员工ID" so that both combo handlers find the role id with
                // the same key they use for users.
                this.cbEmpName.DataGridView.AddColumn("员工ID", "udi_cer_userinfo_id", 100, DataGridViewContentAlignment.MiddleCenter, true);
                // Only the headers are renamed. The column names stay as "员工ID" and "员工名" because
                // the selection handlers look cells up by those names.
                this.cbEmpName.DataGridView.Columns["员工ID"].HeaderText = "角色ID"; // 修改表头



                // The column name matches the filter column set below and the key read in the
                // handlers.
                this.cbEmpName.DataGridView.AddColumn("员工名", "udi_cer_userinfo_username", 100, DataGridViewContentAlignment.MiddleCenter, true);
                // Renamed after AddColumn, since the column has to exist before its header can be
                // changed.
                this.cbEmpName.DataGridView.Columns["员工名"].HeaderText = "角色名"; // 修改表头

                //绑定数据
                this.cbEmpName.DataGridView.DataSource = characterData;

                this.cbEmpName.ShowFilter = true;
                this.cbEmpName.FilterColumnName = "udi_cer_userinfo_username";
            }
            catch (Exception)
            {
                this.ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Fires when a value is chosen. It sets both the combo text and the copy source from the
        /// chosen row.
        /// </summary>
        private void cbEmpName_ValueChanged(object sender, object value)
        {
            #region 当在“套用”组合下拉框中选择用户之后，设置复制来源的用户权限下拉框的文本
            //判断value是否是DataGridViewRow类型
            if (value != null && value is DataGridViewRow)
            {
                //将value转换成DataGridViewRow类型
                DataGridViewRow row = (DataGridViewRow)value;
                //设置组合下拉框的文本
                this.cbEmpName.Text = row.Cells["员工名"].Value.ToString();
                
                // This runs together with the selection handler. Whichever of the two fires last
                // sets the copy source.
                copy_user_id   = (int) row.Cells["员工ID"].Value;
               
            }
            #endregion
        }

        /// <summary>
        /// Disposes the designer container when disposing is true. The base form then releases its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the label, the Save and copy buttons, the checkbox tree and the
        /// combo grid. It also wires the click handlers and both combo events to the methods above.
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
            this.B1.Location = new System.Drawing.Point(487, 40);
            this.B1.MinimumSize = new System.Drawing.Size(1, 1);
            this.B1.Name = "B1";
            this.B1.Size = new System.Drawing.Size(70, 30);
            this.B1.Symbol = 61540;
            this.B1.TabIndex = 385;
            this.B1.Text = "套用";
            this.B1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.cbEmpName.Watermark = "";
            this.cbEmpName.SelectIndexChange += new Sunny.UI.UIDataGridView.OnSelectIndexChange(this.cbEmpName_SelectIndexChange);
            this.cbEmpName.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cbEmpName_ValueChanged);
            // 
            // CertificateUserPermission
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 585);
            this.Controls.Add(this.cbEmpName);
            this.Controls.Add(this.B1);
            this.Controls.Add(this.uiTreeView1);
            this.Controls.Add(this.uiSymbolButton1);
            this.Controls.Add(this.uiLabel1);
            this.Name = "CertificateUserPermission";
            this.Text = "用户功能授权";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.ResumeLayout(false);

        }
    }
}
