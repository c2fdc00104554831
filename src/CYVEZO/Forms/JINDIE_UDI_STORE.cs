/*
 * Runs a Windows Forms screen that records barcode scans for stock-in or stock-out, depending on
 * the mode passed to the constructor. Load builds the grids, fills the type list, opens the serial
 * scanner, loads customers, makes sure the database tables and columns exist, and reconnects to a
 * saved network address. Each serial read arrives on a background thread. It either fills an empty
 * task number or is marshalled to the UI thread. There it is split on semicolons, checked against
 * the preset count and the selected document, and passed part by part to HandleScannedCode, with a
 * sound played afterwards. FormClosing releases the serial port and the TCP objects.
 */
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;
using MySql.Data.MySqlClient;
using Sunny.UI;
using System.Net.Sockets;

namespace CYVEZO.Forms
{
    public partial class JINDIE_UDI_STORE : UIForm
    {
        /// <summary>
        /// A type of 1 sets up stock-in and -1 sets up stock-out; any other value leaves the title
        /// and the type list empty. The handlers wired below make Load run before Shown.
        /// </summary>
        public JINDIE_UDI_STORE(int type = 1)
        {
            
            InitializeComponent();
            flag = type;
            // Must be created here, because Load configures and opens its port and FormClosing
            // reads IsOpen.
            scannerUtility = new ScannerUtility();//初始化扫码枪指令
            this.WindowState = FormWindowState.Maximized;
            this.Load += JINDIE_UDI_STORE_Load;
            this.FormClosing += JINDIE_UDI_STORE_FormClosing;
            this.Shown += JINDIE_UDI_STORE_Shown;
        }
        string Name;
        string GGXH;
        string Remark;
        DataTable dtDI = new DataTable();
        DataTable ckDT = new DataTable();
        DataTable dtcust = new DataTable();



        /// <summary>
        /// Read by Load to choose the title, the task-number prefix, the type entries and whether
        /// the customer controls are shown.
        /// </summary>
        int flag = 1;
        ScannerUtility scannerUtility;
        List<CK_STORE_SCK_DetailModel> cK_STORE_SCK_DetailModelList = null;

        /// <summary>
        /// Both are closed with null-conditional calls, so the form can still close when no network
        /// connection was ever made.
        /// </summary>
        TcpClient tcpClient;
        NetworkStream networkStream;
        /// <summary>
        /// Set to true in Shown only when the company attribute "三级码+出入库" equals "Y".
        /// </summary>
        bool bOverideMode = false;

        /// <summary>
        /// AppSettings returns null for a missing key, so ToString makes the form's constructor
        /// throw if this setting is absent. IsAutoCloseConnection has SqlSugar close the connection
        /// after each operation.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(
          new ConnectionConfig()
          {
              ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
              DbType = SqlSugar.DbType.MySql,
              IsAutoCloseConnection = true
          }
        );

        /// <summary>
        /// Uses the ERP connection setting; Load reads the detail rows through this client.
        /// </summary>
        SqlSugarClient db2 = new SqlSugarClient(
          new ConnectionConfig()
          {
              ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString(),
              DbType = SqlSugar.DbType.MySql,
              IsAutoCloseConnection = true
          }
        );

        private StringBuilder stringBuilder = new StringBuilder();

        bool push_state = false;
        jindie jindie = null;
        string appKey = "";
        string clientSecret = "";
        string clientId = "";
        string doMain = "";
        string appToken = "";
        List<SaleMaterialEntity> udv1_data_list = new List<SaleMaterialEntity>();

        private void JINDIE_UDI_STORE_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The scanner is closed before its port is disposed; a port that never opened is left
            // alone.
            if (scannerUtility.IsOpen)
            {
                scannerUtility.Close();
                scannerUtility.serialPort.Dispose();
            }
            tcpClient?.Close();
            networkStream?.Close();
        }

        private void JINDIE_UDI_STORE_Load(object sender, EventArgs e)
        {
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
                // The twelve digits are year, month, day, hour, minute and second, two digits
                // each, so two forms opened in the same second get the same number.
                uiTextBox_RWD.Text = "SC" + DateTime.Now.ToString("yyMMddHHmmss");
                lblType.Text = "入库类型";
                cbType.Items.Add("生产入库");
                cbType.Items.Add("退货入库");
                cbType.Items.Add("其他入库");
                cbType.SelectedIndex = 0;
            }
            else if (flag == -1)
            {
                // Stock-out also reveals the customer picker and panel, which stay hidden for
                // stock-in.
                uiTextBox_RWD.Text = "TH" + DateTime.Now.ToString("yyMMddHHmmss");

                lblCustName.Visible= true;
                cbCustName.Visible = true;

                lblCustInfo.Show();
                pnlCust.Show();


                cbType.Items.Add("销售出库");
                cbType.Items.Add("其他出库");
                cbType.SelectedIndex = 0;
            }



            JindieLoad();
            

            // This button column is appended after the ten data columns, so it ends up at index
            // 10.
            DataGridViewButtonColumn ck_Column = new DataGridViewButtonColumn();
            ck_Column.HeaderText = "修改数量";
            ck_Column.Text = "修改数量";
            ck_Column.UseColumnTextForButtonValue = true;


            uiDataGridView2.AddColumn("DI", "HY_CK_STORE_SCK_DETAIL_DI", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("产品名称", "HY_CK_STORE_SCK_DETAIL_Name", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("规格型号", "HY_CK_STORE_SCK_DETAIL_GGXH", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("备注", "HY_CK_STORE_SCK_DETAIL_Remark", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("PI", "HY_CK_STORE_SCK_DETAIL_PI", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("生产日期", "HY_CK_STORE_SCK_DETAIL_11", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("有效日期", "HY_CK_STORE_SCK_DETAIL_17", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("批号", "HY_CK_STORE_SCK_DETAIL_10", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("序列号", "HY_CK_STORE_SCK_DETAIL_21", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.AddColumn("数量", "HY_CK_STORE_SCK_DETAIL_Count", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView2.Columns.Add(ck_Column);

            uiDataGridView2.Init();
            // The ten AddColumn calls fill indexes 0 to 9, so index 10 is the button column added
            // above, and it is hidden here.
            uiDataGridView2.Columns[10].Visible = false;



            // Unlike the first button column, this one gets a Name rather than a HeaderText.
            DataGridViewButtonColumn ck_Column1 = new DataGridViewButtonColumn();
            ck_Column1.Name = "修改数量";
            ck_Column1.Text = "修改数量";
            ck_Column1.UseColumnTextForButtonValue = true;


            uiDataGridView1.AddColumn("UDI", "HY_CK_STORE_SCK_DETAIL_UDI", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("最小包装单元", "HY_CK_STORE_SCK_DETAIL_DI", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("包装比", "HY_CK_STORE_SCK_DETAIL_INOUT", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.Columns["包装比"].HeaderText = "内包装数量计算比";
            // Holds the HY_CK_STORE_SCK_DETAIL_INOUT value but is never shown.
            uiDataGridView1.Columns["包装比"].Visible = false;
            uiDataGridView1.AddColumn("数量", "HY_CK_STORE_SCK_DETAIL_Count", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.Columns.Add(ck_Column1);

            uiDataGridView1.Init();

            #region 端口
            // Lists only the ports present when the form loads; devices plugged in later do not
            // appear.
            string[] PortName = System.IO.Ports.SerialPort.GetPortNames();
            foreach (var item in PortName)
            {
                cbPort.Items.Add(item);
            }
            // A blank udi_store_port falls back to ScannerPortName. Convert.ToInt32 throws if
            // ScannerBaudRate is not numeric.
            cbPort.Text = System.Configuration.ConfigurationManager.AppSettings["udi_store_port"].ToString();
            var STR = cbPort.Text;
            if (STR == "")
                STR = System.Configuration.ConfigurationManager.AppSettings["ScannerPortName"].ToString();
            scannerUtility.SerialPortValue(STR, Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));

            // The scan handler is attached only when Open succeeds, so a failed open means scans
            // are silently ignored.
            if (scannerUtility.Open())
            {
                scannerUtility.serialPort.DataReceived += serialPort_DataReceived;//扫码事件
            }
            #endregion


            #region 客户列表

            // Customer rows come from the "仓库客户信息表" list and are shown as number, name, address
            // and phone columns in the drop-down grid.
            List<GcmtbldatModule.mgcmtbldat> lstt = GcmtbldatModule.GCM_InquiryList("仓库客户信息表");
            cbCustName.DataGridView.Init();
            cbCustName.ItemSize = new Size(600, 240);
            cbCustName.DataGridView.AddColumn("客户编号", "key_1", 100, DataGridViewContentAlignment.MiddleCenter, true);
            cbCustName.DataGridView.AddColumn("客户名称", "data_1", 100, DataGridViewContentAlignment.MiddleCenter, true);
            cbCustName.DataGridView.AddColumn("客户地址", "data_3", 100, DataGridViewContentAlignment.MiddleCenter, true);
            cbCustName.DataGridView.AddColumn("客户电话", "data_4", 100, DataGridViewContentAlignment.MiddleCenter, true);

            DataTable dataTable = CollectionsEx.ToDataTable(lstt);
            cbCustName.DataGridView.DataSource = dataTable;

            #endregion

            

            // Both schema steps run before the detail query below, so the columns they add already
            // exist when the rows are read.
            addTable(); //入库信息表格
            addTableColumn();

            // On a first load ckDT has no rows, so it is simply replaced; Merge is used only when
            // rows are already present.
            DataTable ckDT1 = db2.Queryable<CK_STORE_SCK_DetailModel>().ToDataTable();
            if (ckDT.Rows.Count == 0)
            {
                ckDT = ckDT1;
            }
            else
            {
                ckDT.Merge(ckDT1);
            }

            //加载本地已存节点信息
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Adds both keys as empty strings on first run. RefreshSection is needed so that
            // ConfigurationManager.AppSettings sees the values just saved.
            if (config.AppSettings.Settings["udi_store_net_ip"] == null)
            {
                config.AppSettings.Settings.Add("udi_store_net_ip", "");
                config.AppSettings.Settings.Add("udi_store_net_port", "");
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            if (!StringEx.IsNullOrEmpty(ConfigurationManager.AppSettings["udi_store_net_ip"]))
            {
                txtIP.Text = ConfigurationManager.AppSettings["udi_store_net_ip"];
            }
            if (!StringEx.IsNullOrEmpty(ConfigurationManager.AppSettings["udi_store_net_port"]))
            {
                txtPort.Text = ConfigurationManager.AppSettings["udi_store_net_port"];
            }

            // Connects automatically through btnPort_Click, with null arguments, only when both
            // the saved address and the saved port are non-empty.
            if (txtIP.Text != "" && txtPort.Text != "")
            {
                btnPort_Click(null, null);
            }
        }

        private void JINDIE_UDI_STORE_Shown(object sender, EventArgs e)
        {
            STA_Mode();

            // Runs after Load, so bOverideMode is still false during everything Load does.
            if (AttributeModule.GetCompanyAttrValue("功能权限", "三级码+出入库") == "Y")
                bOverideMode = true;
        }

        /// <summary>
        /// With the "PDA出入库" feature on, a timer pulls focus every 100 ms to a TextBox placed
        /// off-screen. This keeps keyboard-style input away from the visible controls. The timer is
        /// never stopped while the form is open.
        /// </summary>
        private void STA_Mode()
        {
            if (AttributeModule.GetCompanyAttrValue("功能权限", "PDA出入库") == "Y")
            {
                var timer = new System.Windows.Forms.Timer();
                timer.Interval = 100; // 设置检查间隔时间
                System.Windows.Forms.TextBox t1 = new System.Windows.Forms.TextBox();
                t1.Location = new Point(-100, -100); // 窗体上方不可见区域
                this.Controls.Add(t1);
                timer.Tick += (sender, e) =>
                {
                    t1.Focus();
                };
                timer.Start();
            }
        }

        /// <summary>
        /// Creates hy_ck_store_ck in the ERP database only if it is absent; an existing table is
        /// left unchanged.
        /// </summary>
        private void addTable()
        {
           using (MySqlConnection mysqlCon = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString()))
            {
                mysqlCon.Open();

                string ifExistsStatement = "CREATE TABLE IF NOT EXISTS hy_ck_store_ck (id INT AUTO_INCREMENT PRIMARY KEY, lhr VARCHAR(10),yt VARCHAR(150))";
                using (MySqlCommand ifExistsCommand =  new MySqlCommand(ifExistsStatement, mysqlCon))
                {
                    ifExistsCommand.ExecuteNonQuery();
                }

            }
   
        }
        /// <summary>
        /// Reads column names from information_schema, limited to the connection's default schema
        /// by DATABASE(). It adds proportion to udi_udi_sc_detail in the first database and
        /// HY_CK_STORE_SCK_DETAIL_KHMC to hy_ck_store_sck_detail in the ERP database, but only
        /// where the column is missing. This makes repeated loads harmless.
        /// </summary>
        private void addTableColumn()
        { 
             MySqlConnection con=new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString());
            MySqlCommand command = new MySqlCommand();
            command.CommandText = "SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE table_schema = DATABASE() AND table_name = 'udi_udi_sc_detail'";
            command.Connection = con;
            con.Open();
            List<string>  columns = new List<string>();

            MySqlDataReader dr=command.ExecuteReader();
            while (dr.Read())
            {
                columns.Add(dr.GetString(0));
            }
            dr.Close();
            // ALTER runs on the same command and connection, after the reader is closed, because
            // the connection cannot run another command while a reader is open.
            if (!columns.Contains("proportion"))
            {
                command.CommandText = "ALTER TABLE udi_udi_sc_detail ADD proportion int(10)";
                command.ExecuteNonQuery();
            }
            con.Close();

            //新的客户表添加
            MySqlConnection con2 = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString());

            MySqlCommand command2 = new MySqlCommand();
            command2.CommandText = "SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE table_schema = DATABASE() AND table_name = 'hy_ck_store_sck_detail'";
            command2.Connection = con2;
            con2.Open();
            List<string> columns2 = new List<string>();

            MySqlDataReader dr2 = command2.ExecuteReader();
            while (dr2.Read())
            {
                columns2.Add(dr2.GetString(0));
            }
            dr2.Close();
            if (!columns2.Contains("HY_CK_STORE_SCK_DETAIL_KHMC"))
            {
                command2.CommandText = "ALTER TABLE hy_ck_store_sck_detail ADD HY_CK_STORE_SCK_DETAIL_KHMC VARCHAR(50)";
                command2.ExecuteNonQuery();
            }
            con2.Close();

        }

        /// <summary>
        /// SerialPort raises DataReceived on a worker thread. The 500 ms sleep lets the rest of a
        /// scan arrive before BytesToRead is sampled, so one scan is read as one block.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            Thread.Sleep(500);
            byte[] bytes = new byte[scannerUtility.serialPort.BytesToRead];
            int n = scannerUtility.serialPort.Read(bytes, 0, bytes.Length);

            if (n > 0)
            {
                // The array was sized to BytesToRead, so decoding bytes.Length covers the same
                // bytes that Read returned.
                scannerUtility.Code = Encoding.ASCII.GetString(bytes, 0, bytes.Length);

                #region 获取任务单信息 

                // While the task number is empty, a scan fills it, with CR and LF removed, and no
                // item processing happens.
                if (uiTextBox_RWD.Text == "")
                {
                    this.Invoke(new Action(() =>
                    {
                        uiTextBox_RWD.Text = scannerUtility.Code.Replace("\r", "").Replace("\n", "");
                    }));
                    return;
                }
                #endregion

                #region 添加并获取耗材信息
                bool tempSuccess = false;

                // Invoke blocks until the UI thread finishes, so tempSuccess holds the real result
                // by the time it is tested below.
                this.Invoke((MethodInvoker)delegate
                {
                    tempSuccess = UpdateCK_STORE_SCK_DetailDataGrid(this.scannerUtility);
                });

               
                // Drops any bytes that came in during processing, so they are not taken as the
                // next scan.
                scannerUtility.serialPort.DiscardInBuffer();

                if (tempSuccess)
                {
                    // Sounds play on background threads, so the serial thread is not held up and
                    // the threads do not keep the process alive.
                    Thread myThread = new Thread(PlayOkSound);
                    myThread.IsBackground = true;
                    myThread.Start();
                }
                else
                {
                    Thread myThread = new Thread(PlayErrorSound);
                    myThread.IsBackground = true;
                    myThread.Start();
                }
                #endregion


            }
        }

        /// <summary>  
        /// 添加扫码记录dataGirdView
        /// </summary> 
        /// <param name="scannerUtility">对象</param> 
        private bool UpdateCK_STORE_SCK_DetailDataGrid(ScannerUtility scannerUtility)
        {
            scannerUtility.Code = scannerUtility.Code.Replace("\r", "").Replace("\n", "");
            // Example: "A123; B456;?;\0" splits into "A123", " B456", "?" and "\0". The last two
            // are dropped and the second is trimmed, leaving two parts.
            string[] strArr = scannerUtility.Code.Split(';');
            List<string> strList = new List<string>();
            foreach (string str in strArr)
            {
                if (str == "\0" || str == "?")
                {
                    continue;
                }
                // Any one-character piece, including a lone space, is discarded before trimming. A
                // piece such as " X" is kept and becomes "X".
                if (str.Length == 1)
                {
                    continue;
                }
                if (str.Trim() == "")
                {
                    continue;
                }
                strList.Add(str.Trim());
            }

            // The number of parts must equal the preset exactly; for example, a preset of 3 with
            // the two parts above is rejected before anything is handled.
            if (strList.Count != numScan.Value)
            {
                ShowErrorDialog($"扫码数量与预设值不一致！\n预设数量：{numScan.Value}，扫码数量：{strList.Count}");
                return false;
            }

            // No part is handled until a document number has been chosen in cdgvJDSheet.
            if (cdgvJDSheet.Text == "")
            {
                ShowErrorDialog("必须先选择金蝶单号！");
                return false;
            }

            ShowWaitForm("正在解析扫描内容");
            // Parts are handled in scan order and Code is overwritten with each one. The first
            // failure stops the loop, and any parts already handled are not undone.
            foreach (string tstr in strList)
            {

                scannerUtility.Code = tstr;
                if (!HandleScannedCode(scannerUtility))
                {
                    HideWaitForm();
                    return false;
                }
            }
            HideWaitForm();
            return true;
        }

    }
}
