/*
 * Pairs inner UDI codes with an outer packaging code as scans arrive from serial barcode scanners,
 * and records each pairing in the MySQL table udi_udi_sc_detail and in history and log tables. The
 * operator first enters two packaging levels into the dengji table (the inner level with its
 * indicator and count, then the outer level with count 1) and confirms them; updateNode then draws
 * an empty tree of slots. Each scan goes from a DataReceived handler to Sp_Receiving or
 * Sp_Receiving2 and then to packing, which fills slots and, once a set is complete, runs
 * CheckBindDPI and then UpdateBindings. The dengji table, the saoma slot counter and isNoSN are
 * shared across these steps, and the clear button resets them. The page also looks up existing
 * hierarchies for a typed code, exports them to Excel, pauses the main scanner port while some
 * child windows are open, and copies all linked rows to another database.
 */
using HZH_Controls;
using MySql.Data.MySqlClient;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Forms;
using CYVEZO.Utilities;

namespace CYVEZO
{
    public partial class UDI_SMGL : Sunny.UI.UIPage
    {
        /// <summary>
        /// Main scanner, opened in pd_packing_Load from the udi_pack_port setting, or from
        /// ScannerPortName when that setting is empty. Its port is closed and reopened around the
        /// split window and the auto-bind-print window.
        /// </summary>
        private ScannerUtility scannerUtility;

        /// <summary>
        /// Optional second scanner, chosen in uiComboBox_PortName. It stays null until a non-empty
        /// port is picked, which is why FormClosed checks it before closing it.
        /// </summary>
        private ScannerUtility scannerUtility2;
        public UDI_SMGL()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Nonzero only after a code without a serial number has filled every inner slot. It holds
        /// the inner count, which UpdateBindings writes as proportion on a single row before
        /// resetting it to 0.
        /// </summary>
        private int isNoSN = 0;
        /// <summary>
        /// Port and baud for the second scanner; the baud is never read from configuration, so that
        /// scanner always runs at 9600.
        /// </summary>
        private string ScannerPortName = "";//扫描枪端口
        private int ScannerBaudRate = 9600;
        /// <summary>
        /// Packaging levels entered with btnok. Row 0 is the first level added and is treated as
        /// the inner level; its indicator zsf and count sl drive packing. Row 1 is the outer level,
        /// whose count must be 1.
        /// </summary>
        private DataTable dengji = new DataTable();
        /// <summary>
        /// Number of inner slots filled in the current set, used as the next child index in
        /// treeView1. It is reset to 0 after each binding attempt and by the clear button.
        /// </summary>
        private int saoma = 0;
        private void pd_packing_Load(object sender, EventArgs e)
        {
            //初始化
            lblshow.Text = "";

            // The column schema is built here, not in the field initializer, so these lines must
            // run before btnok adds any row.
            dengji.Columns.Add("dj", Type.GetType("System.Int32"));
            dengji.Columns.Add("zsf", Type.GetType("System.Int32"));
            dengji.Columns.Add("sl", Type.GetType("System.Int32"));


            MaximizeBox = true;

            scannerUtility = new ScannerUtility();

            try
            {
                string[] ports = SerialPort.GetPortNames();
                foreach (string port in ports)
                {
                    cbPort.Items.Add(port);
                }

                // udi_pack_port, written by btnSetPort_Click, takes precedence, and an empty value
                // falls back to the general ScannerPortName setting. A missing key makes ToString
                // throw, which lands in the catch below with the same message as a failed setup.
                cbPort.Text = ConfigurationManager.AppSettings["udi_pack_port"].ToString();
                string portName = cbPort.Text;
                if (portName == "") portName = ConfigurationManager.AppSettings["ScannerPortName"].ToString();
                string scannerPortName = portName;
                string scannerBaudRate = ConfigurationManager.AppSettings["ScannerBaudRate"].ToString();

                scannerUtility.SerialPortValue(scannerPortName, Convert.ToInt32(scannerBaudRate));
                // The receive handler is attached only when Open reports success. With a bad port
                // the page still loads, but no scans arrive from this scanner.
                if (scannerUtility.Open())
                {
                    // 给串口注册接收事件
                    scannerUtility.serialPort.DataReceived += new SerialDataReceivedEventHandler(SerialPort1_DataReceived);
                }
            }
            catch
            {
                ShowErrorDialog("请先配置扫描枪！");
            }

            // Schema setup runs outside the try, so an unreachable database stops the load with an
            // exception instead of a dialog.
            addTable();
            addTableColumn();

            //添加端口号

            uiComboBox_PortName.Items.Clear();

            // The leading empty entry is selected below so that no second scanner is opened at
            // startup; the change handler returns on empty text.
            uiComboBox_PortName.Items.Add("");

            var portList = scannerUtility.GetComName();
            for (int i = 0; i < portList.Length; i++)
            {
                uiComboBox_PortName.Items.Add(portList[i]);
            }
            uiComboBox_PortName.SelectedIndex = 0;
        }
        private void uiComboBox_PortName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (uiComboBox_PortName.Text == "") return;
            ScannerPortName = uiComboBox_PortName.Text;//扫描枪端口
            // A new ScannerUtility is created on each non-empty selection, using the fixed
            // ScannerBaudRate rather than the configured baud.
            scannerUtility2 = new ScannerUtility();

            try
            {
                string scannerPortName = ScannerPortName;
                string scannerBaudRate = ScannerBaudRate.ToString();

                scannerUtility2.SerialPortValue(scannerPortName, Convert.ToInt32(scannerBaudRate));
                if (scannerUtility2.Open())
                {
                    // 给串口注册接收事件
                    scannerUtility2.serialPort.DataReceived += new SerialDataReceivedEventHandler(SerialPort2_DataReceived);
                }
            }
            catch
            {
                ShowErrorDialog("请先配置扫描枪2！");
            }
        }
        private void SerialPort2_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived runs on a thread-pool thread. BeginInvoke moves the read onto the UI
            // thread because Sp_Receiving2 touches TextBox3, the tree and the tips.
            BeginInvoke(new EventHandler(Sp_Receiving2));//实现实时显示
        }
        private void Sp_Receiving2(object sender, EventArgs e)
        {
            string strIncoming = "";
            if (scannerUtility2.serialPort.BytesToRead > 0)
            {
                // The 100 ms pause on the UI thread lets the rest of a scan reach the buffer
                // before ReadExisting, and DiscardInBuffer drops whatever came in meanwhile, so
                // one event yields one code. Bytes that arrive later are either discarded or read
                // as a separate scan.
                Thread.Sleep(100);
                strIncoming = Convert.ToString(scannerUtility2.serialPort.ReadExisting());//读取串口中字符串
                scannerUtility2.serialPort.DiscardInBuffer();//清空串口内容
                strIncoming = strIncoming.Replace(" ", "").Replace("\n", "").Replace("\r", "");
                // All after the first colon is kept; a colon that opens "://" (the link in AI 91) is
                // part of the code.
                if (AnalysisUDI.HasScanPrefix(strIncoming))  //海康二维码扫描有:分隔符
                {
                    strIncoming = strIncoming.Split(new[] { ':' }, 2)[1];
                }

                TextBox3.Text = strIncoming;//显示出来

                // lblshow is filled only by btnok and emptied by the clear branch of btnokok, so
                // it serves as the check that levels have been entered.
                if (lblshow.Text != "")
                {
                    packing(strIncoming);
                }
                else
                {
                    ShowWarningTip("请先确定关联关系！");
                }
            }
        }
        /// <summary>
        /// Creates the history tables if they are absent: bind_his holds one row per binding keyed
        /// by bind_id, and bind_his_detail holds one row per inner code. Both statements run in a
        /// single command, and UpdateBindings writes to both tables.
        /// </summary>
        private void addTable()
        {
            // 创建MySQL连接
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                conn.Open();

                // 创建表的SQL语句
                string sql = @"CREATE TABLE IF NOT EXISTS bind_his (bind_id VARCHAR(20) NOT NULL, udi_parent VARCHAR(50) NOT NULL, create_user_id VARCHAR(20) NOT NULL, create_time DATETIME NOT NULL, PRIMARY KEY (bind_id));CREATE TABLE IF NOT EXISTS bind_his_detail (bind_id VARCHAR(20) NOT NULL, udi VARCHAR(50) NOT NULL, PRIMARY KEY (bind_id, udi));";

                // 创建MySQL命令对象
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    // 执行SQL语句
                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Adds the three linking columns (date, user, parent code) to udi_udi_sc_detail when the
        /// table lacks them. It reads the table's column list from information_schema for the
        /// current database, so once the columns exist, running this on every load changes nothing.
        /// </summary>
        private void addTableColumn()
        {
            MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
            MySqlCommand cmd = new MySqlCommand();
            cmd.CommandText = "SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE table_schema = DATABASE() AND table_name = 'udi_udi_sc_detail'";
            cmd.Connection = conn;
            conn.Open();

            List<string> columnNames = new List<string>();
            MySqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                columnNames.Add(reader.GetString(0));
            }
            // The reader must be closed before the same connection can run the ALTER statements.
            reader.Close();

            if (!columnNames.Contains("udi_udi_sc_detail_glrq"))
            {
                cmd.CommandText = "ALTER TABLE udi_udi_sc_detail ADD udi_udi_sc_detail_glrq datetime NULL DEFAULT NULL";
                cmd.ExecuteNonQuery();
            }

            if (!columnNames.Contains("udi_udi_sc_detail_glr"))
            {
                cmd.CommandText = "ALTER TABLE udi_udi_sc_detail ADD udi_udi_sc_detail_glr varchar(10) NULL DEFAULT NULL";
                cmd.ExecuteNonQuery();
            }

            if (!columnNames.Contains("udi_udi_sc_detail_udi_parent"))
            {
                cmd.CommandText = "ALTER TABLE udi_udi_sc_detail ADD udi_udi_sc_detail_udi_parent varchar(100) NULL DEFAULT NULL";
                cmd.ExecuteNonQuery();
            }

            conn.Close();
        }
        private void SerialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Same hand-off to the UI thread as SerialPort2_DataReceived, for the main scanner.
            BeginInvoke(new EventHandler(Sp_Receiving));//实现实时显示
        }

        // 实时显示
        private void Sp_Receiving(object sender, EventArgs e)
        {
            // Same cleanup, prefix split and dispatch as Sp_Receiving2, but reading from the main
            // scanner's port.
            string strIncoming = "";
            if (scannerUtility.serialPort.BytesToRead > 0)
            {
                Thread.Sleep(100);
                strIncoming = Convert.ToString(scannerUtility.serialPort.ReadExisting());//读取串口中字符串
                scannerUtility.serialPort.DiscardInBuffer();//清空串口内容
                strIncoming = strIncoming.Replace(" ", "").Replace("\n", "").Replace("\r", "");
                if (AnalysisUDI.HasScanPrefix(strIncoming))  //海康二维码扫描有:分隔符
                {
                    strIncoming = strIncoming.Split(new[] { ':' }, 2)[1];
                }
                TextBox3.Text = strIncoming;//显示出来
                if (lblshow.Text != "")
                {
                    packing(strIncoming);
                }
                else
                {
                    ShowWarningTip("请先确定关联关系！");
                }
            }
        }
        /// <summary>
        /// Places one scanned code into the slot tree and completes the binding when a set is full.
        /// The kind of code is told by its third character: for a code that begins with AI 01 this
        /// is the first digit of the 14-digit DI, and it is compared with the zsf of row 0 (inner)
        /// and row 1 (outer). Without cb222, inner codes come first and the outer code closes the
        /// set; with cb222, the outer code may be scanned first and the set closes on the last
        /// inner code. A code shorter than three characters makes Substring throw.
        /// </summary>
        private void packing(string strIncoming)
        {
            //外部是二级码
            if (cb222.Checked)
            {
                // The outer-first path applies only before any inner code and while the root still
                // holds the level number written by updateNode, which is recognised by its length
                // of 1.
                if (saoma == 0 && treeView1.Nodes[0].Text.Length == 1)
                {
                    if (strIncoming.Substring(2, 1) == dengji.Rows[0]["zsf"].ToString())
                    {
                        ShowErrorTip("请扫描二级码！");
                        return;
                    }
                    else
                    {
                        if (strIncoming.Substring(2, 1) != dengji.Rows[1]["zsf"].ToString())
                        {
                            ShowErrorTip("二级码包装指示符与设定不符！");
                            return;
                        }
                        else
                        {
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
                }
            }
            // Inner phase: while fewer than sl slots are filled, only codes whose indicator
            // matches row 0 are accepted. Each must be new to this set and have no parent in the
            // database.
            if (saoma < int.Parse(dengji.Rows[0]["sl"].ToString()))
            {
                if (strIncoming.Substring(2, 1) == dengji.Rows[0]["zsf"].ToString())
                {
                    foreach (TreeNode j in treeView1.Nodes[0].Nodes)
                    {
                        if (j.Text == strIncoming)
                        {
                            ShowErrorTip("该码已扫描！");
                            return;
                        }
                    }
                    if (InnerCodeIsFree(strIncoming))
                    {
                        var info = AnalysisUDI.AnalysisUDIString(strIncoming);
                        // A code with no serial (UID_21) fills every inner slot at once, because
                        // one code stands for the whole quantity. isNoSN records that count so
                        // UpdateBindings writes a single row with a proportion.
                        if (info.UID_21 == null)
                        {
                            // Example: with sl = 10, one serial-less code fills all 10 child
                            // nodes, saoma and isNoSN both become 10, and the next scan goes to
                            // the outer-code branch below.
                            for (int i = 0; i < int.Parse(dengji.Rows[0]["sl"].ToString()); i++)
                            {
                                treeView1.Nodes[0].Nodes[i].Text = strIncoming;
                            }
                            saoma = int.Parse(dengji.Rows[0]["sl"].ToString());
                            isNoSN = saoma;
                            return;
                        }
                        else
                        {
                            // saoma is the index of the next empty slot. updateNode created
                            // exactly sl children, so the index stays in range while the enclosing
                            // condition holds.
                            treeView1.Nodes[0].Nodes[saoma].Text = strIncoming;
                            saoma++;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    ShowErrorTip("请先扫描一级码！");
                    return;
                }
            }
            else
            {
                // Outer phase: all sl slots are full, so the code must carry row 1's indicator and
                // must not already be the parent of any row.
                if (strIncoming.Substring(2, 1) == dengji.Rows[0]["zsf"].ToString())
                {
                    ShowErrorTip("请扫描二级码！");
                    return;
                }
                else
                {
                    if (strIncoming.Substring(2, 1) != dengji.Rows[1]["zsf"].ToString())
                    {
                        ShowErrorTip("二级码包装指示符与设定不符！");
                        return;
                    }
                    else
                    {
                        if (OuterCodeIsFree(strIncoming))
                        {
                            // The root node now holds the outer code, which CheckBindDPI and
                            // UpdateBindings read from treeView1.Nodes[0].
                            treeView1.Nodes[0].Text = strIncoming;
                            try
                            {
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
                            // The tree is rebuilt and the counter reset whether or not the check
                            // passed or the write succeeded, so a rejected set must be scanned
                            // again from the first inner code.
                            updateNode();
                            saoma = 0;
                        }
                        else
                        {
                            ShowErrorTip("该二级码已关联！");
                            return;
                        }
                    }
                }
            }
            // In outer-first mode the binding is written as soon as the last inner slot fills,
            // with the outer code already in the root.
            if (cb222.Checked)
            {
                if (saoma == int.Parse(dengji.Rows[0]["sl"].ToString()))
                {
                    try
                    {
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
        /// Returns true only when the code exists in udi_udi_sc_detail and its parent column is
        /// empty. ExecuteScalar gives null when no row matches, which is reported as an unknown
        /// code; a row that already has a parent is reported as already linked. Connection or query
        /// failures propagate to the caller.
        /// </summary>
        private bool InnerCodeIsFree(string strIncoming)
        {
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;

                // 检查一级绑定二级有没有
                cmd.CommandText = "SELECT udi_udi_sc_detail_udi_parent FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi = @udi";
                cmd.Parameters.AddWithValue("@udi", strIncoming);
                object parent = cmd.ExecuteScalar();
                if (parent == null)
                {
                    ShowErrorTip("该码不存在！");
                    return false;
                }
                if (!Ext.IsEmpty(parent))
                {
                    ShowErrorTip("该一级码已关联！");
                    return false;
                }

                return true;
            }
        }
        /// <summary>
        /// Checks the filled tree against product data before anything is written. DI is the 14
        /// characters after the leading "01", and PI runs from position 16 up to the first GS
        /// separator. Example: "01" + DDDDDDDDDDDDDD + "10LOT1" + GS + "21S5" gives DI
        /// DDDDDDDDDDDDDD and PI "10LOT1". Every child must share the parent's PI, and the pair
        /// (parent DI, child DI) must be listed in one of two package tables. Any exception,
        /// including Substring on a short code, shows a dialog and returns false.
        /// </summary>
        private bool CheckBindDPI()
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            try
            {
                string dpi = treeView1.Nodes[0].Text;
                string di_parent = dpi.Substring(2, 14);
                string pi_parent = dpi.Substring(16).Split('\u001d')[0];
                foreach (TreeNode item in treeView1.Nodes[0].Nodes)
                {
                    string dis = item.Text;
                    string di = dis.Substring(2, 14);
                    string pi = dis.Substring(16).Split('\u001d')[0];
                    if (pi_parent != pi)
                    {
                        ShowErrorDialog("PI格式不一致！\n二级码：" + dpi + "\n一级码：" + dis);
                        return false;
                    }
                    // First() yields null when no row matches, so the second table is consulted
                    // only on a miss in udi_download_di_devicepackage.
                    var info = db.Queryable<udi_download_di_devicepackage>().Where(x => x.BZCPBS == di_parent && x.BZNHXYJBZCPBS == di).Select(it => it.BZCPBS).First();
                    if (info == null) info = db.Queryable<udi_di_devicepackage>().Where(x => x.BZCPBS == di_parent && x.BZNHXYJBZCPBS == di).Select(it => it.BZCPBS).First();
                    if (info == null)
                    {
                        ShowErrorDialog("DI不存在上下级包装关系！\n二级码：" + dpi + "\n一级码：" + dis);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorDialog("DPI检查失败：" + ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true when no row in udi_udi_sc_detail already names this code as its parent, so
        /// each outer code is bound at most once. Unlike InnerCodeIsFree, it does not require the
        /// outer code itself to exist in the table, and it shows no tip; packing shows the message.
        /// </summary>
        private bool OuterCodeIsFree(string strIncoming)
        {
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;

                // 二级关联码不能重复
                cmd.CommandText = "SELECT udi_udi_sc_detail_udi FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @parent";
                cmd.Parameters.AddWithValue("@parent", strIncoming);
                if (!Ext.IsEmpty(cmd.ExecuteScalar()))
                {
                    return false;
                }

                return true;
            }
        }
        /// <summary>
        /// Writes the binding in two stages. First, each child's row in udi_udi_sc_detail gets the
        /// parent, time and user through plain MySQL UPDATEs. Then one SqlSugar transaction adds
        /// the bind_his row, its bind_his_detail rows and a udi_log entry. The UPDATEs are outside
        /// that transaction, so rolling back the history stage leaves them in place. Exceptions
        /// reach packing, which shows them.
        /// </summary>
        private void UpdateBindings()
        {
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;
                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                string glr = ConfigurationManager.AppSettings["userName"].ToString(); ;
                cmd.Parameters.AddWithValue("@parent", treeView1.Nodes[0].Text);
                cmd.Parameters.AddWithValue("@glrq", time);
                cmd.Parameters.AddWithValue("@glr", glr);
                // @udi is added once and only its value changes per child, so the same command is
                // reused for every row.
                cmd.Parameters.AddWithValue("@udi", "");
                foreach (TreeNode item in treeView1.Nodes[0].Nodes)
                {
                    cmd.Parameters["@udi"].Value = item.Text;
                    // In the no-serial case every child holds the same code, so one UPDATE with
                    // proportion = isNoSN covers the whole set. isNoSN is then cleared and the
                    // loop ends after the first child.
                    if (isNoSN != 0)
                    {
                        cmd.CommandText = "UPDATE udi_udi_sc_detail SET udi_udi_sc_detail_udi_parent = @parent, udi_udi_sc_detail_glrq = @glrq, udi_udi_sc_detail_glr = @glr, proportion = @proportion WHERE udi_udi_sc_detail_udi = @udi";
                        cmd.Parameters.AddWithValue("@proportion", isNoSN.ToString());
                        cmd.ExecuteNonQuery();
                        isNoSN = 0;
                        break;
                    }
                    cmd.CommandText = "UPDATE udi_udi_sc_detail SET udi_udi_sc_detail_udi_parent = @parent, udi_udi_sc_detail_glrq = @glrq, udi_udi_sc_detail_glr = @glr WHERE udi_udi_sc_detail_udi = @udi";
                    cmd.ExecuteNonQuery();
                }
            }

            //存入历史记录表
            var db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            try
            {
                // bind_id is "BD" plus the time to the second and is the primary key of bind_his.
                // A second binding within the same second therefore fails this insert and rolls
                // back the history stage.
                string bind_id = "BD" + DateTime.Now.ToString("yyyyMMddHHmmss");
                db.Ado.BeginTran();
                db.Insertable<VIEW_BIND_HIS.bind_his>(new VIEW_BIND_HIS.bind_his
                {
                    bind_id = bind_id,
                    udi_parent = treeView1.Nodes[0].Text,
                    create_user_id = ConfigurationManager.AppSettings["userName"].ToString(),
                    create_time = DateTime.Now,
                }).ExecuteCommand();
                List<VIEW_BIND_HIS.bind_his_detail> his_Details = new List<VIEW_BIND_HIS.bind_his_detail>();
                foreach (TreeNode item in treeView1.Nodes[0].Nodes)
                {
                    // In the no-serial case every child node holds the same code; it is recorded once.
                    if (his_Details.Exists(d => d.udi == item.Text)) continue;
                    his_Details.Add(new VIEW_BIND_HIS.bind_his_detail
                    {
                        bind_id = bind_id,
                        udi = item.Text
                    });
                }
                db.Insertable<VIEW_BIND_HIS.bind_his_detail>(his_Details).ExecuteCommand();
                
                //添加数据日志
                var detail = "UDI" + treeView1.Nodes[0].Text;
                var disk_id = AttributeModule.getDiskId();
                db.Insertable<udi_log>(new udi_log
                {
                    op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                    op_time = DateTime.Now,
                    page_name = this.Text,
                    disk_id = disk_id,
                    detail = detail
                }).ExecuteCommand();
                db.Ado.CommitTran();
            }
            catch (Exception)
            {
                // The rollback covers only the history, detail and log inserts; the exception is
                // rethrown so that packing reports it.
                db.Ado.RollbackTran();
                throw;
            }
        }


        /// <summary>
        /// Both scanner ports are closed when the page closes. scannerUtility is used without a
        /// null check, so this relies on pd_packing_Load having created it.
        /// </summary>
        private void pd_packing_FormClosed(object sender, FormClosedEventArgs e)
        {
            scannerUtility.serialPort.Close();
            if (scannerUtility2 != null)
                if (scannerUtility2.serialPort.IsOpen)
                    scannerUtility2.serialPort.Close();
            Dispose();
        }
        /// <summary>
        /// Pressing Enter in the code box runs the hierarchy query of uiButton1_Click for the typed
        /// or last scanned code.
        /// </summary>
        private void TextBox3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                uiButton1.PerformClick();
            }
        }

        /// <summary>
        /// Appends one packaging level from the three number boxes to dengji and echoes it in
        /// lblshow. The first row added becomes the inner level; while exactly one row exists, the
        /// next must have a quantity of 1, since the outer level holds a single package. A level
        /// number that is already present is refused. Example: adding (1, 0, 10) and then (2, 1, 1)
        /// makes sets of ten inner codes whose indicator is 0 under one outer code whose indicator
        /// is 1.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            if (txtshuliang.Value == 0)
            {
                ShowErrorTip("包装数量必须大于0！");
                return;
            }

            // The rest of the page reads only rows 0 and 1 of dengji.
            if (dengji.Rows.Count > 2) return;
            if (dengji.Rows.Count == 1)
            {
                if (txtshuliang.Value != 1)
                {
                    ShowErrorTip("二级包装数量必须为1！");
                    return;
                }
            }
            DataRow dw = dengji.NewRow();
            dw["dj"] = txtdengji.Value;
            dw["zsf"] = txtzsf.Value;
            dw["sl"] = txtshuliang.Value;

            for (int i = 0; i < dengji.Rows.Count; i++)
            {
                if (Convert.ToInt32(dengji.Rows[i]["dj"]) == txtdengji.Value)
                {
                    ShowErrorTip("包装等级已存在！");
                    return;
                }
            }

            dengji.Rows.Add(dw);

            lblshow.Text += "等级：" + dw["dj"].ToString() + ";";
            lblshow.Text += "指示符：" + dw["zsf"].ToString() + ";";
            lblshow.Text += "数量：" + dw["sl"].ToString() + ";———";
        }

        /// <summary>
        /// Toggles by its own caption. The confirm state needs at least two levels, then locks
        /// btnok and builds the slot tree. The clear state empties the levels, lblshow, the tree
        /// and both counters, which stops packing from accepting scans until levels are entered
        /// again.
        /// </summary>
        private void btnokok_Click(object sender, EventArgs e)
        {
            if (btnokok.Text == "确定等级")
            {
                if (dengji.Rows.Count < 2)
                {
                    ShowErrorTip("请先确定关联关系！");
                }
                else
                {
                    btnok.Enabled = false;
                    btnokok.Text = "清空";
                    updateNode();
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
        /// <summary>
        /// Rebuilds treeView1 as one root for the outer level with sl placeholder children for the
        /// inner level, which packing later overwrites with scanned codes. Example: with row 0 =
        /// (dj 1, sl 3) and row 1 = (dj 2), the root reads "2" and the children read "1-1", "1-2"
        /// and "1-3".
        /// </summary>
        private void updateNode()
        {
            treeView1.Nodes.Clear();
            TreeNode tn1 = new TreeNode();
            tn1.Text = dengji.Rows[1]["dj"].ToString();
            tn1.Tag = dengji.Rows[1]["dj"].ToString(); ;

            treeView1.Nodes.Add(tn1);
            for (int i = 0; i < Convert.ToInt32(dengji.Rows[0]["sl"]); i++)
            {
                TreeNode tn2 = new TreeNode();
                tn2.Text = dengji.Rows[0]["dj"].ToString() + "-" + (i + 1).ToString();
                tn2.Tag = dengji.Rows[0]["dj"].ToString();
                tn1.Nodes.Add(tn2);
            }
            treeView1.ExpandAll();
        }


        /// <summary>
        /// Shows the linked hierarchy around the code in TextBox3. It climbs at most two parent
        /// steps to reach the top code, then lists that code's children and each child's children,
        /// so listBox1 shows up to three levels. Example: inner code A has parent B, and B has
        /// parent C; the result is C at the root, B and its siblings below it, and their inner
        /// codes under each. A code with no parent and no children stays the root with nothing
        /// below it.
        /// </summary>
        private void uiButton1_Click(object sender, EventArgs e)
        {
            listBox1.Nodes.Clear();
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;

                string sql;
                string str = TextBox3.Text;
                cmd.Parameters.AddWithValue("@code", str);

                //先找上级
                sql = "SELECT udi_udi_sc_detail_udi_parent FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi = @code";
                cmd.CommandText = sql;
                // ExecuteScalar runs twice here, once for the test and once for the value; both
                // return the parent from the first matching row.
                if (!Ext.IsEmpty(cmd.ExecuteScalar())) str = cmd.ExecuteScalar().ToString();//如果有上级，就用上级查询。
                cmd.Parameters["@code"].Value = str;

                sql = "SELECT udi_udi_sc_detail_udi_parent FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi = @code";
                cmd.CommandText = sql;
                if (!Ext.IsEmpty(cmd.ExecuteScalar())) str = cmd.ExecuteScalar().ToString();//如果还有上级，就用上级查询。
                cmd.Parameters["@code"].Value = str;

                TreeNode tn1 = new TreeNode();
                tn1.Text = str;
                tn1.Tag = str;

                sql = "SELECT udi_udi_sc_detail_udi FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @code";

                cmd.CommandText = sql;
                // ExecuteScalar serves only as an existence test before the adapter fills all
                // matching rows using the same command.
                if (!Ext.IsEmpty(cmd.ExecuteScalar()))
                {
                    DataTable dtb = new DataTable();
                    MySqlDataAdapter sda = new MySqlDataAdapter(cmd);
                    sda.Fill(dtb);
                    foreach (DataRow dr in dtb.Rows)
                    {
                        TreeNode tn2 = new TreeNode();
                        tn2.Text = dr[0].ToString();
                        tn2.Tag = dr[0].ToString();
                        tn1.Nodes.Add(tn2);

                        sql = "SELECT udi_udi_sc_detail_udi FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @code";
                        cmd.CommandText = sql;
                        // Reusing cmd with a new @code value does not disturb the outer loop,
                        // because the outer DataTable was already filled.
                        cmd.Parameters["@code"].Value = dr[0].ToString();
                        if (!Ext.IsEmpty(cmd.ExecuteScalar()))
                        {
                            DataTable dtb2 = new DataTable();
                            MySqlDataAdapter sda2 = new MySqlDataAdapter(cmd);
                            sda2.Fill(dtb2);
                            foreach (DataRow dr2 in dtb2.Rows)
                            {
                                TreeNode tn3 = new TreeNode();
                                tn3.Text = dr2[0].ToString();
                                tn3.Tag = dr2[0].ToString();
                                tn2.Nodes.Add(tn3);
                            }
                        }
                    }
                }

                listBox1.Nodes.Add(tn1);
                listBox1.ExpandAll();
            }
        }

        /// <summary>
        /// Copies the clicked node's text to the clipboard. Clipboard.SetText throws on an empty
        /// string, which is the case for a root built from an empty TextBox3.
        /// </summary>
        private void listBox1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            string a = e.Node.Text;
            Clipboard.SetText(a);
        }

        /// <summary>
        /// Exports the tree in listBox1 to a new, visible Excel workbook through COM interop, so
        /// Excel must be installed. The header goes in row 1 and data starts at row 2, one row per
        /// leaf. A grandchild gives (root, child, grandchild); a child with no children is shifted
        /// right as ("", root, child); a root with no children gives (root, "", "").
        /// </summary>
        private void uiButton2_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
            xlApp.SheetsInNewWorkbook = 1;
            xlApp.Workbooks.Add(Type.Missing);
            Microsoft.Office.Interop.Excel.Worksheet workSheet = ((Microsoft.Office.Interop.Excel.Worksheet)xlApp.ActiveWorkbook.Worksheets[1]);
            workSheet.Cells.EntireColumn.AutoFit();
            workSheet.Name = "信息表";

            DataTable dt = new DataTable();
            dt.Columns.Add("上级码");
            dt.Columns.Add("UDI码");
            dt.Columns.Add("下级码");
            foreach (TreeNode tn1 in listBox1.Nodes)
            {
                if (tn1.Nodes.Count > 0)
                {
                    foreach (TreeNode tn2 in tn1.Nodes)
                    {
                        if (tn2.Nodes.Count > 0)
                        {
                            foreach (TreeNode tn3 in tn2.Nodes)
                            {
                                DataRow dr = dt.NewRow();
                                dr["上级码"] = tn1.Text;
                                dr["UDI码"] = tn2.Text;
                                dr["下级码"] = tn3.Text;
                                dt.Rows.Add(dr);
                            }
                        }
                        else
                        {
                            DataRow dr = dt.NewRow();
                            dr["上级码"] = "";
                            dr["UDI码"] = tn1.Text;
                            dr["下级码"] = tn2.Text;
                            dt.Rows.Add(dr);
                        }
                    }
                }
                else
                {
                    DataRow dr = dt.NewRow();
                    dr["上级码"] = tn1.Text;
                    dr["UDI码"] = "";
                    dr["下级码"] = "";
                    dt.Rows.Add(dr);
                }
            }

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                workSheet.Cells[1, i + 1] = dt.Columns[i].ColumnName;
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                //外循环 ：每行

                for (int j = 0; j < dt.Columns.Count; j++) //内循环 每列
                {
                    workSheet.Cells[i + 2, j + 1] = dt.Rows[i][j].ToString();//对单元格进行赋值
                }
                workSheet.Cells[i + 2, 3] = dt.Rows[i][2].ToString();
            }
            xlApp.Visible = true;
        }

        private void btnExportPackRelation_Click(object sender, EventArgs e)
        {
            PACK_EXPORT export = new PACK_EXPORT();
            // The dialog is modal, but the main scanner stays attached while it is open, unlike
            // the split and auto-bind-print windows.
            export.ShowDialog();
        }

        private void btnSplitPackRelation_Click(object sender, EventArgs e)
        {
            //打开解除包装窗口时,内部窗口会同时监听打印机的数据，导致这个页打印机会收到数据
            //打开子窗口前关闭串口数据读取,绑定数据接收事件
            scannerUtility.serialPort.Close();
            // Removing a newly built delegate works because delegates for the same method and
            // target compare equal. Without this, the handler would be attached twice after the
            // reopen below, and each scan would be processed twice.
            scannerUtility.serialPort.DataReceived -= new SerialDataReceivedEventHandler(SerialPort1_DataReceived);
            PACK_SPLIT split = new PACK_SPLIT();
            split.ShowDialog();
            // 关闭子窗口后重新打开
            scannerUtility.serialPort.Open();
            scannerUtility.serialPort.DataReceived += new SerialDataReceivedEventHandler(SerialPort1_DataReceived);
        }

        private void btnViewBindHis_Click(object sender, EventArgs e)
        {
            VIEW_BIND_HIS view = new VIEW_BIND_HIS();
            view.ShowDialog();
        }

        /// <summary>
        /// Unlike the split window, this window is shown modeless, so the port is reopened from its
        /// FormClosed event instead of after Show returns. Any exception is discarded without a
        /// message.
        /// </summary>
        private void btnAutoBindPrint_Click(object sender, EventArgs e)
        {
            try
            {
                //与打开解除包装窗口一样,避免监听串口数据读取
                scannerUtility.serialPort.Close();
                scannerUtility.serialPort.DataReceived -= new SerialDataReceivedEventHandler(SerialPort1_DataReceived);
                AUTO_BIND_PRINT abp = new AUTO_BIND_PRINT();
                abp.FormClosed += AUTO_BIND_PRINT_FormClosed;
                abp.Show();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Restores the main scanner when the auto-bind-print window closes. A failure to reopen is
        /// discarded, which leaves the page without input from that scanner.
        /// </summary>
        private void AUTO_BIND_PRINT_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                scannerUtility.serialPort.Open();
                scannerUtility.serialPort.DataReceived += new SerialDataReceivedEventHandler(SerialPort1_DataReceived);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves the selected port under udi_pack_port in the exe's config file, which
        /// pd_packing_Load reads. The current scanner is not reopened, so the change applies the
        /// next time the page opens. The key must already exist in appSettings, or Settings[...]
        /// returns null.
        /// </summary>
        private void btnSetPort_Click(object sender, EventArgs e)
        {
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            cfa.AppSettings.Settings["udi_pack_port"].Value = cbPort.Text;
            cfa.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            ShowSuccessTip("配置成功,下次打开界面生效", 10000);
        }

        /// <summary>
        /// Copies every locally linked row (those with a non-empty parent) to the company's packing
        /// database. The company is found through the current user on the server given by
        /// ServerInfo.GetAddress, and its pack_database (a connection string) and pack_datatable (a
        /// table name) must both be set. Rows are copied into a fresh _new table, which is then
        /// swapped in under the target name.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            var db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ServerInfo.GetAddress(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            string currentUserName = ConfigurationManager.AppSettings["UserName"].ToString(); ;
            var cid = db.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == currentUserName).Select(it => it.udi_cer_userinfo_companyid).First();
            var com = db.Queryable<udi_cer_company>().Where(it => it.udi_cer_company_id == cid).First();
            if (com.pack_database == null || com.pack_database == "" || com.pack_datatable == null || com.pack_datatable == "")
            {
                ShowErrorTip("请先配置同步数据库信息！");
                return;
            }
            string pack_database = com.pack_database;
            string pack_datatable = com.pack_datatable;

            SqlSugarClient db_local = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            SqlSugarClient db_pack = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = pack_database,
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });

            try
            {
                ShowWaitForm("正在同步数据...");
                db_pack.Ado.BeginTran();
                // Each sync replaces the whole copy: the rows go into a new table that takes the target
                // table's place only once all are in, so a failed sync leaves the earlier copy. MySQL
                // commits at each DROP, CREATE and RENAME; the rollback below cannot undo them.
                db_pack.Ado.ExecuteCommand("DROP TABLE IF EXISTS " + pack_datatable + "_old");
                db_pack.Ado.ExecuteCommand("DROP TABLE IF EXISTS `" + pack_datatable + "_new`; CREATE TABLE `" + pack_datatable + "_new`  (`udi_udi_sc_detail_id` bigint(20) NOT NULL AUTO_INCREMENT,`udi_udi_sc_detail_code` varchar(20) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL COMMENT '单号',`udi_udi_sc_detail_01` varchar(20) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL COMMENT '01',`udi_udi_sc_detail_11` date NULL DEFAULT NULL COMMENT '生产日期',`udi_udi_sc_detail_17` date NULL DEFAULT NULL COMMENT '失效日期',`udi_udi_sc_detail_10` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL COMMENT '批号',`udi_udi_sc_detail_21` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL COMMENT '序列号',`udi_udi_sc_detail_udi` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL COMMENT 'udi',`udi_udi_sc_detail_print_count` int(11) UNSIGNED ZEROFILL NULL DEFAULT NULL COMMENT '打印次数',`udi_udi_sc_detail_reprint_count` int(11) NOT NULL,`udi_udi_sc_detail_glrq` datetime(0) NULL DEFAULT NULL,`udi_udi_sc_detail_glr` varchar(10) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`udi_udi_sc_detail_udi_parent` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`proportion` int(10) NULL DEFAULT NULL,`callback_flag` tinyint(1) NULL DEFAULT 0,`exdata_1` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`exdata_2` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`camera_flag` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`camera_user` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`camera_time` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`outlabel_print_count` int(11) NULL DEFAULT NULL,PRIMARY KEY(`udi_udi_sc_detail_id`) USING BTREE) ENGINE = InnoDB AUTO_INCREMENT = 380031 CHARACTER SET = utf8mb4 COLLATE = utf8mb4_general_ci ROW_FORMAT = Dynamic;");
                var list = db_local.Queryable<udi_udi_sc_detail>().Where(x => x.udi_udi_sc_detail_udi_parent != null && x.udi_udi_sc_detail_udi_parent != "");
                var listcount = list.Count();
                // Rows are copied in pages of 1000. listcount / 1000 + 1 gives 3 pages for 2500
                // rows (1000, 1000, 500), and also 3 for 2000 rows, where the last page is empty.
                for (int i = 0; i < listcount / 1000 + 1; i++)
                {
                    var listpage = list.Skip(i * 1000).Take(1000).ToList();
                    db_pack.Insertable<udi_udi_sc_detail>(listpage).AS(pack_datatable + "_new").ExecuteCommand();
                }
                // CREATE TABLE IF NOT EXISTS ... LIKE gives the first sync an existing table to
                // rename. That lets the two-pair RENAME, which MySQL applies as one step, work
                // even when the target does not exist yet.
                db_pack.Ado.ExecuteCommand("CREATE TABLE IF NOT EXISTS `" + pack_datatable + "` LIKE `" + pack_datatable + "_new`; RENAME TABLE `" + pack_datatable + "` TO `" + pack_datatable + "_old`, `" + pack_datatable + "_new` TO `" + pack_datatable + "`; DROP TABLE `" + pack_datatable + "_old`");
                db_pack.Ado.CommitTran();
                HideWaitForm();
                ShowSuccessTip("同步成功，总数量" + listcount);
            }
            catch (Exception ex)
            {
                // HideWaitForm runs on this path too, so the wait form is closed after a failure
                // as well.
                db_pack.Ado.RollbackTran();
                HideWaitForm();
                ShowErrorTip("同步失败：" + ex.Message);
            }
        }
    }
}
