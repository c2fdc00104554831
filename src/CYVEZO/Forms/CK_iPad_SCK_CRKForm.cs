/*
 * Books UDI-labelled products into or out of stock. flag is +1 for inbound and -1 for outbound,
 * and every saved row carries it as INOUT. Scans arrive on three paths: a serial port
 * (serialPort_DataReceived), a TCP socket read on a pool thread (Sp_ReceivingAsync), and, when a
 * company attribute allows, a hidden text box polled by a UI timer (STA_Mode). All three put the
 * payload in scannerUtility.Code and run UpdateCK_STORE_SCK_DetailDataGrid on the UI thread, which
 * splits it and hands each code to HandleScannedCode. That method checks the code against the UDI
 * database (db), the ERP movement table (db2) and the ckDT snapshot, expands outer packs into
 * inner codes, appends detail rows to cK_STORE_SCK_DetailModelList (bound to uiDataGridView2) and
 * adds a package row to uiDataGridView1, whose count times ratio UpdateQty writes back to the
 * detail rows. Load must run before any scan, and only the confirm button writes the list to the
 * ERP table.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;
using System.IO.Ports;
using MySql.Data;
using System.Text;
using System.Data;
using MySql.Data.MySqlClient;
using System.Security.Policy;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Threading;
using System.Net;
using Microsoft.Web.WebView2.WinForms;
using static CYVEZO.Utilities.GcmtbldatModule;
using Sunny.UI;
using SqlSugar;
using System.Configuration;

namespace CYVEZO.Forms
{

    public partial class CK_iPad_SCK_CRKForm : UIForm
    {
        //扫描仪
        private ScannerUtility scannerUtility;
        //任务单下载
        private DataTable dtDI = new DataTable();
        //库存
        private DataTable ckDT = new DataTable();
        //客户名称下载
        private DataTable dtcust = new DataTable();
        //名称
        private string Name;
        //规格型号
        private string GGXH;
        //备注
        private string Remark;
        //判断入库出库标志
        private int flag = 1;
        //绑定表格数据集合
        private List<CK_STORE_SCK_DetailModel> cK_STORE_SCK_DetailModelList = null;

        //支持覆盖模式
        private bool bOverideMode = false;
        //客户专用模式
        private bool wld_flag = false;
        private bool wldsn_flag = false;

        //从udi库连接数据库
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });

        //从erp库连接数据库
        SqlSugarClient db2 = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });

        //网口相关内容
        private TcpClient tcpClient;
        /// <summary>
        /// Set from tcpClient in btnPort_Click and read in a loop by Sp_ReceivingAsync. It is
        /// closed with the client when the form closes.
        /// </summary>
        private NetworkStream networkStream;
        /// <summary>
        /// Sp_ReceivingAsync appends each network read here, takes the text out and clears the
        /// builder at once, so no text is carried from one read into the next.
        /// </summary>
        private StringBuilder stringBuilder = new StringBuilder();

        /// <summary>
        /// type is 1 for inbound and -1 for outbound. It sets flag, which is stored per row as
        /// INOUT.
        /// </summary>
        public CK_iPad_SCK_CRKForm(int type = 1)
        {
            InitializeComponent();
            // Stored before Load runs, because Load reads flag to pick the title, the visible
            // customer controls and the SC or TH order-number prefix.
            flag = type;
            // The scanner object is created here but only configured and opened in Load, once the
            // port name and baud rate are read from the app settings.
            scannerUtility = new ScannerUtility();
            this.WindowState = FormWindowState.Maximized;
            // Load runs first and prepares the grids, ports, schema, ckDT and wld_flag. Shown then
            // reads wld_flag to decide whether to start waiting for an order-number scan.
            this.Load += new System.EventHandler(this.CK_SCK_RKForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CK_SCK_RKForm_FormClosing);
            this.Shown += CK_SCK_RKForm_Shown;
        }
        #region 重写
        /// <summary>
        /// Releases both scan sources. The serial port is closed and disposed only when it is open,
        /// and the TCP client and stream are closed only when they exist, which also ends further
        /// reads in Sp_ReceivingAsync.
        /// </summary>
        private void CK_SCK_RKForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (scannerUtility.IsOpen)
            {
                scannerUtility.Close();
                scannerUtility.serialPort.Dispose();
            }
            tcpClient?.Close();
            networkStream?.Close();
        }

        /// <summary>
        /// Builds the two grids, opens the serial scanner, loads the customer list, makes sure the
        /// database columns exist, takes the ERP snapshot into ckDT, applies customer mode, and
        /// finally reconnects the network scanner if an address was saved earlier.
        /// </summary>
        private void CK_SCK_RKForm_Load(object sender, EventArgs e)
        {

            if (flag == 1)
            {
                this.Text = "扫码入库";
            }
            else if (flag == -1)
            {
                this.Text = "扫码出库";
            }
            //入库状态下隐藏客户名称
            if (flag == 1)
            {

            }
            else if (flag == -1)
            {
                // On outbound, the customer name box and its add and delete buttons are shown.
                // Inbound leaves them as the designer set them.
                lblCustName.Visible = true;
                cbCustName.Visible = true;
                btnAdd.Visible = true;
                uiSymbolButton10.Visible = true;
            }
            #region 表格初始化
            //表格对象生成
            DataGridViewButtonColumn A = new DataGridViewButtonColumn();
            A.HeaderText = "修改数量";
            A.Text = "修改数量";
            A.UseColumnTextForButtonValue = true;

            //表格绑定
            uiDataGridView2.AddColumn("DI", "HY_CK_STORE_SCK_DETAIL_DI", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("产品名称", "HY_CK_STORE_SCK_DETAIL_Name", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("规格型号", "HY_CK_STORE_SCK_DETAIL_GGXH", 100, DataGridViewContentAlignment.MiddleCenter, true);
            // Remark is the fourth column, index 3, which is the column
            // uiDataGridView2_CellDoubleClick opens for editing.
            uiDataGridView2.AddColumn("备注", "HY_CK_STORE_SCK_DETAIL_Remark", 100, DataGridViewContentAlignment.MiddleCenter, true);
            // The PI cell shows the composed string built in HandleScannedCode, for example
            // "(11)…(17)…(10)L1(21)" for a lot L1 with no serial number.
            uiDataGridView2.AddColumn("PI", "HY_CK_STORE_SCK_DETAIL_PI", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("生产日期", "HY_CK_STORE_SCK_DETAIL_11", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("有效日期", "HY_CK_STORE_SCK_DETAIL_17", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("批号", "HY_CK_STORE_SCK_DETAIL_10", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("序列号", "HY_CK_STORE_SCK_DETAIL_21", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("数量", "HY_CK_STORE_SCK_DETAIL_Count", 100, DataGridViewContentAlignment.MiddleCenter, true);
            // The button column is added after the ten AddColumn calls, so it becomes index 10.
            // Both the hiding line below and uiDataGridView2_CellClick rely on that index.
            this.uiDataGridView2.Columns.Add(A);
            uiDataGridView2.Init();
            // Column 10 is the edit-count button, which is hidden in this grid.
            uiDataGridView2.Columns[10].Visible = false;

            //表格对象生成
            DataGridViewButtonColumn B = new DataGridViewButtonColumn();
            // B is given a Name as well as button text, because uiDataGridView1_CellClick finds
            // the column through Columns["修改数量"].
            B.Name = "修改数量";
            B.Text = "修改数量";
            B.UseColumnTextForButtonValue = true;

            //表格绑定
            uiDataGridView1.AddColumn("UDI", "HY_CK_STORE_SCK_DETAIL_UDI", 100, DataGridViewContentAlignment.MiddleCenter, true);
            // This grid is filled only through AddRow and never through DataSource, so its cells
            // hold exactly the values passed there.
            uiDataGridView1.AddColumn("最小包装单元", "HY_CK_STORE_SCK_DETAIL_DI", 100, DataGridViewContentAlignment.MiddleCenter, true);
            // The ratio column is looked up by its name 包装比 in UpdateQty and UpdateQtyAfterDelete,
            // so renaming it breaks those sums.
            uiDataGridView1.AddColumn("包装比", "HY_CK_STORE_SCK_DETAIL_INOUT", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.Columns["包装比"].HeaderText = "内包装数量计算比";
            uiDataGridView1.Columns["包装比"].Visible = false;
            // The count column is read and written by its name 数量. A row's share of the detail
            // quantity is this count multiplied by the ratio.
            uiDataGridView1.AddColumn("数量", "HY_CK_STORE_SCK_DETAIL_Count", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiDataGridView1.Columns.Add(B);
            uiDataGridView1.Init();
            #endregion
            //获取所有串口
            string[] ports = SerialPort.GetPortNames();
            // Every serial port present on the machine is offered in cbPort, where
            // btnSetPort_Click can save a choice for the next time the form opens.
            foreach (string port in ports)
            {
                cbPort.Items.Add(port);
            }
            // A port saved with btnSetPort wins. ScannerPortName is used only when it is empty.
            cbPort.Text = System.Configuration.ConfigurationManager.AppSettings["udi_store_port"].ToString();
            string portName = cbPort.Text;
            if (portName == "") portName = System.Configuration.ConfigurationManager.AppSettings["ScannerPortName"].ToString();
            // ScannerBaudRate must hold an integer, or Convert.ToInt32 throws and the rest of Load
            // does not run.
            scannerUtility.SerialPortValue(portName, Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
            // The DataReceived handler is attached only when the port opens. With no serial
            // scanner, scans can still come from the network port or the hidden text box.
            if (scannerUtility.Open())
            {
                scannerUtility.serialPort.DataReceived += serialPort_DataReceived;
            }
            // The shared lookup table module is initialised before the first GCM_InquiryList_Key1
            // call below.
            GCM_Init();

            cbCustName.Items.Clear();
            // Each key_1 value of 客户名称定义表 becomes one entry in the customer box. Customer mode
            // replaces this list further down on outbound.
            List<string> cust_lists = GCM_InquiryList_Key1("客户名称定义表");
            foreach (string gcm_cust in cust_lists)
            {
                cbCustName.Items.Add(gcm_cust);
            }

            //确认入库库存表中是否有这两个UDI字段
            addTable();
            // The column checks run before the ERP table is read, so the customer-name column
            // exists by the time its rows are loaded into ckDT.
            addTableColumn();
            // Every row of the ERP detail table is read into memory at once. It is the source for
            // the outbound stock check in HandleScannedCode.
            DataTable stack_table = db2.Queryable<CK_STORE_SCK_DetailModel>().ToDataTable();
            // ckDT holds every ERP movement row. Outbound stock checks against the grid use this
            // copy, which is taken once at load.
            if (ckDT.Rows.Count == 0)
            {
                // ckDT starts empty on a new form, so the first load simply takes the table. Merge
                // would only apply if ckDT already held rows.
                ckDT = stack_table;
            }
            else
            {
                ckDT.Merge(stack_table);
            }

            // Customer mode is turned on by a company attribute. On outbound it swaps the customer
            // list for a locked drop-down.
            wld_flag = AttributeModule.GetCompanyAttrValue("功能权限", "伟勒德") == "Y";
            // Outside customer mode the order number is generated at once. In customer mode it
            // stays empty so that the first scan can fill it.
            if (!wld_flag)
            {
                // The order number is SC for inbound or TH for outbound, followed by a 12-digit
                // yyMMddHHmmss time stamp.
                uiTextBox_RWD.Text = (flag == 1 ? "SC" : "TH") + DateTime.Now.ToString("yyMMddHHmmss");
            }

            if (flag == -1)
            {
                if (wld_flag)
                {
                    // In customer mode on outbound, the label asks for a customer number, and the
                    // free-text add and delete buttons are hidden.
                    lblCustName.Text = "客户编号";
                    btnAdd.Visible = false;
                    uiSymbolButton10.Visible = false;
                    cbCustName.Items.Clear();
                    // The customer numbers come from 仓库客户信息表 instead of the customer name table.
                    List<string> cust_lists1 = GCM_InquiryList_Key1("仓库客户信息表");
                    foreach (string gcm_cust1 in cust_lists1)
                    {
                        cbCustName.Items.Add(gcm_cust1);
                    }
                    // DropDownList limits the choice to listed entries. uiSymbolButton1_Click then
                    // requires one of them before saving.
                    cbCustName.DropDownStyle = UIDropDownStyle.DropDownList;
                    // The order-number box is made editable, so an order number can be typed as
                    // well as scanned.
                    uiTextBox_RWD.ReadOnly = false;
                }
            }

            //网口设置提示
            System.Configuration.Configuration cfa = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            // Creates empty network-scanner keys once, so the saves in btnPort_Click always find
            // the keys.
            if (cfa.AppSettings.Settings["udi_store_net_ip"] == null)
            {
                // Both keys are added together, so testing for the IP key alone is enough to know
                // the port key exists too.
                cfa.AppSettings.Settings.Add("udi_store_net_ip", "");
                cfa.AppSettings.Settings.Add("udi_store_net_port", "");
                cfa.Save(ConfigurationSaveMode.Modified);
                // RefreshSection makes the AppSettings reads just below see the keys that were
                // just written to the file.
                System.Configuration.ConfigurationManager.RefreshSection("appSettings");
            }
            // The boxes are filled only when a value was saved earlier. Empty values leave the
            // designer text in place.
            if (!System.Configuration.ConfigurationManager.AppSettings["udi_store_net_ip"].IsNullOrEmpty())
            {
                txtIP.Text = System.Configuration.ConfigurationManager.AppSettings["udi_store_net_ip"];
            }

            if (!System.Configuration.ConfigurationManager.AppSettings["udi_store_net_port"].IsNullOrEmpty())
            {
                txtPort.Text = System.Configuration.ConfigurationManager.AppSettings["udi_store_net_port"];
            }
            //自动点击打开网口
            if (txtIP.Text != "" && txtPort.Text != "")
            {
                // btnPort_Click is async void, so Load carries on as soon as the connect call
                // awaits. The form still appears while the connection is being made.
                btnPort_Click(null, null);
            }
        }

        private void CK_SCK_RKForm_Shown(object sender, EventArgs e)
        {
            // STA_Mode returns at once unless the PDA attribute is set. In that case no timer or
            // hidden box is created.
            STA_Mode();
            //增加三级码+出入库
            if (AttributeModule.GetCompanyAttrValue("功能权限", "三级码+出入库") == "Y") bOverideMode = true;

            // In customer mode the form starts by clearing the order number and showing the
            // warning until an order number arrives by scan or by typing.
            if (wld_flag) this.btnConnectSAP_Click(null, null);
        }
        #endregion

        #region 外围模块
        /// <summary>
        /// Adds a keyboard-wedge scan path. A UI timer collects whatever was typed into a hidden
        /// box, looks it up as a stored UDI and processes it like a serial scan.
        /// </summary>
        private void STA_Mode()
        {
            //模块化脱离主界面预扫码功能
            if (AttributeModule.GetCompanyAttrValue("功能权限", "PDA出入库") != "Y") return;
            //使用windows定时器,利用winform不可跨线程修改属性特性
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            // Polls every 100 ms on the UI thread, so t1 and the grid can be touched without
            // Invoke.
            t.Interval = 100;

            // The text box is created in code, so it exists only when the PDA attribute is on.
            TextBox t1 = new TextBox();
            // The hidden box sits off-screen and keeps focus, so keyboard-wedge scans go into it,
            // except while a Sunny text, combo or number box (or its panel) has it.
            t1.Location = new System.Drawing.Point(-100, -100);
            // The box must be on the form to take focus. Its negative location keeps it out of
            // view.
            this.Controls.Add(t1);
            t1.Focus();

            // Each tick either does nothing, because the box is empty, or consumes everything
            // typed since the last tick as one scan.
            t.Tick += (s, e) =>
            {
                if (!(ActiveControl is UIPanel)) t1.Focus();
                // An empty box means nothing was scanned since the last tick.
                if (t1.Text == "") return;
                string result = t1.Text;
                // The box is cleared before the lookup, so a rejected or failed scan is not read
                // again on the next tick.
                t1.Text = "";
                try
                {
                    string input = db.Queryable<udi_udi_sc_detail>().Where(it => SqlFunc.Replace(it.udi_udi_sc_detail_udi, "\u001D", "") == result)
                                                        .Select(it => it.udi_udi_sc_detail_udi).First();
                    // First returns null when no stored UDI matches, so unknown codes stop here
                    // with a tip and no sound.
                    if (input == null)
                    {
                        ShowErrorTip($"未找到该UDI码！", 1000);
                        return;
                    }
                    // The stored UDI is handed on through scannerUtility.Code, which is the same
                    // field the serial and network paths fill.
                    scannerUtility.Code = input;
                    bool tempSuccess = false;
                    //扫描处理
                    this.Invoke(new MethodInvoker(() =>
                    {
                        tempSuccess = UpdateCK_STORE_SCK_DetailDataGrid(scannerUtility);
                    }));
                    if (tempSuccess)
                    {
                        // The sound plays on a background thread, so loading and playing the wav
                        // file does not hold up the timer, and the thread does not keep the
                        // process alive.
                        Thread thread = new Thread(new ThreadStart(this.PlayOkSound));
                        thread.IsBackground = true;
                        thread.Start();
                    }
                    else
                    {
                        Thread thread = new Thread(new ThreadStart(this.PlayErrorSound));
                        thread.IsBackground = true;
                        thread.Start();
                    }
                    return;
                }
                catch (Exception ex)
                {
                    // Any exception, for example a failed database query, is shown in a message
                    // box. The timer keeps running for the next scan.
                    MessageBox.Show("STA error: " + ex.Message);
                }
            };
            // The timer is never stopped here, so polling goes on for the life of the form.
            t.Start();
        }
        public delegate void RefreshDelegate();
        delegate bool UpdateCK_STORE_SCK_DetailDataGridDelegate(ScannerUtility scannerUtility);

        /// <summary>
        /// Makes sure the ERP database has the hy_ck_store_ck table. IF NOT EXISTS lets this run on
        /// every load without error once the table exists.
        /// </summary>
        private void addTable()
        {
            //创建表
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString()))
            {
                connection.Open();
                string sql = "CREATE TABLE IF NOT EXISTS hy_ck_store_ck (id INT AUTO_INCREMENT PRIMARY KEY, lhr VARCHAR(10),yt VARCHAR(150))";
                using (MySqlCommand command = new MySqlCommand(sql, connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Adds two columns when they are missing: proportion on udi_udi_sc_detail in the UDI
        /// database, and the customer-name column on hy_ck_store_sck_detail in the ERP database.
        /// Each one is checked first against information_schema for the current database.
        /// </summary>
        private void addTableColumn()
        {
            MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
            MySqlCommand cmd = new MySqlCommand();
            // DATABASE() limits the column list to the schema named in the connection string, so a
            // same-named table elsewhere is not counted.
            cmd.CommandText = "SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE table_schema = DATABASE() AND table_name = 'udi_udi_sc_detail'";
            cmd.Connection = conn;
            conn.Open();

            List<string> columns = new List<string>();
            MySqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                columns.Add(reader.GetString(0));
            }
            reader.Close();

            // proportion is the pack ratio that the scan code later reads with SELECT proportion …
            // WHERE parent = code.
            if (!columns.Contains("proportion"))
            {
                // The column is added only when it is absent, so repeated loads do not try to add
                // it twice.
                cmd.CommandText = "ALTER TABLE udi_udi_sc_detail ADD proportion int(10)";
                cmd.ExecuteNonQuery();
            }
            conn.Close();

            MySqlConnection conn2 = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString());
            MySqlCommand cmd2 = new MySqlCommand();
            cmd2.CommandText = "SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE table_schema = DATABASE() AND table_name = 'hy_ck_store_sck_detail'";
            cmd2.Connection = conn2;
            conn2.Open();

            List<string> columns2 = new List<string>();
            MySqlDataReader reader2 = cmd2.ExecuteReader();
            while (reader2.Read())
            {
                columns2.Add(reader2.GetString(0));
            }
            reader2.Close();

            // This column receives cbCustName.Text for every detail row saved by the confirm
            // button.
            if (!columns2.Contains("HY_CK_STORE_SCK_DETAIL_KHMC"))
            {
                cmd2.CommandText = "ALTER TABLE hy_ck_store_sck_detail ADD HY_CK_STORE_SCK_DETAIL_KHMC VARCHAR(50)";
                cmd2.ExecuteNonQuery();
            }
            conn2.Close();

        }

        //找到最下级udi_di表下的数据，如果没有则找到下一级并返回
        private udi_di findudi_di(string BZCPBS)
        {
            // Walks the package links from BZCPBS down through each row's di until no package row
            // names the current di, then returns the udi_di whose ZXXSDYCPBS is that last di.
            udi_di di = null;
            udi_di_devicepackage devicepackage = db.Queryable<udi_di_devicepackage>().Where(it => it.BZCPBS == BZCPBS).First();
            udi_di_devicepackage dp2 = db.Queryable<udi_di_devicepackage>().Where(it => it.BZCPBS == devicepackage.di).First();
            if (dp2 != null)
            {
                devicepackage = dp2;
            }
            // Example: rows A→B and B→C, with no row for C. The walk ends on row B with di C, and
            // the result is the udi_di for C.
            while (dp2 != null)
            {
                devicepackage = dp2;
                dp2 = db.Queryable<udi_di_devicepackage>().Where(it => it.BZCPBS == devicepackage.di).First();
            }
            // First returns null when no udi_di has that identifier, so callers receive null in
            // that case.
            di = db.Queryable<udi_di>().First(it => it.ZXXSDYCPBS == devicepackage.di);
            return di;
        }
        /// <summary>
        /// Same walk as findudi_di, but over the udi_download_di package and DI tables.
        /// </summary>
        private udi_download_di findudi_download_di(string BZCPBS)
        {
            udi_download_di di = null;
            udi_download_di_devicepackage devicepackage = db.Queryable<udi_download_di_devicepackage>().Where(it => it.BZCPBS == BZCPBS).First();
            udi_download_di_devicepackage dp2 = db.Queryable<udi_download_di_devicepackage>().Where(it => it.BZCPBS == devicepackage.di).First();
            if (dp2 != null)
            {
                devicepackage = dp2;
            }
            // Stops when no further package row names the current di. The last row's di picks the
            // udi_download_di.
            while (dp2 != null)
            {
                devicepackage = dp2;
                dp2 = db.Queryable<udi_download_di_devicepackage>().Where(it => it.BZCPBS == devicepackage.di).First();
            }
            di = db.Queryable<udi_download_di>().First(it => it.ZXXSDYCPBS == devicepackage.di);
            return di;
        }
        /// <summary>
        /// Runs on the serial port's own thread. It reads one scan, fills the order number first in
        /// customer mode, and otherwise processes the payload on the UI thread and plays a sound.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

            // Waits half a second so a scanner that sends one code in several bursts has put all
            // of it in the buffer before BytesToRead is taken. A shorter wait can split one scan
            // into two reads.
            System.Threading.Thread.Sleep(500);
            // BytesToRead is taken only after the wait, so the buffer is sized for everything that
            // arrived in the half second.
            byte[] data = new byte[scannerUtility.serialPort.BytesToRead];
            // Read may return fewer bytes than requested, but the decode below uses the whole
            // buffer length.
            int receLen = scannerUtility.serialPort.Read(data, 0, data.Length);
            // Nothing was read, so there is no code to process and no sound is played.
            if (receLen <= 0)
                return;
            // The serial payload is decoded as ASCII. Carriage returns and line feeds are kept
            // here; they are stripped from an order number as it fills uiTextBox_RWD and from
            // product codes later in UpdateCK_STORE_SCK_DetailDataGrid.
            scannerUtility.Code = System.Text.Encoding.ASCII.GetString(data, 0, data.Length);


            //客户专用模式下先扫描单号
            if (wld_flag)
            {
                // The order number is taken from the first scan only while the order-number box is
                // empty. Once it has text, scans go straight to product handling.
                if (uiTextBox_RWD.Text == "")
                {
                    // Example: "AB123456\r\n" reduces to 8 characters and is accepted as an
                    // inbound order number, while a 7-character scan gets the length tip.
                    if (flag == 1)
                    {
                        // In customer mode, an inbound order number must be exactly 8 characters
                        // once CR/LF are removed. Outbound order numbers have no length rule.
                        if (scannerUtility.Code.Replace("\r", "").Replace("\n", "").Length != 8)
                        {
                            ShowErrorTip("入库单号长度限定8位！", 1000);
                            return;
                        }
                    }
                    //任务单扫码
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // This first scan fills the order number and is not treated as a product
                        // code. Product scans are only processed once uiTextBox_RWD has text.
                        uiTextBox_RWD.Text = scannerUtility.Code.Replace("\r", "").Replace("\n", "");
                    }));
                    return;
                }
            }

            //数据库操作扫码
            bool tempSuccess = false;
            // DataReceived runs on a serial-port thread, so the grid update is marshalled to the
            // UI thread. Invoke blocks until it finishes, so tempSuccess is set before it is read.
            this.Invoke(new MethodInvoker(() =>
            {
                tempSuccess = UpdateCK_STORE_SCK_DetailDataGrid(scannerUtility);
            }));
            // Drops anything that arrived while this scan was being processed, so it is not read
            // as the next scan.
            scannerUtility.serialPort.DiscardInBuffer();
            if (tempSuccess)
            {
                // Success and failure each get their own wav file, played off the serial thread.
                Thread thread = new Thread(new ThreadStart(this.PlayOkSound));
                thread.IsBackground = true;
                thread.Start();
            }
            else
            {
                Thread thread = new Thread(new ThreadStart(this.PlayErrorSound));
                thread.IsBackground = true;
                thread.Start();
            }

        }
        /// <summary>
        /// Splits one payload into codes, requires exactly numScan of them, and hands them one by
        /// one to HandleScannedCode. Returns true only when every code is accepted.
        /// </summary>
        private bool UpdateCK_STORE_SCK_DetailDataGrid(ScannerUtility scannerUtility)
        {
            // Splits one scanner payload into codes on ';'. For example, "A;B;C\r\n" becomes three
            // codes.
            scannerUtility.Code = scannerUtility.Code.Replace("\r", "").Replace("\n", "");
            // Split keeps empty pieces, for example from a trailing ';'. The filter below removes
            // them.
            string[] codes = scannerUtility.Code.Split(';');
            var codeList = new List<string>();
            foreach (var item in codes)
            {
                // Skips NUL and "?" fragments, single-character pieces and blanks, so stray bytes
                // between codes do not count as scans.
                if (item == "\u0000" || item == "?")
                {
                    continue;
                }
                // Single-character pieces are dropped along with the NUL and "?" pieces.
                if (item.Length == 1)
                {
                    continue;
                }
                // Whitespace-only pieces are dropped too. Every surviving piece is stored trimmed.
                if (item.Trim() == "")
                {
                    continue;
                }
                // The count check below counts only these filtered codes, so stray bytes do not
                // count toward numScan.
                codeList.Add(item.Trim());
            }
            // The number of codes in one payload must equal numScan, which defaults to 15. With 15
            // expected and 14 decoded, nothing from the payload is booked.
            if (codeList.Count != numScan.Value)
            {
                // A count mismatch rejects the whole payload before any database lookup, so no
                // code from it is booked.
                ShowErrorDialog($"扫码数量与预设值不一致！\n预设数量：{numScan.Value}，扫码数量：{codeList.Count}", false);
                return false;
            }
            // The wait form is hidden on both return paths below, after success or after the first
            // rejected code.
            ShowWaitForm("正在解析扫描内容");
            // Codes are processed in order, and processing stops at the first one that fails.
            // Codes accepted before the failure stay in the lists.
            foreach (var item in codeList)
            {
                // scannerUtility.Code is overwritten with each single code, so after the loop it
                // holds the last code processed.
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

        /// <summary>
        /// Checks one code and books it. It resolves serial numbers in customer mode, finds the
        /// product name and spec, rejects expired, out-of-stock or already booked items, then adds
        /// detail rows and a package row. Returns false on any rejection.
        /// </summary>
        private bool HandleScannedCode(ScannerUtility scannerUtility)
        {
            // CR and LF are stripped again, because this method is also reached with codes that
            // did not pass through the splitter.
            scannerUtility.Code = scannerUtility.Code.Replace("\r", "").Replace("\n", "");
            // In customer mode, the scan may be a bare serial number. If udi_udi_sc_detail has a
            // row with that serial, the full UDI from that row replaces the scan. wldsn_flag then
            // stays true for the life of the form and makes isChaibao return true.
            if (wld_flag)
            {
                // The scanned text is matched against the stored serial field, column 21, of
                // udi_udi_sc_detail.
                string sn = scannerUtility.Code;
                string dist_code = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_21 == sn)
                                                    .Select(it => it.udi_udi_sc_detail_udi).First();
                if (dist_code != null)
                {
                    scannerUtility.Code = dist_code;
                    wldsn_flag = true;
                }
            }
            // The scan counts as composite when any udi_udi_sc_detail row names it as parent.
            // Composite scans are resolved to their inner codes further down.
            bool bFuji = isFuji(scannerUtility.Code);
            // The order-number check comes after the serial and composite lookups, so those
            // queries run even when no order number is set yet.
            if (StringEx.IsNullOrEmpty(uiTextBox_RWD.Text.ToString()))
            {
                ShowErrorDialog("请先生成任务单", true);
                return false;
            }

            // A code that AnalysisUDIString cannot parse comes back as null and is rejected with a
            // tip.
            UDIModel uDIModel = AnalysisUDI.AnalysisUDIString(scannerUtility.Code);
            if (uDIModel == null)
            {
                ShowErrorTip("扫码错误", 1000);
                return false;
            }
            // For a plain code, the name and spec come from udi_di by its DI, with udi_download_di
            // as the fallback. A DI found in neither table throws and is reported as "not linked".
            if (!bFuji)
            {
                // Inside the try, a null fallback model makes the property read throw, and the
                // catch turns that into the "not linked" tip.
                try
                {
                    // Lookup is by the parsed AI 01 identifier against the smallest sales unit
                    // field ZXXSDYCPBS.
                    udi_di model = db.Queryable<udi_di>().First(it => it.ZXXSDYCPBS == uDIModel.UID_01);
                    if (model == null)
                    {
                        udi_download_di model2 = db.Queryable<udi_download_di>().First(it => it.ZXXSDYCPBS == uDIModel.UID_01);
                        Name = model2.CPMCTYMC;
                        GGXH = model2.GGXH;
                    }
                    else
                    {
                        Name = model.CPMCTYMC;
                        GGXH = model.GGXH;
                    }
                }
                catch
                {
                    ShowErrorTip("此码未关联，请检查", 1000);
                    return false;
                }
            }
            else
            {
                // For a composite scan, the package DI is first walked down to its lowest level by
                // queryDI, and that DI is used for the name and spec lookup.
                string udi_01 = queryDI(uDIModel.UID_01);

                // Unlike the plain path, a null result is tested directly here instead of being
                // caught as an exception.
                udi_di model = db.Queryable<udi_di>().First(it => it.ZXXSDYCPBS == udi_01);
                if (model == null)
                {
                    udi_download_di model2 = db.Queryable<udi_download_di>().First(it => it.ZXXSDYCPBS == udi_01);
                    if (model2 == null)
                    {
                        ShowErrorTip("此码未关联，请检查", 1000);
                        return false;
                    }
                    Name = model2.CPMCTYMC;
                    GGXH = model2.GGXH;
                }
                else
                {
                    Name = model.CPMCTYMC;
                    GGXH = model.GGXH;
                }
            }

            // Day 00 stands for the last day of that month.
            if (uDIModel.UID_17 != null && AnalysisUDI.ParseUdiDate(uDIModel.UID_17).Date < DateTime.Now.Date)
            {
                // Only a date strictly before today is rejected, so an item that expires today
                // still passes. A code with no AI 17 skips this check.
                ShowErrorTip("UDI失效日期已过，请检查", 1000);
                return false;
            }
            else
            {
                // The snapshot check runs only for plain codes on outbound. Composite outbound
                // scans are checked per inner code further down.
                if (!bFuji && flag == -1)
                {
                    // Single quotes are doubled because DataTable.Select uses a filter-expression
                    // string, and an unescaped quote in a code would break the expression.
                    var stackUDITable = ckDT.Select("HY_CK_STORE_SCK_DETAIL_UDI = '" + scannerUtility.Code.Replace("'", "''") + "'").ToList()
                                             .ConvertAll(it => new CK_STORE_SCK_DetailModel()
                                             {
                                                 HY_CK_STORE_SCK_DETAIL_Count = it.Field<int>("HY_CK_STORE_SCK_DETAIL_Count"),
                                                 HY_CK_STORE_SCK_DETAIL_INOUT = it.Field<int>("HY_CK_STORE_SCK_DETAIL_INOUT")
                                             });
                    // Stock is the sum of Count × INOUT over all movement rows, where INOUT is +1
                    // for inbound and -1 for outbound. For example, rows (5,+1) and (2,-1) give 3,
                    // and 0 means no stock.
                    int countOut = (int)stackUDITable.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT);
                    // countOut comes from the ckDT snapshot taken at load, while the serial check
                    // just below reads the live ERP table.
                    if (countOut == 0)
                    {
                        ShowErrorDialog("该产品无库存，请检查", false);
                        return false;
                    }
                    // Codes without AI 21 have no per-unit check here. Their quantity is checked
                    // against stock again when the list is confirmed.
                    if (uDIModel.UID_21 != null)
                    {
                        //判断是否重复扫码出库
                        List<CK_STORE_SCK_DetailModel> erpUDIInFo = db2.Queryable<CK_STORE_SCK_DetailModel>()
                                                                        .Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == scannerUtility.Code)
                                                                        .ToList();
                        // A serialised code with no ERP rows at all passes this check, because the
                        // outbound snapshot test above has already required stock.
                        if (erpUDIInFo != null && erpUDIInFo.Count > 0)
                        {
                            // For a serialised code (AI 21 present), a net balance of 0 or less
                            // means it has already gone out, and a positive balance means it is
                            // already in.
                            int num = (int)erpUDIInFo.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT);
                            if (flag == -1)
                            {
                                if (num <= 0)
                                {
                                    ShowErrorTip("该产品已出库", 1000);
                                    return false;
                                }
                            }
                            else
                            {
                                if (num > 0)
                                {
                                    ShowErrorTip("该产品已入库", 1000);
                                    return false;
                                }
                            }
                        }
                    }
                }
                //在库存表中查找udi状态记录为非0的数据条目，如果有，则说明该产品已入库，排除无流水号产品
                //如果没有，则新增入库流水 
                List<CK_STORE_SCK_DetailModel> erpUDIInFo2 = db2.Queryable<CK_STORE_SCK_DetailModel>()
                                                                        .Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == scannerUtility.Code)
                                                                        .ToList();
                // The same net balance is read again from the ERP table. This runs for inbound
                // scans and composite scans too, which skip the check above.
                int num2 = (int)erpUDIInFo2.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT);

                //增加判断
                if (flag == 1 && uDIModel.UID_21 != null && num2 >= 1)
                {
                    // For inbound, a serialised code with a net balance of 1 or more is already in
                    // stock and is rejected. Non-serialised codes can be booked in again.
                    Sunny.UI.UIMessageBox.ShowError("库存内已存在相同UDI产品，请检查", true);
                    return false;
                }
                else if (cK_STORE_SCK_DetailModelList != null && cK_STORE_SCK_DetailModelList.Count() > 0 && cK_STORE_SCK_DetailModelList.Exists(it => it.HY_CK_STORE_SCK_DETAIL_UDI == scannerUtility.Code))
                {
                    // A serialised code already in the detail list counts as a repeat scan.
                    if (uDIModel.UID_21 != null)
                    {
                        ShowErrorTip("已扫描相同UDI产品，请检查", 1000);
                        return false;
                    }
                    //表格中是否已经存在?改变常规扫码计数
                    for (int i = 0; i < uiDataGridView1.Rows.Count; i++)
                    {
                        // A non-serialised code that already has a package row is also a repeat.
                        // Getting past this loop means the code is in the list only as an inner
                        // item of an earlier pack scan, so it now gets its own package row and the
                        // pack total is recounted.
                        if (uiDataGridView1.Rows[i].Cells[0].Value.ToString().Equals(scannerUtility.Code))
                        {
                            ShowErrorTip("已扫描相同UDI产品，请检查", 1000);
                            return false;
                        }
                    }
                    // The package ratio defaults to 1. When a proportion is stored on a child of
                    // this code, that value is used as the multiplier.
                    int num3 = 1;
                    // ExecuteScalar returns the proportion of the first child row of this code.
                    // Example: a ratio of 10 makes a package count of 1 stand for 10 units in
                    // UpdateQty.
                    using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
                    {
                        conn.Open();
                        MySqlCommand command = new MySqlCommand();
                        command.Connection = conn;
                        command.CommandText = "SELECT proportion FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @parent";
                        command.Parameters.AddWithValue("@parent", scannerUtility.Code);
                        // When the scalar is empty by HZH_Controls.Ext.IsEmpty, for example
                        // because the code has no children, the ratio stays 1.
                        if (!HZH_Controls.Ext.IsEmpty(command.ExecuteScalar()))
                        {
                            num3 = command.ExecuteScalar().ToString().ToInt();
                        }
                        conn.Close();
                    }
                    // Package-grid row columns are UDI, DI, ratio, count and a blank button cell.
                    // The ratio column is hidden but is used by UpdateQty.
                    uiDataGridView1.AddRow(scannerUtility.Code, uDIModel.UID_01, num3, 1, "");
                    // UpdateQty recounts the detail quantity for this code, or for its parent
                    // pack, from all package rows.
                    UpdateQty(scannerUtility.Code);
                    return true;
                }
                else
                {
                    //非批次产品 加入表格
                    if (!bFuji)
                    {
                        // A serialised code that already sits inside an outer pack needs the user
                        // to confirm unpacking. Declining rejects the scan.
                        if (uDIModel.UID_21 != null && !isChaibao(scannerUtility.Code))
                        {
                            // The unpack prompt was declined, so nothing is added.
                            return false;
                        }
                        // Each field of the detail row comes from the parsed code. AIs that are
                        // absent leave their fields null and their PI segments empty after the
                        // label, for example "(21)" with nothing after it.
                        CK_STORE_SCK_DetailModel cK_STORE_SCK_DetailModel = new CK_STORE_SCK_DetailModel()
                        {
                            HY_CK_STORE_SCK_DETAIL_DI = uDIModel.UID_01,
                            HY_CK_STORE_SCK_DETAIL_PI = "(11)" + uDIModel.UID_11 + "(17)" + uDIModel.UID_17 + "(10)"
                                                        + uDIModel.UID_10 + "(21)" + uDIModel.UID_21 + AnalysisUDI.GetUDIExtString(scannerUtility.Code, ""),
                            HY_CK_STORE_SCK_DETAIL_UDI = scannerUtility.Code,
                            HY_CK_STORE_SCK_DETAIL_01 = uDIModel.UID_01,
                            HY_CK_STORE_SCK_DETAIL_11 = uDIModel.UID_11,
                            HY_CK_STORE_SCK_DETAIL_17 = uDIModel.UID_17,
                            HY_CK_STORE_SCK_DETAIL_10 = uDIModel.UID_10,
                            HY_CK_STORE_SCK_DETAIL_21 = uDIModel.UID_21,
                            HY_CK_STORE_SCK_DETAIL_INOUT = flag,
                            HY_CK_STORE_SCK_DETAIL_Time = DateTime.Now,
                            HY_CK_STORE_SCK_DETAIL_User_Id = Main.HY_User_Id,
                            HY_CK_STORE_SCK_DETAIL_Count = 1,
                            HY_CK_STORE_SCK_DETAIL_RWD = uiTextBox_RWD.Text,
                            HY_CK_STORE_SCK_DETAIL_Name = Name,
                            HY_CK_STORE_SCK_DETAIL_GGXH = GGXH,
                            HY_CK_STORE_SCK_DETAIL_KHMC = cbCustName.Text,
                            HY_CK_STORE_SCK_DETAIL_Remark = Remark
                        };
                        //增加显示修改计数按钮
                        if (cK_STORE_SCK_DetailModelList == null)
                        {
                            // The list is created on the first accepted scan, so it stays null
                            // until then. The confirm and delete paths test for that.
                            cK_STORE_SCK_DetailModelList = new List<CK_STORE_SCK_DetailModel>();
                        }
                        // Each row also records the UserName from the app settings, which is
                        // separate from the user id taken from Main.
                        string UserName = ConfigurationManager.AppSettings["UserName"].ToString();
                        cK_STORE_SCK_DetailModel.UserNameCRK = UserName;
                        // The customer text, the order number and the remark are copied into the
                        // row at scan time, so changing them later does not change rows that are
                        // already in the list.
                        cK_STORE_SCK_DetailModelList.Add(cK_STORE_SCK_DetailModel);
                        // The data source is reset to null before rebinding, because a plain List
                        // gives the grid no change notification. Without the reset, new rows do
                        // not appear.
                        uiDataGridView2.DataSource = null;
                        // The grid now shows the list again, including the new row at the end.
                        uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                        // The total is the sum of Count over all detail rows, which can differ
                        // from the number of rows once counts are edited.
                        uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
                    }
                    else
                    {
                        //批次产品及外包装产品开头，循环迭代并将内部产品加入到表格中
                        if (cK_STORE_SCK_DetailModelList == null)
                        {
                            // Composite scans share the same list, which is created here if this
                            // is the first accepted scan.
                            cK_STORE_SCK_DetailModelList = new List<CK_STORE_SCK_DetailModel>();
                        }
                        // dt collects the inner codes to book, either the direct children or, in
                        // override mode, the deepest level.
                        DataTable dt = new DataTable();
                        //递归
                        using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
                        {
                            conn.Open();
                            dt.Columns.Add("udi_udi_sc_detail_udi", typeof(string));
                            // This query returns only the direct children of the scanned code.
                            string sql = "select udi_udi_sc_detail_udi from udi_udi_sc_detail where udi_udi_sc_detail_udi_parent = @parent";
                            using (MySqlCommand command = new MySqlCommand(sql, conn))
                            {
                                command.Parameters.AddWithValue("@parent", scannerUtility.Code);
                                using (MySqlDataReader reader = command.ExecuteReader())
                                {
                                    while (reader.Read())
                                    {
                                        var s = reader.GetString(0);
                                        DataRow row = dt.NewRow();
                                        row["udi_udi_sc_detail_udi"] = s;
                                        dt.Rows.Add(row);
                                    }
                                }
                            }
                        }

                        // In override mode, the direct children are replaced by the codes at the
                        // deepest level reached from the scan. GetInsideUDI returns only that last
                        // level, not the levels in between.
                        if (bOverideMode)
                        {
                            // The direct children are discarded before the deepest-level codes are
                            // put in their place.
                            dt.Rows.Clear();
                            //如果开始含有三级码且与非三级码出入库模式关闭
                            List<string> udiList = new List<string>();
                            //起始
                            udiList.Add(scannerUtility.Code);
                            //迭代
                            udiList = GetInsideUDI(udiList);
                            //添加至dt
                            foreach (var item in udiList)
                            {
                                // The single-column rows line up with the one column added to dt
                                // above.
                                dt.Rows.Add(item);
                            }
                        }

                        // Inner rows are collected here and added to the list only at the end. A
                        // rejection of any inner code returns first, so none of this pack's inner
                        // codes are added.
                        var children = new List<CK_STORE_SCK_DetailModel>();
                        foreach (DataRow row in dt.Rows)
                        {
                            // uDIModel is overwritten with each inner code, so the package row
                            // added after the loop takes its DI from the last inner code.
                            uDIModel = AnalysisUDI.AnalysisUDIString(row["udi_udi_sc_detail_udi"].ToString());

                            // For an inner code, only serialised ones are checked against the
                            // stock balance. On outbound, a serialised inner code with no movement
                            // rows is rejected as out of stock.
                            if (uDIModel.UID_21 != null)
                            {

                                //判断是否重复扫码出库
                                List<CK_STORE_SCK_DetailModel> erpUDIInFo = db2.Queryable<CK_STORE_SCK_DetailModel>()
                                                                                .Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == row["udi_udi_sc_detail_udi"].ToString())
                                                                                .ToList();
                                // A serialised inner code with movement rows follows the same
                                // balance rule as a plain scan. A positive balance means it is in
                                // stock, and 0 or less means it is out.
                                if (erpUDIInFo != null && erpUDIInFo.Count > 0)
                                {
                                    // Example: rows (1,+1) and (1,-1) give 0, so an outbound scan
                                    // is refused as already out and an inbound scan is allowed.
                                    int num = (int)erpUDIInFo.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT);
                                    if (flag == -1)
                                    {
                                        if (num <= 0)
                                        {
                                            ShowErrorTip("该产品已出库", 1000);
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        if (num > 0)
                                        {
                                            ShowErrorTip("该产品已入库", 1000);
                                            return false;
                                        }
                                    }
                                }
                                else
                                {
                                    // On inbound, a serialised inner code with no movement rows is
                                    // new stock and is accepted.
                                    if (flag == -1)
                                    {
                                        ShowErrorTip("该产品无库存，请检查", 1000);
                                        return false;
                                    }
                                }
                            }

                            // Name and spec for every inner row are the ones resolved for the
                            // outer scan. The PI extension part is also taken from the outer code,
                            // not from the inner one.
                            CK_STORE_SCK_DetailModel cK_STORE_SCK_DetailModel = new CK_STORE_SCK_DetailModel()
                            {
                                HY_CK_STORE_SCK_DETAIL_DI = uDIModel.UID_01,
                                HY_CK_STORE_SCK_DETAIL_PI = "(11)" + uDIModel.UID_11 + "(17)" + uDIModel.UID_17 + "(10)" + uDIModel.UID_10
                                                            + "(21)" + uDIModel.UID_21 + AnalysisUDI.GetUDIExtString(scannerUtility.Code, ""),
                                HY_CK_STORE_SCK_DETAIL_UDI = row["udi_udi_sc_detail_udi"].ToString(),
                                HY_CK_STORE_SCK_DETAIL_01 = uDIModel.UID_01,
                                HY_CK_STORE_SCK_DETAIL_11 = uDIModel.UID_11,
                                HY_CK_STORE_SCK_DETAIL_17 = uDIModel.UID_17,
                                HY_CK_STORE_SCK_DETAIL_10 = uDIModel.UID_10,
                                HY_CK_STORE_SCK_DETAIL_21 = uDIModel.UID_21,
                                HY_CK_STORE_SCK_DETAIL_INOUT = flag,
                                HY_CK_STORE_SCK_DETAIL_Time = DateTime.Now,
                                HY_CK_STORE_SCK_DETAIL_User_Id = Main.HY_User_Id,
                                HY_CK_STORE_SCK_DETAIL_Count = 1,
                                HY_CK_STORE_SCK_DETAIL_RWD = uiTextBox_RWD.Text,
                                HY_CK_STORE_SCK_DETAIL_Name = Name,
                                HY_CK_STORE_SCK_DETAIL_GGXH = GGXH,
                                HY_CK_STORE_SCK_DETAIL_KHMC = cbCustName.Text,
                                HY_CK_STORE_SCK_DETAIL_Remark = Remark
                            };
                            //增加显示修改计数按钮
                            if (cK_STORE_SCK_DetailModelList.Count() > 0 && cK_STORE_SCK_DetailModelList.Exists(it => it.HY_CK_STORE_SCK_DETAIL_UDI == row["udi_udi_sc_detail_udi"].ToString()))
                            {
                                // A serialised inner code that is already listed stops the whole
                                // pack as a repeat scan.
                                if (uDIModel.UID_21 != null)
                                {
                                    ShowErrorTip("已扫描相同UDI产品，请检查", 1000);
                                    return false;
                                }

                                // This compares package rows with the outer code that was scanned,
                                // not with the inner code.
                                for (int j = 0; j < uiDataGridView1.Rows.Count; j++)
                                {
                                    if (uiDataGridView1.Rows[j].Cells[0].Value.ToString().Equals(scannerUtility.Code))
                                    {
                                        ShowErrorTip("已扫描相同UDI产品，请检查", 1000);
                                        return false;
                                    }
                                }
                                // Same ratio lookup as above, keyed on the outer code that was
                                // scanned.
                                int num5 = 1;
                                // The ratio is read with the outer code as parent, the same lookup
                                // as for plain codes.
                                using (MySqlConnection conn5 = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
                                {
                                    conn5.Open();
                                    MySqlCommand command5 = new MySqlCommand();
                                    command5.Connection = conn5;
                                    command5.CommandText = "SELECT proportion FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @parent";
                                    command5.Parameters.AddWithValue("@parent", scannerUtility.Code);
                                    if (!HZH_Controls.Ext.IsEmpty(command5.ExecuteScalar()))
                                    {
                                        num5 = command5.ExecuteScalar().ToString().ToInt();
                                    }
                                }
                                // This path returns at once. Inner codes gathered so far are
                                // added, the remaining ones are not visited, and grid 2 is not
                                // rebound here.
                                cK_STORE_SCK_DetailModelList.AddRange(children);
                                uiDataGridView1.AddRow(scannerUtility.Code, uDIModel.UID_01, num5, 1, "");
                                UpdateQty(scannerUtility.Code);
                                return true;
                            }
                            else
                            {
                                // Inner rows take the configured UserName just like plain rows.
                                string UserName = ConfigurationManager.AppSettings["UserName"].ToString();
                                cK_STORE_SCK_DetailModel.UserNameCRK = UserName;

                                children.Add(cK_STORE_SCK_DetailModel);
                            }
                        }
                        // The inner codes are added together in the order the query returned them.
                        cK_STORE_SCK_DetailModelList.AddRange(children);
                        // Rebinding shows all the new inner rows at once.
                        uiDataGridView2.DataSource = null;
                        uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                        uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
                    }

                    // Every accepted scan adds one package-grid row, whether it was a single item
                    // or an outer pack.
                    int num4 = 1;
                    // Reached by plain and composite scans that add new detail rows, but not by
                    // the early-return repeat paths above.
                    using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
                    {
                        conn.Open();
                        MySqlCommand command = new MySqlCommand();
                        command.Connection = conn;
                        command.CommandText = "SELECT proportion FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @parent";
                        command.Parameters.AddWithValue("@parent", scannerUtility.Code);
                        if (!HZH_Controls.Ext.IsEmpty(command.ExecuteScalar()))
                        {
                            num4 = command.ExecuteScalar().ToString().ToInt();
                        }
                        conn.Close();
                    }
                    //加入包装比，用作以后数量乘法。
                    uiDataGridView1.AddRow(scannerUtility.Code, uDIModel.UID_01, num4, 1, "");
                    // UpdateQty may overwrite the Count of one detail row with count × ratio
                    // summed over the matching package rows.
                    UpdateQty(scannerUtility.Code);
                    // Moves the current cell to the newest row of both grids so the last scan
                    // stays in view.
                    uiDataGridView1.CurrentCell = uiDataGridView1.Rows[uiDataGridView1.Rows.Count - 1].Cells[0];
                    // Both grids must have at least one row here, which holds after an accepted
                    // scan that added rows.
                    uiDataGridView2.CurrentCell = uiDataGridView2.Rows[uiDataGridView2.Rows.Count - 1].Cells[0];
                    // True makes the caller play the success sound.
                    return true;
                }
            }
        }

        /// <summary>
        /// 递归获取当前UDI码的内含唯一UDI
        /// </summary>
        /// <param name="code"></param>
        /// <param name="udiList"></param>
        /// <returns></returns>
        private List<string> GetInsideUDI(string code, int level, int maxLevel, List<string> udiList = null)
        {
            // The first call passes level equal to maxLevel to fetch the direct children. Each
            // call goes one level deeper until level 1, and only that last level's codes are
            // returned.
            if (level == maxLevel)
            {
                // level must start equal to maxLevel, with maxLevel at least 2, for the recursion
                // to reach level 1. Example: maxLevel 3 fetches the children, then the
                // grandchildren, and returns the grandchildren.
                udiList = new List<string>();
                //检索第一级
                udiList = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi_parent == code)
                                                     .Select(it => it.udi_udi_sc_detail_udi).ToList();
                //判断第一级
                udiList = GetInsideUDI(code, level - 1, maxLevel, udiList);
            }
            else if (level == 1)
            {
                // At level 1 the list passed in is the answer and no further query is made.
                return udiList;
            }
            else
            {
                // The next level is fetched for all current codes at once, because the Contains in
                // the query is sent as a single IN list.
                List<string> udiList2 = new List<string>();
                //检索下一级
                udiList2 = db.Queryable<udi_udi_sc_detail>().Where(it => udiList.Contains(it.udi_udi_sc_detail_udi_parent))
                                                     .Select(it => it.udi_udi_sc_detail_udi).ToList();
                udiList = GetInsideUDI(code, level - 1, maxLevel, udiList2);
            }


            // The first-level branch returns the result of the recursive call it made.
            return udiList;
        }

        /// <summary>
        /// Follows the parent links breadth-first and returns only the codes at the deepest level
        /// that has any. A code with no children comes back as the input list unchanged.
        /// </summary>
        private List<string> GetInsideUDI(List<string> udiList)
        {
            // Example: pack P holds boxes B1 and B2, and each box holds items. The first call
            // finds B1 and B2, the next finds the items, the one after that finds nothing, so the
            // items are returned.
            List<string> udiList2 = new List<string>();
            //检索下一级
            udiList2 = db.Queryable<udi_udi_sc_detail>().Where(it => udiList.Contains(it.udi_udi_sc_detail_udi_parent)).Select(it => it.udi_udi_sc_detail_udi).ToList();
            // An empty next level ends the recursion, and the current level becomes the result.
            if (udiList2.Count > 0)
            {
                udiList = GetInsideUDI(udiList2);
            }
            // The list that comes back replaces the direct children in the override branch of
            // HandleScannedCode.
            return udiList;
        }


        /// <summary>
        /// Load reads the wav file from the Prompt speech folder under the start-up directory on
        /// the calling thread, and Play then starts playback without waiting for it to end.
        /// </summary>
        private void PlayOkSound()
        {
            //初始化
            SoundPlayer soundPlayer = new SoundPlayer();
            //加载声音文件的路径
            soundPlayer.SoundLocation = Application.StartupPath + "\\Prompt speech\\正常.wav";
            //加载
            soundPlayer.Load();
            //播放
            soundPlayer.Play();
        }
        /// <summary>
        /// Same as PlayOkSound, with the error prompt file.
        /// </summary>
        private void PlayErrorSound()
        {
            //初始化
            SoundPlayer soundPlayer = new SoundPlayer();
            //加载声音文件的路径
            soundPlayer.SoundLocation = Application.StartupPath + "\\Prompt speech\\异常.wav";
            //加载
            soundPlayer.Load();
            //播放
            soundPlayer.Play();
        }

        /// <summary>
        /// Opens the scanner settings dialog modally. Its Refresh event reopens the serial port
        /// with the new values.
        /// </summary>
        private void uiSymbolButton19_Click(object sender, EventArgs e)
        {
            ScannerSetting scannerSetting = new ScannerSetting();
            // The handler is attached before ShowDialog, so changes saved inside the dialog take
            // effect at once.
            scannerSetting.Refresh += RefreshScannerSetting;
            scannerSetting.ShowDialog();
        }
        /// <summary>
        /// Closes and disposes the current port, then reopens it from ScannerPortName and
        /// ScannerBaudRate.
        /// </summary>
        private void RefreshScannerSetting()
        {
            if (scannerUtility.IsOpen)
            {
                scannerUtility.Close();
                scannerUtility.serialPort.Dispose();
            }
            // After settings change, the port is reopened from ScannerPortName, and udi_store_port
            // is not used here.
            scannerUtility.SerialPortValue(System.Configuration.ConfigurationManager.AppSettings["ScannerPortName"].ToString(), Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
            if (scannerUtility.Open())
            {
                // The handler is attached again only when the reopened port is actually open.
                scannerUtility.serialPort.DataReceived += serialPort_DataReceived;
            }
        }


        //界面上确认按钮
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            // Saving needs at least one detail row. With none, control falls straight through to
            // closing the form.
            if (cK_STORE_SCK_DetailModelList != null && cK_STORE_SCK_DetailModelList.Count > 0)
            {
                // The customer number is required only in customer mode while the combo box is
                // visible.
                if (wld_flag && cbCustName.Visible)
                {
                    if (cbCustName.Text == "")
                    {
                        ShowErrorTip("请选择客户编号", 1000);
                        return;
                    }
                }
                // Two outbound checks run before saving: the requested quantity against stock, and
                // recalled codes.
                if (flag == -1)
                {
                    // On outbound, codes without a serial number are checked so that the requested
                    // count is not greater than the net stock of that UDI.
                    for (int i = 0; i < cK_STORE_SCK_DetailModelList.Count; i++)
                    {
                        // Only rows without a serial number are checked here. Serialised rows were
                        // already checked one by one when they were scanned.
                        if (cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_21 == null)
                        {
                            // The balance is read live from the ERP table, not from the ckDT
                            // snapshot.
                            List<CK_STORE_SCK_DetailModel> udiInFOList = db2.Queryable<CK_STORE_SCK_DetailModel>()
                                                                             .Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI)
                                                                             .ToList();
                            if (udiInFOList != null)
                            {
                                int total = (int)udiInFOList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT);
                                // Example: a net stock of 5 and a requested count of 7 stop the
                                // save and name that UDI.
                                if (total < cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_Count)
                                {
                                    ShowErrorTip($"出库数量大于库存数量\nUDI:{cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI}", 1000);
                                    return;
                                }
                            }
                        }
                    }
                    // udi_list gathers every UDI in the detail list for the single recall query
                    // below.
                    List<string> udi_list = new List<string>();
                    for (int i = 0; i < cK_STORE_SCK_DetailModelList.Count; i++)
                    {
                        udi_list.Add(cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI);
                    }
                    // Any recalled code (callback_flag) in the list blocks the whole outbound
                    // booking, and the first one found is shown.
                    List<udi_udi_sc_detail> callback_list = db.Queryable<udi_udi_sc_detail>().Where(it => udi_list.Contains(it.udi_udi_sc_detail_udi) && it.callback_flag == true).ToList();
                    // Any recalled code stops the whole save, so no row of the list is written.
                    if (callback_list.Count > 0)
                    {
                        ShowErrorDialog("存在召回产品，无法出库！" + callback_list[0].udi_udi_sc_detail_udi, false);
                        return;
                    }
                }
                // Storageable saves the whole list in one call. More than 0 affected rows counts
                // as success and closes the form with OK.
                if (db2.Storageable(cK_STORE_SCK_DetailModelList).ExecuteCommand() > 0)
                {
                    // After a successful save the form is refreshed and then closed through
                    // DialogResult.
                    ShowSuccessTip("成功", 1000);
                    if (this != null && !this.IsDisposed)
                    {
                        this.Refresh();
                    }
                    // Setting DialogResult to OK closes a modal form and tells the caller that the
                    // booking was saved.
                    this.DialogResult = DialogResult.OK;
                    return;
                }
                else
                {
                    // On failure, control falls through to the closing lines below, so the form
                    // closes without DialogResult OK.
                    ShowErrorTip("失败", 1000);
                }
            }
            this.Refresh();
            this.Close();
        }

        /// <summary>
        /// Closes the form without saving, so the scanned list is discarded.
        /// </summary>
        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Lets the user change the Count of one detail row through the hidden button column at
        /// index 10.
        /// </summary>
        private void uiDataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //只会改数量
            if (e.ColumnIndex == 10)
            {
                CK_STORE_SCK_DetailModel cK_STORE_SCK_DetailModel_Click = (uiDataGridView2.SelectedRows[0].DataBoundItem) as CK_STORE_SCK_DetailModel;
                UIEditOption uIEditOption = new UIEditOption() { AutoLabelWidth = true, Text = "修改入库数量" };
                // The dialog starts from the row's current Count. .Value assumes that Count is not
                // null.
                uIEditOption.AddInteger(nameof(CK_STORE_SCK_DetailModel.HY_CK_STORE_SCK_DETAIL_Count), "数量", cK_STORE_SCK_DetailModel_Click.HY_CK_STORE_SCK_DETAIL_Count.Value);
                UIEditForm uIEditForm = new UIEditForm(uIEditOption);
                uIEditForm.Render();
                uIEditForm.ShowDialog();
                if (uIEditForm.IsOK)
                {
                    //更改入库数量时先移除，随后改完再添加，以保证绑定表格数据刷新
                    cK_STORE_SCK_DetailModelList.Remove(cK_STORE_SCK_DetailModel_Click);
                    // int.Parse reads the value the dialog returns for the Count field.
                    cK_STORE_SCK_DetailModel_Click.HY_CK_STORE_SCK_DETAIL_Count = int.Parse(uIEditForm[nameof(CK_STORE_SCK_DetailModel.HY_CK_STORE_SCK_DETAIL_Count)].ToString());
                    // Removing the row and adding it again moves it to the end of the list, so it
                    // appears last in grid 2.
                    cK_STORE_SCK_DetailModelList.Add(cK_STORE_SCK_DetailModel_Click);
                    uiDataGridView2.DataSource = null;
                    uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                    // The total box is recomputed from the edited list.
                    uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
                }
            }
        }

        /// <summary>
        /// Edits the count of a package row. Serialised rows keep a count of 1, and for any other
        /// row the new count is stored and the detail quantity is recounted.
        /// </summary>
        private void uiDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click with no selected row does nothing.
            if (uiDataGridView1.SelectedRows.Count == 0) return;
            // The code is parsed before the column test, so a click on any column parses the
            // selected row's code.
            UDIModel uDIModel = AnalysisUDI.AnalysisUDIString(uiDataGridView1.SelectedRows[0].Cells[0].Value.ToString());

            //表格中是否已经存在?改变常规扫码计数
            if (e.ColumnIndex == uiDataGridView1.Columns["修改数量"].Index)
            {
                // A code with AI 21 is a single unit, so its package count cannot change.
                if (uDIModel.UID_21 != null)
                {
                    ShowErrorDialog("非批次包装产品不可以变更数量！", true);
                }
                else
                {
                    UIEditOption uIEditOption = new UIEditOption() { AutoLabelWidth = true, Text = "修改入库数量" };
                    // The dialog starts from the row's current count, read as text and converted
                    // with ToInt.
                    uIEditOption.AddInteger("数量", "数量", uiDataGridView1.SelectedRows[0].Cells["数量"].Value.ToString().ToInt());
                    UIEditForm uIEditForm = new UIEditForm(uIEditOption);
                    uIEditForm.Render();
                    uIEditForm.ShowDialog();
                    // Cancelling the dialog leaves the row unchanged.
                    if (!uIEditForm.IsOK) return;
                    // The count is stored as text. UpdateQty converts it back with ToInt before
                    // multiplying by the ratio.
                    uiDataGridView1.SelectedRows[0].Cells["数量"].Value = uIEditOption.Dictionary["数量"].Value.ToString();
                    string udi = uiDataGridView1.SelectedRows[0].Cells[0].Value.ToString();
                    // Example: a count of 3 on a row with ratio 10 gives 30 to the matching detail
                    // row.
                    UpdateQty(udi);
                }
            }
        }

        //将传入UDI的下级UDI数量刷新
        private void UpdateQty(string udi)
        {
            // num is the sum of count × ratio over the package rows that belong to the same pack
            // as the given code.
            int num = 0;
            string outboxudi = udi;
            HashSet<string> outCodeHash = new HashSet<string>();
            HashSet<string> cntHash = new HashSet<string>();
            // A new client is created for each call, and it hides the form's db field inside this
            // method.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            //判断是否为外包装，并且刷新内部数量
            List<string> outerbox = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == outboxudi)
                                                     .Select(it => it.udi_udi_sc_detail_udi_parent).ToList();
            // If the code sits inside a parent, counting starts from that parent so that sibling
            // rows are added up together.
            if (outerbox.Count > 0 && outerbox[0] != null)
                outboxudi = outerbox[0];
            // Example: pack P with children c1 to c10 and no parent. outCodeHash holds c1 to c10,
            // cntHash adds P, and a P row with count 2 and ratio 10 gives num 20.
            List<string> valudi = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi_parent == outboxudi)
                                                 .Select(it => it.udi_udi_sc_detail_udi).ToList();
            //外包装 + 所有内容
            foreach (string item in valudi)
            {
                // The children are both targets for the new quantity and codes whose package rows
                // are counted.
                outCodeHash.Add(item);
                cntHash.Add(item);
            }
            //如果无内部产品，则为初始扫描外包装产品
            if (valudi.Count == 0)
                outCodeHash.Add(outboxudi);
            // The pack itself always counts. For a plain code X with no parent and no children,
            // both sets hold only X, and a row with count 1 and ratio 1 gives 1.
            cntHash.Add(outboxudi);
            // Package rows are matched by the UDI in column 0.
            for (int i = 0; i < uiDataGridView1.Rows.Count; i++)
            {
                if (cntHash.Contains(uiDataGridView1.Rows[i].Cells[0].Value.ToString()))
                    num += uiDataGridView1.Rows[i].Cells["数量"].Value.ToString().ToInt() * uiDataGridView1.Rows[i].Cells["包装比"].Value.ToString().ToInt();
            }

            // The loop runs over grid 2 rows but reads the list by the same index.
            for (int i = 0; i < uiDataGridView2.Rows.Count; i++)
            {
                // The loop stops at the first matching detail row, so only one row receives the
                // total. It assumes grid row i shows list item i.
                if (outCodeHash.Contains(cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI))
                {
                    // The grid is bound to the list, so the written value reaches that row's
                    // Count, which is why the total below is taken from the list.
                    uiDataGridView2.Rows[i].Cells["数量"].Value = num;
                    break;
                }
            }
            // The total box follows the list, so it includes the new quantity.
            uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
        }

        /// <summary>
        /// Recounts a pack after a package row is deleted. Detail rows whose pack no longer has any
        /// package rows are removed.
        /// </summary>
        private void UpdateQtyAfterDelete(string udi)
        {
            int num = 0;
            string outboxudi = udi;
            HashSet<string> outCodeHash = new HashSet<string>();
            HashSet<string> cntHash = new HashSet<string>();
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            //判断是否为外包装，并且刷新内部数量
            List<string> outerbox = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == outboxudi)
                                                     .Select(it => it.udi_udi_sc_detail_udi_parent).ToList();
            if (outerbox.Count > 0 && outerbox[0] != null)
                outboxudi = outerbox[0];
            // Unlike UpdateQty, a code with no children adds nothing to outCodeHash, so no detail
            // row is touched for it.
            List<string> valudi = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi_parent == outboxudi)
                                                 .Select(it => it.udi_udi_sc_detail_udi).ToList();
            //外包装 + 所有内容
            foreach (string item in valudi)
            {
                outCodeHash.Add(item);
                cntHash.Add(item);
            }
            // Example: pack P with children c1 to c10. When the last P row is removed num is 0, so
            // every detail row for c1 to c10 is dropped.
            cntHash.Add(outboxudi);
            for (int i = 0; i < uiDataGridView1.Rows.Count; i++)
            {
                if (cntHash.Contains(uiDataGridView1.Rows[i].Cells[0].Value.ToString()))
                    num += uiDataGridView1.Rows[i].Cells["数量"].Value.ToString().ToInt() * uiDataGridView1.Rows[i].Cells["包装比"].Value.ToString().ToInt();
            }

            // Walks backwards because rows can be removed from the list during the loop. A total
            // of 0 drops the detail rows, and any other total overwrites their quantity.
            for (int i = uiDataGridView2.Rows.Count - 1; i >= 0; i--)
            {
                if (outCodeHash.Contains(cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI))
                {
                    // A total of 0 means no package row of this pack is left.
                    if (num == 0)
                    {
                        // The row is taken through DataBoundItem, so the exact object shown in the
                        // grid is removed from the list.
                        CK_STORE_SCK_DetailModel ckt = (uiDataGridView2.Rows[i].DataBoundItem) as CK_STORE_SCK_DetailModel;
                        cK_STORE_SCK_DetailModelList.Remove(ckt);
                    }
                    else
                    {
                        // Any other total is written to each matching detail row, which differs
                        // from UpdateQty, where only the first match is set.
                        uiDataGridView2.Rows[i].Cells["数量"].Value = num;
                    }
                }
            }
            // Rebinding reflects the rows removed from the list.
            uiDataGridView2.DataSource = null;
            uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
            uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
        }

        /// <summary>
        /// Keeps the Remark field in step with the remark box.
        /// </summary>
        private void uiTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Only rows created after this change take the new remark. Rows already in the list
            // keep the old one unless they are edited by double-click.
            Remark = uiTextBox1.Text;
        }


        /// <summary>
        /// Deletes the selected package row and the detail rows it accounts for.
        /// </summary>
        private void uiButton2_Click(object sender, EventArgs e)
        {

            // Nothing is deleted when no package row is selected.
            if (uiDataGridView1.SelectedRows.Count > 0)
            {
                string udi = uiDataGridView1.SelectedRows[0].Cells[0].Value.ToString();
                // The count is read before the row is removed, because it decides which path is
                // taken.
                int cnt = uiDataGridView1.SelectedRows[0].Cells["数量"].Value.ToString().ToInt();
                // A package row with count 1 is removed together with its matching detail row. Any
                // other count leaves the details, which are then recounted by UpdateQtyAfterDelete.
                if (cnt == 1)
                {
                    // Example: a plain code with count 1 has a detail row with the same UDI, which
                    // is removed together with the package row. A pack's own code has no detail
                    // row, so it falls through to the recount.
                    for (int j = 0; j < uiDataGridView2.Rows.Count; j++)
                    {
                        CK_STORE_SCK_DetailModel cKSTORESCKDetailModel =
                                                     (uiDataGridView2.Rows[j].DataBoundItem) as CK_STORE_SCK_DetailModel;
                        // The match is by exact UDI, which only plain codes have in both grids.
                        if (cKSTORESCKDetailModel.HY_CK_STORE_SCK_DETAIL_UDI == udi)
                        {
                            cK_STORE_SCK_DetailModelList.Remove(cKSTORESCKDetailModel);
                            uiDataGridView2.DataSource = null;
                            uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                            uiTextBox_SJRKSL.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
                            // The package row is removed only after the detail row, and the method
                            // then returns without a recount.
                            uiDataGridView1.Rows.RemoveAt(uiDataGridView1.SelectedIndex);
                            return;
                        }
                    }
                }
                // For counts other than 1, or when no detail row matched, the package row is
                // removed first, so the recount no longer includes it.
                uiDataGridView1.Rows.RemoveAt(uiDataGridView1.SelectedIndex);
                // The recount uses the deleted code, so any remaining rows of its pack decide
                // whether its detail rows stay.
                UpdateQtyAfterDelete(udi);
            }
        }

        #endregion

        /// <summary>
        /// Double-clicking the remark cell, column 3, of a detail row edits that row's remark.
        /// </summary>
        private void uiDataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //备注
            if (e.ColumnIndex == 3)
            {
                // The edited row is taken from the selection, not from e.RowIndex.
                CK_STORE_SCK_DetailModel cK_STORE_SCK_DetailModel_Click = (uiDataGridView2.SelectedRows[0].DataBoundItem) as CK_STORE_SCK_DetailModel;
                UIEditOption uIEditOption = new UIEditOption() { AutoLabelWidth = true, Text = "修改备注" };
                uIEditOption.AddText(nameof(CK_STORE_SCK_DetailModel.HY_CK_STORE_SCK_DETAIL_Remark), "备注", cK_STORE_SCK_DetailModel_Click.HY_CK_STORE_SCK_DETAIL_Remark);
                UIEditForm uIEditForm = new UIEditForm(uIEditOption);
                uIEditForm.Render();
                uIEditForm.ShowDialog();
                if (uIEditForm.IsOK)
                {
                    //更改备注时先移除，随后改完再添加，以保证绑定表格数据刷新
                    cK_STORE_SCK_DetailModelList.Remove(cK_STORE_SCK_DetailModel_Click);
                    // The new remark replaces the old one. The list's Remark field and the remark
                    // box are not changed.
                    cK_STORE_SCK_DetailModel_Click.HY_CK_STORE_SCK_DETAIL_Remark = uIEditForm[nameof(CK_STORE_SCK_DetailModel.HY_CK_STORE_SCK_DETAIL_Remark)].ToString();
                    // As with the count edit, the row moves to the end of the list.
                    cK_STORE_SCK_DetailModelList.Add(cK_STORE_SCK_DetailModel_Click);
                    // Rebinding shows the moved and edited row.
                    uiDataGridView2.DataSource = null;
                    uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                }
            }
        }
                
        /// <summary>
        /// 判断当前扫码是否为二级包装产品
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool isChaibao(string str)
        {
            #region 强制拆包
            // Customer serial mode skips the unpack prompt altogether.
            if (wldsn_flag) return true;
            // Returns true when the code has no parent pack, or when it has one and the user
            // agrees to unpack. Returns false only when the user declines.
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                connection.Open();
                // ExecuteScalar gives the parent of the first row with this UDI, or null when
                // there is none.
                string sql = "select udi_udi_sc_detail_udi_parent from udi_udi_sc_detail where udi_udi_sc_detail_udi = @udi";
                using (MySqlCommand command = new MySqlCommand(sql, connection))
                {
                    command.Parameters.AddWithValue("@udi", str);
                    object res = command.ExecuteScalar();
                    // Convert.ToString turns null and DBNull into an empty string, so a missing or
                    // empty parent counts as no pack.
                    if (!StringEx.IsNullOrEmpty(Convert.ToString(res)))
                    {
                        string traceCode = res.ToString();
                        // The question is asked while the connection is still open, and the answer
                        // decides whether the unlink runs.
                        if (UIMessageBox.ShowAsk("检测到该产品已有二级包装，是否拆包？"))
                        {
                            // Unpacking clears the parent link, link date and linker from every
                            // child of that parent, not only the scanned code.
                            sql = "update udi_udi_sc_detail set udi_udi_sc_detail_glrq = null, udi_udi_sc_detail_glr = null, udi_udi_sc_detail_udi_parent = null where udi_udi_sc_detail_udi_parent = @parent";
                            command.CommandText = sql;
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@parent", traceCode);
                            // ExecuteScalar runs the UPDATE here. The unlink is written to the UDI
                            // database straight away, whether or not the booking is confirmed
                            // later.
                            command.ExecuteScalar();
                            return true;
                        }
                        else
                        {
                            // Declining leaves the pack link as it was and rejects the scan.
                            return false;
                        }
                    }
                    else
                    {
                        // A code that is not inside any pack needs no prompt.
                        return true;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 判断是否为复合型产品
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool isFuji(string str)
        {
            // Opens a connection of its own for this single child test on each call.
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                connection.Open();
                // Only the existence of a child row matters, and its value is not used.
                string sql = "select udi_udi_sc_detail_udi from udi_udi_sc_detail where udi_udi_sc_detail_udi_parent = @parent";
                using (MySqlCommand command = new MySqlCommand(sql, connection))
                {
                    command.Parameters.AddWithValue("@parent", str);
                    // ExecuteScalar returns null when no row matches, so any child row makes the
                    // code composite.
                    if (command.ExecuteScalar() != null)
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
        /// 根据包装产品标识码返回最小销售单元产品标识
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private string queryDI(string x)
        {
            //增加再次递归的判断，若无DI，以包装单元关联为主
            if (db.Queryable<udi_di_devicepackage>().Where(it => it.BZCPBS == x).Count() != 0)
            {
                // Follows each package identifier to its next inner level (BZNHXYJBZCPBS) and
                // returns the first identifier that has no package row. Example: X packs Y, Y
                // packs Z, and Z has no package row, so the result is Z.
                x = queryDI(db.Queryable<udi_di_devicepackage>().Where(it => it.BZCPBS == x)
                                               .First().BZNHXYJBZCPBS);
            }
            else
            {
                // When the identifier is not in udi_di_devicepackage, the download package table
                // is tried. The recursive call still checks udi_di_devicepackage first at each
                // level.
                if (db.Queryable<udi_download_di_devicepackage>().Where(it => it.BZCPBS == x).Count() != 0)
                {
                    x = queryDI(db.Queryable<udi_download_di_devicepackage>().Where(it => it.BZCPBS == x)
                                                   .First().BZNHXYJBZCPBS);
                }
                // An identifier found in neither table is itself returned unchanged.
                return x;
            }
            return x;
        }


        /// <summary>
        /// Saves the typed customer name to the customer name table, then reloads the list.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // An empty name is ignored without a message.
            if (cbCustName.Text == "") return;
            try
            {
                // Saves the typed customer name, then reloads the list and keeps the typed text
                // selected.
                GCM_Insert("客户名称定义表", cbCustName.Text, "", "", "", "", "", "", "", "", "");
                // The text is kept before Items.Clear, which can reset the box text.
                ShowSuccessTip("客户名称保存成功", 1000);
                string tstr = cbCustName.Text;

                cbCustName.Items.Clear();
                List<string> cust_lists = GCM_InquiryList_Key1("客户名称定义表");
                foreach (string gcm_cust in cust_lists)
                {
                    cbCustName.Items.Add(gcm_cust);
                }
                // The typed name is put back, so it stays selected after the reload.
                cbCustName.Text = tstr;
            }
            catch (Exception)
            {
                // Any failure while inserting or reloading is reported as a network problem.
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// 删除客户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiSymbolButton10_Click(object sender, EventArgs e)
        {
            // An empty name is ignored without a message.
            if (cbCustName.Text == "") return;
            try
            {
                // All rows of 客户名称定义表 whose key_1 equals the typed text are deleted through the
                // UDI database client.
                db.Deleteable<mgcmtbldat>().Where(it => it.table_name == "客户名称定义表" && it.key_1 == cbCustName.Text).ExecuteCommand();
                ShowSuccessTip("客户名称删除成功", 1000);
                string tstr = cbCustName.Text;

                cbCustName.Items.Clear();
                List<string> cust_lists = GCM_InquiryList_Key1("客户名称定义表");
                foreach (string gcm_cust in cust_lists)
                {
                    cbCustName.Items.Add(gcm_cust);
                }
                // The deleted name is put back into the text after the reload, even though it is
                // no longer in the list.
                cbCustName.Text = tstr;
            }
            catch (Exception)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Clears the order number so the next scan or typed entry becomes the new one, and shows a
        /// warning until that happens.
        /// </summary>
        private void btnConnectSAP_Click(object sender, EventArgs e)
        {
            //清除上次扫码单号
            uiTextBox_RWD.Text = "";
            // Shows the warning until uiTextBox_RWD is filled, which happens when the serial
            // handler accepts the order scan.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // Each press creates a new timer, and each timer stops itself once the order-number
            // box has text.
            timer.Interval = 100;
            lblWarn.Show();
            timer.Tick += (s, ev) =>
            {
                // The check is done on the UI thread, so it sees the value that the serial handler
                // sets through Invoke.
                if (uiTextBox_RWD.Text != "")
                {
                    timer.Stop();
                    lblWarn.Hide();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Saves the chosen serial port to the app settings. The udi_store_port key must already
        /// exist in the config file.
        /// </summary>
        private void btnSetPort_Click(object sender, EventArgs e)
        {
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            // The port name is stored as the combo box text, so a typed name is saved as well.
            cfa.AppSettings.Settings["udi_store_port"].Value = cbPort.Text;
            cfa.Save(ConfigurationSaveMode.Modified);
            // RefreshSection makes later AppSettings reads in this process see the saved value.
            ConfigurationManager.RefreshSection("appSettings");
            // The saved port is read in Load, so it only takes effect when the form is next
            // opened.
            ShowSuccessTip("配置成功,下次打开界面生效", 10000);
        }

        /// <summary>
        /// Saves the IP and port, then connects and starts reading if there is no live connection.
        /// </summary>
        private async void btnPort_Click(object sender, EventArgs e)
        {
            // The settings are saved before connecting, so a bad address is still stored and is
            // tried again on the next load.
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            cfa.AppSettings.Settings["udi_store_net_ip"].Value = txtIP.Text;
            cfa.AppSettings.Settings["udi_store_net_port"].Value = txtPort.Text;
            // Both keys exist because Load adds them when they are missing.
            cfa.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            try
            {
                // A new connection is only made when there is no client yet or the current one is
                // not connected. Pressing the button again while connected only saves the
                // settings.
                if (tcpClient == null || !tcpClient.Connected)
                {
                    // A fresh client replaces any client that has disconnected.
                    tcpClient = new TcpClient();
                    // IPAddress.Parse throws on text that is not an IP address, and the catch
                    // below reports it as a configuration error.
                    await tcpClient.ConnectAsync(IPAddress.Parse(txtIP.Text), StringEx.ToInt(txtPort.Text));
                    // The stream is kept in a field so that Sp_ReceivingAsync and FormClosing can
                    // reach it.
                    networkStream = tcpClient.GetStream();
                    UIMessageTip.ShowOk("网口已打开，开始扫码");
                    // Reading runs on a pool thread. This await finishes only when the read loop
                    // ends.
                    await Task.Run(() => Sp_ReceivingAsync());
                }
            }
            catch
            {
                // Connection failures and address parse errors all end here with the same dialog.
                ShowErrorDialog("网口配置错误，请检查！");
            }
        }

        /// <summary>
        /// Reads network scans in a loop until the connection closes or a read fails, and sends
        /// each read through the same processing path as serial scans.
        /// </summary>
        private void Sp_ReceivingAsync()
        {
            try
            {
                // One read takes at most 4096 bytes. A longer payload is split over several reads.
                byte[] data = new byte[4096];
                // The loop also ends when tcpClient is null or reports that it is no longer
                // connected.
                while (tcpClient?.Connected ?? false)
                {
                    // Read blocks until data arrives. Each read is treated as one complete scan,
                    // with no framing.
                    int receLen = networkStream.Read(data, 0, data.Length);
                    // Zero bytes means the peer closed the connection, so reading stops.
                    if (receLen == 0)
                    {
                        // 如果读取到0字节，表示连接已关闭
                        break;
                    }
                    // Only the bytes actually received are decoded, as ASCII.
                    string receivedData = Encoding.ASCII.GetString(data, 0, receLen);
                    stringBuilder.Append(receivedData);

                    // The builder is emptied right after its text is taken, so it never holds more
                    // than one read.
                    string res = stringBuilder.ToString();
                    stringBuilder.Clear(); // 清空StringBuilder
                    // In customer mode, the network path never fills the order number. It must be
                    // set by scan on the serial port, by typing, or by a generated value.
                    if (wld_flag)
                    {
                        if (uiTextBox_RWD.Text == "")
                        {
                            // In customer mode without an order number, the scan is refused and
                            // the loop keeps reading, so later scans are handled once it is set.
                            ShowErrorDialog("请先扫描单号");
                            continue;
                        }
                    }
                    // The payload, CR and LF included, goes to the shared field.
                    // UpdateCK_STORE_SCK_DetailDataGrid strips them before splitting.
                    scannerUtility.Code = res;
                    bool tempSuccess = false;
                    //扫描处理
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // Invoke blocks this pool thread until the UI thread has processed the
                        // scan, so tempSuccess is set before the sound is chosen.
                        tempSuccess = UpdateCK_STORE_SCK_DetailDataGrid(scannerUtility);
                    }));
                    if (tempSuccess)
                    {
                        Thread thread = new Thread(new ThreadStart(this.PlayOkSound));
                        thread.IsBackground = true;
                        thread.Start();
                    }
                    else
                    {
                        Thread thread = new Thread(new ThreadStart(this.PlayErrorSound));
                        thread.IsBackground = true;
                        thread.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                // 处理任何意外异常
                if (!ex.ToString().Contains("调用中断"))
                {
                    // Errors whose text contains 调用中断 are not shown. Any other error is shown as a
                    // tip, and the read loop has ended in both cases.
                    ShowErrorTip("接收错误: " + ex.Message, 1000);
                }
            }
        }
    }
}
