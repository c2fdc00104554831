/*
 * Runs an administration window that loads companies, user accounts, uploaded files, videos, exam
 * questions, exam papers and homepage entries from a MySQL database through SqlSugar and shows
 * them in grids. The constructor defines the grid columns, fills every grid through RefreshForm,
 * builds a fixed menu list, and then shows only the tab pages that the current user's attribute
 * values allow. The two add handlers collect input in a generated UIEditForm dialog, check for
 * duplicates, and insert the new row. After a successful insert they write an audit row to a
 * second database named in the app settings and reload every grid. Each database step builds its
 * own SqlSugarClient from ServerInfo.GetAddress() instead of sharing one connection.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SqlSugar;
using SqlSugar.Extensions;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Media;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class CertificateForm : UIForm
    {
        /// <summary>
        /// Menu entries built in the constructor, in a fixed order of nine items. Each entry is a
        /// JObject holding only an "id" key whose value is the menu caption.
        /// </summary>
        private List<JObject> jObjects = new List<JObject>();

        public bool user_mode { get; set; } = false;

        /// <summary>
        /// A client for the main MySQL server with auto-close turned on, so each query opens and
        /// releases its own connection. The methods shown here build local clients with the same
        /// settings rather than using this field.
        /// </summary>
        private SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        { ConnectionString = ServerInfo.GetAddress(), DbType = DbType.MySql, IsAutoCloseConnection = true });

        private System.ComponentModel.IContainer components = null;

        public CertificateForm()
        {
            InitializeComponent();
            // Each column binds a grid header to an entity property name, so the second argument
            // must match the property on the bound entity exactly. If it does not, the column
            // stays empty after RefreshForm assigns the list.
            uiDataGridView_ry.AddColumn("用户名", "udi_cer_userinfo_username", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_ry.AddColumn("密码", "udi_cer_userinfo_pwd", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_ry.AddColumn("电话", "udi_cer_userinfo_phone", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_ry.AddColumn("公司名称", "udi_cer_userinfo_companyname", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_ry.AddColumn("失效日期", "udi_cer_userinfo_duedate", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_ry.AddColumn("授权日期", "udi_cer_userinfo_createdate", 100, DataGridViewContentAlignment.MiddleCenter, true);
            // Init is called after all AddColumn calls for a grid, and the same order is repeated
            // for each grid below.
            uiDataGridView_ry.Init();

            uiDataGridView_gs.AddColumn("ID", "udi_cer_company_id", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_gs.AddColumn("公司名称", "udi_cer_company_name", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_gs.AddColumn("审批密码", "udi_cer_company_pwd_sp", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_gs.AddColumn("扫描配置密码", "udi_cer_company_pwd_smpz", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_gs.AddColumn("打印配置密码", "udi_cer_company_pwd_dypz", 100, DataGridViewContentAlignment.MiddleCenter, true);
            // This property name has no udi_cer_company prefix because it matches the expire_date
            // property that uiSymbolButton4_Click fills.
            uiDataGridView_gs.AddColumn("售后服务到期时间", "expire_date", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_gs.Init();

            uiDataGridView_wj.AddColumn("文件分类名称", "udi_file_name", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_wj.AddColumn("文件名称", "udi_file_originalname", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_wj.AddColumn("文件地址", "udi_file_url", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_wj.AddColumn("上传时间", "udi_file_time", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_wj.Init();

            uiDataGridView_sp.AddColumn("视频分类", "udi_video_name", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_sp.AddColumn("视频名称", "udi_video_originalname", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_sp.AddColumn("视频地址", "udi_video_url", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_sp.AddColumn("上传时间", "udi_video_time", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_sp.Init();

            uiDataGridView_st.AddColumn("试题类型", "udi_st_tm_type", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_st.AddColumn("试题描述", "udi_st_tm_question", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_st.AddColumn("分数", "udi_st_tm_fs", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_st.Init();

            uiDataGridView_sj.AddColumn("试卷名称", "udi_sj_name", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_sj.AddColumn("试卷总分", "udi_sj_zf", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_sj.Init();

            uiDataGridView_mainpage.AddColumn("行号", "udi_mainpage_line", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_mainpage.AddColumn("描述信息", "udi_mainpage_text", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_mainpage.AddColumn("图片url", "udi_mainpage_picture_url", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_mainpage.Init();

            // Second user grid with the same columns as the first; RefreshForm fills it only with
            // users who belong to the current user's company.
            uiDataGridView_ry2.AddColumn("用户名", "udi_cer_userinfo_username", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_ry2.AddColumn("密码", "udi_cer_userinfo_pwd", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_ry2.AddColumn("电话", "udi_cer_userinfo_phone", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_ry2.AddColumn("公司名称", "udi_cer_userinfo_companyname", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_ry2.AddColumn("失效日期", "udi_cer_userinfo_duedate", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_ry2.AddColumn("授权日期", "udi_cer_userinfo_createdate", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView_ry2.Init();
            // The column is looked up by its header text, so renaming the header in AddColumn
            // above would break this lookup.
            uiDataGridView_ry2.Columns["失效日期"].Visible = false;
            // Grids are filled before the tab pages are filtered, so a hidden page still holds
            // loaded data when it is added back.
            RefreshForm();

            //添加菜单
            JObject jObject = new JObject();
            // The order of these entries is the order of the menu list.
            jObject.Add("id", "DI法规");
            jObjects.Add(jObject);
            jObject = new JObject();
            jObject.Add("id", "DI实施流程");
            jObjects.Add(jObject);
            jObject = new JObject();
            jObject.Add("id", "DI应用考试");
            jObjects.Add(jObject);
            jObject = new JObject();
            jObject.Add("id", "联系客服");
            jObjects.Add(jObject);
            jObject = new JObject();
            jObject.Add("id", "软件服务申请");
            jObjects.Add(jObject);
            jObject = new JObject();
            jObject.Add("id", "标签、碳带标准");
            jObjects.Add(jObject);
            jObject = new JObject();
            jObject.Add("id", "打印机标准");
            jObjects.Add(jObject);
            jObject = new JObject();
            jObject.Add("id", "UDI扫码关联");
            jObjects.Add(jObject);
            jObject = new JObject();
            jObject.Add("id", "UDI仓库");
            jObjects.Add(jObject);
            //初始化操作
            uiTabControlMenu1.Controls.Remove(tabPage1);
            uiTabControlMenu1.Controls.Remove(tabPage2);
            uiTabControlMenu1.Controls.Remove(tabPage3);
            uiTabControlMenu1.Controls.Remove(tabPage4);
            uiTabControlMenu1.Controls.Remove(tabPage5);
            uiTabControlMenu1.Controls.Remove(tabPage8);
            uiTabControlMenu1.Controls.Remove(tabPage9);
            // Only the exact string "Y" grants a page. Any other attribute value hides it, for
            // example "y", "N" or an empty value.
            if (AttributeModule.GetUserAttrValue("授权管理", "公司授权") == "Y")
            {
                uiTabControlMenu1.Controls.Add(tabPage1);
            }
            if (AttributeModule.GetUserAttrValue("授权管理", "人员授权") == "Y")
            {
                uiTabControlMenu1.Controls.Add(tabPage2);
            }
            if (AttributeModule.GetUserAttrValue("授权管理", "资料上传") == "Y")
            {
                uiTabControlMenu1.Controls.Add(tabPage3);
            }
            if (AttributeModule.GetUserAttrValue("授权管理", "视频维护") == "Y")
            {
                uiTabControlMenu1.Controls.Add(tabPage4);
            }
            if (AttributeModule.GetUserAttrValue("授权管理", "试题维护") == "Y")
            {
                uiTabControlMenu1.Controls.Add(tabPage5);
            }
            if (AttributeModule.GetUserAttrValue("授权管理", "首页维护") == "Y")
            {
                uiTabControlMenu1.Controls.Add(tabPage8);
            }
            // The date range defaults from 2020-01-01 to 60 days after today. For example, if
            // today is March 1 the end date is April 30. Text is set as well as Value so that both
            // show the same yyyy-MM-dd form.
            dpStartDate.Value = DateTime.Parse("2020-01-01");
            dpStartDate.Text = dpStartDate.Value.ToString("yyyy-MM-dd");
            dpEndDate.Value = DateTime.Now.Date.AddDays(60);
            dpEndDate.Text = dpEndDate.Value.ToString("yyyy-MM-dd");
            // Calls the top button handler once with null sender and args. The handler must
            // therefore not depend on either argument.
            btn1Top_Click(null, null);
        }
        /// <summary>
        /// Adds a user account. It loads the company list, asks for company, name, password, phone
        /// and expiry date, and refuses a name that already exists. It saves the row with the
        /// company name copied in, logs the action, and refreshes the grids. Any exception,
        /// including the empty-company case, ends in the error dialog.
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            try
            {
                SqlSugarClient menudb = new SqlSugarClient(new ConnectionConfig()
                { ConnectionString = ServerInfo.GetAddress(), DbType = DbType.MySql, IsAutoCloseConnection = true });
                // The company list feeds the combobox and is reused below to turn the chosen id
                // into a name, so no second query is needed.
                List<udi_cer_company> companys = menudb.Queryable<udi_cer_company>().ToList();
                if (companys != null && companys.Count > 0)
                {
                    UIEditOption editOption = new UIEditOption();
                    editOption.AutoLabelWidth = true;
                    editOption.Text = "权限";
                    // The combobox shows udi_cer_company_name and returns udi_cer_company_id as
                    // its value, so the chosen value is later parsed back into an int.
                    editOption.AddCombobox("udi_cer_userinfo_companyid", "公司名称", companys, "udi_cer_company_name", "udi_cer_company_id", "-1");
                    editOption.AddText("udi_cer_userinfo_username", "用户名");
                    editOption.AddPassword("udi_cer_userinfo_pwd", "密码");
                    editOption.AddText("udi_cer_userinfo_phone", "电话");
                    editOption.AddDate("udi_cer_userinfo_duedate", "失效日期", DateTime.Now.Date);
                    UIEditForm uIEditForm = new UIEditForm(editOption);
                    uIEditForm.Render();
                    uIEditForm.ShowDialog();
                    // If the dialog is cancelled, nothing is queried or inserted.
                    if (uIEditForm.IsOK)
                    {
                        string user_name = editOption.Dictionary["udi_cer_userinfo_username"].Value.ToString();
                        // Usernames are kept unique by this query, which runs before the insert as
                        // a separate statement.
                        if (menudb.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == user_name).Any())
                        {
                            ShowErrorDialog("用户名已存在，请重新输入！");
                            return;
                        }
                        // The company name is stored on the user row itself, so the user grids can
                        // show it without a join. It is taken from the list loaded when the dialog
                        // opened.
                        string companyname = companys.Find(it => it.udi_cer_company_id == editOption.Dictionary["udi_cer_userinfo_companyid"].Value.ToString().ToInt()).udi_cer_company_name;
                        udi_cer_userinfo model = new udi_cer_userinfo()
                        {
                            udi_cer_userinfo_companyid = editOption.Dictionary["udi_cer_userinfo_companyid"].Value.ToString().ToInt(),
                            udi_cer_userinfo_username = editOption.Dictionary["udi_cer_userinfo_username"].Value.ToString(),
                            udi_cer_userinfo_pwd = editOption.Dictionary["udi_cer_userinfo_pwd"].Value.ToString(),
                            udi_cer_userinfo_phone = editOption.Dictionary["udi_cer_userinfo_phone"].Value.ToString(),
                            udi_cer_userinfo_companyname = companyname,
                            udi_cer_userinfo_duedate = editOption.Dictionary["udi_cer_userinfo_duedate"].Value.ObjToDate(),
                            udi_cer_userinfo_createdate = DateTime.Now
                        };
                        // The audit log and the refresh run only when the insert reports at least
                        // one affected row.
                        if (menudb.Insertable(model).ExecuteCommand() > 0)
                        {
                            // The log database comes from the udi_cer_company_sqlconnection app
                            // setting, not from ServerInfo.GetAddress(). Audit rows therefore go
                            // to a different place than the data they describe.
                            SqlSugarClient logdb = new SqlSugarClient(new ConnectionConfig()
                            { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = DbType.MySql, IsAutoCloseConnection = true });
                            string detail = $"新增人员。人员名{model.udi_cer_userinfo_username}";
                            string diskID = AttributeModule.getDiskId();
                            // The audit row records the configured user name, the form title as
                            // the page name, the machine disk id, and a text naming the new user.
                            logdb.Insertable(new udi_log()
                            {
                                op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                                op_time = DateTime.Now,
                                page_name = this.Text,
                                disk_id = diskID,
                                detail = detail
                            }).ExecuteCommand();
                            ShowSuccessDialog("添加成功！");
                            // Reloads every grid, not only the user grids, so every grid shows the
                            // inserted row.
                            RefreshForm();
                        }
                    }
                }
                else
                {
                    // Thrown so that the catch below reports it through the same error dialog
                    // prefix as database errors.
                    throw new Exception("未查询到公司，请先维护公司");
                }
            }
            catch (Exception ex)
            {
                ShowErrorDialog("配置失败" + ex.Message);
            }

        }
        /// <summary>
        /// Re-queries every table behind the grids and rebinds each one. Every call re-reads every
        /// table in full, with no filtering except for the company-scoped user grid at the end. It
        /// runs once in the constructor and again after every successful add.
        /// </summary>
        private void RefreshForm()
        {
            SqlSugarClient menudb = new SqlSugarClient(new ConnectionConfig()
            { ConnectionString = ServerInfo.GetAddress(), DbType = DbType.MySql, IsAutoCloseConnection = true });
            //人员授权
            List<udi_cer_userinfo> userinfos = menudb.Queryable<udi_cer_userinfo>().ToList();
            // DataSource is set to null before the new list is assigned, so the grid drops its old
            // binding and rebinds from the newly queried list.
            uiDataGridView_ry.DataSource = null;
            uiDataGridView_ry.DataSource = userinfos;
            //公司授权
            List<udi_cer_company> companys = menudb.Queryable<udi_cer_company>().ToList();
            uiDataGridView_gs.DataSource = null;
            uiDataGridView_gs.DataSource = companys;
            //资料上传
            List<udi_file> files = menudb.Queryable<udi_file>().ToList();
            uiDataGridView_wj.DataSource = null;
            uiDataGridView_wj.DataSource = files;
            //视频维护
            List<udi_video> videos = menudb.Queryable<udi_video>().ToList();
            uiDataGridView_sp.DataSource = null;
            uiDataGridView_sp.DataSource = videos;
            //试题维护
            List<udi_st_tm> udi_St_Tms = menudb.Queryable<udi_st_tm>().ToList();
            uiDataGridView_st.DataSource = null;
            uiDataGridView_st.DataSource = udi_St_Tms;
            //试卷维护
            List<udi_sj> udi_Sjs = menudb.Queryable<udi_sj>().ToList();
            uiDataGridView_sj.DataSource = null;
            uiDataGridView_sj.DataSource = udi_Sjs;
            //首页维护
            List<udi_mainpage> udi_Mainpages = menudb.Queryable<udi_mainpage>().ToList();
            uiDataGridView_mainpage.DataSource = null;
            uiDataGridView_mainpage.DataSource = udi_Mainpages;
            //人员授权
            string currentUserName = ConfigurationManager.AppSettings["UserName"].ToString();
            // Finds the company of the current user, then lists every user with that company id.
            // For example, if the configured user belongs to company 7, the second user grid shows
            // all users whose udi_cer_userinfo_companyid is 7.
            int? currentCompanyId = menudb.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == currentUserName)
                .Select(it => it.udi_cer_userinfo_companyid).First();
            List<udi_cer_userinfo> currentUserInfos = menudb.Queryable<udi_cer_userinfo>()
                .Where(it => it.udi_cer_userinfo_companyid == currentCompanyId).ToList();
            uiDataGridView_ry2.DataSource = null;
            uiDataGridView_ry2.DataSource = currentUserInfos;
        }

        /// <summary>
        /// Adds a company. It asks for names, passwords, connection and service fields, and refuses
        /// a duplicate company name. It also refuses a connection string that cannot be opened. It
        /// then applies the "per visit" switch to the expiry date, inserts the row, logs it, and
        /// refreshes the grids.
        /// </summary>
        private void uiSymbolButton4_Click(object sender, EventArgs e)
        {
            try
            {
                UIEditOption editOption = new UIEditOption();
                editOption.AutoLabelWidth = true;
                editOption.Text = "新增公司";
                editOption.AddText("udi_cer_company_name", "公司名称");
                editOption.AddText("udi_cer_company_pwd_sp", "审批密码");
                editOption.AddText("udi_cer_company_pwd_smpz", "扫描配置密码");
                editOption.AddText("udi_cer_company_pwd_dypz", "打印配置密码");
                // The third argument pre-fills the connection field with a default value that the
                // operator can edit.
                editOption.AddText("udi_cer_company_sqlconnection", "数据库连接", "server=localhost; database=udi_simple; port=3306; uid=root; pwd=Root; SslMode=none;");
                editOption.AddText("udi_cer_company_appId", "appID");
                editOption.AddText("udi_cer_company_appSecret", "appSecret");
                editOption.AddText("udi_cer_company_TYSHXYDM", "统一社会信用代码");
                editOption.AddText("udi_cer_company_updatepath", "更新地址");
                // The switch value is read later as text and compared with "True", which is how a
                // boolean true prints as a string.
                editOption.AddSwitch("expire_date_sw", "售后按次", false, "是", "否", true);
                editOption.AddDate("expire_date", "售后服务到期时间", DateTime.Now.AddYears(1));
                // The trailing false argument is passed for these three optional fields only,
                // unlike the required-looking fields above.
                editOption.AddText("udi_cer_company_sercmy", "法规服务单位", null, false);
                editOption.AddText("pack_database", "包装关联同步数据库", null, false);
                editOption.AddText("pack_datatable", "包装关联同步数据表", null, false);
                // Wide labels and values give room for the long connection string in the dialog.
                editOption.LabelWidth = 300; editOption.ValueWidth = 800;
                UIEditForm uIEditForm = new UIEditForm(editOption);
                uIEditForm.Render();
                uIEditForm.ShowDialog();
                if (uIEditForm.IsOK)
                {
                    SqlSugarClient menudb = new SqlSugarClient(new ConnectionConfig()
                    { ConnectionString = ServerInfo.GetAddress(), DbType = DbType.MySql, IsAutoCloseConnection = true });
                    string companyname = editOption.Dictionary["udi_cer_company_name"].Value.ToString();
                    // Company names are kept unique by this lookup. First returns null when no row
                    // matches, so a non-null result means the name is already taken.
                    udi_cer_company cer_Company = menudb.Queryable<udi_cer_company>().Where(it => it.udi_cer_company_name == companyname).First();
                    if (cer_Company != null)
                    {
                        throw new Exception("已存在相同的公司名称，请检查。");
                    }
                    // A temporary client built from the entered connection string, used only to
                    // test that the company's own database can be reached before the row is saved.
                    SqlSugarClient adb = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = editOption.Dictionary["udi_cer_company_sqlconnection"].Value.ToString(),
                        DbType = DbType.MySql,
                        IsAutoCloseConnection = true
                    });
                    // Limits each command on this test client to 30 seconds.
                    adb.Ado.CommandTimeOut = 30;
                    // A company whose database cannot be opened is rejected, and nothing is
                    // inserted.
                    if (!adb.Ado.IsValidConnection())
                    {
                        throw new Exception("数据库连接失败，请检查。");
                    }
                    // When the switch is on, the chosen expiry date is replaced by 2099-12-31
                    // before the entity is built. For example, a picked date one year from now is
                    // saved as 2099-12-31 instead.
                    if (editOption.Dictionary["expire_date_sw"].Value.ToString() == "True")
                    {
                        editOption.Dictionary["expire_date"].Value = DateTime.Parse("2099-12-31");
                    }
                    // Every field is read with ToString on the dialog value, so each of these
                    // dialog keys must exist and hold a value.
                    cer_Company = new udi_cer_company()
                    {
                        udi_cer_company_name = editOption.Dictionary["udi_cer_company_name"].Value.ToString(),
                        udi_cer_company_pwd_sp = editOption.Dictionary["udi_cer_company_pwd_sp"].Value.ToString(),
                        udi_cer_company_pwd_smpz = editOption.Dictionary["udi_cer_company_pwd_smpz"].Value.ToString(),
                        udi_cer_company_pwd_dypz = editOption.Dictionary["udi_cer_company_pwd_dypz"].Value.ToString(),
                        udi_cer_company_sqlconnection = editOption.Dictionary["udi_cer_company_sqlconnection"].Value.ToString(),
                        udi_cer_company_appId = editOption.Dictionary["udi_cer_company_appId"].Value.ToString(),
                        udi_cer_company_appSecret = editOption.Dictionary["udi_cer_company_appSecret"].Value.ToString(),
                        udi_cer_company_TYSHXYDM = editOption.Dictionary["udi_cer_company_TYSHXYDM"].Value.ToString(),
                        udi_cer_company_updatepath = editOption.Dictionary["udi_cer_company_updatepath"].Value.ToString(),
                        expire_date = editOption.Dictionary["expire_date"].Value.ObjToDate(),
                        udi_cer_company_sercmy = editOption.Dictionary["udi_cer_company_sercmy"].Value.ToString(),
                        pack_database = editOption.Dictionary["pack_database"].Value.ToString(),
                        pack_datatable = editOption.Dictionary["pack_datatable"].Value.ToString()
                    };
                    // As in the user handler, logging and refreshing happen only after at least
                    // one row is inserted.
                    if (menudb.Insertable(cer_Company).ExecuteCommand() > 0)
                    {
                        SqlSugarClient logdb = new SqlSugarClient(new ConnectionConfig()
                        { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = DbType.MySql, IsAutoCloseConnection = true });
                        // The audit text names the new company; the other log fields follow the
                        // same pattern as the user handler.
                        string detail = $"新增公司。公司名{cer_Company.udi_cer_company_name}";
                        string diskID = AttributeModule.getDiskId();
                        logdb.Insertable(new udi_log()
                        {
                            op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                            op_time = DateTime.Now,
                            page_name = this.Text,
                            disk_id = diskID,
                            detail = detail
                        }).ExecuteCommand();
                        ShowSuccessDialog("添加成功！");
                        RefreshForm();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including duplicate names and a failed connection test, is shown
                // with the same "配置失败" prefix followed by the exception message.
                ShowErrorDialog("配置失败" + ex.Message);
            }
        }
    }
}
