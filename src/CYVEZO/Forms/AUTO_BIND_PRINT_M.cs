/*
 * Scanned items are bound to an outer package code, and an inner and an outer label are printed
 * for each one. On load the form fills the DI grid, the scanner settings, the printer list and the
 * template grids. Picking a DI fills the package-code combo and narrows both template grids to the
 * templates mapped to that DI or package. btnStart checks the inputs, opens the serial or TCP
 * scanner through btnPort_Click and locks the DI, package, quantity and date. Every scan then
 * reaches ProcessReceivedData on the UI thread. There it is validated against the batch state held
 * in di000/pi000 and date1/date2, given production and expiry dates, stored with its outer code
 * and printed. When the scan count reaches the quantity, a production order is written. If the
 * form closes earlier, FormClosing writes an order for the scans done so far.
 */
using log4net;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class AUTO_BIND_PRINT_M : UIForm
    {
        /// <summary>
        /// Shared SqlSugar client for the form. The transactions in ProcessReceivedData and
        /// FormClosing are begun on it. Handlers that build their own local client work outside
        /// those transactions.
        /// </summary>
        SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });

        /// <summary>
        /// Writable copy of the exe configuration. Keys changed here show up in
        /// ConfigurationManager.AppSettings only after config.Save() and RefreshSection, so
        /// handlers read saved values, not pending ones.
        /// </summary>
        System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        /// <summary>
        /// Source of the DI drop-down. Its columns come from the projection in GetDI, and rows from
        /// the download table are appended by position into that same column order.
        /// </summary>
        System.Data.DataTable dtDI = new System.Data.DataTable();

        #region 读取扫描数据
        /// <summary>
        /// Scanner input state. A serial scanner raises DataReceived. A network scanner is read in
        /// a loop over networkStream. stringBuilder is cleared after every read, so each read is
        /// handed on alone as one scan.
        /// </summary>
        private ScannerUtility scannerUtility;//扫描设备的串口
        private TcpClient tcpClient;//客户端
        private NetworkStream networkStream;//通讯流
        private StringBuilder stringBuilder = new StringBuilder();
        #endregion

        /// <summary>
        /// Every listed print template (DName, createTime, updateTime). Both template grids start
        /// on this table. DI or package changes replace their data sources with filtered copies
        /// built from it.
        /// </summary>
        System.Data.DataTable dtmd = new System.Data.DataTable();
        /// <summary>
        /// di1 and di2 are the other DIs that the first scan may also carry. CPMCTYMC and GGXH are
        /// printed on the labels and stored on the order header.
        /// </summary>
        string di1 = "", di2 = "", CPMCTYMC = "", GGXH = "";

        #region 打印加载
        /// <summary>
        /// Package codes collected by search_parent for the chosen DI. The table is cleared before
        /// each new DI because search_parent only appends to it.
        /// </summary>
        System.Data.DataTable dtODI = new System.Data.DataTable();
        /// <summary>
        /// Batch state, empty until the first scan passes the DI, date and shelf-life checks. From
        /// then on every scan must have the same first 16 characters (di000) and the same text up
        /// to the first group separator (pi000).
        /// </summary>
        string di000 = "", pi000 = "";
        /// <summary>
        /// Set once, together with di000. Each later scan reuses these dates, so every code in the
        /// order carries the same production and expiry values.
        /// </summary>
        string sdate1 = "", sdate2 = "";
        DateTime date1 = DateTime.Now, date2 = DateTime.Now;
        #endregion

        #region 打印获取数据
        /// <summary>
        /// Header of the production order written on completion or on early close. PrintUDI also
        /// reads its sterilisation date and batch fields.
        /// </summary>
        udi_udi_sc udi_Udi_Sc = new udi_udi_sc();
        /// <summary>
        /// Outer codes in scan order, one per accepted scan. They become the detail rows of the
        /// production order.
        /// </summary>
        List<string> oudi_list = new List<string>();
        /// <summary>
        /// Detail rows for the new order. Built only when the order is written, and cleared if that
        /// transaction rolls back.
        /// </summary>
        List<udi_udi_sc_detail> udi_Udi_Sc_DetailList = new List<udi_udi_sc_detail>();
        #endregion

        public AUTO_BIND_PRINT_M()
        {
            // Load is attached here rather than in the designer, so it runs after
            // InitializeComponent has created every control.
            InitializeComponent();
            this.Load += AUTO_BIND_PRINT_M_Load;
        }
        private void AUTO_BIND_PRINT_M_Load(object sender, EventArgs e)
        {
            // The DI grid is filled first. Next come the serial port list and the saved scanner
            // settings, then the printers, and last the templates.
            GetDI();
            cbPort.DataSource = SerialPort.GetPortNames();
            // Only the type key is checked. When it is missing, all four scanner keys are added
            // empty. They stay in memory until btnPort_Click saves the configuration.
            if (config.AppSettings.Settings["rfid_print_input_type"] == null)
            {
                config.AppSettings.Settings.Add("rfid_print_input_type", "");
                config.AppSettings.Settings.Add("rfid_print_input_port1", "");
                config.AppSettings.Settings.Add("rfid_print_input_ip2", "");
                config.AppSettings.Settings.Add("rfid_print_input_port2", "");
            }
            else
            {
                // The choice is read from ConfigurationManager, the saved file. "1" selects serial
                // mode with its saved port. Any other value selects network mode with the saved IP
                // and port.
                if (ConfigurationManager.AppSettings["rfid_print_input_type"] == "1")
                {
                    rb1.Checked = true;
                    cbPort.Text = ConfigurationManager.AppSettings["rfid_print_input_port1"];
                }
                else
                {
                    rb2.Checked = true;
                    txtIP.Text = ConfigurationManager.AppSettings["rfid_print_input_ip2"];
                    cbPort.Text = ConfigurationManager.AppSettings["rfid_print_input_port2"];
                }
            }
            // A leading empty entry lets the printer combo start with nothing selected. btnStart
            // refuses to go on while it is empty.
            cbPort1.Items.Add("");
            foreach (string sPrint in PrinterSettings.InstalledPrinters)
            {
                cbPort1.Items.Add(sPrint);
            }
            // The printer key is added empty on first run and is saved by btnStart. On later runs
            // the last saved printer is preselected.
            if (config.AppSettings.Settings["rfid_printer_port"] == null)
            {
                config.AppSettings.Settings.Add("rfid_printer_port", "");
            }
            else
            {
                cbPort1.Text = ConfigurationManager.AppSettings["rfid_printer_port"];
            }
            GetPrintModule();
            // The production date is reset to today, replacing the fixed value set in the
            // designer. The user may change it until btnStart locks the picker.
            dpDate.Value = DateTime.Now;
            dpDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
        }
        /// <summary>
        /// Builds the DI list from two sources. The first is udi_di rows joined to udi_di_status
        /// with status 2. The second is udi_download_di rows whose ZXXSDYCPBS is not already in the
        /// list. Any failure shows one network error dialog.
        /// </summary>
        private void GetDI()
        {
            try
            {
                // The anonymous projection fixes the column order as ZXXSDYCPBS, CPMCTYMC, GGXH,
                // FLBM, SYDYCPBS, BTCPBS. The positional Rows.Add below depends on that order.
                dtDI = db.Queryable<udi_di>().Select(it => new { it.ZXXSDYCPBS, it.CPMCTYMC, it.GGXH, it.FLBM, it.SYDYCPBS, it.BTCPBS }).InnerJoin<udi_di_status>((it, b) => it.ZXXSDYCPBS == b.code && b.status == 2).ToDataTable();

                // 获取udi_download_di表中的数据  
                var downloadData = db.Queryable<udi_download_di>().ToList();

                // 创建一个HashSet来保存ZXXSDYCPBS列中的唯一值  
                var uniqueZXXSDYCPBS = new HashSet<string>();

                // 从dtDI中收集唯一的ZXXSDYCPBS值  
                foreach (System.Data.DataRow row in dtDI.Rows)
                {
                    uniqueZXXSDYCPBS.Add(row["ZXXSDYCPBS"].ToString());
                }

                // 遍历downloadData并将不在dtDI中的唯一行添加到dtDI  
                foreach (var item in downloadData)
                {
                    // The set of codes is filled before this loop and is not updated inside it.
                    // Only codes from the first query block a download row.
                    if (!uniqueZXXSDYCPBS.Contains(item.ZXXSDYCPBS))
                    dtDI.Rows.Add(item.ZXXSDYCPBS, item.CPMCTYMC, item.GGXH, item.FLBM, item.SYDYCPBS, item.BTCPBS);
                }
                // The first AddColumn argument is also the name cdgvDI_ValueChanged uses to read
                // cells, for example Cells["使用单元产品标识"]. Renaming a header therefore breaks those
                // lookups.
                cdgvDI.DataGridView.Init();
                cdgvDI.DropDownWidth = 1080;
                cdgvDI.DataGridView.AddColumn("最小销售单元产品标识", "ZXXSDYCPBS", 100);
                cdgvDI.DataGridView.AddColumn("产品名称", "CPMCTYMC", 100);
                cdgvDI.DataGridView.AddColumn("规格型号", "GGXH", 100);
                cdgvDI.DataGridView.AddColumn("医疗器械分类编码", "FLBM", 100);
                cdgvDI.DataGridView.AddColumn("使用单元产品标识", "SYDYCPBS", 100);
                cdgvDI.DataGridView.AddColumn("本体产品标识", "BTCPBS", 100);
                cdgvDI.DataGridView.DataSource = dtDI;
            }
            catch (Exception)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }
        /// <summary>
        /// Loads the template list into both template grids. When the company attribute for
        /// template review is "Y", only templates whose shstus is "已审核" are listed. Otherwise every
        /// template is listed.
        /// </summary>
        private void GetPrintModule()
        {
            try
            {
                string service = AttributeModule.GetCompanyAttrValue("功能权限", "打印模版审核");
                if (service == "Y")
                {

                    dtmd = db.Queryable<dtemplate>().Where(it => it.shstus == "已审核").Select(it => new { it.DName, it.createTime, it.updateTime }).ToDataTable();

                }
                else
                {
                    dtmd = db.Queryable<dtemplate>().Select(it => new { it.DName, it.createTime, it.updateTime }).ToDataTable();
                }
                cdgvModule.DataGridView.Init();
                cdgvModule.ItemSize = new Size(600, 240);
                cdgvModule.DataGridView.AddColumn("名称", "DName", 100);
                cdgvModule.DataGridView.AddColumn("创建时间", "createTime", 100);
                cdgvModule.DataGridView.AddColumn("更新时间", "updateTime", 100);
                cdgvModule.DataGridView.DataSource = dtmd;
                // The grid's filter box matches on the template name column.
                cdgvModule.FilterColumnName = "DName";

                cdgvModule2.DataGridView.Init();
                cdgvModule2.ItemSize = new Size(600, 240);
                cdgvModule2.DataGridView.AddColumn("名称", "DName", 100);
                cdgvModule2.DataGridView.AddColumn("创建时间", "createTime", 100);
                cdgvModule2.DataGridView.AddColumn("更新时间", "updateTime", 100);
                cdgvModule2.DataGridView.DataSource = dtmd;
                cdgvModule2.FilterColumnName = "DName";
            }
            catch (Exception)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }
        /// <summary>
        /// Runs when a DI row is chosen. It copies the row's codes and names into fields, fills the
        /// package-code combo, and then narrows the inner and outer template grids. Values that are
        /// null or not a DataGridViewRow are ignored.
        /// </summary>
        private void cdgvDI_ValueChanged(object sender, object value)
        {
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dgvr = (DataGridViewRow)value;
                cdgvDI.Text = dgvr.Cells["最小销售单元产品标识"].Value.ToString();
                di1 = dgvr.Cells["使用单元产品标识"].Value.ToString();
                di2 = dgvr.Cells["本体产品标识"].Value.ToString();
                CPMCTYMC = dgvr.Cells["产品名称"].Value.ToString();
                GGXH = dgvr.Cells["规格型号"].Value.ToString();
                SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });

                // search_parent appends to dtODI and returns that same table. Without this Clear,
                // the previous DI's package codes would stay in the list.
                dtODI.Clear();
                var table = search_parent(cdgvDI.Text);
                // Package codes from the download table for this DI. Each row holds only BZCPBS,
                // so its ItemArray fits dtODI's single column by position.
                DataTable table2 = db.Queryable<udi_download_di_devicepackage>().Where(it => it.di == cdgvDI.Text).Select(it => it.BZCPBS).ToDataTable();
                foreach (DataRow dataRow in table2.Rows)
                {
                    table.Rows.Add(dataRow.ItemArray);
                }
                // ToTable returns a new sorted copy while dtODI keeps insertion order. For codes
                // "B2" and "A1", the combo lists "A1" first and selects it.
                table.DefaultView.Sort = "BZCPBS ASC";
                table = table.DefaultView.ToTable();
                cbODI.Items.Clear();
                if (table.Rows.Count > 0)
                {
                    cbODI.Enabled = true;
                    foreach (DataRow dataRow in table.Rows)
                    {
                        cbODI.Items.Add(dataRow["BZCPBS"].ToString());
                        // Setting index 0 on the first pass selects the smallest code. That raises
                        // cbODI_SelectedIndexChanged once. Later passes leave the index unchanged.
                        cbODI.SelectedIndex = 0;
                    }
                }
                else
                {
                    // With no package codes the combo is emptied and disabled. Its empty text then
                    // makes btnStart refuse to start.
                    cbODI.Items.Clear();
                    cbODI.Text = "";
                    cbODI.Enabled = false;
                }

                // Mapping rows have table_name "DI绑定标签模版信息表", key_1 a DI or package code and key_2
                // a template name. Here the inner label's templates are looked up by the chosen
                // DI.
                var searchResults = db.Queryable<GcmtbldatModule.mgcmtbldat>()
                                                  .Where(y => y.table_name == "DI绑定标签模版信息表" && y.key_1 == cdgvDI.Text)
                                                  .Select(y => y.key_2)
                                                  .ToList();
                // The previous DI's templates are cleared, so this DI never prints with them.
                cdgvModule.Text = "";
                // Only templates from dtmd whose name is in the mapping are offered. With exactly
                // one match it is preselected. With several the user picks one. Mapped names
                // missing from dtmd leave an empty grid.
                if (searchResults.Count > 0)
                {
                    System.Data.DataTable filteredTable = new System.Data.DataTable();
                    filteredTable.Columns.Add("DName", typeof(string));
                    filteredTable.Columns.Add("createTime", typeof(string));
                    filteredTable.Columns.Add("updateTime", typeof(string));
                    foreach (System.Data.DataRow row in dtmd.Rows)
                    {
                        string dName = row["DName"].ToString();

                        // 检查DName是否在searchResults中  
                        if (searchResults.Contains(dName))
                        {
                            // 将匹配的行添加到filteredTable  
                            filteredTable.ImportRow(row);
                        }
                    }
                    cdgvModule.DataGridView.DataSource = filteredTable;
                    if (filteredTable.Rows.Count == 1)
                    {
                        cdgvModule.Text = filteredTable.Rows[0]["DName"].ToString();
                    }
                }
                else
                {
                    // No mapping means no template can be chosen. cdgvModule stays empty and
                    // btnStart rejects the start.
                    cdgvModule.DataGridView.DataSource = null;
                }
                // The outer label's templates are looked up by the package code just selected in
                // cbODI. This repeats the filtering done in cbODI_SelectedIndexChanged.
                searchResults = db.Queryable<GcmtbldatModule.mgcmtbldat>()
                                                  .Where(y => y.table_name == "DI绑定标签模版信息表" && y.key_1 == cbODI.Text)
                                                  .Select(y => y.key_2)
                                                  .ToList();
                cdgvModule2.Text = "";
                if (searchResults.Count > 0)
                {
                    System.Data.DataTable filteredTable = new System.Data.DataTable();
                    filteredTable.Columns.Add("DName", typeof(string));
                    filteredTable.Columns.Add("createTime", typeof(string));
                    filteredTable.Columns.Add("updateTime", typeof(string));
                    foreach (System.Data.DataRow row in dtmd.Rows)
                    {
                        string dName = row["DName"].ToString();

                        // 检查DName是否在searchResults中  
                        if (searchResults.Contains(dName))
                        {
                            // 将匹配的行添加到filteredTable  
                            filteredTable.ImportRow(row);
                        }
                    }
                    cdgvModule2.DataGridView.DataSource = filteredTable;
                    if (filteredTable.Rows.Count == 1)
                    {
                        cdgvModule2.Text = filteredTable.Rows[0]["DName"].ToString();
                    }
                }
                else
                {
                    cdgvModule2.DataGridView.DataSource = null;
                }
            }
        }
        /// <summary>
        /// Collects the package codes whose inner code (BZNHXYJBZCPBS) equals x. It returns dtODI
        /// itself rather than a copy, so callers must clear it first.
        /// </summary>
        private System.Data.DataTable search_parent(string x)
        {
            // The single column is created on first use only. Clear() keeps the columns, so later
            // calls skip this step.
            if (dtODI.Columns.Count == 0)
            {
                dtODI.Columns.Add("BZCPBS", typeof(string));//包装产品标识
            }
            SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            System.Data.DataTable result = db.Queryable<Entitys.udi_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == x).Select(it => it.BZCPBS).ToDataTable();
            foreach (DataRow item in result.Rows)
            {
                DataRow dr = dtODI.NewRow();
                dr["BZCPBS"] = item["BZCPBS"];
                dtODI.Rows.Add(dr);
            }
            return dtODI;
        }
        /// <summary>
        /// Narrows the outer template grid to the templates mapped to the selected package code,
        /// using the same rules as for the inner grid.
        /// </summary>
        private void cbODI_SelectedIndexChanged(object sender, EventArgs e)
        {
            var searchResults = db.Queryable<GcmtbldatModule.mgcmtbldat>()
                                  .Where(y => y.table_name == "DI绑定标签模版信息表" && y.key_1 == cbODI.Text)
                                  .Select(y => y.key_2)
                                  .ToList();
            // The previous outer code's template is cleared, so this code never prints with it.
            cdgvModule2.Text = "";
            // With one mapped template it is preselected. With none the grid is emptied, leaving
            // no outer template to choose.
            if (searchResults.Count > 0)
            {
                System.Data.DataTable filteredTable = new System.Data.DataTable();
                filteredTable.Columns.Add("DName", typeof(string));
                filteredTable.Columns.Add("createTime", typeof(string));
                filteredTable.Columns.Add("updateTime", typeof(string));
                foreach (System.Data.DataRow row in dtmd.Rows)
                {
                    string dName = row["DName"].ToString();

                    // 检查DName是否在searchResults中  
                    if (searchResults.Contains(dName))
                    {
                        // 将匹配的行添加到filteredTable  
                        filteredTable.ImportRow(row);
                    }
                }
                cdgvModule2.DataGridView.DataSource = filteredTable;
                if (filteredTable.Rows.Count == 1)
                {
                    cdgvModule2.Text = filteredTable.Rows[0]["DName"].ToString();
                }
            }
            else
            {
                cdgvModule2.DataGridView.DataSource = null;
            }
        }
        /// <summary>
        /// Checks and saves the scanner settings, then opens the serial port or TCP connection.
        /// btnStart calls it with null arguments and does not await it. btnStart therefore
        /// continues as soon as this method first yields.
        /// </summary>
        async private void btnPort_Click(object sender, EventArgs e)
        {
            // Serial mode needs a port name. Network mode needs both an IP and a port in cbPort,
            // which serves both modes.
            if (rb1.Checked && cbPort.Text == "")
            {
                ShowErrorDialog("串口端口不能为空");
                return;
            }
            if (rb2.Checked && (txtIP.Text == "" || cbPort.Text == ""))
            {
                ShowErrorDialog("网口IP端口不能为空");
                return;
            }

            if (rb1.Checked)
            {
                config.AppSettings.Settings["rfid_print_input_type"].Value = "1";
                config.AppSettings.Settings["rfid_print_input_port1"].Value = cbPort.Text;
            }
            else
            {
                config.AppSettings.Settings["rfid_print_input_type"].Value = "2";
                config.AppSettings.Settings["rfid_print_input_ip2"].Value = txtIP.Text;
                config.AppSettings.Settings["rfid_print_input_port2"].Value = cbPort.Text;
            }
            // After the save, RefreshSection makes ConfigurationManager.AppSettings return the new
            // values. The radio-button handlers read it.
            config.Save();
            ConfigurationManager.RefreshSection("appSettings");

            if (rb1.Checked)
            {
                try
                {
                    // A new ScannerUtility at 9600 baud is built when there is none or Open()
                    // returns false. DataReceived is attached only when Open() on the new instance
                    // returns true. The success tip is shown in both cases.
                    if (scannerUtility == null || !scannerUtility.Open())
                    {
                        scannerUtility = new ScannerUtility();
                        scannerUtility.SerialPortValue(cbPort.Text, 9600);
                        if (scannerUtility.Open())
                        {
                            //设置事件
                            scannerUtility.serialPort.DataReceived += serialPort_DataReceived;
                        }
                    }
                    UIMessageTip.ShowOk(string.Format("串口已打开，开始扫码"));
                }
                catch
                {
                    ShowErrorDialog("请先配置扫描枪！");
                }
            }
            else
            {
                try
                {
                    // An already connected client is reused, so pressing start twice does not open
                    // a second read loop.
                    if (tcpClient == null || !tcpClient.Connected)
                    {
                        tcpClient = new TcpClient { NoDelay = true };
                        await tcpClient.ConnectAsync(IPAddress.Parse(txtIP.Text), cbPort.Text.ToInt(0));
                        networkStream = tcpClient.GetStream();
                        // Awaiting the receive loop keeps this method suspended for as long as the
                        // connection is read. The tip below appears only after the loop has ended.
                        await Task.Run(() => Sp_ReceivingAsync());
                        UIMessageTip.ShowOk(string.Format("网口已打开，开始扫码"));
                    }
                }
                catch
                {
                    ShowErrorDialog("网口配置错误，请检查！");
                }
            }
        }
        /// <summary>
        /// Runs on the serial port's worker thread. BeginInvoke queues Sp_Receiving on the UI
        /// thread without waiting for it.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            BeginInvoke(new EventHandler(Sp_Receiving));
        }
        /// <summary>
        /// Reads the TCP stream on a pool thread until the client disconnects or a read returns 0.
        /// Each chunk of up to 4096 bytes is decoded as ASCII and processed as one scan.
        /// </summary>
        private async Task Sp_ReceivingAsync()
        {
            try
            {
                byte[] buffer = new byte[4096]; // Increased buffer size to handle large TCP packets
                while (tcpClient?.Connected == true)
                {
                    // A read returning 0 means the remote side closed the connection, so the loop
                    // ends.
                    int bytesRead = await networkStream.ReadAsync(buffer, 0, buffer.Length);
                    if (bytesRead == 0)
                    {
                        // Connection closed by remote host
                        break;
                    }
                    // Convert bytes to string
                    string receivedData = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                    // Append received data to StringBuilder
                    stringBuilder.Append(receivedData);
                    string data = stringBuilder.ToString();
                    stringBuilder.Clear();
                    // Invoke waits until ProcessReceivedData, including the database work and
                    // print setup, has finished on the UI thread. Only then is the next chunk
                    // read.
                    this.Invoke(new Action(() =>
                    {
                        ProcessReceivedData(data);
                    }));
                }
            }
            catch (Exception ex)
            {
                // Exceptions whose text contains "调用中断" end the loop without a message. Any other
                // exception shows an error tip.
                if (ex.ToString().Contains("调用中断"))
                {

                }
                else
                {
                    ShowErrorTip("接收错误: " + ex.Message);
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread through BeginInvoke. After a 100 ms wait it takes whatever has
        /// arrived as one scan and discards the rest of the input buffer. Errors go only to the
        /// console.
        /// </summary>
        private void Sp_Receiving(object sender, EventArgs e)
        {
            try
            {
                if (scannerUtility.serialPort.BytesToRead > 0)
                {
                    string strIncoming = "";
                    // The wait gives the rest of the scan time to arrive, so ReadExisting returns
                    // the whole code rather than its first bytes.
                    Thread.Sleep(100);  // 延长等待时间到100毫秒
                    strIncoming = scannerUtility.serialPort.ReadExisting().ToString();
                    scannerUtility.serialPort.DiscardInBuffer();
                    this.Invoke(new Action(() =>
                    {
                        ProcessReceivedData(strIncoming);
                    }));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("接收数据时出错: " + ex.Message);
            }
        }
        /// <summary>
        /// Handles one scan. It finds the stored record by the scanned serial and checks DI and
        /// batch against the first scan. It inserts the batch dates, derives the outer code,
        /// updates the record and prints. When the list reaches txtQty it also writes the order.
        /// Every rejection shows a dialog and leaves the state unchanged.
        /// </summary>
        private void ProcessReceivedData(string strIncoming)
        {
            // Text containing "NG" or "?" is treated as a failed read.
            if (strIncoming.Contains("NG") || strIncoming.Contains("?"))
            {
                ShowErrorDialog("未扫到条码内容！\n" + strIncoming);
                return;
            }
            // With CR and LF stripped, the scan is matched against the stored serial column
            // (udi_udi_sc_detail_21), not against the full UDI. If several rows match, First uses
            // one of them.
            strIncoming = strIncoming.Replace("\r", "").Replace("\n", "");
            var model = db.Queryable<Entitys.udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_21 == strIncoming).First();
            if (model == null)
            {
                ShowErrorDialog("未找到对应的UDI码！\n" + strIncoming);
                return;
            }
            string udi = model.udi_udi_sc_detail_udi;
            // An empty di000 means no scan has been accepted yet. This scan then sets the batch,
            // provided its DI is the chosen DI, di1 or di2 and it has no dates yet.
            if (di000 == "")
            {
                var tempModel = AnalysisUDI.AnalysisUDIString(udi);
                if (tempModel == null)
                {
                    ShowErrorDialog("非法UDI！\n" + udi);
                    return;
                }
                if (tempModel.UID_01 != cdgvDI.Text && tempModel.UID_01 != di1 && tempModel.UID_01 != di2)
                {
                    ShowErrorDialog("DI不匹配！\n" + udi);
                    return;
                }
                // Codes that already carry field 11 or 17 are refused, because dates are inserted
                // into the code below.
                if (tempModel.UID_11 != null || tempModel.UID_17 != null)
                {
                    ShowErrorDialog("该UDI码已经维护生产日期失效日期！\n" + udi);
                    return;
                }
                date1 = dpDate.Value;
                // sdate1 is "11" followed by six yyMMdd digits. The picker is locked after
                // btnStart, so every scan gets this same value.
                sdate1 = "11" + date1.ToString("yyMMdd");

                var tempEx = db.Queryable<di_ex>().Where(it => it.di == cdgvDI.Text).First();
                // diex2 for the chosen DI is the shelf life in whole years and is parsed with
                // int.Parse.
                if (tempEx == null || tempEx.diex2 == null)
                {
                    ShowErrorDialog("保质期未维护！");
                    return;
                }
                // The expiry is the day before the same date N years later. With diex2 = "3", the
                // expiry falls three years after the production date, minus one day.
                date2 = date1.AddYears(int.Parse(tempEx.diex2)).AddDays(-1);
                sdate2 = "17" + date2.ToString("yyMMdd");

                // The first 16 characters are "01" plus the 14-digit DI. pi000 runs up to the
                // first group separator. For "0106912345678901" + "10LOT1" + GS + "21SN0001",
                // di000 is "0106912345678901" and pi000 is "10LOT1".
                di000 = udi.Substring(0, 16);
                pi000 = udi.Substring(16).Split((char)29)[0];
            }
            else
            {
                // Later scans must match both parts exactly. A different DI or lot in the same
                // session is refused.
                if (di000 != udi.Substring(0, 16))
                {
                    ShowErrorDialog("DI不一致，非同批次产品！\n" + udi);
                    return;
                }
                if (pi000 != udi.Substring(16).Split((char)29)[0])
                {
                    ShowErrorDialog("PI不一致，非同批次产品！\n" + udi);
                    return;
                }
            }
            model.udi_udi_sc_detail_11 = date1;
            model.udi_udi_sc_detail_17 = date2;
            // The dates go between the DI and the rest. The example becomes "0106912345678901" +
            // "11yyMMdd" + "17yyMMdd" + "10LOT1" + GS + "21SN0001". Fields 11 and 17 have a fixed
            // length and need no separator.
            udi = udi.Substring(0, 16) + sdate1 + sdate2 + udi.Substring(16);
            model.udi_udi_sc_detail_udi = udi;
            // The duplicate check compares the code with its dates inserted, which is the form
            // stored in lbUDI.
            for (int i = 0; i < lbUDI.Items.Count; i++)
            {
                if (lbUDI.Items[i].ToString() == udi)
                {
                    ShowErrorDialog("该UDI已经扫描过，请勿重复扫描！\n" + udi);
                    return;
                }
            }
            // The outer code joins "01" and the chosen package code to everything after the inner
            // DI, dates included. In the example it is "01" + package code +
            // "11yyMMdd17yyMMdd10LOT1" + GS + "21SN0001".
            string oudi = "01" + cbODI.Text + udi.Substring(16);
            // An outer code already stored as a detail row is refused, so no outer code is bound
            // twice.
            if (db.Queryable<Entitys.udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == oudi).Any())
            {
                ShowErrorDialog("该外箱UDI已经绑定过，请勿重复绑定！\n" + oudi);
                return;
            }
            model.udi_udi_sc_detail_print_count = model.udi_udi_sc_detail_print_count + 1;
            model.udi_udi_sc_detail_udi_parent = oudi;
            // oudi_list, lbUDI and txtOUDI are filled before the transaction, because PrintUDI
            // reads them. The list entries are taken back out when the transaction rolls back.
            oudi_list.Add(oudi);
            // txtOUDI carries the updated inner code. PrintUDI loads the record by this text,
            // after the Updateable call on the same client has written it.
            txtUDI.Text = strIncoming;
            txtOUDI.Text = udi;
            txtOUDI2.Text = oudi;
            lbUDI.Items.Add(udi);
            lbUDI.SelectedIndex = lbUDI.Items.Count - 1;
            try
            {
                // The record update, the label printing and, on completion, the order inserts
                // share one transaction on db. Any exception rolls it back and removes this scan
                // from the in-memory lists.
                db.Ado.BeginTran();
                db.Updateable(model).ExecuteCommand();
                PrintUDI();
                ShowSuccessTip("绑定成功");
                // The order is complete when the accepted scans equal txtQty. btnStart has already
                // refused an empty quantity and then locked the box.
                if (lbUDI.Items.Count == int.Parse(txtQty.Text))
                {
                    // The last code already carries 11 and 17. So UID_11 and UID_17 are set here,
                    // and the header takes its dates and lot from them.
                    var tempModel = AnalysisUDI.AnalysisUDIString(udi);
                    // GenSerialCode is called with the same argument as in FormClosing, so both
                    // paths number orders alike.
                    udi_Udi_Sc.udi_udi_sc_code = GenSerialCodeUtility.GenSerialCode("401");
                    udi_Udi_Sc.udi_udi_sc_01 = cbODI.Text;
                    udi_Udi_Sc.udi_udi_sc_11 = tempModel.UID_11.ToDateTime("yyMMdd");
                    udi_Udi_Sc.udi_udi_sc_17 = tempModel.UID_17.ToDateTime("yyMMdd");
                    udi_Udi_Sc.udi_udi_sc_10 = tempModel.UID_10;
                    // The header stores the length of the serial, not the serial itself.
                    udi_Udi_Sc.udi_udi_sc_21 = tempModel.UID_21.Length;
                    udi_Udi_Sc.udi_udi_sc_count = int.Parse(txtQty.Text);
                    udi_Udi_Sc.udi_udi_sc_CPMCTYMC = CPMCTYMC;
                    udi_Udi_Sc.udi_udi_sc_GGXH = GGXH;
                    udi_Udi_Sc.create_user_id = ConfigurationManager.AppSettings["UserName"].ToString();
                    udi_Udi_Sc.create_time = DateTime.Now;
                    for (int i = 0; i < oudi_list.Count; i++)
                    {
                        // Each outer code becomes one detail row. Its serial is the text after the
                        // first group separator minus the two-character "21" prefix. For "…10LOT1"
                        // + GS + "21SN0001" that is "SN0001". A code with no separator gets an
                        // empty serial.
                        udi_Udi_Sc_DetailList.Add(new udi_udi_sc_detail()
                        {
                            udi_udi_sc_detail_code = udi_Udi_Sc.udi_udi_sc_code,
                            udi_udi_sc_detail_01 = udi_Udi_Sc.udi_udi_sc_01,
                            udi_udi_sc_detail_11 = udi_Udi_Sc.udi_udi_sc_11,
                            udi_udi_sc_detail_17 = udi_Udi_Sc.udi_udi_sc_17,
                            udi_udi_sc_detail_10 = udi_Udi_Sc.udi_udi_sc_10,
                            udi_udi_sc_detail_21 = oudi_list[i].Contains((char)29) ? oudi_list[i].Split((char)29)[1].Substring(2) : "",
                            udi_udi_sc_detail_udi = oudi_list[i],
                            udi_udi_sc_detail_print_count = 1
                        });
                    }
                    db.Insertable(udi_Udi_Sc).ExecuteCommand();
                    db.Insertable(udi_Udi_Sc_DetailList).ExecuteCommand();
                    string record_info = "生产单" + udi_Udi_Sc.udi_udi_sc_code;
                    string dc = AttributeModule.getDiskId();

                    // db1 is a separate client, so this log row is written outside the transaction
                    // open on db.
                    SqlSugar.SqlSugarClient db1 = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true
                    });
                    db1.Insertable<Entitys.udi_log>(new Entitys.udi_log() { op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(), op_time = System.DateTime.Now, page_name = this.Text, disk_id = dc, detail = record_info }).ExecuteCommand();
                    db.Ado.CommitTran();
                    ShowSuccessTip("外箱生产单创建成功");
                    // Closing with a full list skips FormClosing's partial-order branch. It still
                    // closes the scanner connections.
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Rollback undoes the record update and any order rows. Only the list entries are
                // removed. The text boxes keep the failed scan, and di000 stays set.
                db.Ado.RollbackTran();
                oudi_list.Remove(oudi);
                lbUDI.Items.Remove(udi);
                udi_Udi_Sc_DetailList.Clear();
                ShowErrorDialog("网络连接异常，请稍后重试！" + ex, true);
            }
        }
        /// <summary>
        /// Builds the inner label from the record just updated and the outer label from an
        /// in-memory copy that carries the package code and latest outer code. Each gets a one-row
        /// table whose columns match the report fields, and both are sent to the chosen printer.
        /// </summary>
        private void PrintUDI()
        {
            var udi_Udi_Sc_DetailList = new List<udi_udi_sc_detail>();
            var oudi_Udi_Sc_DetailList = new List<udi_udi_sc_detail>();
            // Both reads load the same stored row. The second copy is changed only in memory, so
            // the outer label shares the inner record's dates, lot and serial but not its DI or
            // code.
            var oudi = db.Queryable<Entitys.udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == txtOUDI.Text).Single();
            udi_Udi_Sc_DetailList.Add(oudi);
            var oudi2 = db.Queryable<Entitys.udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == txtOUDI.Text).Single();
            oudi2.udi_udi_sc_detail_01 = cbODI.Text;
            // The outer code added last to oudi_list belongs to the current scan, because
            // ProcessReceivedData adds it just before calling here.
            oudi2.udi_udi_sc_detail_udi = oudi_list[oudi_list.Count - 1];
            oudi_Udi_Sc_DetailList.Add(oudi2);
            // Templates are loaded by the names shown in the template grids. Their stored layout
            // bytes are read into XtraReport objects.
            var dt = db.Queryable<Entitys.dtemplate>().Where(it => it.DName == cdgvModule.Text).First();
            MemoryStream ms = new MemoryStream(dt.data);
            DevExpress.XtraReports.UI.XtraReport r = new DevExpress.XtraReports.UI.XtraReport();
            r.LoadLayout(ms);

            var dt2 = db.Queryable<Entitys.dtemplate>().Where(it => it.DName == cdgvModule2.Text).First();
            MemoryStream ms2 = new MemoryStream(dt2.data);
            DevExpress.XtraReports.UI.XtraReport r2 = new DevExpress.XtraReports.UI.XtraReport();
            r2.LoadLayout(ms2);

            #region 处理数据源
            // The column names are the field names the report layouts bind to. The outer table has
            // the same columns in a slightly different order, and binding is by name.
            var dt_M = new System.Data.DataTable();
            dt_M.Columns.Add(new DataColumn("DI", typeof(string)));//01
            dt_M.Columns.Add(new DataColumn("UDI码", typeof(string)));//UDI码
            dt_M.Columns.Add(new DataColumn("生产批次", typeof(string)));//10
            dt_M.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(string)));//10
            dt_M.Columns.Add(new DataColumn("生产日期", typeof(string)));//11
            dt_M.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));//11
            dt_M.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));//11
            dt_M.Columns.Add(new DataColumn("生产日期(年月日)", typeof(string)));//11
            dt_M.Columns.Add(new DataColumn("失效日期", typeof(string)));//17
            dt_M.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));//17
            dt_M.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));//17
            dt_M.Columns.Add(new DataColumn("失效日期(年月日)", typeof(string)));//17
            dt_M.Columns.Add(new DataColumn("序列号", typeof(string)));//21
            dt_M.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));//21
            dt_M.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(string)));//11
            dt_M.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(string)));//17
            dt_M.Columns.Add(new DataColumn("灭菌日期(yyyyMMdd)", typeof(string)));//2998
            dt_M.Columns.Add(new DataColumn("灭菌批号", typeof(string)));//gs_mjph
            dt_M.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));//30
            dt_M.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));//8012
            dt_M.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));//91
            dt_M.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));//92
            dt_M.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));//240
            dt_M.Columns.Add(new DataColumn("产品名称", typeof(string)));//CPMCTYMC
            dt_M.Columns.Add(new DataColumn("规格型号", typeof(string)));//GGXH
            dt_M.Columns.Add(new DataColumn("注册证编号", typeof(string)));//ZCZBHHZBAPZBH
            dt_M.Columns.Add(new DataColumn("包装数量", typeof(string)));//BZNHXYJCPBSSL
            dt_M.Columns.Add(new DataColumn("拓展信息1", typeof(string)));//SP
            dt_M.Columns.Add(new DataColumn("商品条码", typeof(string)));//SP1
            dt_M.Columns.Add(new DataColumn("生产日期(特殊)", typeof(string)));//SP2
            dt_M.Columns.Add(new DataColumn("内盒序列号", typeof(string)));//di21
            dt_M.Columns.Add(new DataColumn("DI自定义1", typeof(string)));
            dt_M.Columns.Add(new DataColumn("DI自定义2", typeof(string)));
            dt_M.Columns.Add(new DataColumn("DI自定义3", typeof(string)));
            dt_M.Columns.Add(new DataColumn("DI自定义4", typeof(string)));
            dt_M.Columns.Add(new DataColumn("DI自定义5", typeof(string)));
            dt_M.Columns.Add(new DataColumn("DI自定义6", typeof(string)));
            dt_M.Columns.Add(new DataColumn("DI自定义7", typeof(string)));
            dt_M.Columns.Add(new DataColumn("DI自定义8", typeof(string)));
            dt_M.Columns.Add(new DataColumn("DI自定义9", typeof(string)));
            dt_M.Columns.Add(new DataColumn("DI自定义10", typeof(string)));
            dt_M.Columns.Add(new DataColumn("PI", typeof(string)));//11+17+10+21
            dt_M.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));

            var dt_M2 = new System.Data.DataTable();
            dt_M2.Columns.Add(new DataColumn("DI", typeof(string)));//01
            dt_M2.Columns.Add(new DataColumn("UDI码", typeof(string)));//UDI码
            dt_M2.Columns.Add(new DataColumn("生产批次", typeof(string)));//10
            dt_M2.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(string)));//10
            dt_M2.Columns.Add(new DataColumn("生产日期", typeof(string)));//11
            dt_M2.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));//11
            dt_M2.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));//11
            dt_M2.Columns.Add(new DataColumn("生产日期(年月日)", typeof(string)));//11
            dt_M2.Columns.Add(new DataColumn("失效日期", typeof(string)));//17
            dt_M2.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));//17
            dt_M2.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));//17
            dt_M2.Columns.Add(new DataColumn("失效日期(年月日)", typeof(string)));//17
            dt_M2.Columns.Add(new DataColumn("序列号", typeof(string)));//21
            dt_M2.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));//21
            dt_M2.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(string)));//11
            dt_M2.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(string)));//17
            dt_M2.Columns.Add(new DataColumn("灭菌日期(yyyyMMdd)", typeof(string)));//2998
            dt_M2.Columns.Add(new DataColumn("灭菌批号", typeof(string)));//gs_mjph
            dt_M2.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));//30
            dt_M2.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));//8012
            dt_M2.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));//91
            dt_M2.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));//92
            dt_M2.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));//240
            dt_M2.Columns.Add(new DataColumn("产品名称", typeof(string)));//CPMCTYMC
            dt_M2.Columns.Add(new DataColumn("规格型号", typeof(string)));//GGXH
            dt_M2.Columns.Add(new DataColumn("注册证编号", typeof(string)));//ZCZBHHZBAPZBH
            dt_M2.Columns.Add(new DataColumn("包装数量", typeof(string)));//BZNHXYJCPBSSL
            dt_M2.Columns.Add(new DataColumn("拓展信息1", typeof(string)));//SP
            dt_M2.Columns.Add(new DataColumn("生产日期(特殊)", typeof(string)));//SP2
            dt_M2.Columns.Add(new DataColumn("商品条码", typeof(string)));//SP1
            dt_M2.Columns.Add(new DataColumn("内盒序列号", typeof(string)));//di21
            dt_M2.Columns.Add(new DataColumn("DI自定义1", typeof(string)));
            dt_M2.Columns.Add(new DataColumn("DI自定义2", typeof(string)));
            dt_M2.Columns.Add(new DataColumn("DI自定义3", typeof(string)));
            dt_M2.Columns.Add(new DataColumn("DI自定义4", typeof(string)));
            dt_M2.Columns.Add(new DataColumn("DI自定义5", typeof(string)));
            dt_M2.Columns.Add(new DataColumn("DI自定义6", typeof(string)));
            dt_M2.Columns.Add(new DataColumn("DI自定义7", typeof(string)));
            dt_M2.Columns.Add(new DataColumn("DI自定义8", typeof(string)));
            dt_M2.Columns.Add(new DataColumn("DI自定义9", typeof(string)));
            dt_M2.Columns.Add(new DataColumn("DI自定义10", typeof(string)));
            dt_M2.Columns.Add(new DataColumn("PI", typeof(string)));//11+17+10+21
            dt_M2.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));

            // User print permissions decide whether the registration number and package quantity
            // are looked up. When permission is missing, those label fields stay empty.
            bool state1 = AttributeModule.GetUserAttrValue("打印权限", "注册证编号") == "Y";
            bool state2 = AttributeModule.GetUserAttrValue("打印权限", "包装数量") == "Y";
            string ZCZBH = state1 ? AnalysisUDI.GetUDIInfo(cdgvDI.Text, "ZCZBHHZBAPZBH") : "";
            string BZSL = state2 ? AnalysisUDI.GetUDIInfo(cdgvDI.Text, "BZNHXYJCPBSSL") : "";

            // The ten custom fields come from di_ex for the chosen DI. A missing row or null field
            // gives "". The outer label reads them again for the package code.
            var defineModel = db.Queryable<di_ex>().Where(it => it.di == cdgvDI.Text).First();
            string DIDYYB_1 = defineModel?.diex1 ?? "";
            string DIDYYB_2 = defineModel?.diex2 ?? "";
            string DIDYYB_3 = defineModel?.diex3 ?? "";
            string DIDYYB_4 = defineModel?.diex4 ?? "";
            string DIDYYB_5 = defineModel?.diex5 ?? "";
            string DIDYYB_6 = defineModel?.diex6 ?? "";
            string DIDYYB_7 = defineModel?.diex7 ?? "";
            string DIDYYB_8 = defineModel?.diex8 ?? "";
            string DIDYYB_9 = defineModel?.diex9 ?? "";
            string DIDYYB_10 = defineModel?.diex10 ?? "";
            for (int i = 0; i < udi_Udi_Sc_DetailList.Count; i++)
            {
                DataRow dr_M = dt_M.NewRow();
                // Human-readable fields carry their field number in parentheses, such as "(01)"
                // followed by the DI. An empty value prints nothing, not a bare prefix.
                dr_M["DI"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01;
                // The group separator cannot be seen on a label, so it is shown as '#'.
                dr_M["UDI码"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi.Replace("\u001D", "#");
                dr_M["生产批次"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;
                dr_M["生产批次(无标识符)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;
                // A null nullable date gives "" from ToString, which selects the empty branch. A
                // set date prints as "(11)" plus yyMMdd.
                dr_M["生产日期"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : "(11)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyMMdd");
                dr_M["生产日期(yyyy.MM.dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                dr_M["生产日期(yyyy-MM-dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                dr_M["生产日期(年月日)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
                dr_M["失效日期"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : "(17)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyMMdd");
                dr_M["失效日期(yyyy.MM.dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                dr_M["失效日期(yyyy-MM-dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                dr_M["失效日期(年月日)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                dr_M["序列号"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;
                dr_M["序列号(无标识符)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;
                // These two columns are formatted without a null check. Convert.ToDateTime turns
                // null into DateTime.MinValue, so a missing date prints as "00010101".
                dr_M["生产日期(yyyyMMdd)"] = Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                dr_M["失效日期(yyyyMMdd)"] = Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                dr_M["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                dr_M["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;
                // Optional fields 30, 8012, 91, 92 and 240 are taken from the stored code by their
                // field number.
                dr_M["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "30");
                dr_M["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "8012");
                dr_M["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "91");
                dr_M["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "92");
                dr_M["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "240");
                dr_M["产品名称"] = CPMCTYMC;
                dr_M["规格型号"] = GGXH;
                dr_M["注册证编号"] = ZCZBH;
                dr_M["包装数量"] = BZSL;
                dr_M["拓展信息1"] = udi_Udi_Sc_DetailList[i].exdata_1 == null ? "" : udi_Udi_Sc_DetailList[i].exdata_1;
                dr_M["商品条码"] = udi_Udi_Sc_DetailList[i].exdata_1 == null ? "" : udi_Udi_Sc_DetailList[i].exdata_1;
                dr_M["生产日期(特殊)"] = udi_Udi_Sc_DetailList[i].exdata_2 == null ? "" : udi_Udi_Sc_DetailList[i].exdata_2;
                dr_M["DI自定义1"] = DIDYYB_1;
                dr_M["DI自定义2"] = DIDYYB_2;
                dr_M["DI自定义3"] = DIDYYB_3;
                dr_M["DI自定义4"] = DIDYYB_4;
                dr_M["DI自定义5"] = DIDYYB_5;
                dr_M["DI自定义6"] = DIDYYB_6;
                dr_M["DI自定义7"] = DIDYYB_7;
                dr_M["DI自定义8"] = DIDYYB_8;
                dr_M["DI自定义9"] = DIDYYB_9;
                dr_M["DI自定义10"] = DIDYYB_10;
                // PI concatenates the readable dates, lot and serial, for example
                // "(11)yyMMdd(17)yyMMdd(10)LOT1(21)SN0001".
                dr_M["PI"] = dr_M["生产日期"].ToString() + dr_M["失效日期"].ToString() + dr_M["生产批次"].ToString() + dr_M["序列号"].ToString();
                // The text before the first group separator, which is the code without its serial
                // field.
                dr_M["UDI码(无序列号)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi.Split((char)29)[0];
                dt_M.Rows.Add(dr_M);
            }
            // The outer label's custom fields come from di_ex for the package code, not for the
            // inner DI.
            defineModel = db.Queryable<di_ex>().Where(it => it.di == cbODI.Text).First();
            DIDYYB_1 = defineModel?.diex1 ?? "";
            DIDYYB_2 = defineModel?.diex2 ?? "";
            DIDYYB_3 = defineModel?.diex3 ?? "";
            DIDYYB_4 = defineModel?.diex4 ?? "";
            DIDYYB_5 = defineModel?.diex5 ?? "";
            DIDYYB_6 = defineModel?.diex6 ?? "";
            DIDYYB_7 = defineModel?.diex7 ?? "";
            DIDYYB_8 = defineModel?.diex8 ?? "";
            DIDYYB_9 = defineModel?.diex9 ?? "";
            DIDYYB_10 = defineModel?.diex10 ?? "";
            for (int i = 0; i < oudi_Udi_Sc_DetailList.Count; i++)
            {
                DataRow dr_M = dt_M2.NewRow();
                dr_M["DI"] = oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01;
                dr_M["UDI码"] = oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi.Replace("\u001D", "#");
                dr_M["生产批次"] = oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;
                dr_M["生产批次(无标识符)"] = oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;
                dr_M["生产日期"] = oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : "(11)" + Convert.ToDateTime(oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyMMdd");
                dr_M["生产日期(yyyy.MM.dd)"] = oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                dr_M["生产日期(yyyy-MM-dd)"] = oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                dr_M["生产日期(年月日)"] = oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
                dr_M["失效日期"] = oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : "(17)" + Convert.ToDateTime(oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyMMdd");
                dr_M["失效日期(yyyy.MM.dd)"] = oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                dr_M["失效日期(yyyy-MM-dd)"] = oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                dr_M["失效日期(年月日)"] = oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                dr_M["序列号"] = oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;
                dr_M["序列号(无标识符)"] = oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;
                dr_M["生产日期(yyyyMMdd)"] = Convert.ToDateTime(oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                dr_M["失效日期(yyyyMMdd)"] = Convert.ToDateTime(oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                dr_M["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                dr_M["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;
                dr_M["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "30");
                dr_M["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "8012");
                dr_M["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "91");
                dr_M["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "92");
                dr_M["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "240");
                dr_M["产品名称"] = CPMCTYMC;
                dr_M["规格型号"] = GGXH;
                dr_M["注册证编号"] = ZCZBH;
                dr_M["包装数量"] = BZSL;
                dr_M["拓展信息1"] = oudi_Udi_Sc_DetailList[i].exdata_1 == null ? "" : oudi_Udi_Sc_DetailList[i].exdata_1;
                // The special production-date field is read from the inner list at the same index.
                // Both lists hold exactly one row, so it is the inner record's value.
                dr_M["生产日期(特殊)"] = udi_Udi_Sc_DetailList[i].exdata_2 == null ? "" : udi_Udi_Sc_DetailList[i].exdata_2;
                dr_M["商品条码"] = oudi_Udi_Sc_DetailList[i].exdata_1 == null ? "" : oudi_Udi_Sc_DetailList[i].exdata_1;
                dr_M["DI自定义1"] = DIDYYB_1;
                dr_M["DI自定义2"] = DIDYYB_2;
                dr_M["DI自定义3"] = DIDYYB_3;
                dr_M["DI自定义4"] = DIDYYB_4;
                dr_M["DI自定义5"] = DIDYYB_5;
                dr_M["DI自定义6"] = DIDYYB_6;
                dr_M["DI自定义7"] = DIDYYB_7;
                dr_M["DI自定义8"] = DIDYYB_8;
                dr_M["DI自定义9"] = DIDYYB_9;
                dr_M["DI自定义10"] = DIDYYB_10;
                dr_M["PI"] = dr_M["生产日期"].ToString() + dr_M["失效日期"].ToString() + dr_M["生产批次"].ToString() + dr_M["序列号"].ToString();
                dr_M["UDI码(无序列号)"] = oudi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi.Split((char)29)[0];
                dt_M2.Rows.Add(dr_M);
            }
            #endregion

            // CreateDocument renders each report from its one-row table before printing. Turning
            // off the margins warning keeps a dialog from stopping the print.
            r.DataSource = dt_M;
            r.CreateDocument();
            r.PrintingSystem.ShowMarginsWarning = false;

            r2.DataSource = dt_M2;
            r2.CreateDocument();
            r2.PrintingSystem.ShowMarginsWarning = false;

            // Each label prints on a pool thread without being awaited. PrintUDI returns and the
            // transaction can commit before printing ends, and Print exceptions do not reach
            // ProcessReceivedData's catch.
            DevExpress.XtraReports.UI.ReportPrintTool pt = new DevExpress.XtraReports.UI.ReportPrintTool(r);
            pt.PrinterSettings.Copies = 1;
            pt.PrinterSettings.PrinterName = cbPort1.Text;
            Task.Run(() =>
            {
                pt.Print();
            });

            DevExpress.XtraReports.UI.ReportPrintTool pt2 = new DevExpress.XtraReports.UI.ReportPrintTool(r2);
            pt2.PrinterSettings.Copies = 1;
            pt2.PrinterSettings.PrinterName = cbPort1.Text;
            Task.Run(() =>
            {
                pt2.Print();
            });
        }

        /// <summary>
        /// Switching to serial mode clears the IP and restores the saved serial port. The IP row is
        /// hidden by rb2_CheckedChanged, which fires when rb2 is unchecked.
        /// </summary>
        private void rb1_CheckedChanged(object sender, EventArgs e)
        {
            if (rb1.Checked)
            {
                txtIP.Text = "";
                if (!ConfigurationManager.AppSettings["rfid_print_input_port1"].IsNullOrEmpty())
                {
                    cbPort.Text = ConfigurationManager.AppSettings["rfid_print_input_port1"];
                }
            }
        }

        /// <summary>
        /// Raised both when rb2 is checked and when it is unchecked, so this handler alone shows or
        /// hides the IP row in either mode. In network mode the saved IP and port are restored.
        /// </summary>
        private void rb2_CheckedChanged(object sender, EventArgs e)
        {
            lblIP.Visible = rb2.Checked;
            txtIP.Visible = rb2.Checked;
            if (rb2.Checked)
            {
                if (!ConfigurationManager.AppSettings["rfid_print_input_ip2"].IsNullOrEmpty())
                {
                    txtIP.Text = ConfigurationManager.AppSettings["rfid_print_input_ip2"];
                }
                if (!ConfigurationManager.AppSettings["rfid_print_input_port2"].IsNullOrEmpty())
                {
                    cbPort.Text = ConfigurationManager.AppSettings["rfid_print_input_port2"];
                }
            }
        }

        /// <summary>
        /// The text is cleared first, so any value other than a grid row leaves no template chosen
        /// and btnStart refuses to start.
        /// </summary>
        private void cdgvModule_ValueChanged(object sender, object value)
        {
            cdgvModule.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dgvr = (DataGridViewRow)value;
                cdgvModule.Text = dgvr.Cells["名称"].Value.ToString();
            }
        }

        private void cdgvModule2_ValueChanged(object sender, object value)
        {
            cdgvModule2.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dgvr = (DataGridViewRow)value;
                cdgvModule2.Text = dgvr.Cells["名称"].Value.ToString();
            }
        }

        /// <summary>
        /// Checks the inputs, opens the scanner, then locks the fields that the batch state depends
        /// on and saves the printer. The scanner is opened before the printer and template checks,
        /// so it stays open even when those checks stop the start.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (cdgvDI.Text == "" || cbODI.Text == "")
            {
                ShowErrorDialog("请先指定DI和外级包装！");
                return;
            }

            if (txtQty.Text == "")
            {
                ShowErrorDialog("请先设置UDI码数量！");
                return;
            }

            btnPort_Click(null, null);

            if (cbPort1.Text == "")
            {
                ShowErrorDialog("请先配置打印机！");
                return;
            }

            if (cdgvModule.Text == "" || cdgvModule2.Text == "")
            {
                ShowErrorDialog("请先选择打印模版！");
                return;
            }

            // DI, package, quantity and date are locked because di000, date1 and the completion
            // count were taken from them. The template grids and printer stay editable.
            cdgvDI.Enabled = false;
            cbODI.Enabled = false;
            txtQty.Enabled = false;
            dpDate.Enabled = false;

            // Load added this key if it was missing, so setting Value here does not hit a missing
            // entry.
            config.AppSettings.Settings["rfid_printer_port"].Value = cbPort1.Text;
            config.Save();
            ConfigurationManager.RefreshSection("appSettings");
        }
        /// <summary>
        /// When some but fewer than txtQty scans were accepted, their outer codes are written as a
        /// smaller production order. Then the scanner connections are closed. A full list needs no
        /// order here, because ProcessReceivedData already wrote it.
        /// </summary>
        private void AUTO_BIND_PRINT_M_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (lbUDI.Items.Count != 0 && lbUDI.Items.Count != int.Parse(txtQty.Text))
            {
                ShowWaitForm("生产单未完成，已完成条码将单独生成生产单");
                try
                {
                    db.Ado.BeginTran();
                    // The header's dates, lot and serial length come from the last scanned code,
                    // whose dates were already inserted.
                    var tempModel = AnalysisUDI.AnalysisUDIString(txtOUDI.Text);
                    udi_Udi_Sc.udi_udi_sc_code = GenSerialCodeUtility.GenSerialCode("401");
                    udi_Udi_Sc.udi_udi_sc_01 = cbODI.Text;
                    udi_Udi_Sc.udi_udi_sc_11 = tempModel.UID_11.ToDateTime("yyMMdd");
                    udi_Udi_Sc.udi_udi_sc_17 = tempModel.UID_17.ToDateTime("yyMMdd");
                    udi_Udi_Sc.udi_udi_sc_10 = tempModel.UID_10;
                    udi_Udi_Sc.udi_udi_sc_21 = tempModel.UID_21.Length;
                    // The count is the number of accepted scans, not the planned quantity.
                    udi_Udi_Sc.udi_udi_sc_count = lbUDI.Items.Count;
                    udi_Udi_Sc.udi_udi_sc_CPMCTYMC = CPMCTYMC;
                    udi_Udi_Sc.udi_udi_sc_GGXH = GGXH;
                    udi_Udi_Sc.create_user_id = ConfigurationManager.AppSettings["UserName"].ToString();
                    udi_Udi_Sc.create_time = DateTime.Now;
                    for (int i = 0; i < oudi_list.Count; i++)
                    {
                        udi_Udi_Sc_DetailList.Add(new udi_udi_sc_detail()
                        {
                            udi_udi_sc_detail_code = udi_Udi_Sc.udi_udi_sc_code,
                            udi_udi_sc_detail_01 = udi_Udi_Sc.udi_udi_sc_01,
                            udi_udi_sc_detail_11 = udi_Udi_Sc.udi_udi_sc_11,
                            udi_udi_sc_detail_17 = udi_Udi_Sc.udi_udi_sc_17,
                            udi_udi_sc_detail_10 = udi_Udi_Sc.udi_udi_sc_10,
                            udi_udi_sc_detail_21 = oudi_list[i].Contains((char)29) ? oudi_list[i].Split((char)29)[1].Substring(2) : "",
                            udi_udi_sc_detail_udi = oudi_list[i],
                            udi_udi_sc_detail_print_count = 1
                        });
                    }
                    db.Insertable(udi_Udi_Sc).ExecuteCommand();
                    db.Insertable(udi_Udi_Sc_DetailList).ExecuteCommand();
                    db.Ado.CommitTran();
                    ShowSuccessTip("外箱生产单创建成功");
                }
                catch (Exception ex)
                {
                    db.Ado.RollbackTran();
                    ShowErrorDialog("网络连接异常，请稍后重试！" + ex, true);
                    return;
                }
                HideWaitForm();
            }
            // Closing the TCP client makes the pending read in Sp_ReceivingAsync fail or return 0,
            // which ends that loop.
            if (scannerUtility != null && scannerUtility.Open())
            {
                scannerUtility.Close();
                scannerUtility.serialPort.Dispose();
            }
            if (tcpClient != null)
            {
                tcpClient?.Close();
                networkStream?.Close();
            }
        }

        /// <summary>
        /// Sets dates on an existing production order chosen in a dialog. The first detail row is
        /// checked for a production date, a date is picked and the expiry is derived from di_ex.
        /// The header and every detail row are updated in one transaction on a local client.
        /// </summary>
        private void btnUpdateInfo_Click(object sender, EventArgs e)
        {
            string sheet_id = "";
            string di = "";
            UDI_ChoosePrintTaskForm f = new UDI_ChoosePrintTaskForm();
            // The dialog returns the order code through this event and the DI through its di
            // property. If either is empty, nothing changes.
            f.TranslateValueEvent += new Action<string>((text) =>
            {
                sheet_id = text;
            });
            f.ShowDialog();
            di = f.di;
            if (sheet_id == "" || di == "") return;
            var model = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_code == sheet_id).First();
            // Only the first detail row is checked. A production date there means the order
            // already has dates.
            if (model.udi_udi_sc_detail_11 != null)
            {
                ShowErrorDialog("该生产单已经维护生产日期！");
                return;
            }
            var dic = new UIEditOption();
            dic.AutoLabelWidth = true;
            dic.Text = "选择生产日期";
            dic.AddDate("date", "生产日期", DateTime.Now, true);
            dic.LabelWidth = 300;
            dic.ValueWidth = 400;
            var frm = new UIEditForm(dic);
            frm.Render();
            frm.ShowDialog();
            if (frm.IsOK)
            {
                // ObjToDate converts the date value returned by the edit form.
                DateTime temp = SqlSugar.Extensions.UtilExtensions.ObjToDate(dic.Dictionary["date"].Value);
                string sdate1 = "11" + temp.ToString("yyMMdd");
                SqlSugar.SqlSugarClient db = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });
                try
                {
                    var tempEx = db.Queryable<di_ex>().Where(it => it.di == di).First();
                    if (tempEx == null || tempEx.diex2 == null)
                    {
                        ShowErrorDialog("保质期未维护！");
                        return;
                    }
                    // Same rule as in ProcessReceivedData: the production date plus diex2 years,
                    // minus one day.
                    var date2 = temp.AddYears(int.Parse(tempEx.diex2)).AddDays(-1);
                    string sdate2 = "17" + date2.ToString("yyMMdd");
                    db.Ado.BeginTran();
                    db.Updateable<udi_udi_sc>()
                    .SetColumns(it => new udi_udi_sc() { udi_udi_sc_11 = temp, udi_udi_sc_17 = date2 })
                    .Where(it => it.udi_udi_sc_code == sheet_id)
                    .ExecuteCommand();
                    var udi_Udi_Sc_DetailList = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_code == sheet_id).ToList();
                    foreach (var udi_Udi_Sc_Detail in udi_Udi_Sc_DetailList)
                    {
                        udi_Udi_Sc_Detail.udi_udi_sc_detail_11 = temp;
                        udi_Udi_Sc_Detail.udi_udi_sc_detail_17 = date2;
                        // As for scans, "11"+yyMMdd and "17"+yyMMdd go after the first 16
                        // characters, just before the lot and serial fields of each stored code.
                        udi_Udi_Sc_Detail.udi_udi_sc_detail_udi = udi_Udi_Sc_Detail.udi_udi_sc_detail_udi.Substring(0, 16) + sdate1 + sdate2 + udi_Udi_Sc_Detail.udi_udi_sc_detail_udi.Substring(16);
                    }
                    db.Updateable<udi_udi_sc_detail>(udi_Udi_Sc_DetailList).ExecuteCommand();
                    db.Ado.CommitTran();
                    ShowSuccessTip("生产日期修改成功");
                }
                catch (Exception ex)
                {
                    db.Ado.RollbackTran();
                    ShowErrorDialog("网络连接异常，请稍后重试！" + ex.Message);
                }
            }
        }
    }
}
