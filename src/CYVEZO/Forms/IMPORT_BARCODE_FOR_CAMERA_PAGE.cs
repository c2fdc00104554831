/*
 * Imports barcode lists from CSV files into two MySQL tables, splits each code into its GS1 DI,
 * serial and 91/92 fields, and tracks whether each barcode is pending (is_print 0) or confirmed.
 * Pending codes go out either to a marking machine, one JSON message per socket connection, or to
 * a printer through a stored DevExpress report layout. A barcode counts as done only when the same
 * text comes back over a serial port or a TCP connection; ProcessReceivedData then moves it from
 * lb2 to lb1 and writes the selected tab index plus one. Connection and output settings are saved
 * to the exe's app settings and restored on Load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Linq.Expressions;
using System.Configuration;
using SqlSugar;
using Newtonsoft.Json;
using Sunny.UI;
using CYVEZO.Utilities;
using System.IO;
using System.Runtime;
using System.Text;
using System.Net.Sockets;
using System.Net;
using HslCommunication;
using System.Threading.Tasks;
using Color = System.Drawing.Color;
using Microsoft.Win32;
using Entitys;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

namespace CYVEZO.Forms
{
    public partial class IMPORT_BARCODE_FOR_CAMERA_PAGE : UIForm
    {
        /// <summary>
        /// Serial input path. It is created by btnPort_Click or Print and closed in FormClosing.
        /// Its DataReceived event is wired only when Open() succeeds on a newly built instance.
        /// </summary>
        private ScannerUtility scannerUtility;//串口
        /// <summary>
        /// TCP input path. A new client is made whenever the old one is missing or no longer
        /// Connected. The loop in Sp_ReceivingAsync runs while Connected stays true.
        /// </summary>
        private TcpClient tcpClient; //网口
        private NetworkStream networkStream;

        /// <summary>
        /// One client serves the whole form, pointed at MySQL through the
        /// udi_cer_company_sqlconnection app setting. With IsAutoCloseConnection each query opens
        /// and closes its own connection, while the import wraps its two inserts in
        /// BeginTran/CommitTran.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
        /// <summary>
        /// Receive buffer of the TCP loop. It is emptied right after each read, so every ReadAsync
        /// chunk reaches ProcessReceivedData as one separate string.
        /// </summary>
        private StringBuilder stringBuilder = new StringBuilder();
        public IMPORT_BARCODE_FOR_CAMERA_PAGE()
        {
            InitializeComponent();
            this.Load += IMPORT_BARCODE_FOR_CAMERA_PAGE_Load;


        }
        /// <summary>
        /// Fills the history drop-down, the serial port list, the template drop-down and the
        /// printer list, then restores the saved input and output choices from app settings.
        /// </summary>
        private void IMPORT_BARCODE_FOR_CAMERA_PAGE_Load(object sender, EventArgs e)
        {
            DataTable dt = db.Queryable<IMPORT_BARCODE_FOR_CAMERA>().ToDataTable();
            cdgvFile.DataGridView.Init();
            cdgvFile.DropDownWidth = 1080;
            // The header text 文件名 is also the cell name that cdgvFile_ValueChanged reads the
            // selected file name from, so renaming it breaks that lookup.
            cdgvFile.DataGridView.AddColumn("文件名", "file_name", 100, DataGridViewContentAlignment.MiddleCenter, true);
            cdgvFile.DataGridView.AddColumn("条码数量", "qty", 100, DataGridViewContentAlignment.MiddleCenter, true);
            cdgvFile.DataGridView.AddColumn("创建人", "create_user_id", 100, DataGridViewContentAlignment.MiddleCenter, true);
            cdgvFile.DataGridView.AddColumn("创建时间", "create_time", 100, DataGridViewContentAlignment.MiddleCenter, true);
            cdgvFile.DataGridView.DataSource = dt;

            // Lists the serial port names present when the form loads. In network mode the same
            // box holds a TCP port number instead, because btnPort_Click reads cbPort.Text for
            // both modes.
            cbPort.DataSource = SerialPort.GetPortNames();

            //模板下拉
            DataTable dt2 = new DataTable();
            dt2.Columns.Add("DName", typeof(string));
            dt2.Columns.Add("createTime", typeof(string));
            dt2.Columns.Add("updateTime", typeof(string));
            dt2 = db.Queryable<dtemplate>().Select(it => new
            {
                it.DName,
                it.createTime,
                it.updateTime
            }).ToDataTable();
            cdgvModule.DataGridView.Init();
            cdgvModule.ItemSize = new Size(600, 240);

            // As with cdgvFile, the header 名称 is the cell name that cdgvModule_ValueChanged reads
            // the chosen template name from.
            cdgvModule.DataGridView.AddColumn("名称", "DName", 100, DataGridViewContentAlignment.MiddleCenter, true);
            cdgvModule.DataGridView.AddColumn("创建时间", "createTime", 100, DataGridViewContentAlignment.MiddleCenter, true);
            cdgvModule.DataGridView.AddColumn("更新时间", "updateTime", 100, DataGridViewContentAlignment.MiddleCenter, true);
            cdgvModule.DataGridView.ReadOnly = true;
            cdgvModule.ShowFilter = true;
            cdgvModule.DataGridView.DataSource = dt2;
            cdgvModule.FilterColumnName = "DName";

            //打印机下拉
            cbPort3.Items.Add("");
            // The blank entry added just before this loop lets the printer stay unselected.
            // LogStatus refuses to print on tab 1 while cbPort3.Text is empty.
            foreach (string item in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                cbPort3.Items.Add(item);
            }


            // csvcam_input_type is written by btnPort_Click: "1" means serial and "2" means
            // network. Setting a radio button here raises the CheckedChanged handlers, which copy
            // the saved port or IP into the fields. When the key is missing or empty, the designer
            // default (network) stays.
            if (!ConfigurationManager.AppSettings["csvcam_input_type"].IsNullOrEmpty())
            {
                if (ConfigurationManager.AppSettings["csvcam_input_type"] == "1")
                {
                    rb1.Checked = true;
                }
                else
                {
                    rb2.Checked = true;
                }
            }

          

            // csvcam_output_type is written by LogStatus. "1" selects the marking tab with its
            // saved IP and port; any other value selects the printing tab with its saved template
            // and printer. Changing SelectedIndex also raises tc_SelectedIndexChanged, which sets
            // the matching list captions.
            if (!ConfigurationManager.AppSettings["csvcam_output_type"].IsNullOrEmpty())
            {
                if (ConfigurationManager.AppSettings["csvcam_output_type"] == "1")
                {
                    tc.SelectedIndex = 0;
                    txtIP.Text = ConfigurationManager.AppSettings["csvcam_output_ip1"];
                    txtPort.Text = ConfigurationManager.AppSettings["csvcam_output_port1"];
                   
                }
                else
                {
                    tc.SelectedIndex = 1;
                    cdgvModule.Text = ConfigurationManager.AppSettings["csvcam_output_module2"];
                    cbPort3.Text = ConfigurationManager.AppSettings["csvcam_output_port2"];
                 
                }
            }
        }

        /// <summary>
        /// Shows the chosen file's barcodes split by state. lb1 gets rows with any nonzero
        /// is_print, whichever tab set it, and lb2 gets the rows still at 0. A value that is not a
        /// grid row, such as null, leaves both lists unchanged.
        /// </summary>
        private void cdgvFile_ValueChanged(object sender, object value)
        {
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dr = (DataGridViewRow)value;
                cdgvFile.Text = dr.Cells["文件名"].Value.ToString();


                lb1.Items.Clear();
                // Both queries filter on cdgvFile.Text, so it has to be set from the row first.
                List<string> barcodes = db.Queryable<IMPORT_BARCODE_FOR_CAMERA_DETAIL>().Where(x => x.file_name == cdgvFile.Text && x.is_print != 0).Select(x => x.barcode).ToList();
                foreach (string barcode in barcodes)
                {
                    lb1.Items.Add(barcode);
                }
                // Each list caption is exactly five characters, so Substring(0, 5) keeps the
                // caption and drops the old count. With 7 items, "已喷码条码(当前3个)" becomes
                // "已喷码条码(当前7个)". tc_SelectedIndexChanged keeps every caption at that length.
                lblBarcode1.Text = lblBarcode1.Text.Substring(0, 5) + "(当前" + lb1.Items.Count.ToString() + "个)";


                lb2.Items.Clear();
                List<string> barcodes2 = db.Queryable<IMPORT_BARCODE_FOR_CAMERA_DETAIL>().Where(x => x.file_name == cdgvFile.Text && x.is_print == 0).Select(x => x.barcode).ToList();
                foreach (string barcode in barcodes2)
                {
                    lb2.Items.Add(barcode);
                }
                lblBarcode2.Text = lblBarcode2.Text.Substring(0, 5) + "(当前" + lb2.Items.Count.ToString() + "个)";
            }
        }

        //导入csv文件
        private void btnImport_Click(object sender, EventArgs e)
        {
            string csv_name = "";
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = "CSV文件|*.csv";
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;

            string path = openFileDialog.FileName;
            // The file name without its extension is the header's primary key and tags every
            // detail row. Two CSVs with the same base name in different folders therefore count as
            // the same import.
            csv_name = Path.GetFileNameWithoutExtension(path);

            //判断都这条码是否已存在
            bool isExist = db.Queryable<IMPORT_BARCODE_FOR_CAMERA>().Where(x => x.file_name == csv_name).Any();
            // The check is on the name only; the same content saved under a new name imports
            // again.
            if (isExist)
            {
                this.ShowErrorDialog("该文件已存在，请勿重复导入！");
                return;
            }

            // 读取CSV文件内容
            string[] lines = File.ReadAllLines(path);
            // Only a file with no lines at all stops here. A file of blank lines passes this check
            // and yields no detail rows.
            if (lines.Length == 0)
            {
                this.ShowErrorDialog("文件内容为空，请检查！");
                return;
            }

            //对csv文件进行处理
            List<IMPORT_BARCODE_FOR_CAMERA_DETAIL> detaillist = new List<IMPORT_BARCODE_FOR_CAMERA_DETAIL>();

            // 遍历每一行，将数据存储到列表中
            for (int i = 0; i < lines.Length; i++)
            {
                // Blank lines are skipped. Every other line is stored whole in barcode, even when
                // none of the prefixes below match.
                if (lines[i].Length > 0)
                { 
                    string barcode = lines[i];
                    string di = "";
                    string sn = "";
                    string ex91 = "";
                    string ex92 = "";

                    if (lines[i].StartsWith("01") && lines[i].Length >= 16)
                    {
                        di = lines[i].Substring(2, 14);
                        lines[i] = lines[i].Substring(16);
                    }
                    if (lines[i].StartsWith("21"))
                    {
                        // The serial ends at the first group separator or at the end of the line.
                        // Substring(sn.Length + 2) then drops "21" and the serial, leaving the
                        // separator in front of the next field for the 91 check.
                        sn = lines[i].Split('\u001D')[0].Substring(2);
                        lines[i] = lines[i].Substring(sn.Length + 2);
                    }
                    // Substring(3) removes the separator and "91". The value runs up to the next
                    // separator, which is kept so the 92 check can see it.
                    if (lines[i].StartsWith("\u001D91"))
                    {
                        lines[i] = lines[i].Substring(3);
                        ex91 = lines[i].Split('\u001D')[0];
                        lines[i] = lines[i].Substring(ex91.Length);
                    }
                    // Same pattern as 91; anything after a further separator is ignored.
                    if (lines[i].StartsWith("\u001D92"))
                    {
                        lines[i] = lines[i].Substring(3);
                        ex92 = lines[i].Split('\u001D')[0];
                        lines[i] = lines[i].Substring(ex92.Length);
                    }

                    // lines[i] has been cut down by now, so barcode, copied before parsing, keeps
                    // the full text that scans are compared against.
                    detaillist.Add(new IMPORT_BARCODE_FOR_CAMERA_DETAIL()
                    {
                        file_name = csv_name,
                        barcode = barcode,
                        di = di,
                        sn = sn,
                        ex91 = ex91,
                        ex92 = ex92,
                        is_print = 0
                    });
                }
            }

            // qty counts only the non-empty lines that became detail rows. The header and detail
            // rows are written in one transaction, so a failure while inserting the details (for
            // example a barcode line that appears twice) leaves no header behind.
            try
            {
                db.Ado.BeginTran();
                db.Insertable(new IMPORT_BARCODE_FOR_CAMERA()
                {
                    file_name = csv_name,
                    qty = detaillist.Count,
                    create_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                    create_time = DateTime.Now
                }).ExecuteCommand();

                db.Insertable(detaillist).ExecuteCommand();
                db.Ado.CommitTran();
            }
            catch (Exception ex)
            {
                // After a rollback nothing on the form changes, so the lists still show the
                // previous selection.
                db.Ado.RollbackTran();
                this.ShowErrorDialog("导入失败！" + ex.Message);
                return;
            }

            this.ShowSuccessTip("导入成功！");

            // 加载CSV数据
            DataTable dt = db.Queryable<IMPORT_BARCODE_FOR_CAMERA>().ToDataTable();
            // Reloads the history grid so the new header appears in it.
            cdgvFile.DataGridView.DataSource = dt;
            // lb2 is then refilled with every detail row of the file, without a state filter,
            // because all of them were just inserted with is_print 0.
            cdgvFile.Text = csv_name;

            lb2.Items.Clear();
            List<string> barcodes = db.Queryable<IMPORT_BARCODE_FOR_CAMERA_DETAIL>().Where(x => x.file_name == cdgvFile.Text).Select(x => x.barcode).ToList();
            foreach (string barcode in barcodes)
            {
                lb2.Items.Add(barcode);
            }
            lblBarcode2.Text = lblBarcode2.Text.Substring(0, 5) + "(当前" + lb2.Items.Count.ToString() + "个)";
        }

      
        //端口
        private async void btnPort_Click(object sender, EventArgs e)
        {
            // cbPort holds the COM port name in serial mode and the TCP port in network mode, so
            // both checks need it.
            if (rb1.Checked && cbPort.Text == "")
            {
                this.ShowErrorDialog("相机串口端口不能为空");
                return;
            }
            if (rb2.Checked &&  (txtIP2.Text == ""  || cbPort.Text == ""))
            {
                this.ShowErrorDialog("相机网口IP端口不能为空");
                return;
            }

            // OpenExeConfiguration edits the exe's .config file. The four input keys are added
            // together on first use, because assigning .Value to a missing key would dereference
            // null. RefreshSection makes later ConfigurationManager.AppSettings reads, such as
            // those in rb1_CheckedChanged, see the saved values.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings["csvcam_input_type"] == null)
            {
                config.AppSettings.Settings.Add("csvcam_input_type", "");
                config.AppSettings.Settings.Add("csvcam_input_port1", "");
                config.AppSettings.Settings.Add("csvcam_input_ip2", "");
                config.AppSettings.Settings.Add("csvcam_input_port2", "");
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            if (rb1.Checked)
            {
                config.AppSettings.Settings["csvcam_input_type"].Value = "1";
                config.AppSettings.Settings["csvcam_input_port1"].Value = cbPort.Text;
            }
            else
            {
                config.AppSettings.Settings["csvcam_input_type"].Value = "2";
                config.AppSettings.Settings["csvcam_input_ip2"].Value = txtIP2.Text;
                config.AppSettings.Settings["csvcam_input_port2"].Value = cbPort.Text;
            }
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");

            if (rb1.Checked) //串口
            {
                try
                {
                    // A new ScannerUtility at 9600 baud is built when there is none or when Open()
                    // on the current one returns false. The DataReceived handler is attached only
                    // to a newly opened port, so it is not added twice to the same instance.
                    if (scannerUtility == null || !scannerUtility.Open())
                    {
                        scannerUtility = new ScannerUtility();
                        scannerUtility.SerialPortValue(cbPort.Text, 9600);
                        if (scannerUtility.Open())
                        {
                            scannerUtility.serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
                        }
                    }

                    UIMessageTip.ShowOk("串口已打开，开始扫码");
                }
                catch
                {
                    this.ShowErrorDialog("请先配置扫描枪！");
                    return;
                }
            }
            else //网口
            {
                try
                {
                    // An existing connected client is kept, so pressing the button again neither
                    // reconnects nor starts a second receive loop.
                    if (tcpClient == null || !tcpClient.Connected)
                    {
                        tcpClient = new TcpClient();
                        tcpClient.NoDelay = true;
                        // IPAddress.Parse throws on text that is not an IP address, and a refused
                        // connection throws from ConnectAsync. Both end in the catch below.
                        await tcpClient.ConnectAsync(IPAddress.Parse(txtIP2.Text), cbPort.Text.ToInt());

                        // 获取网络流
                        networkStream = tcpClient.GetStream();
                        // 启动异步接收任务
                        Task.Run(Sp_ReceivingAsync);
                        // Task.Run starts Sp_ReceivingAsync without awaiting it, so the click
                        // handler returns while reading continues on a pool thread.
                        UIMessageTip.ShowOk("网口已打开，开始扫码");
                    }
                  
                }
                catch
                {
                    this.ShowErrorDialog("网口配置错误，请检查！");
                    return;
                }
            }
        }

        //退回全部
        private void btnReturnAll_Click(object sender, EventArgs e)
        {
            if (lb1.Items.Count == 0) return;

            // Every row of the file, confirmed or not, is reset to is_print 0, and lb2 is then
            // reloaded with the whole file.
            db.Updateable<IMPORT_BARCODE_FOR_CAMERA_DETAIL>().SetColumns(x => new IMPORT_BARCODE_FOR_CAMERA_DETAIL() { is_print = 0 }).Where(x => x.file_name == cdgvFile.Text).ExecuteCommand();
            lb1.Items.Clear();

            lb2.Items.Clear();
            List<string> barcodes = db.Queryable<IMPORT_BARCODE_FOR_CAMERA_DETAIL>().Where(x => x.file_name == cdgvFile.Text).Select(x => x.barcode).ToList();
            foreach (string barcode in barcodes)
            {
                lb2.Items.Add(barcode);
            }
            lblBarcode1.Text = lblBarcode1.Text.Substring(0, 5) + "(当前" + lb1.Items.Count.ToString() + "个)";
            lblBarcode2.Text = lblBarcode2.Text.Substring(0, 5) + "(当前" + lb2.Items.Count.ToString() + "个)";
            this.ShowSuccessTip("退回成功");
        }
        //退回
        private void btnReturn_Click(object sender, EventArgs e)
        {
            if (lb1.SelectedIndex < 0) return;

            string barcode = lb1.SelectedItem.ToString();

            // Only the selected barcode of the current file goes back to 0. The lists are patched
            // in place instead of reloaded, so the returned entry lands at the end of lb2.
            db.Updateable<IMPORT_BARCODE_FOR_CAMERA_DETAIL>().SetColumns(x => new IMPORT_BARCODE_FOR_CAMERA_DETAIL() { is_print = 0 }).Where(x => x.file_name == cdgvFile.Text && x.barcode == barcode).ExecuteCommand();
         
            lb1.Items.Remove(lb1.SelectedItem);
            lb2.Items.Add(barcode);
            lblBarcode1.Text = lblBarcode1.Text.Substring(0, 5) + "(当前" + lb1.Items.Count.ToString() + "个)";
            lblBarcode2.Text = lblBarcode2.Text.Substring(0, 5) + "(当前" + lb2.Items.Count.ToString() + "个)";
            this.ShowSuccessTip("退回成功");
        }

        //重新喷码
        private void btnPrint1_Click(object sender, EventArgs e)
        {
            // Reloads both lists from the database before sending, so Print works on the file's
            // stored pending set rather than on what the lists last showed.
            lb1.Items.Clear();
            lb2.Items.Clear();
            List<string> barcodes = db.Queryable<IMPORT_BARCODE_FOR_CAMERA_DETAIL>().Where(x => x.file_name == cdgvFile.Text && x.is_print != 0).Select(x => x.barcode).ToList();
            foreach (string barcode in barcodes)
            {
                lb1.Items.Add(barcode);
            }

            List<string> barcodes2 = db.Queryable<IMPORT_BARCODE_FOR_CAMERA_DETAIL>().Where(x => x.file_name == cdgvFile.Text && x.is_print == 0).Select(x => x.barcode).ToList();
            foreach (string barcode in barcodes2)
            {
                lb2.Items.Add(barcode);
            }
            lblBarcode1.Text = lblBarcode1.Text.Substring(0, 5) + "(当前" + lb1.Items.Count.ToString() + "个)";
            lblBarcode2.Text = lblBarcode2.Text.Substring(0, 5) + "(当前" + lb2.Items.Count.ToString() + "个)";
            Print();
        }

        //继续喷码
        private void btnPrint2_Click(object sender, EventArgs e)
        {
            // Sends whatever lb2 holds now, without reloading it first.
            Print();
        }
  
        /// <summary>
        /// Sends each barcode in lb2 to the marking machine, then makes sure the serial scanner
        /// port is open so confirmations can come back. It saves its own csvcam_ip, csvcam_port and
        /// csvcam_port2 keys, which are separate from the ones LogStatus and btnPort_Click write.
        /// </summary>
        private void Print()
        {
            if (txtIP.Text == "" || txtPort.Text == "")
            {
                this.ShowErrorDialog("喷码机IP和端口不能为空");
                return;
            }
            // The scanner port is required because the serial port is opened from cbPort.Text
            // after sending, whichever input mode is selected.
            if (cbPort.Text == "")
            {
                this.ShowErrorDialog("相机端口不能为空");
                return;
            }

            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // All three keys are created together when csvcam_ip is missing, so the assignments
            // below never hit a null entry.
            if (config.AppSettings.Settings["csvcam_ip"] == null)
            {
                config.AppSettings.Settings.Add("csvcam_ip", "");
                config.AppSettings.Settings.Add("csvcam_port", "");
                config.AppSettings.Settings.Add("csvcam_port2", "");
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            config.AppSettings.Settings["csvcam_ip"].Value = txtIP.Text;
            config.AppSettings.Settings["csvcam_port"].Value = txtPort.Text;
            config.AppSettings.Settings["csvcam_port2"].Value = cbPort.Text;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");


            // Each barcode gets one message over one new socket. The list is only read here; items
            // move to lb1 only when the scanner returns the same text.
            for (int k = 0; k < lb2.Items.Count; k++)
            {
                DataTable dt = new DataTable();
                DataColumnCollection dcs = dt.Columns;
                DataColumn dc = new DataColumn();
                dc.ColumnName = "MID";
                dc.DataType = typeof(int);
                dcs.Add(dc);

                dcs = dt.Columns;
                dc = new DataColumn();
                dc.ColumnName = "SID";
                dc.DataType = typeof(int);
                dcs.Add(dc);

                dcs = dt.Columns;
                dc = new DataColumn();
                dc.ColumnName = "VAL";
                dc.DataType = typeof(string);
                dcs.Add(dc);

                // sid_flag restarts at 0 for every barcode, so the single row always carries MID
                // 1, SID 1 and the full barcode text in VAL.
                int sid_flag = 0;
                sid_flag++;
                DataRow dr = dt.NewRow();
                dr["MID"] = 1; //格子1是条码文本
                dr["SID"] = sid_flag;
                dr["VAL"] = lb2.Items[k].ToString();
                dt.Rows.Add(dr);

                //DataTable转换为Json字符串
                DataTable dt2 = new DataTable();
                DataColumnCollection dcs2 = dt2.Columns;
                DataColumn dc2 = new DataColumn();
                dc2.ColumnName = "KEY";
                dc2.DataType = typeof(int);
                dcs2.Add(dc2);

                dcs2 = dt2.Columns;
                dc2 = new DataColumn();
                dc2.ColumnName = "DATA";
                dc2.DataType = typeof(string);
                dcs2.Add(dc2);

                DataRow dr2 = dt2.NewRow();
                dr2["KEY"] = "67";
                dr2["DATA"] = JsonHandleHelper.DataTableToJSON(dt);
                dt2.Rows.Add(dr2);

                // The JSON from DataTableToJSON is placed after the fixed KEY 67. btnPrint3 sends
                // the same envelope.
                string strsend = "{\"KEY\":67,\"DATA\":" + JsonHandleHelper.DataTableToJSON(dt) + "}";

                //创建Socket
                var client = SocketHelper.CreateTcpSocket();
                //连接服务器
                try
                {
                    // A failed connect closes the socket and ends the whole loop, so the remaining
                    // barcodes are not sent. A failure while sending or receiving only shows a
                    // dialog, and the loop moves on to the next barcode.
                    client.Connect(txtIP.Text, int.Parse(txtPort.Text));
                }
                catch (Exception ex)
                {
                    client.Close();
                    this.ShowErrorDialog(ex.Message);
                    return;
                }

                var actionType = "";

                try
                {
                    //发送数据
                    SocketHelper.SendMsg(client, strsend);

                    byte[] buffer = new byte[1024];
                    //接收数据
                    SocketHelper.ReceiveMsg(client, buffer);
                    var s = Encoding.UTF8.GetString(buffer);
                }
                catch (Exception ex)
                {
                    this.ShowErrorDialog(ex + actionType);
                }

                //关闭客户端
                client.Close();
            }
            try
            {
                // Same open-or-recreate step as the serial branch of btnPort_Click, at 9600 baud.
                if (scannerUtility == null || !scannerUtility.Open())
                {
                    scannerUtility = new ScannerUtility();
                    scannerUtility.SerialPortValue(cbPort.Text, 9600);
                    if (scannerUtility.Open())
                    {
                        scannerUtility.serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorDialog(ex.Message);
                return;

            }

            this.ShowSuccessTip("相机端口已打开");
        }
      

        /// <summary>
        /// SerialPort raises DataReceived on a secondary thread. The read is therefore queued onto
        /// the UI thread with BeginInvoke, because Sp_Receiving touches the lists and the database.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            this.BeginInvoke(new EventHandler(Sp_Receiving));
        }
        /// <summary>
        /// Read loop for the TCP scanner. It runs on a pool thread until the client reports
        /// disconnected, the remote side closes, or a read throws.
        /// </summary>
        private async Task Sp_ReceivingAsync()
        {
           
            try
            {
                byte[] buffer = new byte[4096];
                while (tcpClient?.Connected ?? false)
                {
                    int bytesRead = await networkStream.ReadAsync(buffer, 0, buffer.Length);
                    if (bytesRead == 0)
                    {
                        // 连接已关闭
                        break;
                    }

                    // Each read is handled as one scan: whatever bytes arrived together are
                    // decoded as ASCII and passed on as one string.
                    string receivedData = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                    stringBuilder.Append(receivedData);

                    // data is copied out before Clear so the closure passed to Invoke keeps this
                    // read's text.
                    string data = stringBuilder.ToString();
                    stringBuilder.Clear();

                    // 在UI线程上安全地更新UI
                    this.Invoke(new Action(() =>
                    {
                        // Invoke blocks the loop until the UI thread has finished
                        // ProcessReceivedData, so scans are handled one at a time, in arrival
                        // order.
                        ProcessReceivedData(data);
                    }));
                }
            }
            catch (Exception ex)
            {
                // Exceptions whose text contains 调用中断 are dropped silently, and any other shows a
                // tip with its message. In every case the loop has ended.
                if (!ex.ToString().Contains("调用中断"))
                {
                    this.ShowErrorTip($"接收错误: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread, queued there by serialPort_DataReceived.
        /// </summary>
        private void Sp_Receiving(object sender, EventArgs e)
        {
            try
            {
                if (scannerUtility.serialPort.BytesToRead > 0)
                {
                    string strIncoming = "";
                    // The 100 ms pause lets the rest of a code arrive before ReadExisting takes
                    // everything buffered. DiscardInBuffer then drops any bytes that came in
                    // between, so one event yields at most one scan string.
                    Thread.Sleep(100);
                    
                    strIncoming += scannerUtility.serialPort.ReadExisting().ToString();
                    scannerUtility.serialPort.DiscardInBuffer();

                    this.Invoke(new Action(() =>
                    {
                        ProcessReceivedData(strIncoming);
                    }));
                }
            }
            catch (Exception ex)
            {
                // Read errors are written to the console only; the form shows nothing.
                Console.WriteLine("接收数据时出错: " + ex.Message);
            }
        }
        private void ProcessReceivedData(string strIncoming)
        {
            // && binds tighter than ||. Any text starting with NG is an error, but text starting
            // with 0 counts as an error only when it is at most 10 characters. So "0ABC" shows the
            // error, while a 16-character code such as "0112345678901234" goes on to matching.
            if (strIncoming.StartsWith("NG") || strIncoming.StartsWith("0") &&  strIncoming.Length <= 10)
            {
                this.ShowErrorDialog("未扫到条码内容！" + strIncoming);
                return;
            }
            else if (strIncoming.StartsWith("1") && strIncoming.Length <= 10)
            {
                // Short texts starting with 1 are dropped without any message.
                return;
            }

            // CR and LF are removed anywhere in the text, not only at the end, before the exact
            // comparison with list items.
            strIncoming = strIncoming.Replace("\r", "").Replace("\n", "");
            // is_print records which tab was active: 1 for the marking tab, 2 for the printing
            // tab, 3 for the history tab. btnView_Click counts 1 as marked and any other nonzero
            // value as printed.
            int print_flag = tc.SelectedIndex + 1;

            // The list move and captions come first. Then the row of the current file with this
            // exact barcode gets print_flag.
            foreach (var item in lb2.Items)
            {
                if (strIncoming == item.ToString())
                {
                    lb1.Items.Add(item.ToString());
                    // Removing inside foreach works only because the method returns right after,
                    // before the enumerator moves on.
                    lb2.Items.Remove(item);

                    lblBarcode1.Text = lblBarcode1.Text.Substring(0, 5) + "(当前" + lb1.Items.Count.ToString() + "个)";
                    lblBarcode2.Text = lblBarcode2.Text.Substring(0, 5) + "(当前" + lb2.Items.Count.ToString() + "个)";

                    //更新状态
                    db.Updateable<IMPORT_BARCODE_FOR_CAMERA_DETAIL>().SetColumns(x => new IMPORT_BARCODE_FOR_CAMERA_DETAIL() { is_print = print_flag }).Where(x => x.file_name == cdgvFile.Text && x.barcode == strIncoming).ExecuteCommand();

                    return;
                }
            }
            // A code that is not pending but already sits in lb1 is reported as a repeat. A code
            // in neither list is reported as unknown.
            foreach (var item in lb1.Items)
            {
                if (strIncoming == item.ToString())
                {
                    this.ShowErrorDialog("扫码重复！");
                    return;
                }
            }
            this.ShowErrorDialog("扫码不存在！" + strIncoming);
        }
        //查找条码
        private void uiTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Exact-match search in lb2. Every text change without an exact match, including each
            // partial code while typing, shows the not-found tip.
            foreach (var item in lb2.Items)
            {
                if (uiTextBox1.Text == item.ToString())
                {
                    lb2.SelectedItem = item;
                    return;
                }
            }
            this.ShowErrorTip("未找到该条码！");
        }

        private void IMPORT_BARCODE_FOR_CAMERA_PAGE_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (scannerUtility != null && scannerUtility.Open())
            {
                scannerUtility.Close();
                scannerUtility.serialPort.Dispose();
            }
            // Closing the client turns the while condition in Sp_ReceivingAsync false; a read
            // still pending then fails into that method's catch.
            if (tcpClient != null)
            {
                tcpClient?.Close();
                networkStream?.Close();
            }
            
        }

        /// <summary>
        /// Sends every pending row of the file to the marking machine, one message per row, with
        /// only the checked fields. Unlike Print, it reads the pending set from the database
        /// instead of lb2 and does not open the scanner port. is_print still changes only when a
        /// scan returns.
        /// </summary>
        private void btnPrint3_Click(object sender, EventArgs e)
        {
            // LogStatus validates and saves the fields of the active tab, so on tab 0 this needs
            // an IP and a port.
            if (!LogStatus()) return;

            DataTable dt1 = db.Queryable<IMPORT_BARCODE_FOR_CAMERA_DETAIL>().Where(x => x.file_name == cdgvFile.Text && x.is_print == 0).ToDataTable();
       

            // 提取所有的信息
            DataTable dt_out1 = new DataTable();
            dt_out1 = dt1;

            for (int j = 0; j < dt_out1.Rows.Count; j++)
            {
                DataTable dt = new DataTable();
                DataColumnCollection dcs = dt.Columns;
                DataColumn dc = new DataColumn();
                dc.ColumnName = "MID";
                dc.DataType = typeof(int);
                dcs.Add(dc);

                dcs = dt.Columns;
                dc = new DataColumn();
                dc.ColumnName = "SID";
                dc.DataType = typeof(int);
                dcs.Add(dc);

                dcs = dt.Columns;
                dc = new DataColumn();
                dc.ColumnName = "VAL";
                dc.DataType = typeof(string);
                dcs.Add(dc);

                int sid_flag = 0;
                DataRow dr_data = dt_out1.Rows[j];
               
                // Fields are added in the fixed order DI, serial, 91, 92, and empty or unchecked
                // ones use no SID. With 换行 (cb5) checked, each field also skips one SID after
                // itself. DI and serial then get SID 1 and 3; without cb5 they get 1 and 2.
                if (dr_data["di"].ToString() != "" && cb1.Checked)
                {
                    sid_flag++;
                    DataRow dr = dt.NewRow();
                    dr["MID"] = 1; //格子1是条码文本
                    dr["SID"] = sid_flag;
                    dr["VAL"] = dr_data["di"].ToString();
                    dt.Rows.Add(dr);

                    if (cb5.Checked)
                    {
                        sid_flag++;
                    }
                }
                if (dr_data["sn"].ToString() != "" && cb2.Checked)
                {
                    sid_flag++;
                    DataRow dr = dt.NewRow();
                    dr["MID"] = 1; //格子1是条码文本
                    dr["SID"] = sid_flag;
                    dr["VAL"] = dr_data["sn"].ToString();
                    dt.Rows.Add(dr);

                    if (cb5.Checked)
                    {
                        sid_flag++;
                    }

                }
                if (dr_data["ex91"].ToString() != "" && cb3.Checked)
                {
                    sid_flag++;
                    DataRow dr = dt.NewRow();
                    dr["MID"] = 1; //格子1是条码文本
                    dr["SID"] = sid_flag;
                    dr["VAL"] = dr_data["ex91"].ToString();
                    dt.Rows.Add(dr);

                    if (cb5.Checked)
                    {
                        sid_flag++;
                    }
                }
                if (dr_data["ex92"].ToString() != "" && cb4.Checked)
                {
                    sid_flag++;
                    DataRow dr = dt.NewRow();
                    dr["MID"] = 1; //格子1是条码文本
                    dr["SID"] = sid_flag;
                    dr["VAL"] = dr_data["ex92"].ToString();
                    dt.Rows.Add(dr);

                    if (cb5.Checked)
                    {
                        sid_flag++;
                    }
                }

                //DataTable转换为Json字符串
                DataTable dt2 = new DataTable();
                DataColumnCollection dcs2 = dt2.Columns;
                DataColumn dc2 = new DataColumn();
                dc2.ColumnName = "KEY";
                dc2.DataType = typeof(int);
                dcs2.Add(dc2);

                dcs2 = dt2.Columns;
                dc2 = new DataColumn();
                dc2.ColumnName = "DATA";
                dc2.DataType = typeof(string);
                dcs2.Add(dc2);

                DataRow dr2 = dt2.NewRow();
                dr2["KEY"] = "67";
                dr2["DATA"] = JsonHandleHelper.DataTableToJSON(dt);
                dt2.Rows.Add(dr2);

                string strsend = "{\"KEY\":67,\"DATA\":" + JsonHandleHelper.DataTableToJSON(dt) + "}";

                //创建Socket
                var client = SocketHelper.CreateTcpSocket();
                //连接服务器
                try
                {
                    // As in Print, a connect failure stops the loop and leaves the remaining rows
                    // unsent, while send or receive errors are shown and the loop goes on.
                    client.Connect(txtIP.Text, int.Parse(txtPort.Text));
                }
                catch (Exception ex)
                {
                    client.Close();
                    this.ShowErrorDialog(ex.Message);
                    return;
                }

                var actionType = "";

                try
                {
                    //发送数据
                    SocketHelper.SendMsg(client, strsend);

                    byte[] buffer = new byte[1024];
                    //接收数据
                    SocketHelper.ReceiveMsg(client, buffer);
                    var s = Encoding.UTF8.GetString(buffer);
                }
                catch (Exception ex)
                {
                    this.ShowErrorDialog(ex + actionType);
                }

                //关闭客户端
                client.Close();
            }
        }

        //网口扫码
        private void rb2_CheckedChanged(object sender, EventArgs e)
        {
            // Network mode shows the IP field. The field is emptied on every switch of mode.
            lblIP2.Visible = rb2.Checked;
            txtIP2.Visible = rb2.Checked;
            txtIP2.Text = "";
        }

        /// <summary>
        /// Prints labels for every row of the file, pending or not, through the template chosen in
        /// cdgvModule, on the printer named in cbPort3. It does not change is_print.
        /// </summary>
        private void btnPrint4_Click(object sender, EventArgs e)
        {
            if (!LogStatus()) return;

            List<IMPORT_BARCODE_FOR_CAMERA_DETAIL> barcodes = db.Queryable<IMPORT_BARCODE_FOR_CAMERA_DETAIL>().Where(x => x.file_name == cdgvFile.Text).ToList();
            // The template is looked up by the exact name in cdgvModule.Text. Its data bytes hold
            // the saved report layout that LoadLayout reads.
            var template = db.Queryable<dtemplate>().Where(it => it.DName == cdgvModule.Text).First();

            MemoryStream ms = new MemoryStream(template.data);
            DevExpress.XtraReports.UI.XtraReport report = new DevExpress.XtraReports.UI.XtraReport();
            report.LoadLayout(ms);

            //数据处理
            DataTable dt = new DataTable();
            // The report binds to these column names, so they must match the field names used in
            // the stored layouts.
            dt.Columns.Add(new DataColumn("DI", typeof(string)));
            dt.Columns.Add(new DataColumn("UDI码", typeof(string)));
            dt.Columns.Add(new DataColumn("序列号", typeof(string)));
            dt.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));
            dt.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
            dt.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));
            dt.Columns.Add(new DataColumn("PI", typeof(string)));

            for (int i = 0; i < barcodes.Count; i++)
            {
                DataRow row = dt.NewRow();
                row["DI"] = barcodes[i].di;
                row["UDI码"] = barcodes[i].barcode;

                // The serial is given in two forms: with the (21) identifier in front, e.g.
                // "(21)SN7", and bare, "SN7".
                row["序列号"] = "(21)" + barcodes[i].sn;
                row["序列号(无标识符)"] = barcodes[i].sn;

                row["公司内部信息(91)"] = barcodes[i].ex91;
                row["公司内部信息(92)"] = barcodes[i].ex92;
                // PI is everything after "01" and the 14-digit DI. A barcode shorter than 16
                // characters throws here.
                row["PI"] = barcodes[i].barcode.Substring(16);
                dt.Rows.Add(row);
            }

            report.DataSource = dt;
            // CreateDocument builds the pages before ReportPrintTool.Print sends one copy to the
            // named printer without showing a dialog.
            report.CreateDocument();
            report.PrintingSystem.ShowMarginsWarning = false;
            ReportPrintTool pt = new ReportPrintTool(report);
            pt.PrinterSettings.PrinterName = cbPort3.Text;
            pt.PrinterSettings.Copies = 1;
            pt.Print();
        }

        /// <summary>
        /// Fills the port, and in network mode the IP, from the saved input settings of the mode
        /// now selected. Missing or empty settings leave the fields as they are.
        /// </summary>
        private void rb1_CheckedChanged(object sender, EventArgs e)
        {
            if (rb1.Checked)
            {
                if (!ConfigurationManager.AppSettings["csvcam_input_port1"].IsNullOrEmpty())
                {
                    cbPort.Text = ConfigurationManager.AppSettings["csvcam_input_port1"];
                }
            }
            else
            {
                if (!ConfigurationManager.AppSettings["csvcam_input_ip2"].IsNullOrEmpty())
                {
                    txtIP2.Text = ConfigurationManager.AppSettings["csvcam_input_ip2"];
                }
                if (!ConfigurationManager.AppSettings["csvcam_input_port2"].IsNullOrEmpty())
                {
                    cbPort.Text = ConfigurationManager.AppSettings["csvcam_input_port2"];
                }
            }
           
        }

        /// <summary>
        /// Captions are set to exactly five characters, which the Substring(0, 5) count updates
        /// rely on. Selecting the history tab keeps the previous captions.
        /// </summary>
        private void tc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tc.SelectedIndex == 0)
            {
                lblBarcode1.Text = "已喷码条码";
                lblBarcode2.Text = "待喷码条码";
            }
            else if (tc.SelectedIndex == 1)
            {
                lblBarcode1.Text = "已打印条码";
                lblBarcode2.Text = "待打印条码";
            }
        }

       

        /// <summary>
        /// Validates the output fields of the active tab, then saves all four output values
        /// whatever the tab, so the last IP, port, template and printer come back on the next Load.
        /// On the history tab nothing is checked and csvcam_output_type keeps its old value. It
        /// returns false only after showing a dialog.
        /// </summary>
        private bool LogStatus()
        {
            if (tc.SelectedIndex == 0 && (txtIP.Text == "" || txtPort.Text == ""))
            {
                this.ShowErrorDialog("喷码机IP和端口不能为空");
                return false;
            }
            else if(tc.SelectedIndex == 1 && (cdgvModule.Text == "" || cbPort3.Text == ""))
            {
                this.ShowErrorDialog("打印模版和端口不能为空");
                return false;
            }
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // All five output keys are created together when the type key is missing, so the
            // assignments below do not hit null entries.
            if (config.AppSettings.Settings["csvcam_output_type"] == null)
            {
                config.AppSettings.Settings.Add("csvcam_output_type", "");
                config.AppSettings.Settings.Add("csvcam_output_ip1", "");
                config.AppSettings.Settings.Add("csvcam_output_port1", "");
                config.AppSettings.Settings.Add("csvcam_output_module2", "");
                config.AppSettings.Settings.Add("csvcam_output_port2", "");
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }

            if (tc.SelectedIndex == 0)
            {
                config.AppSettings.Settings["csvcam_output_type"].Value = "1";
            }
            else if (tc.SelectedIndex == 1)
            {
                config.AppSettings.Settings["csvcam_output_type"].Value = "2";
            }
            config.AppSettings.Settings["csvcam_output_ip1"].Value = txtIP.Text;
            config.AppSettings.Settings["csvcam_output_port1"].Value = txtPort.Text;
            config.AppSettings.Settings["csvcam_output_module2"].Value = cdgvModule.Text;
            config.AppSettings.Settings["csvcam_output_port2"].Value = cbPort3.Text;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            return true;

        }

        /// <summary>
        /// The text is cleared first, so a value that is not a grid row leaves no template
        /// selected, and LogStatus then blocks printing on tab 1.
        /// </summary>
        private void cdgvModule_ValueChanged(object sender, object value)
        {
            cdgvModule.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dr = (DataGridViewRow)value;
                cdgvModule.Text = dr.Cells["名称"].Value.ToString();
            }
        }

        /// <summary>
        /// Reloads the distinct file names from the detail table on each button press, so newly
        /// imported files appear. The DI list is cleared because it depends on the chosen file.
        /// </summary>
        private void cbFileS_ButtonClick(object sender, EventArgs e)
        {
            cbFileS.Items.Clear();
            cbDIS.Items.Clear();
            List<string> files = db.Queryable<IMPORT_BARCODE_FOR_CAMERA_DETAIL>().OrderBy(d => d.file_name).Select(x => x.file_name).Distinct().ToList();
            foreach (string file in files)
            {
                cbFileS.Items.Add(file);
            }
        }

        private void cbDIS_ButtonClick(object sender, EventArgs e)
        {
            cbDIS.Items.Clear();
            // Contains becomes a substring match in SQL, so an empty file box lists the DIs of
            // every file.
            List<string> dis = db.Queryable<IMPORT_BARCODE_FOR_CAMERA_DETAIL>().Where(x=>x.file_name.Contains(cbFileS.Text)).OrderBy(d => d.di).Select(x => x.di).Distinct().ToList();
            foreach (string di in dis)
            {
                cbDIS.Items.Add(di);
            }
        }

        /// <summary>
        /// Counts detail rows matching both boxes by substring, so an empty box matches everything,
        /// and reports the rows by state.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            List<IMPORT_BARCODE_FOR_CAMERA_DETAIL> details = db.Queryable<IMPORT_BARCODE_FOR_CAMERA_DETAIL>().Where(x => x.file_name.Contains(cbFileS.Text) && x.di.Contains(cbDIS.Text)).ToList();
            int num1 = 0;
            int num2 = 0;
            int num3 = 0;
            for (int i = 0;i < details.Count; i++)
            {
                // is_print 1, set from the marking tab, counts as num1; any other nonzero value as
                // num2; 0 as num3. For example, states 1, 1, 0 give num1 2 and num3 1, and the
                // marking message is shown.
                if (details[i].is_print != 0)
                {
                    if (details[i].is_print == 1)
                    {
                        num1++;
                    }
                    else
                    {
                        num2++;
                    }
                }
                else
                {
                    num3++;
                }
            }

            // When num1 and num2 are both nonzero, only the marking message shows, and num2 is
            // left out.
            if (num1 + num2 == 0)
            {
                this.ShowSuccessDialog("当前条码均未使用,共计" + num3.ToString() + "个");
            } 
            else if (num1 > 0)
            {
                this.ShowSuccessDialog("当前已喷码条码：" + num1.ToString() + "个\n待喷码条码：" + num3.ToString() + "个");
            }
            else if (num2 > 0)
            {
                this.ShowSuccessDialog("当前已打印条码：" + num2.ToString() + "个\n待打印条码：" + num3.ToString() + "个");

            }
        }

        //impot file by this table name
        public class IMPORT_BARCODE_FOR_CAMERA
        {
            /// <summary>
            /// One header row per import, keyed by the CSV base name. qty is the number of detail
            /// rows written with it.
            /// </summary>
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string file_name { get; set; }
            public int qty { get; set; }
            public string create_user_id { get; set; }
            public DateTime create_time { get; set; }
        }
        public class IMPORT_BARCODE_FOR_CAMERA_DETAIL
        {
            /// <summary>
            /// file_name and barcode together form the key, so the same barcode may appear under
            /// different files. Every update in this form filters on both.
            /// </summary>
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string file_name { get; set; }
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string barcode { get; set; }
            public string di { get; set; }
            public string sn { get; set; }
            public string ex91 { get; set; }
            public string ex92 { get; set; }
            /// <summary>
            /// 0 means pending. Otherwise it holds tc.SelectedIndex + 1 from the moment of the scan
            /// that confirmed the barcode.
            /// </summary>
            public int is_print { get; set; }
        }

       
    }

   
 
}
