/*
 * Binds scanned inner UDI codes to an outer UDI code. First, btnok adds packing levels to the
 * dengji table and btnokok confirms them. That builds a tree whose root is the outer slot and
 * whose children hold one slot per inner item. Scans from either serial scanner are cleaned and
 * passed to packing, which fills the slots. Once the outer code is known, CheckBindDPI validates
 * each pair and UpdateBindings writes the parent links and history. Other handlers query and
 * export bindings, open helper windows while releasing the main scanner port, save the dedicated
 * port setting, and copy bound rows to a per-company sync database.
 */
using Entitys;
using HZH_Controls;
using MySql.Data.MySqlClient;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CYVEZO.Forms;
using static CYVEZO.Forms.VIEW_BIND_HIS;
using CYVEZO.Utilities;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;

namespace CYVEZO
{
    public partial class UDI_BIND : UIPage
    {
        /// <summary>
        /// 无序列号时记录包装数量，否则为0
        /// </summary>
        private int isNoSN = 0;
        /// <summary>
        /// 设置关联指示符
        /// </summary>
        DataTable dengji = new DataTable();
        /// <summary>
        /// Number of inner codes placed in the current tree, which is also the index of the next
        /// empty child slot. packing compares it with the inner quantity dengji.Rows[0]["sl"] and
        /// resets it to 0 after each binding attempt; the clear branch of btnokok resets it too.
        /// </summary>
        private int saoma = 0;
        /// <summary>
        /// Port and baud rate for the optional second scanner picked in uiComboBox_PortName; the
        /// rate stays 9600 because nothing here changes it.
        /// </summary>
        string ScannerPortName = "";//扫码枪临时端口
        int ScannerBaudRate = 9600;//扫码枪临时波特率
        /// <summary>
        /// Main scanner, opened in UDI_BIND_Load from configuration. Its DataReceived handler feeds
        /// Sp_Receiving, and the split and auto-print buttons close and reopen its port around
        /// their windows.
        /// </summary>
        private ScannerUtility scannerUtility = null;
        /// <summary>
        /// Second scanner, created only when a non-empty port is chosen; it stays null otherwise,
        /// which UDI_BIND_FormClosed checks before closing it.
        /// </summary>
        ScannerUtility scannerUtility2;
        public UDI_BIND()
        {
            InitializeComponent();
        }

        private void UDI_BIND_Load(object sender, EventArgs e)
        {
            lblshow.Text = "";
            // dj is the packing level, zsf the packing indicator digit compared with the third
            // character of each scan, and sl the item count at that level.
            dengji.Columns.Add("dj", Type.GetType("System.Int32"));
            dengji.Columns.Add("zsf", Type.GetType("System.Int32"));
            dengji.Columns.Add("sl", Type.GetType("System.Int32"));
            MaximizeBox = true;
            scannerUtility = new ScannerUtility();
            try
            {
                string[] s = SerialPort.GetPortNames();
                foreach (string item in s)
                {
                    cbPort.Items.Add(item);
                }
                cbPort.Text = ConfigurationManager.AppSettings["udi_pack_port"].ToString();
                string portname = cbPort.Text;
                // The saved dedicated port udi_pack_port wins. When it is empty, the general
                // ScannerPortName setting is used, with ScannerBaudRate in either case.
                if (portname == "") portname = ConfigurationManager.AppSettings["ScannerPortName"].ToString();
                string portrate = ConfigurationManager.AppSettings["ScannerBaudRate"].ToString();
                scannerUtility.SerialPortValue(portname, Convert.ToInt32(portrate));
                // A port that fails to open without throwing leaves the page with no scan handler
                // and no message. A missing setting (ToString on null) or non-numeric baud text
                // throws and lands in the catch below.
                if (scannerUtility.Open())
                {
                    scannerUtility.serialPort.DataReceived += SerialPort1_DataReceived;
                }
            }
            catch
            {
                ShowErrorDialog("请先配置扫描枪！");
            }

            // These run outside the try, so a database connection error here escapes the load
            // handler.
            addTable();
            //增加日期和人员
            addTableColumn();
            uiComboBox_PortName.Items.Clear();
            // The empty first entry keeps the second scanner off. Selecting index 0 gives empty
            // text, and uiComboBox_PortName_SelectedIndexChanged returns on that.
            uiComboBox_PortName.Items.Add("");
            string[] allCOMs = scannerUtility.GetComName();
            for (int i = 0; i < allCOMs.Length; i++)
            {
                uiComboBox_PortName.Items.Add(allCOMs[i]);
            }
            uiComboBox_PortName.SelectedIndex = 0;//设置选择第0行
        }

        /// <summary>
        /// Opens a second scanner on the chosen port at ScannerBaudRate and routes its data through
        /// Sp_Receiving2, so both scanners feed packing.
        /// </summary>
        private void uiComboBox_PortName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (uiComboBox_PortName.Text == "") return;
            ScannerPortName = uiComboBox_PortName.Text;
            scannerUtility2 = new ScannerUtility();
            try
            {
                scannerUtility2.SerialPortValue(ScannerPortName, Convert.ToInt32(ScannerBaudRate.ToString()));
                if (scannerUtility2.Open())
                {
                    scannerUtility2.serialPort.DataReceived += SerialPort2_DataReceived;
                }
            }
            catch
            {
                ShowErrorDialog("请先配置扫描枪2！");
            }
        }
        /// <summary>
        /// DataReceived is raised on a serial-port worker thread; BeginInvoke moves the read onto
        /// the UI thread, where the tree and labels may be touched.
        /// </summary>
        private void SerialPort2_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            this.BeginInvoke(new EventHandler(Sp_Receiving2));
        }
        /// <summary>
        /// Same steps as Sp_Receiving, but reading from scannerUtility2.
        /// </summary>
        private void Sp_Receiving2(object sender, EventArgs e)
        {
            string strIncoming = "";
            string recstr = "";
            if (scannerUtility2.serialPort.BytesToRead > 0)
            {
                // Waiting 100 ms on the UI thread lets the rest of a scan arrive, so one
                // ReadExisting normally returns the whole code. Anything that comes in after the
                // read is dropped by DiscardInBuffer.
                Thread.Sleep(100);
                strIncoming = scannerUtility2.serialPort.ReadExisting().ToString();
                scannerUtility2.serialPort.DiscardInBuffer();//清空接收缓冲区
                string incoming = strIncoming.Replace(" ", "").Replace(("\n"), "").Replace(("\r"), "");//解决不同品牌扫描枪不同回车问题
                //二维霍尼韦尔数据条码扫描枪会识别条码类型[)>0630P1Y220336E7YD1T;53BA,这个做转换
                if (AnalysisUDI.HasScanPrefix(incoming))
                {
                    // All after the first colon is kept. This handles scanners that put a symbology
                    // prefix in front of the data; a colon that opens "://" (the link in AI 91) is
                    // part of the code.
                    incoming = incoming.Split(new[] { ':' }, 2)[1];
                }
                // The cleaned code is shown in TextBox3 even when no level is set, so it can be
                // queried with Enter.
                TextBox3.Text = incoming;
                // lblshow is filled only by btnok, so a non-empty label means at least one level
                // has been entered.
                if (lblshow.Text != "")
                {
                    packing(incoming);
                }
                else
                {
                    ShowWarningTip("请先确定关联关系！");
                }

            }
        }
        #region Method

        /// <summary>
        /// Creates bind_his (one row per binding, keyed by bind_id) and bind_his_detail (one row
        /// per inner code per binding) when they are missing. Both statements go in one command,
        /// and IF NOT EXISTS leaves existing tables untouched on later loads.
        /// </summary>
        void addTable()
        {
            using (MySqlConnection mysqlconnection = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                mysqlconnection.Open();
                // 创建查询语句
                string query = "CREATE TABLE IF NOT EXISTS bind_his (bind_id VARCHAR(20) NOT NULL, udi_parent VARCHAR(50) NOT NULL, create_user_id VARCHAR(20) NOT NULL, create_time DATETIME NOT NULL, PRIMARY KEY (bind_id));" +
                    "CREATE TABLE IF NOT EXISTS bind_his_detail (bind_id VARCHAR(20) NOT NULL, udi VARCHAR(50) NOT NULL, PRIMARY KEY (bind_id, udi));";

                // 创建 MySqlCommand 对象
                using (MySqlCommand sqlCommand = new MySqlCommand(query, mysqlconnection))
                {
                    // 执行查询语句
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Adds the binding date (glrq), binder (glr) and parent-code columns to udi_udi_sc_detail
        /// when absent, looking only at the current schema; UpdateBindings and the queries below
        /// read and write them.
        /// </summary>
        void addTableColumn()
        {
            MySqlConnection mysqlconnection = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
            MySqlCommand mySqlCommand = new MySqlCommand();
            mySqlCommand.CommandText = "SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE table_schema = DATABASE() AND table_name = 'udi_udi_sc_detail'";
            mySqlCommand.Connection = mysqlconnection;
            mysqlconnection.Open();
            List<string> columns = new List<string>();
            MySqlDataReader reader = mySqlCommand.ExecuteReader();
            while (reader.Read())
            {
                columns.Add(reader.GetString(0));
            }
            // The reader must be closed before the same connection can run the ALTER statements.
            reader.Close();
            if (!columns.Contains("udi_udi_sc_detail_glrq"))
            {
                mySqlCommand.CommandText = "ALTER TABLE udi_udi_sc_detail ADD udi_udi_sc_detail_glrq datetime NULL DEFAULT NULL";
                mySqlCommand.ExecuteNonQuery();
            }
            if (!columns.Contains("udi_udi_sc_detail_glr"))
            {
                mySqlCommand.CommandText = "ALTER TABLE udi_udi_sc_detail ADD udi_udi_sc_detail_glr varchar(10) NULL DEFAULT NULL";
                mySqlCommand.ExecuteNonQuery();
            }
            if (!columns.Contains("udi_udi_sc_detail_udi_parent"))
            {
                mySqlCommand.CommandText = "ALTER TABLE udi_udi_sc_detail ADD udi_udi_sc_detail_udi_parent varchar(100) NULL DEFAULT NULL";
                mySqlCommand.ExecuteNonQuery();
            }
            mysqlconnection.Close();
        }

        #endregion

        /// <summary>
        /// Same marshalling as SerialPort2_DataReceived, for the main scanner.
        /// </summary>
        private void SerialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            this.BeginInvoke(new EventHandler(Sp_Receiving));
        }

        private void Sp_Receiving(object sender, EventArgs e)
        {
            string strIncoming = "";
            string recstr = "";
            // A DataReceived event that finds nothing left to read does nothing.
            if (scannerUtility.serialPort.BytesToRead > 0)
            {
                Thread.Sleep(100);
                strIncoming = scannerUtility.serialPort.ReadExisting().ToString();
                scannerUtility.serialPort.DiscardInBuffer();//清空接收缓冲区
                string incoming = strIncoming.Replace(" ", "").Replace(("\n"), "").Replace(("\r"), "");//解决不同品牌扫描枪不同回车问题
                //二维霍尼韦尔数据条码扫描枪会识别条码类型[)>0630P1Y220336E7YD1T;53BA,这个做转换
                if (AnalysisUDI.HasScanPrefix(incoming))
                {
                    // All after the first colon is kept. This handles scanners that put a symbology
                    // prefix in front of the data; a colon that opens "://" (the link in AI 91) is
                    // part of the code.
                    incoming = incoming.Split(new[] { ':' }, 2)[1];
                }
                TextBox3.Text = incoming;
                if (lblshow.Text != "")
                {
                    packing(incoming);
                }
                else
                {
                    ShowWarningTip("请先确定关联关系！");
                }

            }
        }
        /// <summary>
        /// 开始包装
        /// </summary>
        /// <param name="strIncoming"></param>
        private void packing(string strIncoming)
        {
            //根据二级码优先 判断一下是否是重新扫描二维码
            if (cb222.Checked)
            {
                //判断saoma
                if (saoma == 0 && treeView1.Nodes[0].Text.Length == 1)
                {
                    //判断包装指示符
                    if (strIncoming.Substring(2, 1) == dengji.Rows[0]["zsf"].ToString())
                    {
                        // In outer-code-first mode, before any inner scan the root still shows the
                        // outer level number, which is one character only while that number is a
                        // single digit. So the first scan must be the outer code. The indicator is
                        // the character at index 2, compared as text with zsf, so only indicators
                        // 0 to 9 can match. A scan shorter than three characters makes Substring
                        // throw.
                        ShowErrorTip("请扫描二级码！");
                        return;
                    }
                    if (strIncoming.Substring(2, 1) != dengji.Rows[1]["zsf"].ToString())
                    {
                        ShowErrorTip("二级码包装指示符与设定不符！");
                        return;
                    }
                    // An outer code is accepted only when no row names it as parent. It replaces
                    // the level number in the root, so this block does not run again until
                    // updateNode rebuilds the tree.
                    if (OuterCodeIsFree(strIncoming))
                    {
                        treeView1.Nodes[0].Text = strIncoming;
                    }
                    else
                    {
                        ShowErrorTip("该二级码已关联！");
                        return;
                    }
                }
            }
            //判断是否超过包装数量
            if (saoma < Int32.Parse(dengji.Rows[0]["sl"].ToString()))
            {
                // While slots remain, only codes with the inner indicator are taken. With sl 3,
                // for example, the first three inner scans fill children 0, 1 and 2, and saoma
                // ends at 3.
                if (strIncoming.Substring(2, 1) == dengji.Rows[0]["zsf"].ToString())
                {
                    //判断码是否已扫描 可能不需要（重复结果数据库会拦截）
                    foreach (TreeNode item in treeView1.Nodes[0].Nodes)
                    {
                        // A repeat of a code already placed in this tree is turned away before the
                        // database is asked.
                        if (item.Text == strIncoming)
                        {
                            ShowErrorTip("该码已扫描！");
                            return;
                        }
                    }
                    //判断一级码是否已关联
                    if (InnerCodeIsFree(strIncoming))
                    {
                        // Only the serial number field UID_21 of the parsed code is read here.
                        UDIModel uDIModel = AnalysisUDI.AnalysisUDIString(strIncoming);
                        // An inner code with no serial number (AI 21) stands for the whole batch.
                        // It is written into every child slot, the count is filled in, and the
                        // quantity is remembered in isNoSN so UpdateBindings stores it as the
                        // proportion.
                        if (uDIModel.UID_21 == null)
                        {
                            for (int i = 0; i < Int32.Parse(dengji.Rows[0]["sl"].ToString()); i++)
                            {
                                treeView1.Nodes[0].Nodes[i].Text = strIncoming;
                            }
                            // Setting saoma to the full quantity ends the inner phase, so in the
                            // default mode the next scan is handled as the outer code.
                            saoma = Int32.Parse(dengji.Rows[0]["sl"].ToString());
                            isNoSN = saoma;
                            return;
                        }
                        else
                        {
                            treeView1.Nodes[0].Nodes[saoma].Text = strIncoming;
                            saoma++;
                        }
                    }
                    else
                    {
                        // InnerCodeIsFree has already shown why the code was refused.
                        return;
                    }

                }
                else
                {
                    // While slots remain, any other indicator is refused, outer codes included, so
                    // in the default mode all inner codes must come first.
                    ShowErrorTip("请先扫描一级码！");
                    return;
                }
            }
            else
            {
                //判断包装指示符
                if (strIncoming.Substring(2, 1) == dengji.Rows[0]["zsf"].ToString())
                {
                    // Inner quantity reached: the next scan must be the outer code, checked the
                    // same way as in outer-code-first mode.
                    ShowErrorTip("请扫描二级码！");
                    return;
                }
                if (strIncoming.Substring(2, 1) != dengji.Rows[1]["zsf"].ToString())
                {
                    ShowErrorTip("二级码包装指示符与设定不符！");
                    return;
                }
                if (OuterCodeIsFree(strIncoming))
                {
                    // The root text must hold the outer code before CheckBindDPI and UpdateBindings
                    // run, because both read it from the tree.
                    treeView1.Nodes[0].Text = strIncoming;
                    //到此开始关联
                    try
                    {
                        // DPI检查
                        if (CheckBindDPI())
                        {
                            // UpdateBindings runs only after every child passes CheckBindDPI. It
                            // rethrows history-write failures, and the catch below reports them.
                            UpdateBindings();
                            ShowSuccessTip("关联成功！");
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowErrorDialog("关联出错：" + ex);
                    }
                    // Whether the binding succeeded, failed the DPI check or threw, the tree is
                    // rebuilt with empty slots and the counter reset, so a refused set must be
                    // scanned again in full.
                    updateNode();
                    saoma = 0;
                }
                else
                {
                    ShowErrorTip("该二级码已关联！");
                    return;
                }

            }
            //二维码优先，三级结构绑定
            if(cb222.Checked) { 
            // In outer-code-first mode the root already holds the outer code, so binding happens
            // on the scan that fills the last slot with a serialised code; the no-serial path
            // returns earlier.
            if (saoma == Int32.Parse(dengji.Rows[0]["sl"].ToString()))
            {
                    //到此开始关联
                    try
                    {
                        // DPI检查
                        if (CheckBindDPI())
                        {
                            UpdateBindings();
                            ShowSuccessTip("关联成功！");
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowErrorDialog("关联出错：" + ex);
                    }
                    updateNode();
                    saoma = 0;
                }
            }
        }

        /// <summary>
        /// Looks up the scanned code in udi_udi_sc_detail. No row means the code is unknown here,
        /// and a non-empty parent column means it is already bound; either case shows a tip and
        /// returns false. ExecuteScalar reads only the first matching row.
        /// </summary>
        bool InnerCodeIsFree(string strIncoming)
        {
            using (MySqlConnection mysqlconnection = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                mysqlconnection.Open();
                MySqlCommand mySqlCommand = new MySqlCommand();
                mySqlCommand.Connection = mysqlconnection;
                // 已有上级码则不可再绑定
                mySqlCommand.CommandText = "SELECT udi_udi_sc_detail_udi_parent FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi = @udi";
                mySqlCommand.Parameters.AddWithValue("@udi", strIncoming);
                object temp = mySqlCommand.ExecuteScalar();
                if (temp == null)
                {
                    ShowErrorTip("该码不存在！");
                    return false;
                }
                if (!temp.IsEmpty())
                {
                    ShowErrorTip("该一级码已关联！");
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Checks every child slot against the outer code in the root. Both must share the same PI,
        /// and the DI pair must appear as outer and next-inner package in
        /// udi_download_di_devicepackage or else udi_di_devicepackage. The first mismatch shows a
        /// dialog and returns false, and any exception is reported the same way.
        /// </summary>
        bool CheckBindDPI()
        {
            SqlSugarClient db = new SqlSugarClient(
            new SqlSugar.ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            try
            {
                string parentUDI = treeView1.Nodes[0].Text;
                // The DI is the 14 characters after the first two, and the PI is everything after
                // that up to the first group separator U+001D. For "01" + a 14-digit DI +
                // "1725123110ABC" + GS + "21X", the PI is "1725123110ABC".
                string parentDI = parentUDI.Substring(2, 14);
                string parentPI = parentUDI.Substring(16).Split('\u001d')[0];
                TreeNodeCollection childUDIs = treeView1.Nodes[0].Nodes;
                //子UDI集合
                foreach (TreeNode childUDI in childUDIs)
                {
                    string childUDIValue = childUDI.Text;
                    string childDI = childUDIValue.Substring(2, 14);
                    string childPI = childUDIValue.Substring(16).Split('\u001d')[0];
                    #region PI检查
                    // In the no-serial case every child holds the same code, so the same pair is
                    // compared and queried once per slot.
                    if (parentPI != childPI)
                    {
                        ShowErrorDialog("PI格式不一致！\n二级码：" + parentUDI + "\n一级码：" + childUDIValue, false);
                        return false;
                    }
                    #endregion
                    #region DI是否存在上下级包装关系
                    // First() gives null when no row matches, which is what sends the lookup on to
                    // the second package table.
                    string DIResult = db.Queryable<udi_download_di_devicepackage>().Where(x => x.BZCPBS == parentDI && x.BZNHXYJBZCPBS == childDI).Select(it => it.BZCPBS).First();
                    if (DIResult == null)
                        DIResult = db.Queryable<udi_di_devicepackage>().Where(x => x.BZCPBS == parentDI && x.BZNHXYJBZCPBS == childDI).Select(it => it.BZCPBS).First();
                    if (DIResult == null)
                    {
                        ShowErrorDialog("DI不存在上下级包装关系！\n二级码：" + parentUDI + "\n一级码：" + childUDIValue, false);
                        return false;
                    }
                    #endregion
                }
                return true;
            }
            catch (Exception ex)
            {
                ShowErrorDialog("DPI检查失败：" + ex.Message, false);
                return false;
            }

        }

        /// <summary>
        /// An outer code is free when no udi_udi_sc_detail row names it as parent; the code need
        /// not exist as a row itself.
        /// </summary>
        bool OuterCodeIsFree(string strIncoming)
        {
            using (MySqlConnection mysqlconnection = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                mysqlconnection.Open();
                MySqlCommand mySqlCommand = new MySqlCommand();
                mySqlCommand.Connection = mysqlconnection;
                mySqlCommand.CommandText = "SELECT udi_udi_sc_detail_udi FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @parent";
                mySqlCommand.Parameters.AddWithValue("@parent", strIncoming);
                if (!mySqlCommand.ExecuteScalar().IsEmpty())
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }


        /// <summary>
        /// Writes the binding in two stages. First, each child row gets the parent code, time and
        /// user on a plain connection. Then a SqlSugar transaction adds the bind_his row, its
        /// detail rows and a log entry. The first stage is outside that transaction, so a history
        /// failure leaves the parent links in place, and the exception is rethrown to packing.
        /// </summary>
        void UpdateBindings()
        {
            //更新绑定时间和绑定人
            using (MySqlConnection mysqlconnection = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                mysqlconnection.Open();
                MySqlCommand mySqlCommand = new MySqlCommand();
                mySqlCommand.Connection = mysqlconnection;
                //获取绑定时间
                string bindTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                //获取绑定人
                string bindUser = ConfigurationManager.AppSettings["userName"].ToString();
                // The parameters are added once and reused; only @udi changes per child.
                mySqlCommand.Parameters.AddWithValue("@parent", treeView1.Nodes[0].Text);
                mySqlCommand.Parameters.AddWithValue("@glrq", bindTime);
                mySqlCommand.Parameters.AddWithValue("@glr", bindUser);
                mySqlCommand.Parameters.AddWithValue("@udi", "");
                foreach (TreeNode item in treeView1.Nodes[0].Nodes)
                {
                    mySqlCommand.Parameters["@udi"].Value = item.Text;
                    // In the no-serial case, one update of the shared code, carrying the quantity
                    // as proportion, covers the whole batch, and the loop stops after it. isNoSN
                    // is cleared so the next binding starts as serialised.
                    if (isNoSN != 0)
                    {
                        mySqlCommand.CommandText = "UPDATE udi_udi_sc_detail SET udi_udi_sc_detail_udi_parent = @parent, udi_udi_sc_detail_glrq = @glrq, udi_udi_sc_detail_glr = @glr, proportion = @proportion WHERE udi_udi_sc_detail_udi = @udi";
                        mySqlCommand.Parameters.AddWithValue("@proportion", isNoSN.ToString());
                        mySqlCommand.ExecuteNonQuery();
                        isNoSN = 0;
                        break;
                    }
                    else
                    {
                        mySqlCommand.CommandText = "UPDATE udi_udi_sc_detail SET udi_udi_sc_detail_udi_parent = @parent, udi_udi_sc_detail_glrq = @glrq, udi_udi_sc_detail_glr = @glr WHERE udi_udi_sc_detail_udi = @udi";
                        mySqlCommand.ExecuteNonQuery();
                    }

                }
            }

            SqlSugarClient db = new SqlSugarClient(
            new SqlSugar.ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            try
            {
                // The id is BD plus the time to the second, 16 characters in all. Two bindings in
                // the same second give the same bind_id, so the primary key makes the insert
                // throw, which rolls back and rethrows.
                string bindid = "BD" + DateTime.Now.ToString("yyyyMMddHHmmss");
                db.Ado.BeginTran();
                db.Insertable(new bind_his { bind_id = bindid, udi_parent = treeView1.Nodes[0].Text, create_user_id = ConfigurationManager.AppSettings["userName"].ToString(), create_time = DateTime.Now }).ExecuteCommand();
                List<bind_his_detail> details = new List<bind_his_detail>();
                foreach (TreeNode item in treeView1.Nodes[0].Nodes)
                {
                    // In the no-serial case every child node holds the same code; it is recorded once.
                    if (details.Exists(d => d.udi == item.Text)) continue;
                    details.Add(new bind_his_detail() { bind_id = bindid, udi = item.Text });
                }
                db.Insertable(details).ExecuteCommand();
                //日志统计
                string op_content = "UDI" + treeView1.Nodes[0].Text;
                //获取磁盘ID
                string disk_id = AttributeModule.getDiskId();
                // The log row records the outer code, the page title and the disk id from
                // AttributeModule, inside the same transaction as the history rows.
                db.Insertable(new Entitys.udi_log
                {
                    op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                    op_time = DateTime.Now,
                    page_name = this.Text,
                    disk_id = disk_id,
                    detail = op_content
                }).ExecuteCommand();
                db.Ado.CommitTran();
            }
            catch (Exception ex)
            {
                db.Ado.RollbackTran();
                throw;
            }
        }

        /// <summary>
        /// scannerUtility2 is null unless a second port was chosen, hence the check before closing
        /// it.
        /// </summary>
        private void UDI_BIND_FormClosed(object sender, FormClosedEventArgs e)
        {
            scannerUtility.serialPort.Close();
            if (scannerUtility2 != null && scannerUtility2.serialPort.IsOpen)
                scannerUtility2.serialPort.Close();
            this.Dispose();
        }

        /// <summary>
        /// Enter in TextBox3 asks uiButton1 to perform its click, which queries the bindings of the
        /// code shown.
        /// </summary>
        private void TextBox3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                uiButton1.PerformClick();//当点下回车 触发关联查询按钮事件
            }
        }

        /// <summary>
        /// Appends one packing level to dengji. The first row entered becomes the inner level (row
        /// 0) and the second the outer level (row 1), which updateNode and packing read; the second
        /// must have quantity 1. For example, level 1 / indicator 0 / quantity 10, then level 2 /
        /// indicator 1 / quantity 1, builds one outer slot over ten inner slots.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            if (txtshuliang.Value == 0)
            {
                ShowErrorTip("包装数量必须大于0！");
                return;
            }
            // Once three rows exist, a further level is refused without a message; only rows 0 and
            // 1 are read elsewhere.
            if (dengji.Rows.Count > 2)
            {
                return;
            }
            if (dengji.Rows.Count == 1)
            {
                if (txtshuliang.Value != 1)
                {
                    ShowErrorTip("二级包装数量必须为1！");
                    return;
                }
            }
            // The duplicate-level check runs after the row is built but before it is added, so a
            // refused row leaves dengji unchanged.
            DataRow row = dengji.NewRow();
            row["dj"] = txtdengji.Value;
            row["zsf"] = txtzsf.Value;
            row["sl"] = txtshuliang.Value;
            for (int i = 0; i < dengji.Rows.Count; i++)
            {
                if (Convert.ToInt32(dengji.Rows[i]["dj"]) == txtdengji.Value)
                {
                    ShowErrorTip("包装等级已存在！");
                    return;
                }
            }
            dengji.Rows.Add(row);
            // lblshow gains one segment per level; the scan handlers test only whether it is
            // non-empty.
            lblshow.Text += "等级：" + row["dj"].ToString() + ";";
            lblshow.Text += "指示符：" + row["zsf"].ToString() + ";";
            lblshow.Text += "数量：" + row["sl"].ToString() + ";———";

        }

        /// <summary>
        /// Toggles between confirming and clearing the levels. Confirming needs at least two rows,
        /// locks btnok and builds the tree. Clearing empties dengji, the label and the tree and
        /// resets both counters.
        /// </summary>
        private void btnokok_Click(object sender, EventArgs e)
        {
            if (btnokok.Text == "确定等级")
            {
                if (dengji.Rows.Count >= 2)
                {
                    btnok.Enabled = false;
                    btnokok.Text = "清空";
                    updateNode();
                }
                else
                {
                    ShowErrorTip("请先确定关联关系！");
                    return;
                }
            }
            else
            {
                btnok.Enabled = true;
                btnokok.Text = "确定等级";
                lblshow.Text = "";
                dengji.Rows.Clear();
                treeView1.Nodes.Clear();
                saoma = 0;
                isNoSN = 0;
            }
        }
        //更新      
        void updateNode()
        {
            // The root text is the outer level number until packing replaces it with the outer
            // code. There is one child per inner item, named level-index, e.g. 1-1 to 1-10, and
            // packing overwrites each child's text with a scanned code.
            treeView1.Nodes.Clear();
            TreeNode tn = new TreeNode();
            tn.Text = dengji.Rows[1]["dj"].ToString();
            tn.Tag = dengji.Rows[1]["dj"].ToString();
            treeView1.Nodes.Add(tn);
            for (int i = 0; i < Convert.ToInt32(dengji.Rows[0]["sl"]); i++)
            {
                TreeNode tnchild = new TreeNode();
                tnchild.Text = dengji.Rows[0]["dj"].ToString() + "-" + (i + 1).ToString();
                tnchild.Tag = dengji.Rows[0]["dj"].ToString();
                tn.Nodes.Add(tnchild);
            }
            treeView1.ExpandAll();
        }
        //查询关联关系
        private void uiButton1_Click(object sender, EventArgs e)
        {
            //先清空listBox1
            listBox1.Nodes.Clear();
            // Climbs from the code in TextBox3 to its top ancestor, at most two levels up, then
            // lists that code's children and grandchildren in listBox1. If inner code A is bound
            // to B and B to C, the tree shows C, its children including B, and their children
            // including A.
            using (MySqlConnection mysqlconnection = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                mysqlconnection.Open();
                MySqlCommand mySqlCommand = new MySqlCommand();
                mySqlCommand.Connection = mysqlconnection;
                string prefix = TextBox3.Text;
                mySqlCommand.CommandText = "SELECT udi_udi_sc_detail_udi_parent FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi = @udi";
                mySqlCommand.Parameters.Clear();
                mySqlCommand.Parameters.AddWithValue("@udi", prefix);
                // ExecuteScalar runs twice here, once to test for a parent and once to read it.
                if (!mySqlCommand.ExecuteScalar().IsEmpty())
                    prefix = mySqlCommand.ExecuteScalar().ToString();
                mySqlCommand.CommandText = "SELECT udi_udi_sc_detail_udi_parent FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi = @udi";
                mySqlCommand.Parameters.Clear();
                mySqlCommand.Parameters.AddWithValue("@udi", prefix);
                if (!mySqlCommand.ExecuteScalar().IsEmpty())
                    prefix = mySqlCommand.ExecuteScalar().ToString();
                TreeNode tn = new TreeNode();
                tn.Text = prefix;
                tn.Tag = prefix;
                mySqlCommand.CommandText = "SELECT udi_udi_sc_detail_udi FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @parent";
                mySqlCommand.Parameters.Clear();
                mySqlCommand.Parameters.AddWithValue("@parent", prefix);
                // The scalar only tests whether any child exists; the adapter then runs the same
                // query again to fetch every child row.
                if (!mySqlCommand.ExecuteScalar().IsEmpty())
                {
                    DataTable parametersdata = new DataTable();
                    MySqlDataAdapter temp = new MySqlDataAdapter(mySqlCommand);
                    temp.Fill(parametersdata);
                    foreach (DataRow row in parametersdata.Rows)
                    {
                        TreeNode tnchild = new TreeNode();
                        tnchild.Text = row[0].ToString();
                        tnchild.Tag = row[0].ToString();
                        tn.Nodes.Add(tnchild);
                        mySqlCommand.CommandText = "SELECT udi_udi_sc_detail_udi FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @parent";
                        mySqlCommand.Parameters.Clear();
                        mySqlCommand.Parameters.AddWithValue("@parent", row[0].ToString());
                        if (!mySqlCommand.ExecuteScalar().IsEmpty())
                        {
                            DataTable parametersdata2 = new DataTable();
                            MySqlDataAdapter temp2 = new MySqlDataAdapter(mySqlCommand);
                            temp2.Fill(parametersdata2);
                            foreach (DataRow row2 in parametersdata2.Rows)
                            {
                                TreeNode tnchild2 = new TreeNode();
                                tnchild2.Text = row2[0].ToString();
                                tnchild2.Tag = row2[0].ToString();
                                tnchild.Nodes.Add(tnchild2);
                            }
                        }

                    }
                }
                // The root node is added even when nothing was found, so an unknown code still
                // appears on its own.
                listBox1.Nodes.Add(tn);
                listBox1.ExpandAll();
            }
        }
        //点击复制
        private void listBox1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // 点击文本节点，复制文本到粘贴板
            string nodeText = e.Node.Text;
            // Clicking any node in the query tree copies its code to the clipboard.
            System.Windows.Forms.Clipboard.SetText(nodeText);
        }

        /// <summary>
        /// Flattens the query tree in listBox1 into three Excel columns (parent, code, child) in a
        /// new workbook that is then shown. A root with grandchildren gives one row per grandchild.
        /// A child without children gives a row with the root as code and that child as lower code.
        /// A lone root fills only the parent column.
        /// </summary>
        private void uiButton2_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
            app.SheetsInNewWorkbook = 1;
            app.Workbooks.Add(Type.Missing);
            Worksheet ws = (Worksheet)app.ActiveWorkbook.Worksheets[1];
            ws.Cells.EntireColumn.AutoFit();
            ws.Name = "信息表";
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("上级码");
            dataTable.Columns.Add("UDI码");
            dataTable.Columns.Add("下级码");
            foreach (TreeNode fuji in listBox1.Nodes)
            {
                if (fuji.Nodes.Count > 0)
                {
                    foreach (TreeNode zongji in fuji.Nodes)
                    {
                        if (zongji.Nodes.Count > 0)
                        {
                            foreach (TreeNode xiaoji in zongji.Nodes)
                            {
                                DataRow row = dataTable.NewRow();
                                row["上级码"] = fuji.Text;
                                row["UDI码"] = zongji.Text;
                                row["下级码"] = xiaoji.Text;
                                dataTable.Rows.Add(row);
                            }
                        }
                        else
                        {
                            DataRow row = dataTable.NewRow();
                            row["上级码"] = "";
                            row["UDI码"] = fuji.Text;
                            row["下级码"] = zongji.Text;
                            dataTable.Rows.Add(row);
                        }

                    }
                }
                else
                {
                    DataRow row = dataTable.NewRow();
                    row["上级码"] = fuji.Text;
                    row["UDI码"] = "";
                    row["下级码"] = "";
                    dataTable.Rows.Add(row);
                }
            }
            //写入表头
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                // Row 1 holds the headers, so data starts at row 2; Excel cell indexes are
                // 1-based.
                ws.Cells[1, i + 1] = dataTable.Columns[i].ColumnName;
            }
            //写入数据           
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                for (int j = 0; j < dataTable.Columns.Count; j++)
                {
                    ws.Cells[i + 2, j + 1] = dataTable.Rows[i][j].ToString();
                }
                ws.Cells[i + 2, 3] = dataTable.Rows[i][2].ToString();
            }
            app.Visible = true;
        }

        #region 常用操作
        private void btnExportPackRelation_Click(object sender, EventArgs e)
        {
            PACK_EXPORT pACK_EXPORT = new PACK_EXPORT();
            pACK_EXPORT.ShowDialog();
        }

        /// <summary>
        /// The main port is closed and unhooked while the modal split dialog is open, then reopened
        /// and rehooked when it returns. Unlike AUTO_BIND_PRINT_FormClosed, an Open failure here is
        /// not caught.
        /// </summary>
        private void btnSplitPackRelation_Click(object sender, EventArgs e)
        {
            scannerUtility.serialPort.Close();
            scannerUtility.serialPort.DataReceived -= SerialPort1_DataReceived;
            PACK_SPLIT pACK_SPLIT = new PACK_SPLIT();
            pACK_SPLIT.ShowDialog();
            scannerUtility.serialPort.Open();
            scannerUtility.serialPort.DataReceived += SerialPort1_DataReceived;
        }

        private void btnViewBindHis_Click(object sender, EventArgs e)
        {
            VIEW_BIND_HIS vIEW_BIND_HIS = new VIEW_BIND_HIS();
            vIEW_BIND_HIS.ShowDialog();
        }

        /// <summary>
        /// The auto-bind print window is modeless, so the main port stays closed until that
        /// window's FormClosed event reopens it in AUTO_BIND_PRINT_FormClosed; errors in either
        /// step are swallowed.
        /// </summary>
        private void btnAutoBindPrint_Click(object sender, EventArgs e)
        {
            try
            {
                scannerUtility.serialPort.Close();
                scannerUtility.serialPort.DataReceived -= SerialPort1_DataReceived;
                //创建事件，触发时再打开SerialPort进行通信
                AUTO_BIND_PRINT aUTO_BIND_PRINT = new AUTO_BIND_PRINT();
                aUTO_BIND_PRINT.FormClosed += AUTO_BIND_PRINT_FormClosed;
                aUTO_BIND_PRINT.Show();
            }
            catch (Exception)
            {
                return;
            }
        }
        private void AUTO_BIND_PRINT_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                scannerUtility.serialPort.Open();
                scannerUtility.serialPort.DataReceived += SerialPort1_DataReceived;
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Saves the cbPort choice as udi_pack_port in the application's config file; UDI_BIND_Load
        /// reads it only when the page opens, hence the tip. The key must already exist, since
        /// Settings gives null for a missing one.
        /// </summary>
        private void btnSetPort_Click(object sender, EventArgs e)
        {
            Configuration cFA = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            cFA.AppSettings.Settings["udi_pack_port"].Value = cbPort.Text;
            //专用端口配置为修改后的内容
            cFA.Save(ConfigurationSaveMode.Modified);
            //自动调用Configuration的Save方法，刷新配置，将其覆盖到appSettings配置中
            ConfigurationManager.RefreshSection("appSettings");
            ShowSuccessTip("配置成功,下次打开界面生效", 10000);
        }
        #endregion

        /// <summary>
        /// Copies every locally bound row of udi_udi_sc_detail to the company's sync database. The
        /// user's company is looked up in the management database; its pack_database serves as a
        /// connection string and pack_datatable as the target table name. Rows are loaded into a
        /// fresh _new table and swapped in by RENAME, so the target is replaced whole rather than
        /// merged.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            //从管理库获取同步地址
            SqlSugarClient dbZL = new SqlSugarClient(
            new SqlSugar.ConnectionConfig()
            {
                ConnectionString = ServerInfo.GetAddress(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            //获取企业编号
            string currentUserName = ConfigurationManager.AppSettings["UserName"].ToString();
            // A user with no company, or a company id with no row, leaves company null, and the
            // check below then throws.
            int? userCompanyId = dbZL.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == currentUserName).Select(it => it.udi_cer_userinfo_companyid).First();
            udi_cer_company company = dbZL.Queryable<udi_cer_company>().Where(it => it.udi_cer_company_id == userCompanyId).First();
            if (company.pack_database == null || company.pack_database == "" || company.pack_datatable == null || company.pack_datatable == "")
            {
                ShowErrorTip("请先配置同步数据库信息！");
                return;
            }
            string asUDIDatabase = company.pack_database;
            string asUDITableName = company.pack_datatable;
            //本地库
            SqlSugarClient db = new SqlSugarClient(
            new SqlSugar.ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            //同步表
            SqlSugarClient dbUDI = new SqlSugarClient(
            new SqlSugar.ConnectionConfig()
            {
                ConnectionString = asUDIDatabase,
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
          try
            {
                ShowWaitForm("正在同步数据...");
                // The rows go into a new table that takes the target table's place only once all are in;
                // MySQL commits at each DROP, CREATE and RENAME, so the rollback below cannot undo them.
                dbUDI.Ado.BeginTran();
                dbUDI.Ado.ExecuteCommand($"DROP TABLE IF EXISTS {asUDITableName}_old");
                dbUDI.Ado.ExecuteCommand($"DROP TABLE IF EXISTS `{asUDITableName}_new`; CREATE TABLE `{asUDITableName}_new`  (`udi_udi_sc_detail_id` bigint(20) NOT NULL AUTO_INCREMENT,`udi_udi_sc_detail_code` varchar(20) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL COMMENT '单号',`udi_udi_sc_detail_01` varchar(20) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL COMMENT '01',`udi_udi_sc_detail_11` date NULL DEFAULT NULL COMMENT '生产日期',`udi_udi_sc_detail_17` date NULL DEFAULT NULL COMMENT '失效日期',`udi_udi_sc_detail_10` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL COMMENT '批号',`udi_udi_sc_detail_21` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL COMMENT '序列号',`udi_udi_sc_detail_udi` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL COMMENT 'udi',`udi_udi_sc_detail_print_count` int(11) UNSIGNED ZEROFILL NULL DEFAULT NULL COMMENT '打印次数',`udi_udi_sc_detail_reprint_count` int(11) NOT NULL,`udi_udi_sc_detail_glrq` datetime(0) NULL DEFAULT NULL,`udi_udi_sc_detail_glr` varchar(10) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`udi_udi_sc_detail_udi_parent` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`proportion` int(10) NULL DEFAULT NULL,`callback_flag` tinyint(1) NULL DEFAULT 0,`exdata_1` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`exdata_2` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`camera_flag` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`camera_user` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`camera_time` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`outlabel_print_count` int(11) NULL DEFAULT NULL,PRIMARY KEY(`udi_udi_sc_detail_id`) USING BTREE) ENGINE = InnoDB AUTO_INCREMENT = 380031 CHARACTER SET = utf8mb4 COLLATE = utf8mb4_general_ci ROW_FORMAT = Dynamic;");
                //批量插入数据，1000一插
                ISugarQueryable<udi_udi_sc_detail> queryable=db.Queryable<udi_udi_sc_detail>().Where(x=>x.udi_udi_sc_detail_udi_parent!=null&&x.udi_udi_sc_detail_udi_parent!="");
                // Only rows with a non-empty parent are counted and copied.
                int total = queryable.Count();
                // Pages of 1000 rows, with i running from 0 to total / 1000: 2500 rows give pages
                // 0, 1 and 2, and 2000 rows give a third, empty page.
                for (int i = 0; i <= total / 1000; i++)
                {
                    var queryList = queryable.Skip(i * 1000).Take(1000).ToList();
                    dbUDI.Insertable(queryList).AS(asUDITableName + "_new").ExecuteCommand();
                }
                // CREATE ... LIKE gives the first sync a table to rename away. RENAME swaps both
                // names in one statement, and then the previous contents are dropped.
                dbUDI.Ado.ExecuteCommand($"CREATE TABLE IF NOT EXISTS `{asUDITableName}` LIKE `{asUDITableName}_new`; RENAME TABLE `{asUDITableName}` TO `{asUDITableName}_old`, `{asUDITableName}_new` TO `{asUDITableName}`; DROP TABLE `{asUDITableName}_old`");
                dbUDI.Ado.CommitTran();
                HideWaitForm();
                ShowSuccessTip("同步成功，总数量"+total.ToString());
            }
            catch (Exception ex)
            {
                // After a failure a _new table may remain; the next sync drops it before
                // recreating it.
                dbUDI.Ado.RollbackTran();
                HideWaitForm();
                ShowErrorTip("同步失败：" + ex.Message);
            }
        }
    }
}
