/*
 * A scanning form that records stock movements: the constructor's type sets the flag to 1 for
 * inbound or -1 for outbound. Scans arrive from a serial port (serialPort_DataReceived), a TCP
 * socket (Sp_ReceivingAsync) or a hidden textbox polled by a timer (STA_Mode), and all three hand
 * the raw text to UpdateCK_STORE_SCK_DetailDataGrid. That method splits the text into single codes
 * and passes each to HandleScannedCode, which parses it, checks it against the product tables in
 * db and the stock ledger in db2, and then adds pending models to cK_STORE_SCK_DetailModelList
 * (uiDataGridView2) and a per-scan row to uiDataGridView1. UpdateQty keeps the quantities in the
 * two grids in step, and the confirm button writes the pending list to db2. Load must run before
 * any scan arrives, because it builds the grid columns the handlers index into and opens the
 * serial port.
 */
using Renci.SshNet;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Linq.Expressions;
using System.Media;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Services;
using System.Security.Cryptography;
using System.Speech.Synthesis;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Properties;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class _UDI_STORE : UIForm
    {
        #region 变量
        /// <summary>
        /// Besides wrapping the serial port, its Code property carries text between methods: each
        /// input path stores the raw message in it, and UpdateCK_STORE_SCK_DetailDataGrid then
        /// overwrites it with each single code before HandleScannedCode reads it.
        /// </summary>
        private ScannerUtility scannerUtility;
        public delegate void RefreshDelegate();
        /// <summary>
        /// Name and GGXH hold the product name and spec found by the latest HandleScannedCode call,
        /// and are copied into every model that call builds. With several codes in one message,
        /// each code sets them again before its own models are made.
        /// </summary>
        string Name;
        string GGXH;
        /// <summary>
        /// Kept equal to uiTextBox1 by uiTextBox1_TextChanged, so a remark typed before a scan is
        /// stamped on the rows created after it. Rows already pending keep their old remark unless
        /// they are edited by double-click.
        /// </summary>
        string Remark;
        DataTable dtDI = new DataTable();
        /// <summary>
        /// A snapshot of the whole ERP detail table, loaded once in Load. The outbound stock check
        /// for a code that is not a parent reads this snapshot, so ledger rows written after the
        /// form opened are not in it, while the other stock checks query db2 directly.
        /// </summary>
        DataTable ckDT = new DataTable();
        DataTable dtcust = new DataTable();
        /// <summary>
        /// 1 means inbound and -1 outbound, and the value is also stored as
        /// HY_CK_STORE_SCK_DETAIL_INOUT on each row. Stock for a code is then the sum of Count ×
        /// INOUT over its ledger rows: two inbound rows of 1 and one outbound row of 1 give 1 + 1 -
        /// 1 = 1.
        /// </summary>
        private int flag = 1; //入库标志
        /// <summary>
        /// The rows waiting to be saved. The list stays null until the first code is accepted,
        /// uiDataGridView2 is bound to it, and the confirm button saves it.
        /// </summary>
        private List<CK_STORE_SCK_DetailModel> cK_STORE_SCK_DetailModelList = null;
        //强制出库（三级码）
        private bool bOverideMode = false;
        /// <summary>
        /// Client for the UDI code tables (udi_udi_sc_detail, udi_di, udi_download_di and the log).
        /// IsAutoCloseConnection releases the connection after each query, so the field can be
        /// reused across handlers.
        /// </summary>
        SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = global::SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true,
        });
        /// <summary>
        /// Client for the ERP database that holds the in/out ledger rows of
        /// CK_STORE_SCK_DetailModel; every stock sum and the final save go through it.
        /// </summary>
        SqlSugar.SqlSugarClient db2 = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString(),
            DbType = global::SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true,
        });
        /// <summary>
        /// Created by btnPort_Click, read by the Sp_ReceivingAsync loop on a worker thread, and
        /// closed in the FormClosing handler.
        /// </summary>
        private TcpClient tcpClient;
        private NetworkStream networkStream;
        /// <summary>
        /// Appended to and cleared in the same loop pass, so each socket Read is handled as one
        /// complete message; a code that arrives split over two reads is handled as two messages.
        /// </summary>
        StringBuilder stringBuilder = new StringBuilder();
        #endregion
        private delegate bool UpdateCK_STORE_SCK_DetailDataGridDelegate(ScannerUtility scannerUtility);
        /// <summary>
        /// type becomes the flag. Load sets up only the 1 and -1 cases; with any other value the
        /// title, the number prefix and the cbType entries stay unset.
        /// </summary>
        public _UDI_STORE(int type = 1)
        {
            // Must run first, because the event handlers wired below and the Load handler all use
            // the controls it creates.
            InitializeComponent();
            flag = type;
            scannerUtility = new ScannerUtility();
            WindowState = FormWindowState.Maximized;
            //设置页面视图
            Load += _UDI_STORE_Load;
            //页面关闭事件
            FormClosing += _UDI_STORE_FormClosing;
            // Shown fires after Load, so the hidden textbox and timer in STA_Mode are added after
            // Load has built the grids and opened the ports.
            Shown += _UDI_STORE_Shown;
        }
        //关闭自动关闭串口
        private void _UDI_STORE_FormClosing(object sender, FormClosingEventArgs e)
        {
            
            // The serial port is closed and disposed only if Open succeeded in Load. Closing the
            // TCP client and stream ends the blocking Read in the receive loop, which then leaves
            // the loop.
            if (scannerUtility.IsOpen)
            {
                scannerUtility.Close();
                scannerUtility.serialPort.Dispose();
            }
            tcpClient?.Close();
            networkStream?.Close();
        }
        private void _UDI_STORE_Load(object sender, EventArgs e)
        {

            // The flag picks the window title; the inbound text equals the designer default.
            if (flag == 1)
            {
                this.Text = "扫码入库";
            }
            else if (flag == -1)
            {
                this.Text = "扫码出库";
            }
            if (flag == 1)
            {
                // The number is a prefix plus the time to the second in 12 digits (yyMMddHHmmss),
                // so two forms opened within the same second produce the same number; the confirm
                // button refuses a number that already exists in db2.
                uiTextBox_RWD.Text = "SC" + DateTime.Now.ToString("yyMMddHHmmss");
                lblType.Text = "入库类型";
                this.cbType.Items.Add("生产入库");
                this.cbType.Items.Add("退货入库");
                this.cbType.Items.Add("其他入库");
                // cbType_SelectedIndexChanged also assigns a number whenever it runs, with the
                // prefix for the chosen type, so the number set just above can be replaced by it.
                cbType.SelectedIndex = 0;
            }
            else if (flag == -1)
            {
                // For outbound the customer panel and its label start visible;
                // cbType_SelectedIndexChanged hides them again for 其他出库.
                uiTextBox_RWD.Text = "TH" + DateTime.Now.ToString("yyMMddHHmmss");
                lblCustName.Visible = true;
                cbCustName.Visible = true;
                lblCustInfo.Show();
                pnlCust.Show();
                //出库类型下拉
                this.cbType.Items.Add("销售出库");
                this.cbType.Items.Add("其他出库");
                cbType.SelectedIndex = 0;

                //是否维护销售订单号
                if (AttributeModule.GetCompanyAttrValue("功能权限", "销售管理") == "Y")
                {
                    lblSaleOrderNo.Show();
                    txtSaleOrderNo.Show();
                }
            }
            // This button column comes after the ten data columns, so it sits at index 10. That
            // index is hidden below and is the one uiDataGridView2_CellClick tests for.
            DataGridViewButtonColumn del = new DataGridViewButtonColumn();
            del.HeaderText = "修改数量";
            del.Text = "修改数量";
            del.UseColumnTextForButtonValue = true;
            // Each column's data property name matches a property of CK_STORE_SCK_DetailModel, so
            // binding the pending list fills these columns.
            uiDataGridView2.AddColumn("DI", "HY_CK_STORE_SCK_DETAIL_DI");
            uiDataGridView2.AddColumn("产品名称", "HY_CK_STORE_SCK_DETAIL_Name");
            uiDataGridView2.AddColumn("规格型号", "HY_CK_STORE_SCK_DETAIL_GGXH");
            uiDataGridView2.AddColumn("备注", "HY_CK_STORE_SCK_DETAIL_Remark");
            uiDataGridView2.AddColumn("PI", "HY_CK_STORE_SCK_DETAIL_PI");
            uiDataGridView2.AddColumn("生产日期", "HY_CK_STORE_SCK_DETAIL_11");
            uiDataGridView2.AddColumn("有效日期", "HY_CK_STORE_SCK_DETAIL_17");
            uiDataGridView2.AddColumn("批号", "HY_CK_STORE_SCK_DETAIL_10");
            uiDataGridView2.AddColumn("序列号", "HY_CK_STORE_SCK_DETAIL_21");
            uiDataGridView2.AddColumn("数量", "HY_CK_STORE_SCK_DETAIL_Count");
            uiDataGridView2.Columns.Add(del);
            uiDataGridView2.Init();
            uiDataGridView2.Columns[10].Visible = false;

            // The column's Name is what uiDataGridView1_CellClick looks up. The grid columns end
            // up as UDI (0), DI, 包装比, 数量, then this button, which is why every AddRow passes five
            // values.
            DataGridViewButtonColumn del1 = new DataGridViewButtonColumn();
            del1.Name = "修改数量";
            del1.Text = "修改数量";
            del1.UseColumnTextForButtonValue = true;
            uiDataGridView1.AddColumn("UDI", "HY_CK_STORE_SCK_DETAIL_UDI");
            uiDataGridView1.AddColumn("最小包装单元", "HY_CK_STORE_SCK_DETAIL_DI");
            uiDataGridView1.AddColumn("包装比", "HY_CK_STORE_SCK_DETAIL_INOUT");
            // Only the header text changes; UpdateQty and UpdateQtyAfterDelete still find the
            // column by its name 包装比.
            uiDataGridView1.Columns["包装比"].HeaderText = "内包装数量计算比";
            uiDataGridView1.Columns["包装比"].Visible = false;
            uiDataGridView1.AddColumn("数量", "HY_CK_STORE_SCK_DETAIL_Count");
            uiDataGridView1.Columns.Add(del1);
            uiDataGridView1.Init();

            // Lists the COM ports present now, so cbPort can be set to a saved name.
            string[] sPortName = SerialPort.GetPortNames();
            foreach (string sname in sPortName)
            {
                cbPort.Items.Add(sname);
            }
            // The udi_store_port key must exist in the config, since ToString on a missing value
            // throws. When it is empty, ScannerPortName is used instead.
            cbPort.Text = ConfigurationManager.AppSettings["udi_store_port"].ToString();
            string portname = cbPort.Text;
            if (portname == "") portname = ConfigurationManager.AppSettings["ScannerPortName"].ToString();
            scannerUtility.SerialPortValue(portname, Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
            // The DataReceived handler is attached only when the port opens; if Open fails, serial
            // scanning stays off while the socket and hidden-textbox inputs still work.
            if (scannerUtility.Open())
            {
                scannerUtility.serialPort.DataReceived += serialPort_DataReceived; //设置数据接收事件
            }

            // Customer rows come from the 仓库客户信息表 table. The column headers added below are the
            // names cbCustName_ValueChanged uses to read the chosen row's cells.
            List<GcmtbldatModule.mgcmtbldat> custModel = GcmtbldatModule.GCM_InquiryList("仓库客户信息表");
            cbCustName.DataGridView.Init();
            cbCustName.ItemSize = new System.Drawing.Size(600, 240);
            this.cbCustName.DataGridView.AddColumn("客户编号", "key_1", 100, DataGridViewContentAlignment.MiddleCenter);
            this.cbCustName.DataGridView.AddColumn("客户名称", "data_1", 100, DataGridViewContentAlignment.MiddleCenter);
            this.cbCustName.DataGridView.AddColumn("客户地址", "data_3", 100, DataGridViewContentAlignment.MiddleCenter);
            this.cbCustName.DataGridView.AddColumn("客户电话", "data_4", 100, DataGridViewContentAlignment.MiddleCenter);
            DataTable dtCust = Sunny.UI.CollectionsEx.ToDataTable<GcmtbldatModule.mgcmtbldat>(custModel);
            this.cbCustName.DataGridView.DataSource = dtCust;

            //进行出库前检测
            addTable();
            addTableColumn();

            // ckDT starts empty and Load runs once, so in practice the table is assigned rather
            // than merged.
            DataTable Datatable = db2.Queryable<CK_STORE_SCK_DetailModel>().ToDataTable();
            if (ckDT.Rows.Count == 0)
            {
                ckDT = Datatable;
            }
            else
            {
                ckDT.Merge(Datatable);
            }

            //检查是否有入库端口配置,没有就添加
            Configuration cf = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Adds the two network keys when they are missing, because btnPort_Click sets
            // Settings[...].Value on them and would hit a null entry otherwise. RefreshSection
            // makes ConfigurationManager.AppSettings read the saved file again.
            if (cf.AppSettings.Settings["udi_store_net_ip"] == null)
            {
                cf.AppSettings.Settings.Add("udi_store_net_ip", "");
                cf.AppSettings.Settings.Add("udi_store_net_port", "");
                cf.Save(ConfigurationSaveMode.Modified);
                System.Configuration.ConfigurationManager.RefreshSection("appSettings");
            }
            if (!StringEx.IsNullOrEmpty(ConfigurationManager.AppSettings["udi_store_net_ip"]))
            {
                txtIP.Text = ConfigurationManager.AppSettings["udi_store_net_ip"];
            }
            if (!StringEx.IsNullOrEmpty(ConfigurationManager.AppSettings["udi_store_net_port"]))
            {
                txtPort.Text = ConfigurationManager.AppSettings["udi_store_net_port"];
            }
            // With a saved IP and port the socket connection starts on its own. btnPort_Click is
            // async void, so Load goes on once the connect first awaits.
            if (txtIP.Text != "" && txtPort.Text != "")
            {
                btnPort_Click(null,null);
            }
        }
        //Shown
        private void _UDI_STORE_Shown(object sender, EventArgs e)
        {
            //STA模式超链接
            STA_Mode();

            //是否开启强制出库（三级码扫码）
            if (AttributeModule.GetCompanyAttrValue("功能权限", "三级码+出入库") == "Y") bOverideMode = true;
        }

        //STA模式
        private void STA_Mode()
        {
            //超链接：STA模式
            if (AttributeModule.GetCompanyAttrValue("功能权限", "PDA出入库") != "Y") return;

            // Input typed into a hidden off-screen textbox is polled every 100 ms. Each tick takes
            // the focus back, except from a Sunny text, combo or number box (or its panel).
            System.Windows.Forms.Timer sta_timer = new System.Windows.Forms.Timer();
            // The interval is in milliseconds, so any text typed into the hidden box is collected
            // at most about a tenth of a second later.
            sta_timer.Interval = 100;
            System.Windows.Forms.TextBox t1 = new System.Windows.Forms.TextBox();
            t1.Location = new Point(-100, -100);
            this.Controls.Add(t1);
            t1.Focus();
            sta_timer.Tick += (object s, EventArgs e) =>
            {
                if (!(ActiveControl is UIPanel)) t1.Focus();
                // Whatever has been typed when the tick fires is taken as one whole message, and
                // the box is cleared before the database is queried so the next input starts
                // empty.
                if (t1.Text == "") return;
                string result = t1.Text;
                t1.Text = "";
                try
                {
                    //检查udi码(对应到udi库)
                    string code = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi.Replace("\u001D", "") == result).Select(it => it.udi_udi_sc_detail_udi).First();
                    // A null result means no stored UDI matches; the scan is refused without a
                    // sound.
                    if (code == null)
                    {
                        ShowErrorTip("未找到该UDI码！");
                        return;
                    }
                    scannerUtility.Code = code;
                    bool tempSuccess = false;
                    // The timer's Tick already runs on the UI thread, so Invoke here runs the
                    // delegate at once and tempSuccess is set before it is read.
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        tempSuccess = UpdateCK_STORE_SCK_DetailDataGrid(scannerUtility);
                    }));
                    if (tempSuccess)
                    {
                        //开启声音播放
                        Thread thread = new Thread(PlayOkSound);
                        thread.IsBackground = true;
                        thread.Start();
                    }
                    else
                    {
                        Thread thread = new Thread(PlayErrorSound);
                        thread.IsBackground = true;
                        thread.Start();
                    }
                }
                catch(Exception ex)
                {
                    // Any database or parsing exception during a hidden-textbox scan ends up here
                    // as a plain message box.
                    System.Windows.Forms.MessageBox.Show("STA error: " + ex.Message);
                }
            };
            sta_timer.Start();
        }
        private void addTable()
        {
            // Creates hy_ck_store_ck in the ERP database when it does not exist; IF NOT EXISTS
            // makes repeat runs do nothing.
            using (MySql.Data.MySqlClient.MySqlConnection connect1 = new MySql.Data.MySqlClient.MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString()))
            {
                connect1.Open();
                string query_1 = "CREATE TABLE IF NOT EXISTS hy_ck_store_ck " +
                        "(id INT AUTO_INCREMENT PRIMARY KEY, lhr VARCHAR(10),yt VARCHAR(150))";
                using (MySql.Data.MySqlClient.MySqlCommand command_1 = new MySql.Data.MySqlClient.MySqlCommand(query_1, connect1))
                {
                    command_1.ExecuteNonQuery();
                }
            }
        }
        private void addTableColumn()
        {
            MySql.Data.MySqlClient.MySqlConnection thisConnection = new MySql.Data.MySqlClient.MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
            // 打开连接
            MySql.Data.MySqlClient.MySqlCommand thisCommand = new MySql.Data.MySqlClient.MySqlCommand();
            // DATABASE() limits the lookup to the schema named in the connection string, so a
            // table of the same name in another schema does not count.
            thisCommand.CommandText = "SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE table_schema = DATABASE() AND table_name = 'udi_udi_sc_detail'";
            thisCommand.Connection = thisConnection;
            thisConnection.Open();
            List<string> allCol = new List<string>();
            MySql.Data.MySqlClient.MySqlDataReader myReader = thisCommand.ExecuteReader();

            // 执行查询

            while (myReader.Read())
            {
                allCol.Add(myReader.GetString(0)); // 获取结果字符串
            }
            myReader.Close();
            // 关闭连接
            if (!allCol.Contains("proportion"))
            {
                // proportion is read later as pc and p: the value from a child row of a scanned
                // parent code, used as that code's multiplier in the quantity sums.
                thisCommand.CommandText = "ALTER TABLE udi_udi_sc_detail ADD proportion int(10)";
                thisCommand.ExecuteNonQuery();
            }
            thisConnection.Close();


            // The same check on the ERP database adds the KHMC column, which each new model fills
            // from txtCustID.
            MySql.Data.MySqlClient.MySqlConnection thisConnection2 = new MySql.Data.MySqlClient.MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString());
            // 打开连接
            MySql.Data.MySqlClient.MySqlCommand thisCommand2 = new MySql.Data.MySqlClient.MySqlCommand();
            thisCommand2.CommandText = "SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE table_schema = DATABASE() AND table_name = 'hy_ck_store_sck_detail'";
            thisCommand2.Connection = thisConnection2;
            thisConnection2.Open();
            List<string> allCol2 = new List<string>();
            MySql.Data.MySqlClient.MySqlDataReader myReader2 = thisCommand2.ExecuteReader();
            // 执行查询

            while (myReader2.Read())
            {
                allCol2.Add(myReader2.GetString(0)); // 获取结果字符串
            }
            myReader2.Close();
            if (!allCol2.Contains("HY_CK_STORE_SCK_DETAIL_KHMC"))
            {
                thisCommand2.CommandText = "ALTER TABLE hy_ck_store_sck_detail ADD HY_CK_STORE_SCK_DETAIL_KHMC VARCHAR(50)";
                thisCommand2.ExecuteNonQuery();
            }
            // 关闭连接
            thisConnection2.Close();
        }
        //扫码数据事件
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The wait lets the rest of a scan arrive before BytesToRead fixes the buffer size;
            // without it one scan could be read in pieces.
            Thread.Sleep(500);//此设置必须加上，否则会导致数据不完整
            byte[] readBuffer = new byte[scannerUtility.serialPort.BytesToRead];
            int count = scannerUtility.serialPort.Read(readBuffer, 0, readBuffer.Length);//读取数据
            if (count > 0)
            {
                // ASCII decoding turns each byte above 0x7F into '?', which is one of the pieces
                // the splitter throws away when it stands alone.
                scannerUtility.Code = System.Text.Encoding.ASCII.GetString(readBuffer, 0, readBuffer.Length);
                // An empty task number (cleared by btnConnectSAP_Click) means this scan is the
                // number itself: it fills the box instead of being checked as a product code.
                if (uiTextBox_RWD.Text == "")
                {
                    //数据线程刷新文本框内容应用委托
                    this.Invoke(new Action(() => {
                        uiTextBox_RWD.Text = scannerUtility.Code.Replace("\r", "").Replace("\n", "");
                    }));
                    return;
                }
                bool tempSuccess = false;
                // DataReceived is raised on a worker thread, so the grid work is sent to the UI
                // thread. Invoke blocks until it finishes, so tempSuccess is set before the sound
                // is chosen.
                this.Invoke(new MethodInvoker(delegate ()
                {
                    tempSuccess = UpdateCK_STORE_SCK_DetailDataGrid(scannerUtility);
                }));
                // Bytes that came in while the scan was processed are dropped, so a second scan
                // sent during that time is lost.
                scannerUtility.serialPort.DiscardInBuffer();//清理接收区
                if (tempSuccess)
                {
                    //开启声音播放
                    Thread thread = new Thread(PlayOkSound);
                    thread.IsBackground = true;
                    thread.Start();
                }
                else
                {
                    Thread thread = new Thread(PlayErrorSound);
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
        }
        private bool UpdateCK_STORE_SCK_DetailDataGrid(ScannerUtility scannerUtility)
        {
            // One message may carry several codes separated by ';'. Pieces that are "\0", "?", one
            // character long or blank are skipped: "A;B;" gives ["A","B",""], and the empty piece
            // is dropped, leaving 2 codes.
            scannerUtility.Code = scannerUtility.Code.Replace("\r", "").Replace("\n", "");
            string[] st = scannerUtility.Code.Split(';');
            List<string> code_list = new List<string>();
            foreach (var t in st)
            {
                if (t == "\0" || t == "?")
                {
                    continue;
                }
                if (t.Length == 1)
                {
                    continue;
                }
                if (t.Trim() == "")
                {
                    continue;
                }
                code_list.Add(t.Trim());
            }
            // The count must match numScan exactly: with numScan at 3 and two codes found, the
            // dialog reports 3 against 2 and nothing is added.
            if (code_list.Count != numScan.Value)
            {
                ShowErrorDialog("扫码数量与预设值不一致！\n预设数量："+ numScan.Value.ToString()+"，扫码数量："+ code_list.Count.ToString());
                return false;
            }
            if (txtSaleOrderNo.Visible && txtSaleOrderNo.Text == "")
            {
                ShowErrorDialog("必须维护销售订单号！");
                return false;
            }
            ShowWaitForm("正在解析扫描内容");
            // Codes are handled in order and the first refusal stops the loop; codes accepted
            // before it stay in the grids.
            foreach (var item in code_list)
            {
                scannerUtility.Code = item;
                if (!HandleScannedCode(scannerUtility))
                {
                    HideWaitForm();
                    return false;
                }
            }
            HideWaitForm();
            return true;
        }
        private bool HandleScannedCode(ScannerUtility scannerUtility)
        {
            scannerUtility.Code = scannerUtility.Code.Replace("\r", "").Replace("\n", "");
            // isFuji is true when some row in udi_udi_sc_detail names this code as its parent,
            // that is, the scan is a package code with registered contents.
            bool bfuji = isFuji(scannerUtility.Code);
            if (StringEx.IsNullOrEmpty(uiTextBox_RWD.Text.ToString()))
            {
                ShowErrorDialog("请先生成任务单", true);
                return false;
            }
            UDIModel uDIModel = null;
            // AnalysisUDIString gives null when the text cannot be parsed. UID_01, UID_11, UID_17,
            // UID_10 and UID_21 carry the values of the GS1 application identifiers (01), (11),
            // (17), (10) and (21).
            uDIModel = AnalysisUDI.AnalysisUDIString(scannerUtility.Code); //解析UDI码
            if (uDIModel == null)
            {
                ShowErrorTip("扫码错误");
                return false;
            }
            if (!bfuji)
            {
                try //解码出来的可能查不到
                {
                    // The DI is looked up in udi_di first, then in udi_download_di. If both miss,
                    // v2 is null, reading its fields throws, and the catch reports the code as not
                    // linked.
                    var v = db.Queryable<udi_di>().First(it => it.ZXXSDYCPBS == uDIModel.UID_01);
                    if (v == null)
                    {
                        var v2 = db.Queryable<udi_download_di>().First(it => it.ZXXSDYCPBS == uDIModel.UID_01);
                        Name = v2.CPMCTYMC;
                        GGXH = v2.GGXH;
                    }else
                    {
                        Name = v.CPMCTYMC;
                        GGXH = v.GGXH;
                    }
                }
                catch
                {
                    ShowErrorTip("此码未关联，请检查");
                    return false;
                }
            }
            else
            {
                // For a package code the DI is first followed down through the packaging tables by
                // queryDI, so the name and spec come from the innermost product.
                string di = queryDI(uDIModel.UID_01);
                var v = db.Queryable<udi_di>().First(it => it.ZXXSDYCPBS == di);
                if (v == null)
                {
                    var v2 = db.Queryable<udi_download_di>().First(it => it.ZXXSDYCPBS == di);
                    if (v2 == null)
                    {
                        ShowErrorTip("此码未关联，请检查");
                        return false;
                    }
                    Name = v2.CPMCTYMC;
                    GGXH = v2.GGXH;
                }
                else
                {
                    Name = v.CPMCTYMC;
                    GGXH = v.GGXH;
                }
            }
            //查询产品失效日期
            string v17 = uDIModel.UID_17;
            //如果没有失效日期就当它有效
            // Day 00 stands for the last day of that month.
            if (v17 != null && AnalysisUDI.ParseUdiDate(v17).Date < DateTime.Now.Date)
            {
                // Only the date part is compared, so an expiry on today's date is still accepted;
                // a code with no (17) value skips the check.
                ShowErrorTip("UDI失效日期已过，请检查");
                return false;
            }
            if (!bfuji && flag== -1)
            {
                // Single quotes in the code are doubled because DataTable.Select takes a filter
                // expression in which a quote would end the literal.
                List<CK_STORE_SCK_DetailModel> checklist = ckDT.Select("HY_CK_STORE_SCK_DETAIL_UDI = '" + scannerUtility.Code.Replace("'", "''") + "'").ToList().ConvertAll(it => new CK_STORE_SCK_DetailModel { HY_CK_STORE_SCK_DETAIL_Count = it.Field<int>("HY_CK_STORE_SCK_DETAIL_Count"), HY_CK_STORE_SCK_DETAIL_INOUT = it.Field<int>("HY_CK_STORE_SCK_DETAIL_INOUT") });
                // Each matching snapshot row adds Count × INOUT. Only an exact zero total is
                // refused here.
                int count_num2 = checklist.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT).Value;

                if (count_num2 == 0)
                {
                    ShowErrorDialog("该产品无库存，请检查");
                    return false;
                }

                //批次UDI码
                if (uDIModel.UID_21 != null)
                {
                    // For a code with a serial number the ledger is read live from db2 rather than
                    // from the snapshot. Outbound needs a positive total; a total of zero or less
                    // means the unit has already left.
                    var list2 = db2.Queryable<CK_STORE_SCK_DetailModel>().Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == scannerUtility.Code).ToList();
                    if (list2 != null && list2.Count > 0)
                    {
                        var sum = list2.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT);
                        if (flag == -1)
                        {
                            if (sum <= 0)
                            {
                                ShowErrorTip("该产品已出库");
                                return false;
                            }
                        }
                        else
                        {
                            if (sum > 0)
                            {
                                ShowErrorTip("该产品已入库");
                                return false;
                            }
                        }
                    }
                }
            }
            // The live total for the scanned code, used by the inbound check below. Inbound once
            // (+1) and outbound once (-1) give 0, so the unit can be booked in again.
            var list1 = db2.Queryable<CK_STORE_SCK_DetailModel>().Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == scannerUtility.Code).ToList();
            int count_num = list1.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT).Value;

            //入库做个判断（批次码）
            if (flag==1 && uDIModel.UID_21 != null)
            {
                // For a serialised unit, inbound is refused while its total is 1 or more, since it
                // is still counted as in stock.
                if (count_num >= 1)
                {
                    UIMessageBox.ShowError("库存内已存在相同UDI产品，请检查", true, false);
                    return false;
                }
            }
            if (cK_STORE_SCK_DetailModelList != null && cK_STORE_SCK_DetailModelList.Count() > 0)
            {
                // The code already has a pending model. A serialised code is refused. Any other
                // code is refused if uiDataGridView1 already shows it, so the rest of this branch
                // runs only when the code is pending but its uiDataGridView1 row is gone.
                if (cK_STORE_SCK_DetailModelList.Exists(it => it.HY_CK_STORE_SCK_DETAIL_UDI == scannerUtility.Code))
                {
                    if (uDIModel.UID_21 != null)
                    {
                        ShowErrorTip("已扫描相同UDI产品，请检查");
                        return false;
                    }
                    for (int i = 0; i < uiDataGridView1.Rows.Count; i++)
                    {
                        if (uiDataGridView1.Rows[i].Cells[0].Value.ToString() == scannerUtility.Code)
                        {
                            ShowErrorTip("已扫描相同UDI产品，请检查");
                            return false;
                        }
                    }
                    // pc defaults to 1 and is replaced by the proportion stored on a child row of
                    // this code, when one exists and is not empty.
                    int pc = 1;
                    using (MySql.Data.MySqlClient.MySqlConnection connect = new MySql.Data.MySqlClient.MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
                    {
                        connect.Open();
                        MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand();
                        command.Connection = connect;
                        command.CommandText = "SELECT proportion FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @udi";
                        command.Parameters.AddWithValue("@udi", scannerUtility.Code);
                        if (!HZH_Controls.Ext.IsEmpty(command.ExecuteScalar()))
                        {
                            pc = command.ExecuteScalar().ToString().ToInt();
                        }
                    }
                    uiDataGridView1.AddRow(new object[] { scannerUtility.Code, uDIModel.UID_01, pc, 1, "" });
                    // UpdateQty recomputes the pending count from the uiDataGridView1 rows, so
                    // re-adding the row restores the quantity instead of creating a new model.
                    UpdateQty(scannerUtility.Code);

                    return true;
                }
            }

            //柱体
            if (!bfuji)
            {
                if (uDIModel.UID_21 != null)
                {
                    //检查数据库中该信息
                    if (!isChaibao(scannerUtility.Code))
                    {
                        return false;
                    }
                }
                CK_STORE_SCK_DetailModel model = new CK_STORE_SCK_DetailModel();
                {
                    model.HY_CK_STORE_SCK_DETAIL_DI = uDIModel.UID_01;
                    // A missing field leaves only its tag, because concatenating null adds
                    // nothing: lot A1, serial absent and dates X and Y give "(11)X(17)Y(10)A1(21)"
                    // followed by any extension text.
                    model.HY_CK_STORE_SCK_DETAIL_PI = "(11)" + uDIModel.UID_11 + "(17)" + uDIModel.UID_17 + "(10)" + uDIModel.UID_10 + "(21)" + uDIModel.UID_21 + AnalysisUDI.GetUDIExtString(scannerUtility.Code);
                    model.HY_CK_STORE_SCK_DETAIL_UDI = scannerUtility.Code;
                    model.HY_CK_STORE_SCK_DETAIL_01 = uDIModel.UID_01;
                    model.HY_CK_STORE_SCK_DETAIL_11 = uDIModel.UID_11;
                    model.HY_CK_STORE_SCK_DETAIL_17 = uDIModel.UID_17;
                    model.HY_CK_STORE_SCK_DETAIL_10 = uDIModel.UID_10;
                    model.HY_CK_STORE_SCK_DETAIL_21 = uDIModel.UID_21;
                    // INOUT takes the flag, so this row adds +1 or -1 to the code's stock total
                    // once it is saved.
                    model.HY_CK_STORE_SCK_DETAIL_INOUT = flag;
                    model.HY_CK_STORE_SCK_DETAIL_Time = DateTime.Now;
                    model.HY_CK_STORE_SCK_DETAIL_User_Id = Main.HY_User_Id;
                    model.HY_CK_STORE_SCK_DETAIL_Count = 1;
                    model.HY_CK_STORE_SCK_DETAIL_RWD = uiTextBox_RWD.Text;
                    model.HY_CK_STORE_SCK_DETAIL_Name = Name;
                    model.HY_CK_STORE_SCK_DETAIL_GGXH = GGXH;
                    // The customer field is filled from txtCustID, which holds the customer number
                    // taken from the picker's 客户编号 column, not the name.
                    model.HY_CK_STORE_SCK_DETAIL_KHMC = txtCustID.Text;
                    model.UserNameCRK = ConfigurationManager.AppSettings["UserName"].ToString();
                    model.HY_CK_STORE_SCK_DETAIL_Type = cbType.Text;
                    model.SaleOrderNo = txtSaleOrderNo.Text;
                    model.HY_CK_STORE_SCK_DETAIL_Remark = Remark;
                }
                if (cK_STORE_SCK_DetailModelList == null)
                {
                    cK_STORE_SCK_DetailModelList = new List<CK_STORE_SCK_DetailModel>();
                }
                cK_STORE_SCK_DetailModelList.Add(model);
                // List<T> sends no change events, so the grid is cleared and bound again to show
                // the added model.
                uiDataGridView2.DataSource = null;
                uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                //计算实际入库数量
                uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
            }
            else
            {
                //复码扫描的时候检查是否能出库
                if (cK_STORE_SCK_DetailModelList == null)
                {
                    cK_STORE_SCK_DetailModelList = new List<CK_STORE_SCK_DetailModel>();
                }
                // A package code produces one pending model per child code, and by default the
                // children are its direct children only.
                var dt = new DataTable();
                dt.Columns.Add("udi_udi_sc_detail_udi", typeof(string));
                //获取子码
                using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
                {
                    conn.Open();
                    string query = "select udi_udi_sc_detail_udi from udi_udi_sc_detail where udi_udi_sc_detail_udi_parent = @udi";
                    using (MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand(query, conn))
                    {
                        command.Parameters.AddWithValue("@udi", scannerUtility.Code);
                        using (MySql.Data.MySqlClient.MySqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string value = reader.GetString(0);
                                DataRow row = dt.NewRow();
                                row["udi_udi_sc_detail_udi"] = value;
                                dt.Rows.Add(row);
                            }
                        }
                    }
                }

                //强制出库模式，逐个查询子子孙孙码
                if (bOverideMode)
                {
                    // In override mode the direct children are replaced by the result of
                    // GetInsideUDI, which can reach deeper packaging levels.
                    dt.Rows.Clear();

                    List<string> verifyList = new List<string>() { scannerUtility.Code };
                    verifyList = GetInsideUDI(verifyList);
                    foreach (var v in verifyList)
                    {
                        dt.Rows.Add(new object[] { v });
                    }
                }

                var children = new List<CK_STORE_SCK_DetailModel>();
                foreach (DataRow row in dt.Rows)
                {
                    // Each child is parsed on its own, so the DI and dates in its model come from
                    // the child code rather than the scanned package.
                    uDIModel = AnalysisUDI.AnalysisUDIString(row["udi_udi_sc_detail_udi"].ToString());
                    if (uDIModel.UID_21 != null)
                    {
                        // A serialised child is checked live. Outbound needs a positive total and
                        // a child with no ledger rows counts as out of stock; inbound refuses a
                        // positive total.
                        var clist = db2.Queryable<CK_STORE_SCK_DetailModel>().Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == row["udi_udi_sc_detail_udi"].ToString()).ToList();
                        if (clist != null && clist.Count > 0)
                        {
                            var sum = clist.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT);
                            if (flag == -1)
                            {
                                if (sum <= 0)
                                {
                                    ShowErrorTip("该产品已出库");
                                    return false;
                                }
                            }
                            else
                            {
                                if (sum > 0)
                                {
                                    ShowErrorTip("该产品已入库");
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            if (flag == -1)
                            {
                                ShowErrorTip("该产品无库存，请检查");
                                return false;
                            }
                        }
                    }
                    CK_STORE_SCK_DetailModel model = new CK_STORE_SCK_DetailModel();
                    {
                        model.HY_CK_STORE_SCK_DETAIL_DI = uDIModel.UID_01;
                        // The extension text is taken from the scanned package code, while the
                        // other fields come from the child.
                        model.HY_CK_STORE_SCK_DETAIL_PI = "(11)" + uDIModel.UID_11 + "(17)" + uDIModel.UID_17 + "(10)" + uDIModel.UID_10 + "(21)" + uDIModel.UID_21 + AnalysisUDI.GetUDIExtString(scannerUtility.Code);
                        // The ledger row is keyed by the child code, so stock of a package is
                        // booked per unit inside it.
                        model.HY_CK_STORE_SCK_DETAIL_UDI = row["udi_udi_sc_detail_udi"].ToString();
                        model.HY_CK_STORE_SCK_DETAIL_01 = uDIModel.UID_01;
                        model.HY_CK_STORE_SCK_DETAIL_11 = uDIModel.UID_11;
                        model.HY_CK_STORE_SCK_DETAIL_17 = uDIModel.UID_17;
                        model.HY_CK_STORE_SCK_DETAIL_10 = uDIModel.UID_10;
                        model.HY_CK_STORE_SCK_DETAIL_21 = uDIModel.UID_21;
                        model.HY_CK_STORE_SCK_DETAIL_INOUT = flag;
                        model.HY_CK_STORE_SCK_DETAIL_Time = DateTime.Now;
                        model.HY_CK_STORE_SCK_DETAIL_User_Id = Main.HY_User_Id;
                        model.HY_CK_STORE_SCK_DETAIL_Count = 1;
                        model.HY_CK_STORE_SCK_DETAIL_RWD = uiTextBox_RWD.Text;
                        model.HY_CK_STORE_SCK_DETAIL_Name = Name;
                        model.HY_CK_STORE_SCK_DETAIL_GGXH = GGXH;
                        model.HY_CK_STORE_SCK_DETAIL_KHMC = txtCustID.Text;
                        model.UserNameCRK = ConfigurationManager.AppSettings["UserName"].ToString();
                        model.HY_CK_STORE_SCK_DETAIL_Type = cbType.Text;
                        model.SaleOrderNo = txtSaleOrderNo.Text;
                        model.HY_CK_STORE_SCK_DETAIL_Remark = Remark;
                    }
                    if (cK_STORE_SCK_DetailModelList.Count() > 0)
                    {
                        // A child that is already pending takes the same path as a repeated single
                        // code. Here the children accepted earlier in this loop are added, and the
                        // remaining children of the package are not processed.
                        if (cK_STORE_SCK_DetailModelList.Exists(it => it.HY_CK_STORE_SCK_DETAIL_UDI == row["udi_udi_sc_detail_udi"].ToString()))
                        {
                            if (uDIModel.UID_21 != null)
                            {
                                ShowErrorTip("已扫描相同UDI产品，请检查");
                                return false;
                            }
                            for (int i = 0; i < uiDataGridView1.Rows.Count; i++)
                            {
                                if (uiDataGridView1.Rows[i].Cells[0].Value.ToString() == scannerUtility.Code)
                                {
                                    ShowErrorTip("已扫描相同UDI产品，请检查");
                                    return false;
                                }
                            }
                            int pc = 1;
                            using (MySql.Data.MySqlClient.MySqlConnection connect = new MySql.Data.MySqlClient.MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
                            {
                                connect.Open();
                                MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand();
                                command.Connection = connect;
                                command.CommandText = "SELECT proportion FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @udi";
                                command.Parameters.AddWithValue("@udi", scannerUtility.Code);
                                if (!HZH_Controls.Ext.IsEmpty(command.ExecuteScalar()))
                                {
                                    pc = command.ExecuteScalar().ToString().ToInt();
                                }
                            }
                            cK_STORE_SCK_DetailModelList.AddRange(children);
                            uiDataGridView1.AddRow(new object[] { scannerUtility.Code, uDIModel.UID_01, pc, 1, "" });
                            UpdateQty(scannerUtility.Code);

                            return true;
                        }
                    }
                    // A child model is kept only after every check for that child has passed.
                    // The children are added to the list together, so a later child that fails
                    // leaves none of the package in it.
                    children.Add(model);
                }
                // Every child that passed is appended at once, after the whole loop.
                cK_STORE_SCK_DetailModelList.AddRange(children);
                uiDataGridView2.DataSource = null;
                uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                //计算实际入库数量
                uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
            }

            // The multiplier for the scanned code is read again here: 1 for a code with no
            // children, otherwise the proportion on its child row.
            int p = 1;
            using (MySql.Data.MySqlClient.MySqlConnection connect = new MySql.Data.MySqlClient.MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                connect.Open();
                MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand();
                command.Connection = connect;
                command.CommandText = "SELECT proportion FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @udi";
                command.Parameters.AddWithValue("@udi", scannerUtility.Code);
                if (!HZH_Controls.Ext.IsEmpty(command.ExecuteScalar()))
                {
                    p = command.ExecuteScalar().ToString().ToInt();
                }
                connect.Close();
            }
            // uiDataGridView1 always gets one row per accepted scan, holding the scanned code (for
            // a package, the package code itself), its DI, the multiplier and quantity 1.
            uiDataGridView1.AddRow(new object[] { scannerUtility.Code, uDIModel.UID_01, p, 1, "" });
            UpdateQty(scannerUtility.Code);
            // Both grids move their current cell to the last row so the newest entry is in view.
            uiDataGridView1.CurrentCell = uiDataGridView1.Rows[uiDataGridView1.Rows.Count - 1].Cells[0];
            uiDataGridView2.CurrentCell = uiDataGridView2.Rows[uiDataGridView2.Rows.Count - 1].Cells[0];
            return true;
        }

        //获取内包装码
        private List<string> GetInsideUDI(string code, int level, int maxLevel, List<string> udiList = null)
        {
            if (level == maxLevel)
            {
                udiList = new List<string>();
                udiList = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi_parent == code).Select(it => it.udi_udi_sc_detail_udi).ToList();
                udiList = GetInsideUDI(code, level - 1, maxLevel, udiList);
                return udiList;
            }
            else if(level == 1)
            {
                return udiList;
            }
            else
            {
                List<string> udiListreturn = new List<string>();
                udiListreturn = db.Queryable<udi_udi_sc_detail>().Where(it => udiList.Contains(it.udi_udi_sc_detail_udi_parent)).Select(it => it.udi_udi_sc_detail_udi).ToList();
                udiList = GetInsideUDI(code, level - 1, maxLevel, udiListreturn);
                return udiList;
            }
        }

        //内招码递归
        private List<string> GetInsideUDI(List<string> udiList)
        {
            // Each pass asks for the children of every code in the list and goes on with them. It
            // returns the lowest level reached: P → C1, C2 → G1…G4 returns G1…G4, and a code with
            // no children comes back as itself.
            List<string> udiListreturn = new List<string>();
            //强制查询（包含下级所有码）
            udiListreturn = db.Queryable<udi_udi_sc_detail>().Where(it => udiList.Contains(it.udi_udi_sc_detail_udi_parent)).Select(it => it.udi_udi_sc_detail_udi).ToList();
            if (udiListreturn.Count > 0)
            {
                udiList = GetInsideUDI(udiListreturn);
            }
            return udiList;
        }

        #region 声音播放
        /// <summary>
        /// 扫码正常时播放
        /// </summary>
        private void PlayOkSound()
        {
            // The wave file is looked up in the Prompt speech folder under the start-up path; Load
            // reads it synchronously, which is why callers run this on its own thread.
            SoundPlayer player = new SoundPlayer();
            player.SoundLocation = Application.StartupPath + "\\Prompt speech\\正常.wav";
            player.Load();
            player.Play();
        }
        /// <summary>
        /// 扫码异常时播放
        /// </summary>
        private void PlayErrorSound()
        {
            // The same steps as PlayOkSound, with the file for a refused scan.
            SoundPlayer player = new SoundPlayer();
            player.SoundLocation = Application.StartupPath + "\\Prompt speech\\异常.wav";
            player.Load();
            player.Play();
        }

        #endregion

        /// <summary>
        /// 刷新扫描设置
        /// </summary>
        private void RefreshScannerSetting()
        {
            if (scannerUtility.IsOpen)
            {
                scannerUtility.Close();
                scannerUtility.serialPort.Dispose();
            }
            //打开串口
            scannerUtility.SerialPortValue(ConfigurationManager.AppSettings["ScannerPortName"].ToString(),
                Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
            if (scannerUtility.Open())
            {
                scannerUtility.serialPort.DataReceived += serialPort_DataReceived; //设置数据接收事件
            }
        }
        //确认
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            // A task number that already exists in the ledger is refused, so each number is saved
            // once; the user has to change the type or reopen the form to get a new one.
            var p = db2.Queryable<CK_STORE_SCK_DetailModel>().Where(it => it.HY_CK_STORE_SCK_DETAIL_RWD == uiTextBox_RWD.Text).ToList();
            if (p.Count > 0)
            {
                ShowErrorDialog("该单号已存在！");
                return;
            }
            // With nothing pending, confirming closes the form without writing anything.
            if (cK_STORE_SCK_DetailModelList == null || cK_STORE_SCK_DetailModelList.Count <= 0)
            {
                this.Refresh();
                Close();
                return;
            }
            if (flag == -1)
            {
                // For outbound rows without a serial number the pending count must not exceed the
                // live stock: stock 5 with a pending count of 6 is refused and nothing is saved.
                for (int i = 0; i < cK_STORE_SCK_DetailModelList.Count; i++)
                {
                    if (cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_21 == null)
                    {
                        var p1 = db2.Queryable<CK_STORE_SCK_DetailModel>().Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI).ToList();
                        if (p1 != null)
                        {
                            var sum = p1.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT);
                            if (sum < cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_Count)
                            {
                                ShowErrorTip("出库数量大于库存数量\nUDI:" + cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI);
                                return;
                            }
                        }
                    }
                }
                List<string> udi_list = new List<string>();
                for (int i = 0; i < cK_STORE_SCK_DetailModelList.Count; i++)
                {
                    udi_list.Add(cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI);
                }
                // If any pending code is marked with callback_flag, the whole save is refused and
                // the first such code is shown.
                List<udi_udi_sc_detail> model = db.Queryable<udi_udi_sc_detail>().Where(it => udi_list.Contains(it.udi_udi_sc_detail_udi) && it.callback_flag == true).ToList();
                if (model.Count > 0)
                {
                    ShowErrorDialog("存在召回产品，无法出库！" + model[0].udi_udi_sc_detail_udi);
                    return;
                }
            }
            // SqlSugar's Storageable writes the list to db2; a positive affected-row count counts
            // as success.
            if (db2.Storageable(cK_STORE_SCK_DetailModelList).ExecuteCommand() > 0)
            {
                //写入日志:入库单+UDI
                string v1 = "单号"+uiTextBox_RWD.Text;
                string disk = AttributeModule.getDiskId();
                // The log row stores the window title, so the entry shows whether it came from an
                // inbound or an outbound session.
                db.Insertable(new udi_log { op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(), op_time = DateTime.Now, page_name = this.Text, disk_id = disk, detail = v1 }).ExecuteCommand();
                ShowSuccessTip("成功");
                if (this != null && !this.IsDisposed)
                {
                    this.Refresh();
                }
                // Setting DialogResult to OK closes the form when it was opened with ShowDialog
                // and tells the caller the save succeeded.
                DialogResult = DialogResult.OK;
            }
            else
            {
                ShowErrorTip("失败");
                this.Refresh();
                Close();
            }
        }
        //关闭
        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void uiDataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index 10 is the 修改数量 button column, which Load hides.
            if (e.ColumnIndex == 10)
            {
                CK_STORE_SCK_DetailModel selectModel = uiDataGridView2.SelectedRows[0].DataBoundItem as CK_STORE_SCK_DetailModel;
                UIEditOption option = new UIEditOption();
                option.AutoLabelWidth = true;
                option.Text = "修改入库数量";
                option.AddInteger("HY_CK_STORE_SCK_DETAIL_Count", "数量", selectModel.HY_CK_STORE_SCK_DETAIL_Count.Value, true, true);

                UIEditForm dialog = new UIEditForm(option);
                dialog.Render();
                dialog.ShowDialog();
                if (dialog.IsOK)
                {

                    // Removing the model and adding it back moves it to the end of the list, so
                    // after rebinding its row is the last one in uiDataGridView2.
                    cK_STORE_SCK_DetailModelList.Remove(selectModel);
                    selectModel.HY_CK_STORE_SCK_DETAIL_Count = int.Parse(dialog["HY_CK_STORE_SCK_DETAIL_Count"].ToString());
                    cK_STORE_SCK_DetailModelList.Add(selectModel);

                    uiDataGridView2.DataSource = null;
                    uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                    //计算实际入库数量
                    uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
                }
            }
        }

        private void uiDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The row is read from the selection rather than from e.RowIndex, so a click with no
            // selected row does nothing.
            if (uiDataGridView1.SelectedRows.Count == 0) return;
            UDIModel uDIModel = null;
            uDIModel = AnalysisUDI.AnalysisUDIString(uiDataGridView1.SelectedRows[0].Cells[0].Value.ToString()); //解析UDI码
            if (e.ColumnIndex == uiDataGridView1.Columns["修改数量"].Index)
            {
                // A code with a serial number stands for one unit, so its quantity is fixed at 1.
                if (uDIModel.UID_21 != null)
                {
                    ShowErrorDialog("非批次包装产品不可以变更数量！", true);
                    return;
                }
                UIEditOption option = new UIEditOption();
                option.AutoLabelWidth = true;
                option.Text = "修改入库数量";
                option.AddInteger("数量", "数量", uiDataGridView1.SelectedRows[0].Cells["数量"].Value.ToString().ToInt(), true, true);

                UIEditForm dialog = new UIEditForm(option);
                dialog.Render();
                dialog.ShowDialog();
                if (dialog.IsOK)
                {
                    // Only the uiDataGridView1 cell changes here; UpdateQty then carries the new
                    // figure into the pending model.
                    uiDataGridView1.SelectedRows[0].Cells["数量"].Value = option.Dictionary["数量"].Value.ToString();
                    //修改数量
                    string outboxudi = uiDataGridView1.SelectedRows[0].Cells[0].Value.ToString();
                    UpdateQty(outboxudi);
                }
            }
        }
        //共向修改
        private void UpdateQty(string udi)
        {
            // Computes the total for the family of the given code. A child code is first moved up
            // to its parent; updateList2 holds the parent and its children, and updateList holds
            // the children, or the code itself if it has none. count sums quantity × 包装比 over the
            // uiDataGridView1 rows in updateList2: a single code X with quantity 3 and ratio 1
            // gives 3.
            int count = 0;
            HashSet<string> updateList = new HashSet<string>();
            HashSet<string> updateList2 = new HashSet<string>();
            // A local client with the same connection string as the db field, and it hides that
            // field inside this method.
            SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = global::SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true,
            });
            //找到父节点
            var parent = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == udi).Select(it => it.udi_udi_sc_detail_udi_parent).ToList();
            if (parent!=null && parent.Count>0 && !string.IsNullOrEmpty(parent[0]))
            {
                udi = parent[0];
            }
            List<string> childlist = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi_parent == udi).Select(it => it.udi_udi_sc_detail_udi).ToList();
            foreach (string insideUdi in childlist)
            {
                updateList.Add(insideUdi);
                updateList2.Add(insideUdi);
            }
            if (childlist.Count==0)
                updateList.Add(udi);
            updateList2.Add(udi);

            for (int i = 0; i < uiDataGridView1.Rows.Count; i++)
            {
                if (updateList2.Contains(uiDataGridView1.Rows[i].Cells[0].Value.ToString()))
                    count += uiDataGridView1.Rows[i].Cells["数量"].Value.ToString().ToInt() * uiDataGridView1.Rows[i].Cells["包装比"].Value.ToString().ToInt();
            }

            // Row i of uiDataGridView2 is matched with index i of the list because the grid is
            // bound to that list in order. Only the first matching row takes the total.
            for (int i = 0; i < uiDataGridView2.Rows.Count; i++)
            {
                if (updateList.Contains(cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI))
                {
                    uiDataGridView2.Rows[i].Cells["数量"].Value = count;
                    break;
                }
            }
            // The total shown is summed again from the model counts in the list.
            uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
        }

        private void UpdateQtyAfterDelete(string udi)
        {
            // Like UpdateQty, but for a code that has just been removed from uiDataGridView1.
            // updateList holds only children here, so for a code with no children no pending row
            // changes.
            int count = 0;
            HashSet<string> updateList = new HashSet<string>();
            HashSet<string> updateList2 = new HashSet<string>();
            SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = global::SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true,
            });
            //找到父节点
            var parent = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == udi).Select(it => it.udi_udi_sc_detail_udi_parent).ToList();
            if (parent != null && parent.Count > 0 && parent[0] != null)
                udi = parent[0];
            List<string> childlist = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi_parent == udi).Select(it => it.udi_udi_sc_detail_udi).ToList();
            foreach (string insideUdi in childlist)
            {
                updateList.Add(insideUdi);
                updateList2.Add(insideUdi);
            }
            updateList2.Add(udi);

            for (int i = 0; i < uiDataGridView1.Rows.Count; i++)
            {
                if (updateList2.Contains(uiDataGridView1.Rows[i].Cells[0].Value.ToString()))
                    count += uiDataGridView1.Rows[i].Cells["数量"].Value.ToString().ToInt() * uiDataGridView1.Rows[i].Cells["包装比"].Value.ToString().ToInt();
            }

            // The loop runs from the last row down, so removing a model does not shift the indexes
            // of rows not yet visited. A family with a total of zero loses all its pending rows;
            // otherwise each row in the family gets the total.
            for (int i = uiDataGridView2.Rows.Count - 1; i >= 0; i--)
            {
                if (updateList.Contains(cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI))
                {
                    if (count == 0)
                    {
                        CK_STORE_SCK_DetailModel selectModel = uiDataGridView2.Rows[i].DataBoundItem as CK_STORE_SCK_DetailModel;
                        cK_STORE_SCK_DetailModelList.Remove(selectModel);
                    }
                    else
                    {
                        uiDataGridView2.Rows[i].Cells["数量"].Value = count;
                    }
                }
            }
            // Binding again drops the grid rows of models that were removed from the list.
            uiDataGridView2.DataSource = null;
            uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
            uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
        }

        private void uiTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Keeps the Remark field equal to the text box.
            Remark = uiTextBox1.Text;
        }

        private void uiButton2_Click(object sender, EventArgs e)
        {
            // Deletes the selected uiDataGridView1 row. With quantity 1 and a pending model that
            // has the same code, that model goes too. Otherwise (quantity not 1, or a package
            // whose models carry child codes) the row is removed and UpdateQtyAfterDelete
            // recomputes or removes the family's rows.
            if (uiDataGridView1.SelectedRows.Count <= 0)
            {
                return;
            }
            string selectRows = uiDataGridView1.SelectedRows[0].Cells[0].Value.ToString();
            int count = uiDataGridView1.SelectedRows[0].Cells["数量"].Value.ToString().ToInt();
            if (count == 1)
            {
                for (int i = 0; i < uiDataGridView2.Rows.Count; i++)
                {
                    CK_STORE_SCK_DetailModel selectModel = uiDataGridView2.Rows[i].DataBoundItem as CK_STORE_SCK_DetailModel;
                    if (selectModel.HY_CK_STORE_SCK_DETAIL_UDI == selectRows)
                    {
                        cK_STORE_SCK_DetailModelList.Remove(selectModel);
                        uiDataGridView2.DataSource = null;
                        uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                        uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
                        // Sunny's SelectedIndex gives the selected row of uiDataGridView1, which
                        // is the row whose code was read above.
                        uiDataGridView1.Rows.RemoveAt(uiDataGridView1.SelectedIndex);
                        return;
                    }
                }
            }
            uiDataGridView1.Rows.RemoveAt(uiDataGridView1.SelectedIndex);
            //修改数量
            string outboxudi = selectRows;
            UpdateQtyAfterDelete(outboxudi);
        }

        private void uiDataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //备注
            if (e.ColumnIndex == 3)
            {
                CK_STORE_SCK_DetailModel selectModel = uiDataGridView2.SelectedRows[0].DataBoundItem as CK_STORE_SCK_DetailModel;
                UIEditOption option = new UIEditOption();
                option.AutoLabelWidth = true;
                option.Text = "修改备注";
                option.AddText("HY_CK_STORE_SCK_DETAIL_Remark", "备注", selectModel.HY_CK_STORE_SCK_DETAIL_Remark, true, true);

                UIEditForm dialog = new UIEditForm(option);
                dialog.Render();
                dialog.ShowDialog();
                if (dialog.IsOK)
                {

                    // As with the quantity edit, removing and adding back moves the edited model
                    // to the end of the list.
                    cK_STORE_SCK_DetailModelList.Remove(selectModel);
                    selectModel.HY_CK_STORE_SCK_DETAIL_Remark = dialog["HY_CK_STORE_SCK_DETAIL_Remark"].ToString();
                    cK_STORE_SCK_DetailModelList.Add(selectModel);

                    uiDataGridView2.DataSource = null;
                    uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                    
                }
            }
        }

        /// <summary>
        /// A code with no parent row returns true at once. If it has a parent, the user is asked;
        /// on yes the parent link, glrq and glr are cleared on every row of that parent, so the
        /// whole package is unpacked, not just this unit.
        /// </summary>
        private bool isChaibao(string str)
        {
            using (MySql.Data.MySqlClient.MySqlConnection connect = new MySql.Data.MySqlClient.MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                connect.Open();
                string query = "select udi_udi_sc_detail_udi_parent from udi_udi_sc_detail where udi_udi_sc_detail_udi = @udi";
                using (MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand(query, connect))
                {
                    command.Parameters.AddWithValue("@udi", str);
                    object result = command.ExecuteScalar();
                    if (result != null && !StringEx.IsNullOrEmpty(result.ToString()))
                    {
                        string modelNo = result.ToString();
                        if (UIMessageBox.ShowAsk("检测到该产品已有二级包装，是否拆包？"))
                        {
                            query = "update udi_udi_sc_detail set udi_udi_sc_detail_glrq = null, udi_udi_sc_detail_glr = null, udi_udi_sc_detail_udi_parent = null where udi_udi_sc_detail_udi_parent = @parent";
                            command.CommandText = query;
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@parent", modelNo);
                            command.ExecuteScalar();
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
        }
        /// <summary>
        /// True when at least one row has this code as its parent; the value of that child row is
        /// not used.
        /// </summary>
        private bool isFuji(string str)
        {
            using (MySql.Data.MySqlClient.MySqlConnection connect = new MySql.Data.MySqlClient.MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                connect.Open();
                string query = "select udi_udi_sc_detail_udi from udi_udi_sc_detail where udi_udi_sc_detail_udi_parent = @udi";
                using (MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand(query, connect))
                {
                    command.Parameters.AddWithValue("@udi", str);
                    object result = command.ExecuteScalar();
                    if (result != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// Follows the package table downwards: when x is a package DI (BZCPBS), its inner-level DI
        /// (BZNHXYJBZCPBS) is looked up in turn, first in udi_di_devicepackage and then in
        /// udi_download_di_devicepackage. A case → box → unit chain returns the unit DI, and a DI
        /// found in neither table comes back unchanged.
        /// </summary>
        private string queryDI(string x)
        {
            if (db.Queryable<udi_di_devicepackage>().Where(it => it.BZCPBS == x).Count() != 0)
            {
                x = queryDI(db.Queryable<udi_di_devicepackage>().Where(it => it.BZCPBS == x).First().BZNHXYJBZCPBS);
            }
            else
            {
                if (db.Queryable<udi_download_di_devicepackage>().Where(it => it.BZCPBS == x).Count() != 0)
                {
                    x = queryDI(db.Queryable<udi_download_di_devicepackage>().Where(it => it.BZCPBS == x).First().BZNHXYJBZCPBS);
                }
                return x;
            }
            return x;
        }

        private void btnConnectSAP_Click(object sender, EventArgs e)
        {
            // While the warning is visible a timer is already waiting, so a second click does not
            // start another.
            if (lblWarn.Visible)
                return;
            // Clearing the number makes the next serial scan fill it (see
            // serialPort_DataReceived), and the timer hides the warning once the box holds text,
            // whether it was scanned or typed.
            uiTextBox_RWD.Text = "";
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            lblWarn.Show();
            timer.Tick += (s, ev) => {
                if (uiTextBox_RWD.Text != "")
                {
                    timer.Stop();
                    lblWarn.Hide();
                }   
            };
            timer.Start();
        }
        private void btnSetPort_Click(object sender, EventArgs e)
        {
            Configuration cf = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Only the config file changes; Load reads this key, so the new port applies the next
            // time the form opens.
            cf.AppSettings.Settings["udi_store_port"].Value = cbPort.Text;
            cf.Save(ConfigurationSaveMode.Modified);
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");
            ShowSuccessTip("配置成功,下次打开界面生效", 10000);
        }

        private async void btnPort_Click(object sender, EventArgs e)
        {
            // The IP and port are saved before connecting, so Load reconnects next time even if
            // this attempt fails.
            Configuration cf = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            cf.AppSettings.Settings["udi_store_net_ip"].Value = txtIP.Text;
            cf.AppSettings.Settings["udi_store_net_port"].Value = txtPort.Text;
            cf.Save(ConfigurationSaveMode.Modified);
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");
            try
            {
                // A new client is made only when none is connected, so pressing the button again
                // while connected just saves the settings.
                if (tcpClient == null || !tcpClient.Connected) {
                    tcpClient = new TcpClient();
                    // IPAddress.Parse and the port conversion throw on bad input, and the catch
                    // below reports it as a configuration error.
                    await tcpClient.ConnectAsync(IPAddress.Parse(txtIP.Text), txtPort.Text.ToInt());
                    networkStream = tcpClient.GetStream();
                    UIMessageTip.ShowOk("网口已打开，开始扫码", -1);
                    // The receive loop runs on a pool thread and this handler stays pending until
                    // the loop ends.
                    await Task.Run(() => Sp_ReceivingAsync());
                }
            }
            catch
            {
                ShowErrorDialog("网口配置错误，请检查！");
            }
        }

        private void Sp_ReceivingAsync()
        {
            try
            {
                byte[] buffer = new byte[4096];
                while (tcpClient?.Connected == true)
                {
                    // Read blocks until data arrives. Zero bytes means the other side closed the
                    // connection, and the loop ends.
                    int bytesRead = networkStream.Read(buffer, 0, buffer.Length);
                    if (bytesRead == 0)
                    {
                        break;
                    }
                    //数据线程刷新文本框内容应用委托
                    string receivedData = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                    stringBuilder.Append(receivedData);
                    string completeMessage = stringBuilder.ToString();
                    stringBuilder.Clear();
                    // Here an empty task number refuses the scan and the loop keeps reading, unlike
                    // the serial path, which fills the task number from the scan.
                    if (uiTextBox_RWD.Text == "")
                    {
                        ShowErrorDialog("请先扫描单号");
                        continue;
                    }
                    scannerUtility.Code = completeMessage;
                    bool tempSuccess = false;
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        tempSuccess = UpdateCK_STORE_SCK_DetailDataGrid(scannerUtility);
                    }));
                    if (tempSuccess)
                    {
                        //开启声音播放
                        Thread thread = new Thread(PlayOkSound);
                        thread.IsBackground = true;
                        thread.Start();
                    }
                    else
                    {
                        Thread thread = new Thread(PlayErrorSound);
                        thread.IsBackground = true;
                        thread.Start();
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions whose text contains 调用中断 end the loop without a message; any other
                // exception is shown as a receive error.
                if (!e.ToString().Contains("调用中断"))
                {
                    ShowErrorTip("接收错误: " + e.Message);
                }
            }
        }


        private void cbCustName_ValueChanged(object sender, object value)
        {
            // The fields are cleared first, so a value that is not a grid row leaves every
            // customer field empty.
            cbCustName.Text = "";
            txtCustAddress.Text = "";
            txtCustContactTel.Text = "";
            txtCustID.Text = "";
            if (value != null && value is DataGridViewRow row)
            {
                // The cells are read by the column names given in Load, and txtCustID gets the
                // customer number that is saved with each model.
                cbCustName.Text = row.Cells["客户名称"].Value.ToString();
                txtCustAddress.Text = row.Cells["客户地址"].Value.ToString();
                txtCustContactTel.Text = row.Cells["客户电话"].Value.ToString();
                txtCustID.Text = row.Cells["客户编号"].Value.ToString();
            }
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the type clears the chosen customer and assigns a new number whose prefix
            // depends on the type: 生产入库 SC, 退货入库 TH, 其他入库 QT, 销售出库 XS, 其他出库 OT. The customer panel
            // is shown only for 退货入库 and 销售出库.
            cbCustName.Text = "";
            txtCustAddress.Text = "";
            txtCustContactTel.Text = "";
            txtCustID.Text = "";
            if (cbType.Text == "生产入库")
            {
                lblCustInfo.Hide();
                pnlCust.Hide();
                uiTextBox_RWD.Text = "SC" + DateTime.Now.ToString("yyMMddHHmmss");
            }
            else if (cbType.Text == "退货入库")
            {
                lblCustInfo.Show();
                pnlCust.Show();
                uiTextBox_RWD.Text = "TH" + DateTime.Now.ToString("yyMMddHHmmss");
            }
            else if (cbType.Text == "其他入库")
            {
                lblCustInfo.Hide();
                pnlCust.Hide();
                uiTextBox_RWD.Text = "QT" + DateTime.Now.ToString("yyMMddHHmmss");
            }
            else if (cbType.Text == "销售出库")
            {
                lblCustInfo.Show();
                pnlCust.Show();
                uiTextBox_RWD.Text = "XS" + DateTime.Now.ToString("yyMMddHHmmss");
            }
            else if (cbType.Text == "其他出库")
            {
                lblCustInfo.Hide();
                pnlCust.Hide();
                uiTextBox_RWD.Text = "OT" + DateTime.Now.ToString("yyMMddHHmmss");
            }
        }
    }
}
