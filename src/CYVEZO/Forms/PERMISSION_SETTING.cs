/*
 * Lets an administrator grant permission rows to employees and client companies through five
 * separate input sections, each ending in an add button. On load, fixed key lists go into five
 * combo boxes, and one employee table and one company table are read from MySQL and bound to the
 * drop-down grids. Picking a grid row copies the employee name, or the company name and hidden id,
 * into the picker text and into company_id or company_id5, which the add handlers read later. Each
 * add handler checks its inputs, builds one attribute row stamped with the configured creator and
 * the current time, and upserts it through SqlSugar. For the membership item, B3 first calls
 * SetUserMenu for each account of the selected company, replacing that account's menu rows with a
 * copy of another account's rows inside one transaction.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HZH_Controls;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    /// <summary>
    /// Admin form that writes permission rows for employees (print, generate and special rights)
    /// and for client companies (feature flags and numeric settings). Each "新增" button saves one
    /// row per click.
    /// </summary>
    public class PERMISSION_SETTING : Sunny.UI.UIForm
    {
        /// <summary>
        /// InitializeComponent creates the controls and wires the button, grid and C31 events. The
        /// Load handler is attached after it, so the lists are filled and the database is queried
        /// when the form loads, not inside the constructor.
        /// </summary>
        public PERMISSION_SETTING()
        {
            InitializeComponent();
            this.Load += PERMISSION_SETTING_Load;
        }

        /// <summary>
        /// The item texts below are saved verbatim as attr_key. B3 and C31_SelectedValueChanged
        /// compare against two of them literally, so renaming an item here means changing those
        /// comparisons too.
        /// </summary>
        private void PERMISSION_SETTING_Load(object sender, EventArgs e)
        {
            // Keys for B1, stored under the "打印权限" group. The parenthesised numbers are part of
            // the item text, so they end up in the stored attr_key as well.
            C11.Items.Add("项目数量(30)");
            C11.Items.Add("软件版本号(8012)");
            C11.Items.Add("公司内部信息(91)");
            C11.Items.Add("公司内部信息(92)");
            C11.Items.Add("产品名称");
            C11.Items.Add("规格型号");
            C11.Items.Add("注册证编号");
            C11.Items.Add("包装数量");
            C11.Items.Add("删除模板");
            C11.Items.Add("UDI信息(240)");

            // Five of C11's ten items, spelled the same way, used by B2 for the "生成权限" group. Any
            // new item has to match the same spelling if both groups should refer to one field.
            C21.Items.Add("项目数量(30)");
            C21.Items.Add("软件版本号(8012)");
            C21.Items.Add("公司内部信息(91)");
            C21.Items.Add("公司内部信息(92)");
            C21.Items.Add("UDI信息(240)");


            // Keys for B3. Most items store the flag "Y". The last two items, "UDI系统苏州会员版" and
            // "UDI码每日生成数量", trigger extra handling in B3 and are matched by exact text.
            C31.Items.Add("审核首检");
            C31.Items.Add("打印模版审核");
            C31.Items.Add("指派生产单");
            C31.Items.Add("DI绑定模版");
            C31.Items.Add("自动包装关联");
            C31.Items.Add("自动包装关联2");
            C31.Items.Add("金发SAP");
            C31.Items.Add("生产任务");
            C31.Items.Add("三级码+自动打印");
            C31.Items.Add("三级码+出入库");
            C31.Items.Add("PDA出入库");
            C31.Items.Add("质检报告质检人员");
            C31.Items.Add("拓展信息1");
            C31.Items.Add("拓展信息2");
            C31.Items.Add("相机喷码");
            C31.Items.Add("定制DI生成界面");
            C31.Items.Add("定制UDI生成界面");
            C31.Items.Add("包装关联打印自动确认");
            C31.Items.Add("多功能相机");
            C31.Items.Add("torranex");
            C31.Items.Add("melvitor");
            C31.Items.Add("内盒序列号");
            C31.Items.Add("喷码A");
            C31.Items.Add("喷码B");
            C31.Items.Add("喷码C");
            C31.Items.Add("喷码D");
            C31.Items.Add("喷码E");
            C31.Items.Add("规格型号");
            C31.Items.Add("特殊批号1");
            C31.Items.Add("保质期(年)");
            C31.Items.Add("melmevik");
            C31.Items.Add("操作日志");
            C31.Items.Add("批号流水号单据编码");
            C31.Items.Add("销售管理");
            C31.Items.Add("UDI系统苏州会员版");
            C31.Items.Add("UDI码每日生成数量");



            // Keys for B4. "melvitor" also appears in C31, but B4 stores it under attr_type "用户权限"
            // and group "特殊权限", so the two settings stay in separate rows.
            C41.Items.Add("供应商账号");
            C41.Items.Add("管理员账号");
            C41.Items.Add("melvitor");
            C41.Items.Add("伟勒德操作员");
            C41.Items.Add("操作员账号");
            C41.Items.Add("线扫描");



            // Keys for B5, whose value is free text from C53. B5 writes the same attr_type and
            // attr_group as B3 ("客户权限" / "功能权限"), so for one company the B3 and B5 rows differ
            // only by attr_key. None of these items repeat a C31 item.
            C51.Items.Add("DI自定义字段数");
            C51.Items.Add("公司账号数");
            C51.Items.Add("DI自定义字段名1");
            C51.Items.Add("DI自定义字段名2");
            C51.Items.Add("DI自定义字段名3");
            C51.Items.Add("DI自定义字段名4");
            C51.Items.Add("DI自定义字段名5");
            C51.Items.Add("DI自定义字段名6");
            C51.Items.Add("DI自定义字段名7");
            C51.Items.Add("DI自定义字段名8");
            C51.Items.Add("DI自定义字段名9");
            C51.Items.Add("DI自定义字段名10");







            // Runs after the lists are filled. GetUserList catches its own exceptions, so a
            // database failure still leaves every combo box populated and the form usable for
            // typing.
            GetUserList();
        }

        /// <summary>
        /// Loads employees and companies once when the form opens. Any database failure shows the
        /// generic network dialog and leaves the grids unbound.
        /// </summary>
        private void GetUserList()
        {
            try
            {
                // IsAutoCloseConnection makes SqlSugar open and close the connection around each
                // command. The two Queryable calls below therefore each use their own connection.
                SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig() { ConnectionString = ServerInfo.GetAddress(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
                // The same DataTable is bound to C12, C22 and C42, so an edit to a row shows in
                // all three drop-downs.
                DataTable userList = db.Queryable<Entitys.udi_cer_userinfo>().Select(it => new { it.udi_cer_userinfo_companyname, it.udi_cer_userinfo_id, it.udi_cer_userinfo_username, it.udi_cer_userinfo_pwd }).ToDataTable();
                // Init resets the grid before columns are added. The Columns[0..3] indexes in the
                // following lines depend on the order of the AddColumn calls, so reordering them
                // changes which column is hidden or resized.
                C12.DataGridView.Init();
                C12.DataGridView.AddColumn("公司名称", "udi_cer_userinfo_companyname", 100, DataGridViewContentAlignment.MiddleCenter, true);
                C12.DataGridView.Columns[0].Width = 200;
                // The hidden "员工ID1" column carries the real id. The ValueChanged handlers read
                // cells by column name ("员工名", "公司ID1"), so these column names must not change.
                C12.DataGridView.AddColumn("员工ID1", "udi_cer_userinfo_id", 100, DataGridViewContentAlignment.MiddleCenter, true); ;
                C12.DataGridView.Columns[1].Visible = false;
                // This visible "员工ID" column is bound to the pwd field. The loop further down
                // overwrites that field with the id, so the grid shows the id here.
                C12.DataGridView.AddColumn("员工ID", "udi_cer_userinfo_pwd", 100, DataGridViewContentAlignment.MiddleCenter, true);
                C12.DataGridView.Columns[2].Width = 100;
                C12.DataGridView.AddColumn("员工名", "udi_cer_userinfo_username", 100, DataGridViewContentAlignment.MiddleCenter, true);
                C12.DataGridView.Columns[3].Width = 150;
                // Assigned after the columns exist. Each column binds to the field named in its
                // second AddColumn argument, which must match a property selected in the query
                // above.
                C12.DataGridView.DataSource = userList;


                // Same four columns in the same order as C12, so C22_ValueChanged can read the
                // cell by the same column name.
                C22.DataGridView.Init();
                C22.DataGridView.AddColumn("公司名称", "udi_cer_userinfo_companyname", 100, DataGridViewContentAlignment.MiddleCenter, true);
                C22.DataGridView.Columns[0].Width = 200;
                C22.DataGridView.AddColumn("员工ID1", "udi_cer_userinfo_id", 100, DataGridViewContentAlignment.MiddleCenter, true); ;
                C22.DataGridView.Columns[1].Visible = false;
                C22.DataGridView.AddColumn("员工ID", "udi_cer_userinfo_pwd", 100, DataGridViewContentAlignment.MiddleCenter, true);
                C22.DataGridView.Columns[2].Width = 100;
                C22.DataGridView.AddColumn("员工名", "udi_cer_userinfo_username", 100, DataGridViewContentAlignment.MiddleCenter, true);
                C22.DataGridView.Columns[3].Width = 150;
                C22.DataGridView.DataSource = userList;



                // Third grid on the shared userList, laid out like C12 and read the same way by
                // C42_ValueChanged.
                C42.DataGridView.Init();
                C42.DataGridView.AddColumn("公司名称", "udi_cer_userinfo_companyname", 100, DataGridViewContentAlignment.MiddleCenter, true);
                C42.DataGridView.Columns[0].Width = 200;
                C42.DataGridView.AddColumn("员工ID1", "udi_cer_userinfo_id", 100, DataGridViewContentAlignment.MiddleCenter, true); ;
                C42.DataGridView.Columns[1].Visible = false;
                C42.DataGridView.AddColumn("员工ID", "udi_cer_userinfo_pwd", 100, DataGridViewContentAlignment.MiddleCenter, true);
                C42.DataGridView.Columns[2].Width = 100;
                C42.DataGridView.AddColumn("员工名", "udi_cer_userinfo_username", 100, DataGridViewContentAlignment.MiddleCenter, true);
                C42.DataGridView.Columns[3].Width = 150;
                C42.DataGridView.DataSource = userList;



                // Copies each id into the pwd column of the in-memory table only. Nothing is
                // written back to the database. Because the table is already bound, all three
                // grids show the id in the "员工ID" column.
                for (int i = 0; i < userList.Rows.Count; i++)
                {
                    string tt1 = userList.Rows[i]["udi_cer_userinfo_id"].ToString();
                    userList.Rows[i]["udi_cer_userinfo_pwd"] = tt1;

                }





                // Shared by C32 and C52 in the same way as userList.
                DataTable companyList = db.Queryable<Entitys.udi_cer_company>().Select(it => new { it.udi_cer_company_id, it.udi_cer_company_name, it.udi_cer_company_pwd_sp }).ToDataTable();
                // The hidden "公司ID1" column holds udi_cer_company_id. C32_ValueChanged copies it
                // into company_id, which B3 stores as attr_name and parses as an int.
                C32.DataGridView.Init();
                C32.DataGridView.AddColumn("公司名称", "udi_cer_company_name", 100, DataGridViewContentAlignment.MiddleCenter, true);
                C32.DataGridView.Columns[0].Width = 200;
                C32.DataGridView.AddColumn("公司ID1", "udi_cer_company_id", 100, DataGridViewContentAlignment.MiddleCenter, true); ;
                C32.DataGridView.Columns[1].Visible = false;
                C32.DataGridView.AddColumn("公司ID", "udi_cer_company_pwd_sp", 100, DataGridViewContentAlignment.MiddleCenter, true);
                C32.DataGridView.Columns[2].Width = 100;
                C32.DataGridView.DataSource = companyList;




                // Same layout as C32. C52_ValueChanged reads "公司ID1" from here into company_id5
                // for B5.
                C52.DataGridView.Init();
                C52.DataGridView.AddColumn("公司名称", "udi_cer_company_name", 100, DataGridViewContentAlignment.MiddleCenter, true);
                C52.DataGridView.Columns[0].Width = 200;
                C52.DataGridView.AddColumn("公司ID1", "udi_cer_company_id", 100, DataGridViewContentAlignment.MiddleCenter, true); ;
                C52.DataGridView.Columns[1].Visible = false;
                C52.DataGridView.AddColumn("公司ID", "udi_cer_company_pwd_sp", 100, DataGridViewContentAlignment.MiddleCenter, true);
                C52.DataGridView.Columns[2].Width = 100;
                C52.DataGridView.DataSource = companyList;

                // Same substitution for companies: the visible "公司ID" column ends up showing
                // udi_cer_company_id.
                for (int i = 0; i < companyList.Rows.Count; i++)
                {
                    string tt1 = companyList.Rows[i]["udi_cer_company_id"].ToString();
                    companyList.Rows[i]["udi_cer_company_pwd_sp"] = tt1;

                }



            }
            catch (Exception)
            {
                // Any exception lands here, not only network errors. Depending on where it was
                // thrown, some grids may already have columns or data while later ones have
                // neither.
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }

        }
        /// <summary>
        /// Only the employee name is kept, in C12.Text. B1 stores that name as attr_name, so
        /// employees with the same name map to the same permission row.
        /// </summary>
        private void C12_ValueChanged(object sender, object value)
        {
            // Cleared first, so a value that is not a row, such as null when the selection is
            // cleared, leaves the text empty. B1's empty check then blocks saving.
            C12.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow row = (DataGridViewRow)value;
                C12.Text = row.Cells["员工名"].Value.ToString();
            }
        }

        /// <summary>
        /// Mirror of C12_ValueChanged for the generate-permission section. Its text becomes
        /// attr_name in B2.
        /// </summary>
        private void C22_ValueChanged(object sender, object value)
        {
            C22.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow row = (DataGridViewRow)value;
                C22.Text = row.Cells["员工名"].Value.ToString();
            }
        }
        /// <summary>
        /// The company picked in C32 (B3) and in C52 (B5).
        /// </summary>
        string company_id = "";
        string company_id5 = "";
        /// <summary>
        /// company_id is only overwritten when a row is picked and is not reset to empty here. In
        /// that case B3's check on C32.Text being empty is what stops a save.
        /// </summary>
        private void C32_ValueChanged(object sender, object value)
        {
            C32.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow row = (DataGridViewRow)value;
                C32.Text = row.Cells["公司名称"].Value.ToString();
                company_id = row.Cells["公司ID1"].Value.ToString();
            }
        }

        /// <summary>
        /// Mirror of C12_ValueChanged for the special-permission section. Its text becomes
        /// attr_name in B4.
        /// </summary>
        private void C42_ValueChanged(object sender, object value)
        {
            C42.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow row = (DataGridViewRow)value;
                C42.Text = row.Cells["员工名"].Value.ToString();
            }
        }

        /// <summary>
        /// As in C32_ValueChanged, company_id5 keeps its last value when no row is given. B5's
        /// check on C52.Text is what blocks the save then.
        /// </summary>
        private void C52_ValueChanged(object sender, object value)
        {
            C52.Text = "";
            // Clears the value box whenever the company changes, so a value typed for one company
            // is not saved against another.
            C53.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow row = (DataGridViewRow)value;
                C52.Text = row.Cells["公司名称"].Value.ToString();
                company_id5 = row.Cells["公司ID1"].Value.ToString();
            }
        }

        /// <summary>
        /// Needs both a field and an employee. On success both pickers are cleared. The creator is
        /// read from the UserName app setting, and a missing setting throws before the try block.
        /// </summary>
        private void B1_Click(object sender, EventArgs e)
        {
            // Returns silently with no message. Both texts are compared with "" only, so any
            // non-empty text passes.
            if (C11.Text == "" || C12.Text == "")
                return;
            // Read before the try block, so a failure here is not turned into the network dialog.
            string userId = ConfigurationManager.AppSettings["UserName"].ToString();


            SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig() { ConnectionString = ServerInfo.GetAddress(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            try
            {
                // attr_value is always "Y" here. The row records a grant, not a level.
                Utilities.AttributeModule.mbasatrsts assemble_temp = new Utilities.AttributeModule.mbasatrsts()
                    {
                        attr_type = "用户权限",
                        attr_group = "打印权限",
                        attr_name = C12.Text,
                        attr_key = C11.Text,
                        attr_value = "Y",
                        create_time = DateTime.Now,
                        create_user_id = userId
                    };
                // Storageable decides per row between insert and update by primary key. A repeated
                // grant therefore updates the existing row instead of failing.
                db.Storageable(assemble_temp).ExecuteCommand();


                // Reached only if ExecuteCommand did not throw. The tip and the clearing below
                // therefore confirm a completed write.
                ShowSuccessTip("设置成功", 1000, true);
                // Clearing both texts means the next click returns at the empty check until the
                // admin picks a field and an employee again.
                C11.Text = "";
                C12.Text = "";

            }
            catch (Exception)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Same as B1, but writes to the "生成权限" group.
        /// </summary>
        private void B2_Click(object sender, EventArgs e)
        {
            // Same silent guard as B1, applied to the generate-field and employee pickers.
            if (C21.Text == "" || C22.Text == "")
                return;
            string userId = ConfigurationManager.AppSettings["UserName"].ToString();


            SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig() { ConnectionString = ServerInfo.GetAddress(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            try
            {
                Utilities.AttributeModule.mbasatrsts assemble_temp = new Utilities.AttributeModule.mbasatrsts()
                {
                    attr_type = "用户权限",
                    attr_group = "生成权限",
                    attr_name = C22.Text,
                    attr_key = C21.Text,
                    attr_value = "Y",
                    create_time = DateTime.Now,
                    create_user_id = userId
                };
                // Same upsert as B1. The row differs from a B1 row only in attr_group, so one
                // employee can hold the same key in both groups.
                db.Storageable(assemble_temp).ExecuteCommand();


                ShowSuccessTip("设置成功", 1000, true);
                C21.Text = "";
                C22.Text = "";

            }
            catch (Exception)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// 设置用户菜单权限，将源用户ID对应的菜单权限复制给目标用户ID
        /// </summary>
        /// <param name="userId">目标用户ID</param>
        /// <param name="sourceUserId">源用户ID，默认10059</param>
        public void SetUserMenu(int userId, int sourceUserId = 10059)
        {
            // 源用户即目标用户时已是源权限：先删再复制会清空源用户
            if (userId == sourceUserId)
                return;
            // 创建数据库连接配置
            var config = new SqlSugar.ConnectionConfig
            {
                ConnectionString = ServerInfo.GetAddress(),  // 获取服务器连接字符串
                DbType = SqlSugar.DbType.MySql,              // 设置数据库类型为MySQL
                IsAutoCloseConnection = true                 // 自动关闭连接
            };

            // 使用using语句确保数据库连接正确释放
            using (var db = new SqlSugar.SqlSugarClient(config))
            {
                // Deleting and inserting in one transaction means a failed insert never leaves the
                // target half-cleared.
                try
                {
                    // 开始事务
                    db.Ado.BeginTran();

                    // 先删除目标用户已有权限
                    db.Deleteable<Entitys.udi_cer_userinfo_permission>()
                      .Where(it => it.udi_cer_userinfo_permission_userid == userId)  // 条件：目标用户ID
                      .ExecuteCommand();  // 执行删除操作

                    // SQL查询语句：将源用户菜单权限复制给目标用户
                    string sql = $@"
                    INSERT INTO udi_cer_userinfo_permission(udi_cer_userinfo_permission_userid, udi_cer_userinfo_permission_menucode)
                    SELECT @targetUserId, udi_cer_userinfo_permission_menucode
                    FROM udi_cer_userinfo_permission
                    WHERE udi_cer_userinfo_permission_userid = @sourceUserId";

                    // 执行参数化查询，防止SQL注入
                    db.Ado.ExecuteCommand(sql, new { targetUserId = userId, sourceUserId });

                    // 提交事务
                    db.Ado.CommitTran();
                }
                catch (Exception ex)
                {
                    // 异常时回滚事务
                    db.Ado.RollbackTran();
                    // Rethrows wrapped, so the caller's catch decides what the user sees.
                    throw new Exception("设置用户菜单权限失败", ex);
                }
            }
        }


        /// <summary>
        /// Company feature permission. attr_name is the company id, not the name, unlike the
        /// employee sections.
        /// </summary>
        private void B3_Click(object sender, EventArgs e)
        {
            // Silent guard. It does not check company_id directly, only the visible company text.
            if (C31.Text == "" || C32.Text == "")
                return;
            string userId = ConfigurationManager.AppSettings["UserName"].ToString();
            // Created outside the try block. Only the commands issued inside it are covered by the
            // catch.
            SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig() { ConnectionString = ServerInfo.GetAddress(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            try
            {
                // "Y" is a plain flag. Only the daily quota item stores a number instead.
                string value = "Y";
                // Exact text match against the selected item. The quota box's content is ignored
                // for every other key.
                if (C31.Text == "UDI码每日生成数量")
                {
                    // int.Parse throws on empty or non-numeric text. That lands in the generic
                    // catch below and shows the network message. The default "0" is rejected by
                    // the check below, so a quota must be set explicitly, e.g. "500" stores "500".
                    int j = int.Parse(txt_生成数量.Text);
                    // Rejects zero and negatives. For example, "-5" parses to -5 and stops here
                    // with its own message before anything is written.
                    if (j <= 0)
                    {
                        ShowErrorDialog("生成数量必须大于0", true);
                        return;
                    }

                    // Stores the box text, not j, so the saved value is the text exactly as it
                    // appears in the box.
                    value = txt_生成数量.Text;
                }

                // Membership tier: every account of the company is reset to the template user's
                // menu rights before the flag row is written.
                if (C31.Text == "UDI系统苏州会员版")
                {
                    // int.Parse throws if no company has been selected since the form opened,
                    // because company_id is still empty.
                    var 公司id = int.Parse(company_id);
                    // Fetches only the ids of user rows whose company id equals the selected
                    // company. The count decides whether confirmation is needed.
                    DataTable datatable = db.Queryable<Entitys.udi_cer_userinfo>().Where(m => m.udi_cer_userinfo_companyid == 公司id).Select(it => new { it.udi_cer_userinfo_id }).ToDataTable();
                    // Confirmation is asked only when accounts exist. With none, the loop does
                    // nothing and only the flag row is saved.
                    if (datatable != null && datatable.Rows.Count > 0)
                    {
                        // Declining returns before any write, and the pickers keep their
                        // selections so the admin can retry.
                        if (!ShowAskDialog("所选公司已存在账号,继续将会重置公司名下全部账号的权限,是否继续？", false))
                        {
                            return;
                        }
                    }

                    // Each account is reset in its own transaction. If one fails, accounts already
                    // processed keep their new rights, the flag row below is not written, and the
                    // user sees the network message.
                    foreach (DataRow item in datatable.Rows)
                    {
                        // Passes only the target id, so SetUserMenu copies from its default source
                        // account.
                        int s1 = item["udi_cer_userinfo_id"].ToInt();
                        // SetUserMenu rethrows failures wrapped in an exception. That exception
                        // leaves the loop and is caught below, skipping the flag row.
                        SetUserMenu(s1);
                    }

                }


                // Written only after every account reset has succeeded.
                Utilities.AttributeModule.mbasatrsts assemble_temp = new Utilities.AttributeModule.mbasatrsts()
                {
                    attr_type = "客户权限",
                    attr_group = "功能权限",
                    attr_name = company_id,
                    attr_key = C31.Text,
                    attr_value = value,
                    create_time = DateTime.Now,
                    create_user_id = userId
                };
                // Upsert of the flag row. For the membership item the stored value is "Y"; for the
                // quota item it is the quota text.
                db.Storageable(assemble_temp).ExecuteCommand();


                ShowSuccessTip("设置成功", 1000, true);
                // txt_生成数量 is not cleared here, so a quota typed earlier stays in the box for the
                // next save.
                C31.Text = "";
                C32.Text = "";

            }
            catch (Exception)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Special permission per employee name, stored in the "特殊权限" group.
        /// </summary>
        private void B4_Click(object sender, EventArgs e)
        {
            // Silent guard on the special-permission pickers, same pattern as B1.
            if (C41.Text == "" || C42.Text == "")
                return;
            string userId = ConfigurationManager.AppSettings["UserName"].ToString();


            SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig() { ConnectionString = ServerInfo.GetAddress(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            try
            {
                // attr_name is the employee name, as in B1 and B2, so the row applies to every
                // employee sharing that name.
                Utilities.AttributeModule.mbasatrsts assemble_temp = new Utilities.AttributeModule.mbasatrsts()
                {
                    attr_type = "用户权限",
                    attr_group = "特殊权限",
                    attr_name = C42.Text,
                    attr_key = C41.Text,
                    attr_value = "Y",
                    create_time = DateTime.Now,
                    create_user_id = userId
                };
                // Upsert of the special-permission row with value "Y".
                db.Storageable(assemble_temp).ExecuteCommand();


                ShowSuccessTip("设置成功", 1000, true);
                C41.Text = "";
                C42.Text = "";

            }
            catch (Exception)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Numeric or text setting per company. The value from C53 is stored unvalidated, and all
        /// three inputs must be non-empty.
        /// </summary>
        private void B5_Click(object sender, EventArgs e)
        {
            // Only "" is rejected, so a value of spaces passes and is stored as is.
            if (C51.Text == "" || C52.Text == "" || C53.Text == "")
                return;
            string userId = ConfigurationManager.AppSettings["UserName"].ToString();


            SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig() { ConnectionString = ServerInfo.GetAddress(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            try
            {
                // attr_value is C53's text unchanged. For example, typing "3" for a key stores the
                // string "3".
                Utilities.AttributeModule.mbasatrsts assemble_temp = new Utilities.AttributeModule.mbasatrsts()
                {
                    attr_type = "客户权限",
                    attr_group = "功能权限",
                    attr_name = company_id5,
                    attr_key = C51.Text,
                    attr_value = C53.Text,
                    create_time = DateTime.Now,
                    create_user_id = userId
                };
                db.Storageable(assemble_temp).ExecuteCommand();


                ShowSuccessTip("设置成功", 1000, true);
                C51.Text = "";
                C52.Text = "";
                // All three inputs are cleared, so the next save needs a new key, company and
                // value.
                C53.Text = "";

            }
            catch (Exception)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// The quota box is shown only for the daily-quota item. B3 checks C31.Text separately, so
        /// hidden text in the box is ignored for every other item.
        /// </summary>
        private void C31_SelectedValueChanged(object sender, EventArgs e)
        {
            // The null check covers a cleared selection, which hides the quota controls again.
            if (C31.SelectedItem != null && C31.SelectedItem.ToString() == "UDI码每日生成数量")
            {

                // Label and box are toggled together so they always share the same visibility.
                lab_生成数量.Visible = true;
                txt_生成数量.Visible = true;
            }
            else
            {
                lab_生成数量.Visible = false;
                txt_生成数量.Visible = false;
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container only when one was created, then lets the base form
        /// dispose its controls.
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
        /// Besides creating and placing controls, this wires B1 to B5 Click, the ValueChanged
        /// events of the five grid pickers, and C31's SelectedValueChanged. C11, C21, C41 and C51
        /// have no handlers. The quota box starts hidden with text "0" and the Integer edit type,
        /// which B3's parse and positive check rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.L1 = new Sunny.UI.UILabel();
            this.L11 = new Sunny.UI.UILabel();
            this.L12 = new Sunny.UI.UILabel();
            this.B1 = new Sunny.UI.UISymbolButton();
            this.L2 = new Sunny.UI.UILabel();
            this.L21 = new Sunny.UI.UILabel();
            this.L22 = new Sunny.UI.UILabel();
            this.B2 = new Sunny.UI.UISymbolButton();
            this.C11 = new Sunny.UI.UIComboBox();
            this.C21 = new Sunny.UI.UIComboBox();
            this.C12 = new Sunny.UI.UIComboDataGridView();
            this.C22 = new Sunny.UI.UIComboDataGridView();
            this.C32 = new Sunny.UI.UIComboDataGridView();
            this.C31 = new Sunny.UI.UIComboBox();
            this.B3 = new Sunny.UI.UISymbolButton();
            this.L32 = new Sunny.UI.UILabel();
            this.L31 = new Sunny.UI.UILabel();
            this.L3 = new Sunny.UI.UILabel();
            this.C42 = new Sunny.UI.UIComboDataGridView();
            this.C41 = new Sunny.UI.UIComboBox();
            this.B4 = new Sunny.UI.UISymbolButton();
            this.L42 = new Sunny.UI.UILabel();
            this.L41 = new Sunny.UI.UILabel();
            this.L4 = new Sunny.UI.UILabel();
            this.C52 = new Sunny.UI.UIComboDataGridView();
            this.C51 = new Sunny.UI.UIComboBox();
            this.B5 = new Sunny.UI.UISymbolButton();
            this.L52 = new Sunny.UI.UILabel();
            this.L51 = new Sunny.UI.UILabel();
            this.L5 = new Sunny.UI.UILabel();
            this.L53 = new Sunny.UI.UILabel();
            this.C53 = new Sunny.UI.UITextBox();
            this.txt_生成数量 = new Sunny.UI.UITextBox();
            this.lab_生成数量 = new Sunny.UI.UILabel();
            this.SuspendLayout();
            // 
            // L1
            // 
            this.L1.AutoSize = true;
            this.L1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L1.Location = new System.Drawing.Point(20, 60);
            this.L1.Name = "L1";
            this.L1.Size = new System.Drawing.Size(106, 21);
            this.L1.TabIndex = 7;
            this.L1.Text = "打印字段权限";
            this.L1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L11
            // 
            this.L11.AutoSize = true;
            this.L11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L11.Location = new System.Drawing.Point(60, 100);
            this.L11.Name = "L11";
            this.L11.Size = new System.Drawing.Size(58, 21);
            this.L11.TabIndex = 370;
            this.L11.Text = "字段名";
            this.L11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L12
            // 
            this.L12.AutoSize = true;
            this.L12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L12.Location = new System.Drawing.Point(60, 140);
            this.L12.Name = "L12";
            this.L12.Size = new System.Drawing.Size(58, 21);
            this.L12.TabIndex = 371;
            this.L12.Text = "员工名";
            this.L12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // B1
            // 
            this.B1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.B1.Location = new System.Drawing.Point(410, 140);
            this.B1.MinimumSize = new System.Drawing.Size(1, 1);
            this.B1.Name = "B1";
            this.B1.Radius = 1;
            this.B1.Size = new System.Drawing.Size(80, 30);
            this.B1.Symbol = 61543;
            this.B1.TabIndex = 372;
            this.B1.Text = "新增";
            this.B1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.B1.Click += new System.EventHandler(this.B1_Click);
            // 
            // L2
            // 
            this.L2.AutoSize = true;
            this.L2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L2.Location = new System.Drawing.Point(20, 240);
            this.L2.Name = "L2";
            this.L2.Size = new System.Drawing.Size(106, 21);
            this.L2.TabIndex = 373;
            this.L2.Text = "生成字段权限";
            this.L2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L21
            // 
            this.L21.AutoSize = true;
            this.L21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L21.Location = new System.Drawing.Point(60, 280);
            this.L21.Name = "L21";
            this.L21.Size = new System.Drawing.Size(58, 21);
            this.L21.TabIndex = 374;
            this.L21.Text = "字段名";
            this.L21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L22
            // 
            this.L22.AutoSize = true;
            this.L22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L22.Location = new System.Drawing.Point(60, 320);
            this.L22.Name = "L22";
            this.L22.Size = new System.Drawing.Size(58, 21);
            this.L22.TabIndex = 375;
            this.L22.Text = "员工名";
            this.L22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // B2
            // 
            this.B2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.B2.Location = new System.Drawing.Point(410, 320);
            this.B2.MinimumSize = new System.Drawing.Size(1, 1);
            this.B2.Name = "B2";
            this.B2.Size = new System.Drawing.Size(80, 30);
            this.B2.Symbol = 61543;
            this.B2.TabIndex = 376;
            this.B2.Text = "新增";
            this.B2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.B2.Click += new System.EventHandler(this.B2_Click);
            // 
            // C11
            // 
            this.C11.DataSource = null;
            this.C11.FillColor = System.Drawing.Color.White;
            this.C11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C11.Location = new System.Drawing.Point(160, 100);
            this.C11.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.C11.MinimumSize = new System.Drawing.Size(63, 0);
            this.C11.Name = "C11";
            this.C11.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.C11.Size = new System.Drawing.Size(170, 30);
            this.C11.TabIndex = 383;
            this.C11.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.C11.Watermark = "";
            // 
            // C21
            // 
            this.C21.DataSource = null;
            this.C21.FillColor = System.Drawing.Color.White;
            this.C21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C21.Location = new System.Drawing.Point(160, 280);
            this.C21.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.C21.MinimumSize = new System.Drawing.Size(63, 0);
            this.C21.Name = "C21";
            this.C21.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.C21.Size = new System.Drawing.Size(170, 30);
            this.C21.TabIndex = 384;
            this.C21.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.C21.Watermark = "";
            // 
            // C12
            // 
            this.C12.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.C12.DropDownWidth = 450;
            this.C12.FillColor = System.Drawing.Color.White;
            this.C12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C12.Location = new System.Drawing.Point(160, 140);
            this.C12.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.C12.MinimumSize = new System.Drawing.Size(63, 0);
            this.C12.Name = "C12";
            this.C12.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.C12.ShowFilter = true;
            this.C12.Size = new System.Drawing.Size(170, 30);
            this.C12.TabIndex = 392;
            this.C12.TabStop = false;
            this.C12.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.C12.Watermark = "";
            this.C12.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.C12_ValueChanged);
            // 
            // C22
            // 
            this.C22.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.C22.DropDownWidth = 450;
            this.C22.FillColor = System.Drawing.Color.White;
            this.C22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C22.Location = new System.Drawing.Point(160, 320);
            this.C22.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.C22.MinimumSize = new System.Drawing.Size(63, 0);
            this.C22.Name = "C22";
            this.C22.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.C22.ShowFilter = true;
            this.C22.Size = new System.Drawing.Size(170, 30);
            this.C22.TabIndex = 393;
            this.C22.TabStop = false;
            this.C22.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.C22.Watermark = "";
            this.C22.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.C22_ValueChanged);
            // 
            // C32
            // 
            this.C32.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.C32.DropDownWidth = 450;
            this.C32.FillColor = System.Drawing.Color.White;
            this.C32.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C32.Location = new System.Drawing.Point(680, 140);
            this.C32.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.C32.MinimumSize = new System.Drawing.Size(63, 0);
            this.C32.Name = "C32";
            this.C32.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.C32.ShowFilter = true;
            this.C32.Size = new System.Drawing.Size(170, 30);
            this.C32.TabIndex = 399;
            this.C32.TabStop = false;
            this.C32.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.C32.Watermark = "";
            this.C32.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.C32_ValueChanged);
            // 
            // C31
            // 
            this.C31.DataSource = null;
            this.C31.FillColor = System.Drawing.Color.White;
            this.C31.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C31.Location = new System.Drawing.Point(680, 100);
            this.C31.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.C31.MinimumSize = new System.Drawing.Size(63, 0);
            this.C31.Name = "C31";
            this.C31.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.C31.Size = new System.Drawing.Size(170, 30);
            this.C31.TabIndex = 398;
            this.C31.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.C31.Watermark = "";
            this.C31.SelectedValueChanged += new System.EventHandler(this.C31_SelectedValueChanged);
            // 
            // B3
            // 
            this.B3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.B3.Location = new System.Drawing.Point(930, 140);
            this.B3.MinimumSize = new System.Drawing.Size(1, 1);
            this.B3.Name = "B3";
            this.B3.Size = new System.Drawing.Size(80, 30);
            this.B3.Symbol = 61543;
            this.B3.TabIndex = 397;
            this.B3.Text = "新增";
            this.B3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.B3.Click += new System.EventHandler(this.B3_Click);
            // 
            // L32
            // 
            this.L32.AutoSize = true;
            this.L32.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L32.Location = new System.Drawing.Point(580, 140);
            this.L32.Name = "L32";
            this.L32.Size = new System.Drawing.Size(58, 21);
            this.L32.TabIndex = 396;
            this.L32.Text = "公司名";
            this.L32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L31
            // 
            this.L31.AutoSize = true;
            this.L31.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L31.Location = new System.Drawing.Point(580, 100);
            this.L31.Name = "L31";
            this.L31.Size = new System.Drawing.Size(58, 21);
            this.L31.TabIndex = 395;
            this.L31.Text = "字段名";
            this.L31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L3
            // 
            this.L3.AutoSize = true;
            this.L3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L3.Location = new System.Drawing.Point(540, 60);
            this.L3.Name = "L3";
            this.L3.Size = new System.Drawing.Size(106, 21);
            this.L3.TabIndex = 394;
            this.L3.Text = "功能字段权限";
            this.L3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C42
            // 
            this.C42.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.C42.DropDownWidth = 450;
            this.C42.FillColor = System.Drawing.Color.White;
            this.C42.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C42.Location = new System.Drawing.Point(680, 320);
            this.C42.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.C42.MinimumSize = new System.Drawing.Size(63, 0);
            this.C42.Name = "C42";
            this.C42.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.C42.ShowFilter = true;
            this.C42.Size = new System.Drawing.Size(170, 30);
            this.C42.TabIndex = 405;
            this.C42.TabStop = false;
            this.C42.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.C42.Watermark = "";
            this.C42.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.C42_ValueChanged);
            // 
            // C41
            // 
            this.C41.DataSource = null;
            this.C41.FillColor = System.Drawing.Color.White;
            this.C41.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C41.Location = new System.Drawing.Point(680, 280);
            this.C41.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.C41.MinimumSize = new System.Drawing.Size(63, 0);
            this.C41.Name = "C41";
            this.C41.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.C41.Size = new System.Drawing.Size(170, 30);
            this.C41.TabIndex = 404;
            this.C41.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.C41.Watermark = "";
            // 
            // B4
            // 
            this.B4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.B4.Location = new System.Drawing.Point(930, 320);
            this.B4.MinimumSize = new System.Drawing.Size(1, 1);
            this.B4.Name = "B4";
            this.B4.Size = new System.Drawing.Size(80, 30);
            this.B4.Symbol = 61543;
            this.B4.TabIndex = 403;
            this.B4.Text = "新增";
            this.B4.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.B4.Click += new System.EventHandler(this.B4_Click);
            // 
            // L42
            // 
            this.L42.AutoSize = true;
            this.L42.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L42.Location = new System.Drawing.Point(580, 320);
            this.L42.Name = "L42";
            this.L42.Size = new System.Drawing.Size(58, 21);
            this.L42.TabIndex = 402;
            this.L42.Text = "员工名";
            this.L42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L41
            // 
            this.L41.AutoSize = true;
            this.L41.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L41.Location = new System.Drawing.Point(580, 280);
            this.L41.Name = "L41";
            this.L41.Size = new System.Drawing.Size(58, 21);
            this.L41.TabIndex = 401;
            this.L41.Text = "字段名";
            this.L41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L4
            // 
            this.L4.AutoSize = true;
            this.L4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L4.Location = new System.Drawing.Point(540, 240);
            this.L4.Name = "L4";
            this.L4.Size = new System.Drawing.Size(106, 21);
            this.L4.TabIndex = 400;
            this.L4.Text = "特殊功能权限";
            this.L4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C52
            // 
            this.C52.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.C52.DropDownWidth = 450;
            this.C52.FillColor = System.Drawing.Color.White;
            this.C52.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C52.Location = new System.Drawing.Point(680, 500);
            this.C52.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.C52.MinimumSize = new System.Drawing.Size(63, 0);
            this.C52.Name = "C52";
            this.C52.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.C52.ShowFilter = true;
            this.C52.Size = new System.Drawing.Size(170, 30);
            this.C52.TabIndex = 411;
            this.C52.TabStop = false;
            this.C52.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.C52.Watermark = "";
            this.C52.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.C52_ValueChanged);
            // 
            // C51
            // 
            this.C51.DataSource = null;
            this.C51.FillColor = System.Drawing.Color.White;
            this.C51.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C51.Location = new System.Drawing.Point(680, 460);
            this.C51.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.C51.MinimumSize = new System.Drawing.Size(63, 0);
            this.C51.Name = "C51";
            this.C51.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.C51.Size = new System.Drawing.Size(170, 30);
            this.C51.TabIndex = 410;
            this.C51.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.C51.Watermark = "";
            // 
            // B5
            // 
            this.B5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.B5.Location = new System.Drawing.Point(930, 540);
            this.B5.MinimumSize = new System.Drawing.Size(1, 1);
            this.B5.Name = "B5";
            this.B5.Size = new System.Drawing.Size(80, 30);
            this.B5.Symbol = 61543;
            this.B5.TabIndex = 409;
            this.B5.Text = "新增";
            this.B5.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.B5.Click += new System.EventHandler(this.B5_Click);
            // 
            // L52
            // 
            this.L52.AutoSize = true;
            this.L52.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L52.Location = new System.Drawing.Point(580, 500);
            this.L52.Name = "L52";
            this.L52.Size = new System.Drawing.Size(58, 21);
            this.L52.TabIndex = 408;
            this.L52.Text = "公司名";
            this.L52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L51
            // 
            this.L51.AutoSize = true;
            this.L51.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L51.Location = new System.Drawing.Point(580, 460);
            this.L51.Name = "L51";
            this.L51.Size = new System.Drawing.Size(58, 21);
            this.L51.TabIndex = 407;
            this.L51.Text = "字段名";
            this.L51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L5
            // 
            this.L5.AutoSize = true;
            this.L5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L5.Location = new System.Drawing.Point(540, 420);
            this.L5.Name = "L5";
            this.L5.Size = new System.Drawing.Size(106, 21);
            this.L5.TabIndex = 406;
            this.L5.Text = "功能字段权限";
            this.L5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L53
            // 
            this.L53.AutoSize = true;
            this.L53.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.L53.Location = new System.Drawing.Point(580, 540);
            this.L53.Name = "L53";
            this.L53.Size = new System.Drawing.Size(26, 21);
            this.L53.TabIndex = 412;
            this.L53.Text = "值";
            this.L53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // C53
            // 
            this.C53.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.C53.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.C53.Location = new System.Drawing.Point(680, 540);
            this.C53.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.C53.MinimumSize = new System.Drawing.Size(1, 16);
            this.C53.Name = "C53";
            this.C53.ShowText = false;
            this.C53.Size = new System.Drawing.Size(170, 30);
            this.C53.TabIndex = 445;
            this.C53.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.C53.Watermark = "";
            // 
            // txt_生成数量
            // 
            this.txt_生成数量.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt_生成数量.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_生成数量.Location = new System.Drawing.Point(680, 179);
            this.txt_生成数量.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt_生成数量.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt_生成数量.Name = "txt_生成数量";
            this.txt_生成数量.ShowText = false;
            this.txt_生成数量.Size = new System.Drawing.Size(170, 29);
            this.txt_生成数量.TabIndex = 446;
            this.txt_生成数量.Text = "0";
            this.txt_生成数量.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt_生成数量.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.txt_生成数量.Visible = false;
            this.txt_生成数量.Watermark = "";
            // 
            // lab_生成数量
            // 
            this.lab_生成数量.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_生成数量.Location = new System.Drawing.Point(584, 179);
            this.lab_生成数量.Name = "lab_生成数量";
            this.lab_生成数量.Size = new System.Drawing.Size(78, 29);
            this.lab_生成数量.TabIndex = 447;
            this.lab_生成数量.Text = "生成数量";
            this.lab_生成数量.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lab_生成数量.Visible = false;
            // 
            // PERMISSION_SETTING
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.lab_生成数量);
            this.Controls.Add(this.txt_生成数量);
            this.Controls.Add(this.C53);
            this.Controls.Add(this.L53);
            this.Controls.Add(this.C52);
            this.Controls.Add(this.C51);
            this.Controls.Add(this.B5);
            this.Controls.Add(this.L52);
            this.Controls.Add(this.L51);
            this.Controls.Add(this.L5);
            this.Controls.Add(this.C42);
            this.Controls.Add(this.C41);
            this.Controls.Add(this.B4);
            this.Controls.Add(this.L42);
            this.Controls.Add(this.L41);
            this.Controls.Add(this.L4);
            this.Controls.Add(this.C32);
            this.Controls.Add(this.C31);
            this.Controls.Add(this.B3);
            this.Controls.Add(this.L32);
            this.Controls.Add(this.L31);
            this.Controls.Add(this.L3);
            this.Controls.Add(this.C22);
            this.Controls.Add(this.C12);
            this.Controls.Add(this.C21);
            this.Controls.Add(this.C11);
            this.Controls.Add(this.B2);
            this.Controls.Add(this.L22);
            this.Controls.Add(this.L21);
            this.Controls.Add(this.L2);
            this.Controls.Add(this.B1);
            this.Controls.Add(this.L12);
            this.Controls.Add(this.L11);
            this.Controls.Add(this.L1);
            this.Name = "PERMISSION_SETTING";
            this.Text = "权限管控简版";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Sunny.UI.UILabel L1;
        private Sunny.UI.UILabel L11;
        private Sunny.UI.UILabel L12;
        private Sunny.UI.UISymbolButton B1;
        private Sunny.UI.UILabel L2;
        private Sunny.UI.UILabel L21;
        private Sunny.UI.UILabel L22;
        private Sunny.UI.UISymbolButton B2;
        private Sunny.UI.UIComboBox C11;
        private Sunny.UI.UIComboBox C21;
        private Sunny.UI.UIComboDataGridView C12;
        private Sunny.UI.UIComboDataGridView C22;
        private Sunny.UI.UIComboDataGridView C32;
        private Sunny.UI.UIComboBox C31;
        private Sunny.UI.UISymbolButton B3;
        private Sunny.UI.UILabel L32;
        private Sunny.UI.UILabel L31;
        private Sunny.UI.UILabel L3;
        private Sunny.UI.UIComboDataGridView C42;
        private Sunny.UI.UIComboBox C41;
        private Sunny.UI.UISymbolButton B4;
        private Sunny.UI.UILabel L42;
        private Sunny.UI.UILabel L41;
        private Sunny.UI.UILabel L4;
        private Sunny.UI.UIComboDataGridView C52;
        private Sunny.UI.UIComboBox C51;
        private Sunny.UI.UISymbolButton B5;
        private Sunny.UI.UILabel L52;
        private Sunny.UI.UILabel L51;
        private Sunny.UI.UILabel L5;
        private Sunny.UI.UILabel L53;
        private Sunny.UI.UITextBox C53;
        /// <summary>
        /// Shown only while the C31 quota item is selected. It is read by B3 through int.Parse and
        /// stored as the quota value.
        /// </summary>
        private Sunny.UI.UITextBox txt_生成数量;
        private Sunny.UI.UILabel lab_生成数量;
    }
}
