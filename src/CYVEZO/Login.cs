/*
 * Runs the login window and the work behind its buttons. The constructor shows the assembly
 * version in the title, fills the credentials from appSettings and, when a CERNAME.txt file sits
 * beside the executable, points the shared ServerInfo address at its contents. Login first adds
 * any missing columns to the authorization MySQL database. It then checks the user, copies that
 * user's company settings into the exe's appSettings, puts the user in Main's static fields,
 * records a login row and closes with IsLogin set. The side buttons open an authorization dialog,
 * a password change form and an update check that reads the saved update path. Each handler builds
 * its own SqlSugarClient from ServerInfo.GetAddress(), so a changed address applies from the next
 * click.
 */
using AutoUpdaterDotNET;
using Entitys;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using CYVEZO.Forms;
using CYVEZO.Utilities;

namespace CYVEZO
{
    public partial class Login : UILoginForm
    {
        /// <summary>
        /// Set to the logged-in user's id just before the form closes; read it only after IsLogin
        /// is true.
        /// </summary>
        public int udi_userinfo_id { get; set; }
        public Login()
        {
            InitializeComponent();

            // Adds the four-part assembly version after the fixed title text.
            this.lblTitle.Text = "示例-UDI应用系统软件 - V" + Assembly.GetExecutingAssembly().GetName().Version;

            // Both keys must exist in the config file: a missing key gives null and the ToString
            // call throws, so the form is never built.
            this.UserName = ConfigurationManager.AppSettings["UserName"].ToString();
            this.Password = ConfigurationManager.AppSettings["Password"].ToString();

            // Runs last, so a success tip from the file lookup appears on the finished form.
            UpdateDatebaseSite();
        }

        /// <summary>
        /// Takes a server address from a text file next to the executable and stores it in
        /// ServerInfo, where every later client reads it.
        /// </summary>
        private void UpdateDatebaseSite()
        {
            string con = "";

            string filename = "CERNAME.txt";

            // 获取可执行文件的路径
            string exePath = AppDomain.CurrentDomain.BaseDirectory;

            // 构建完整的文件路径
            string filePath = Path.Combine(exePath, filename);
            // With no file, the stored address stays as it is and no tip appears.
            if (File.Exists(filePath))
            {
                // 读取文本文件内容
                con = File.ReadAllText(filePath).Trim();
                // The content is trimmed first, so a file holding only spaces or newlines counts
                // as empty and changes nothing.
                if (string.IsNullOrEmpty(con))
                {
                    return;
                }
                // The whole trimmed text becomes the address unchecked; a bad value shows up only
                // when a later query fails.
                ServerInfo.UpdateAddress(con);
                this.ShowSuccessTip("配置成功", 10000, true);
            }
        }

        /// <summary>
        /// Validates the entered credentials against udi_cer_userinfo and, on success, caches that
        /// user's company settings locally before closing.
        /// </summary>
        private void Login_ButtonLoginClick(object sender, EventArgs e)
        {
            try
            {
                SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ServerInfo.GetAddress(),
                    DbType = DbType.MySql,
                    IsAutoCloseConnection = true,
                });
                // Brings the two authorization tables up to date before they are read; the method
                // uses its own client on the same address.
                AddTableColumn();

                string userName = this.UserName;
                string password = this.Password;
                // Needs an exact match on both name and stored password; First returns null when
                // no row matches.
                udi_cer_userinfo user = db.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == userName && it.udi_cer_userinfo_pwd == password).First();
                if (user == null)
                {
                    this.ShowErrorTip("用户名或密码错误！", 1000, true);
                    return;
                }
                // Compared with today's date at midnight: an account whose due date is today still
                // logs in, one dated yesterday is refused.
                if (user.udi_cer_userinfo_duedate < DateTime.Today)
                {
                    this.ShowErrorTip("账号已过期！", 1000, true);
                    return;
                }
                int? companyId = user.udi_cer_userinfo_companyid;
                // If no company row matches, company is null, and the first property read below
                // throws into the catch, which shows its message.
                udi_cer_company company = db.Queryable<udi_cer_company>().Where(it => it.udi_cer_company_id == companyId).First();

                // Opens the executable's own config file. Every key set below must already exist
                // there, or the indexer returns null and setting Value throws.
                Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                cfg.AppSettings.Settings["UserName"].Value = userName;
                cfg.AppSettings.Settings["Password"].Value = password;
                cfg.AppSettings.Settings["udi_cer_company_sqlconnection"].Value = company.udi_cer_company_sqlconnection;
                cfg.AppSettings.Settings["udi_cer_company_sqlconnection_erp"].Value = company.udi_cer_company_sqlconnection_erp;
                cfg.AppSettings.Settings["udi_cer_company_pwd_sp"].Value = company.udi_cer_company_pwd_sp;
                cfg.AppSettings.Settings["udi_cer_company_pwd_smpz"].Value = company.udi_cer_company_pwd_smpz;
                cfg.AppSettings.Settings["udi_cer_company_pwd_dypz"].Value = company.udi_cer_company_pwd_dypz;
                cfg.AppSettings.Settings["udi_cer_company_appId"].Value = company.udi_cer_company_appId;
                cfg.AppSettings.Settings["udi_cer_company_appSecret"].Value = company.udi_cer_company_appSecret;
                cfg.AppSettings.Settings["udi_cer_company_TYSHXYDM"].Value = company.udi_cer_company_TYSHXYDM;
                cfg.AppSettings.Settings["udi_cer_company_updatepath"].Value = company.udi_cer_company_updatepath;
                // Saves only the changed entries. RefreshSection then drops the cached section, so
                // later AppSettings reads, such as the update path, see the new values.
                cfg.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");

                // Other forms read the user through these static fields once this window has
                // closed.
                Main.HY_User_Id = user.udi_cer_userinfo_id;
                Main.udi_user = user;
                this.udi_userinfo_id = user.udi_cer_userinfo_id;
                // Runs after the settings are saved. If logging throws, the catch shows the error
                // and the form stays open with IsLogin unchanged, though the config file is
                // already updated.
                WriteLog(db, userName);

                // The caller reads IsLogin after Close to decide whether to go on to the main
                // window.
                this.IsLogin = true;
                this.Close();
            }
            catch (Exception ex)
            {
                // Connection, query, config and logging failures all end here as a one-second
                // error tip.
                this.ShowErrorTip(ex.Message, 1000, true);
            }
        }

        private void Login_ButtonCancelClick(object sender, EventArgs e)
        {
            // Closing with IsLogin false tells the caller no user was accepted.
            this.IsLogin = false;

            this.Close();
        }

        /// <summary>
        /// Adds one login history row for the user, creating the LOG_HIS table on first use.
        /// </summary>
        private void WriteLog(SqlSugarClient db, string user_name)
        {
            string createTableSql = @"CREATE TABLE IF NOT EXISTS LOG_HIS (
        id INT NOT NULL AUTO_INCREMENT,
        company_id INT(20) NULL,
        company_name VARCHAR(50) NOT NULL,
        user_id INT(20) NULL,
        user_name VARCHAR(50) NOT NULL,
        version VARCHAR(20) NOT NULL,
        login_time DATETIME NOT NULL,
        login_ip VARCHAR(20) NOT NULL,
        PRIMARY KEY (id),
        INDEX idx_user_id (user_id)
    );";
            // IF NOT EXISTS lets this run on every login without error once the table is there.
            db.Ado.ExecuteCommand(createTableSql);

            // Looks the user up again by name only; if several rows share the name, First takes
            // one of them.
            var model = db.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == user_name).First();
            int? company_id = model.udi_cer_userinfo_companyid;
            string company_name = model.udi_cer_userinfo_companyname;
            int? user_id = model.udi_cer_userinfo_id;

            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            DateTime time = DateTime.Now;
            // The address starts as loopback, so the lookup below runs on every call, and loopback
            // is what gets stored if that lookup throws.
            string ipAddress = "127.0.0.1";
            if (ipAddress == "127.0.0.1")
            {
                // Any failure to start or read the process is swallowed so that the login row is
                // still written.
                try
                {
                // 执行 curl 命令获取公网 IP
                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = "cmd.exe",
                    Arguments = "/c curl -4 ifconfig.me",
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                // Runs curl through cmd.exe with IPv4 forced, no window and stdout redirected, so
                // the reply can be read here.
                using (Process process = Process.Start(psi))
                using (StreamReader reader = process.StandardOutput)
                {
                    // ReadToEnd blocks until curl closes its output. Whatever it prints, trimmed,
                    // including error text or an empty string, becomes the stored address.
                    string result = reader.ReadToEnd();
                    ipAddress = result.Trim();
                }
                }
                catch (Exception)
                {
                }
            }

            LOG_HIS log = new LOG_HIS
            {
                company_id = company_id,
                company_name = company_name,
                user_id = user_id,
                user_name = user_name,
                version = version,
                login_time = time,
                login_ip = ipAddress
            };

            // id is left at zero and filled by the database as an identity column.
            db.Insertable(log).ExecuteCommand();
        }

        /// <summary>
        /// Maps to the LOG_HIS table created in WriteLog; SqlSugar takes the table name from the
        /// class name by default.
        /// </summary>
        public class LOG_HIS
        {
            [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
            public int id { get; set; }
            public int? company_id { get; set; }
            public string company_name { get; set; }
            public int? user_id { get; set; }
            public string user_name { get; set; }
            public string version { get; set; }
            public DateTime login_time { get; set; }
            public string login_ip { get; set; }
        }
        /// <summary>
        /// Yes on the first question lets the user enter a new authorization database address. No
        /// asks for the management password and opens CertificateForm when it matches a stored key.
        /// </summary>
        private void uiSymbolButton4_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ShowAskDialog("是否需要更新授权数据库?", true))
                {
                    var inputListOption = new UIEditOption();
                    inputListOption.AutoLabelWidth = true;
                    inputListOption.Text = "授权管理";
                    inputListOption.AddText("CerSqlConnectionString", "请输入授权数据库地址");
                    var editForm = new UIEditForm(inputListOption);
                    editForm.Render();
                    editForm.ShowDialog();
                    if (editForm.IsOK)
                    {
                        // The new address applies from the next database access, since each
                        // handler reads it afresh.
                        ServerInfo.UpdateAddress(inputListOption.Dictionary["CerSqlConnectionString"].Value.ToString());
                        this.ShowSuccessNotifier("配置成功");
                    }
                }
                else
                {
                    var inputListOption = new UIEditOption();
                    inputListOption.AutoLabelWidth = true;
                    inputListOption.Text = "授权管理";
                    inputListOption.AddPassword("PWD", "请输入授权管理密码");
                    var editForm = new UIEditForm(inputListOption);
                    editForm.Render();
                    editForm.ShowDialog();
                    if (editForm.IsOK)
                    {
                        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                        {
                            ConnectionString = ServerInfo.GetAddress(),
                            DbType = DbType.MySql,
                            IsAutoCloseConnection = true,
                        });

                        // Any row whose key equals the typed password counts as a match, however
                        // many rows there are.
                        List<udi_certification> list = db.Queryable<udi_certification>().Where(it => it.udi_certification_key == inputListOption.Dictionary["PWD"].Value.ToString()).ToList();
                        if (list != null && list.Count > 0)
                        {
                            CertificateForm form = new CertificateForm();
                            form.ShowDialog();
                        }
                        else
                        {
                            // A thrown plain exception reaches the catch below, which shows the
                            // wrong-password tip.
                            throw new Exception();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Connection failures and dialog errors in this handler end in this same
                // wrong-password tip.
                this.ShowErrorTip("授权密码错误！", 1000, true);
            }
        }

        /// <summary>
        /// Shows a dialog with three password fields and, on OK, looks up udi_certification before
        /// opening CertificateForm; every exception ends in the error tip.
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            try
            {
                var inputListOption = new UIEditOption();
                inputListOption.AutoLabelWidth = true;
                inputListOption.Text = "企业配置";
                inputListOption.AddPassword("udi_cer_company_pwd_sp", "审批密码");
                inputListOption.AddPassword("udi_cer_company_pwd_smpz", "扫描枪配置密码");
                inputListOption.AddPassword("udi_cer_company_pwd_dypz", "打印配置密码");

                var editForm = new UIEditForm(inputListOption);
                editForm.Render();
                editForm.ShowDialog();

                if (editForm.IsOK)
                {
                    SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = ServerInfo.GetAddress(),
                        DbType = DbType.MySql,
                        IsAutoCloseConnection = true,
                    });

                    List<udi_certification> list = db.Queryable<udi_certification>().Where(it => it.udi_certification_key == inputListOption.Dictionary["PWD"].Value.ToString()).ToList();
                    if (list != null && list.Count > 0)
                    {
                        CertificateForm form = new CertificateForm();
                        form.ShowDialog();
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
            }
            catch (Exception)
            {
                this.ShowErrorTip("授权密码错误！", 1000, true);
            }


        }

        /// <summary>
        /// Same password check as the No branch of uiSymbolButton4_Click but without a try block,
        /// so a failed check or a connection error leaves the handler as an exception.
        /// </summary>
        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            var inputListOption = new UIEditOption();
            inputListOption.AutoLabelWidth = true;
            inputListOption.Text = "授权管理";
            inputListOption.AddPassword("PWD", "请输入授权管理密码");
            var editForm = new UIEditForm(inputListOption);
            editForm.Render();
            editForm.ShowDialog();
            if (editForm.IsOK)
            {
                SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ServerInfo.GetAddress(),
                    DbType = DbType.MySql,
                    IsAutoCloseConnection = true,
                });

                List<udi_certification> list = db.Queryable<udi_certification>().Where(it => it.udi_certification_key == inputListOption.Dictionary["PWD"].Value.ToString()).ToList();
                if (list != null && list.Count > 0)
                {
                    CertificateForm form = new CertificateForm();
                    form.ShowDialog();
                }
                else
                {
                    throw new Exception();
                }
            }
        }

        private void uiSymbolButton2_Click_1(object sender, EventArgs e)
        {
            // Opens the password change form modally; this window waits until it closes.
            USER_ChangePWD f = new USER_ChangePWD();
            f.ShowDialog();
        }

        private void uiSymbolButton1_Click_1(object sender, EventArgs e)
        {
            AutoUpdater.ApplicationExitEvent += AutoUpdater_ApplicationExitEvent;
            // Reads the update path that a successful login saved to appSettings. A missing key
            // gives null and the ToString call throws.
            string url = ConfigurationManager.AppSettings["udi_cer_company_updatepath"].ToString();
            AutoUpdater.Start(url);
        }

        /// <summary>
        /// Waits two seconds on the calling thread, then ends the WinForms message loop.
        /// </summary>
        static void AutoUpdater_ApplicationExitEvent()
        {
            Thread.Sleep(2000);
            System.Windows.Forms.Application.Exit();
        }

        //调整新增字段
        private void AddTableColumn()
        {
            // Adds each missing column through a separate check-then-ALTER step, so running it
            // again changes nothing.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ServerInfo.GetAddress(),
                DbType = DbType.MySql,
                IsAutoCloseConnection = true,
            });
            // Names are compared ignoring case, so a column that differs only in case counts as
            // present and is not added again.
            bool tableCompany = db.DbMaintenance.GetColumnInfosByTableName("udi_cer_company", true).Exists(it => it.DbColumnName.Equals("expire_date", StringComparison.OrdinalIgnoreCase));
            if (!tableCompany)
            {
                //添加列
                string sql = $"ALTER TABLE udi_cer_company ADD expire_date date NULL DEFAULT NULL";
                db.Ado.ExecuteCommand(sql);
            }
            tableCompany = db.DbMaintenance.GetColumnInfosByTableName("udi_cer_company", true).Exists(it => it.DbColumnName.Equals("udi_cer_company_sercmy", StringComparison.OrdinalIgnoreCase));
            if (!tableCompany)
            {
                //添加列
                string sql = $"ALTER TABLE udi_cer_company ADD udi_cer_company_sercmy VARCHAR(100) NULL DEFAULT NULL";
                db.Ado.ExecuteCommand(sql);
            }
            tableCompany = db.DbMaintenance.GetColumnInfosByTableName("udi_cer_company", true).Exists(it => it.DbColumnName.Equals("pack_database", StringComparison.OrdinalIgnoreCase));
            if (!tableCompany)
            {
                //添加列
                string sql = $"ALTER TABLE udi_cer_company ADD pack_database VARCHAR(200) NULL DEFAULT NULL"; //扫码地址连接库
                db.Ado.ExecuteCommand(sql);
            }
            tableCompany = db.DbMaintenance.GetColumnInfosByTableName("udi_cer_company", true).Exists(it => it.DbColumnName.Equals("pack_datatable", StringComparison.OrdinalIgnoreCase));
            if (!tableCompany)
            {
                //添加列
                string sql = $"ALTER TABLE udi_cer_company ADD pack_datatable VARCHAR(100) NULL DEFAULT NULL"; //扫码连接表名
                db.Ado.ExecuteCommand(sql);
            }
            // This last step works on the user table rather than the company table.
            tableCompany = db.DbMaintenance.GetColumnInfosByTableName("udi_cer_userinfo", true).Exists(it => it.DbColumnName.Equals("user_character_id", StringComparison.OrdinalIgnoreCase));
            if (!tableCompany)
            {
                //添加列
                string sql = $"ALTER TABLE udi_cer_userinfo ADD user_character_id VARCHAR(20) NULL DEFAULT NULL"; //角色ID
                db.Ado.ExecuteCommand(sql);
            }
        }
    }
}
