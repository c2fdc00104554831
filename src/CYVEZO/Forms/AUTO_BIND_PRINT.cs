/*
 * Runs a packing-line binding job. Load fills the product-identifier and print-template pickers
 * from a MySQL database through SqlSugar. btnSet_Click checks and locks the settings and then
 * opens a serial or TCP scanner. Every scan passes through ProcessReceivedData, which checks it
 * against the chosen DI, the batch of the first accepted scan and the stored detail rows. The
 * first accepted scan also runs FirstCheck, which generates and stores the outer codes for the
 * whole job. When the scanned list reaches the packing ratio, its codes are linked to the current
 * outer code, the outer label is printed through a DevExpress report, and carton counter p2
 * advances and is saved so btnRecovery_Click can resume. Separately, a Modbus ASCII link polls and
 * writes two counters and a coil, and an alarm serial port gets fixed byte frames when a scan is
 * rejected.
 */
using DevExpress.XtraReports.UI;
using Modbus.Device;
using Newtonsoft.Json;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using thinger.DataConvertLib;
using Entitys;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class AUTO_BIND_PRINT : UIForm
    {
        /// <summary>
        /// The print tool for the most recent label. It is held in a field because the print runs
        /// on a thread-pool task after PrintUDI returns; the next carton replaces it.
        /// </summary>
        private ReportPrintTool pt;

        /// <summary>
        /// di1 and di2 hold the use-unit and body identifiers of the selected DI row. A scan passes
        /// the DI check if its 01 field equals the main DI, di1 or di2.
        /// </summary>
        private string di1 = "";
        private string di2 = "";
        /// <summary>
        /// The outer code of the carton being filled. It is chosen when a carton's first item is
        /// accepted and is the parent value written by the binding updates and by RepeatMode.
        /// PrintUDI reads the same value back from txtOUDI.
        /// </summary>
        private string next_udi = "";

        /// <summary>
        /// Index into udi_Udi_Sc_DetailList for the next carton's outer code. btnReset sets it to 0
        /// and recovery sets it to the number of completed cartons.
        /// </summary>
        private int n1 = 0;

        /// <summary>
        /// Product name and specification copied from the selected DI row. FirstCheck writes them
        /// into the job header.
        /// </summary>
        private string CPMCTYMC = "";
        private string GGXH = "";

        /// <summary>
        /// Plain data holder that pairs an identifier string with a quantity and a line sequence
        /// number.
        /// </summary>
        public class odi_model
        {
            public String odi { get; set; }
            public int qty { get; set; }
            public int line_seq { get; set; }
        }

        /// <summary>
        /// Source for the DI picker grid: every udi_di row, plus any udi_download_di row whose
        /// ZXXSDYCPBS is not already present.
        /// </summary>
        DataTable dtDI = new DataTable();
        /// <summary>
        /// One-column (BZCPBS) table that search_parent appends to and returns. Callers clear it
        /// first, otherwise results from earlier DIs pile up.
        /// </summary>
        DataTable dtODI = new DataTable();
        DataTable dtmd = new DataTable();
        /// <summary>
        /// Serials imported from Excel for file mode. btnSet requires its row count to equal
        /// iud2.Value, and FirstCheck reads rows 0 to iud2.Value-1.
        /// </summary>
        DataTable dt_serial = new DataTable();

        /// <summary>
        /// Serial scanner wrapper created by OpenPort in serial mode. DataReceived on its
        /// serialPort feeds Sp_Receiving.
        /// </summary>
        ScannerUtility scannerUtility;
        /// <summary>
        /// Network scanner connection. Sp_ReceivingAsync loops on this stream while the client
        /// stays connected.
        /// </summary>
        TcpClient tcpClient;
        NetworkStream networkStream;

        /// <summary>
        /// Printer that receives the next label. btnSet sets it from the chosen mode, and in the
        /// two parallel modes PrintUDI switches it to the other printer before every label.
        /// </summary>
        string currentPrinterName;
        /// <summary>
        /// Machine link: master speaks Modbus ASCII over this port, and cancelling cts stops the
        /// ReadData polling loop.
        /// </summary>
        SerialPort port;
        ModbusSerialMaster master;
        CancellationTokenSource cts;
        /// <summary>
        /// Outer codes for the current job, generated by FirstCheck or reloaded on recovery. A
        /// count of zero is the signal that FirstCheck has not run yet, and index n1 picks the next
        /// carton's code.
        /// </summary>
        List<udi_udi_sc_detail> udi_Udi_Sc_DetailList = new List<udi_udi_sc_detail>();
        /// <summary>
        /// Job header built by FirstCheck. PrintUDI reads its sterilisation date and sterilisation
        /// batch fields.
        /// </summary>
        udi_udi_sc udi_Udi_Sc = new udi_udi_sc();
        /// <summary>
        /// p1 to p5 are the parts of the progress label: p2 is the current carton (from 1) and p4
        /// the total number of cartons. For example, p2 = 3 and p4 = 10 give "第3箱/共10箱".
        /// </summary>
        string p1 = "第";
        int p2 = 1;
        string p3 = "箱/共";
        int p4 = 0;
        string p5 = "箱";

        #region 打印变量
        /// <summary>
        /// Print permission flags read once at load. When a flag is false, PrintUDI fills the
        /// matching column with an empty string.
        /// </summary>
        bool b_CPMCTYMC;
        bool b_GGXH;
        bool b_ZCZBHHZBAPZBH;
        bool b_BZNHXYJCPBSSL;
        /// <summary>
        /// Set from the company attribute that GetPrintModule also reads directly when choosing
        /// which templates to list.
        /// </summary>
        bool printm_review = false;
        #endregion

        #region socket接收变量
        /// <summary>
        /// Network receive buffer. Each read is appended and then taken out whole and cleared, so
        /// the bytes of one read are handled as one scan.
        /// </summary>
        private StringBuilder stringBuilder = new StringBuilder();
        #endregion

        /// <summary>
        /// di000 and pi000 hold the first 16 characters and the PI text (before the first GS) of
        /// the job's first accepted scan. Every later scan must match both until btnReset clears
        /// them.
        /// </summary>
        string di000 = "";
        string pi000 = "";
        /// <summary>
        /// Pause flag. When it is false, Sp_Receiving returns without reading and the network loop
        /// waits before handing data on.
        /// </summary>
        bool waitPrint = true;
        /// <summary>
        /// True only when an alarm-light port is configured and opened without error at load.
        /// </summary>
        bool isLightAlarm = false;

        /// <summary>
        /// Load is subscribed here so the database queries run after the designer controls exist.
        /// </summary>
        public AUTO_BIND_PRINT()
        {
            InitializeComponent();
            Load += AUTO_BIND_PRINT_Load;
        }

        private void AUTO_BIND_PRINT_Load(object sender, EventArgs e)
        {
            // Both pickers are filled before the saved template name is put into
            // cdgvPrintModule.Text further down.
            GetDI();
            GetPrintModule();
            lblInfo.Text = "";

            b_CPMCTYMC = AttributeModule.GetUserAttrValue("打印权限", "产品名称") == "Y";
            b_GGXH = AttributeModule.GetUserAttrValue("打印权限", "规格型号") == "Y" || AttributeModule.GetCompanyAttrValue("功能权限", "规格型号") == "Y";
            b_ZCZBHHZBAPZBH = AttributeModule.GetUserAttrValue("打印权限", "注册证编号") == "Y";
            b_BZNHXYJCPBSSL = AttributeModule.GetUserAttrValue("打印权限", "包装数量") == "Y";
            printm_review = AttributeModule.GetCompanyAttrValue("功能权限", "打印模版审核") == "Y";

            // btnDown is hidden in the designer and is shown only when this company attribute is
            // "Y".
            if (AttributeModule.GetCompanyAttrValue("功能权限", "三级码+自动打印") == "Y") btnDown.Visible = true;

            // The empty first entry lets a printer stay unset. btnSet treats "" as not configured.
            cbPrint1.Items.Add("");
            foreach (string sPrint in PrinterSettings.InstalledPrinters)
            {
                cbPrint1.Items.Add(sPrint);
            }
            if (!ConfigurationManager.AppSettings["PrintPortName1"].IsNullOrEmpty())
            {
                cbPrint1.Text = ConfigurationManager.AppSettings["PrintPortName1"];
            }

            cbPrint2.Items.Add("");
            foreach (string sPrint in PrinterSettings.InstalledPrinters)
            {
                cbPrint2.Items.Add(sPrint);
            }
            if (!ConfigurationManager.AppSettings["PrintPortName2"].IsNullOrEmpty())
            {
                cbPrint2.Text = ConfigurationManager.AppSettings["PrintPortName2"];
            }

            if (!ConfigurationManager.AppSettings["IP"].IsNullOrEmpty())
            {
                txtIP.Text = ConfigurationManager.AppSettings["IP"].ToString();
            }
            if (!ConfigurationManager.AppSettings["Port"].IsNullOrEmpty())
            {
                txtPort.Text = ConfigurationManager.AppSettings["Port"].ToString();
            }

            // btnSet compares these item strings exactly, and PrintUDI looks for "并行" in the text,
            // so renaming an item changes behaviour.
            cbPrintMode.Items.Clear();
            cbPrintMode.Items.Add("1号打印机");
            cbPrintMode.Items.Add("2号打印机");
            cbPrintMode.Items.Add("并行(1号优先)");
            cbPrintMode.Items.Add("并行(2号优先)");
            cbPrintMode.SelectedIndex = 0;
            if (!ConfigurationManager.AppSettings["PrintMode"].IsNullOrEmpty())
            {
                cbPrintMode.Text = ConfigurationManager.AppSettings["PrintMode"];
            }

            // Port names are listed once at load; a port plugged in later does not appear until
            // the form is reopened.
            cbOpenCom.DataSource = SerialPort.GetPortNames();

            // Rereads the appSettings section from the file, so a PrintModule value saved by
            // btnSet in an earlier opening of this form is seen.
            ConfigurationManager.RefreshSection("appSettings");
            if (!ConfigurationManager.AppSettings["PrintModule"].IsNullOrEmpty())
            {
                cdgvPrintModule.Text = ConfigurationManager.AppSettings["PrintModule"];
            }

            // Any failure below (a bad number, an unknown parity, Open throwing) only sets
            // isLightAlarm to false. The form still loads, just without the alarm light.
            if (!ConfigurationManager.AppSettings["AlarmLightPort"].IsNullOrEmpty())
            {
                isLightAlarm = true;
                try
                {
                    alarmSerialPort3.PortName = ConfigurationManager.AppSettings["AlarmLightPort"];
                    alarmSerialPort3.BaudRate = Convert.ToInt32(ConfigurationManager.AppSettings["AlarmLightBaudRate"]);
                    alarmSerialPort3.DataBits = Convert.ToInt32(ConfigurationManager.AppSettings["AlarmLightDataBits"]);
                    // The configured number is cast straight to the enum, so "1" gives
                    // StopBits.One.
                    alarmSerialPort3.StopBits = (StopBits)Convert.ToInt32(ConfigurationManager.AppSettings["AlarmLightStopBits"]);
                    switch (ConfigurationManager.AppSettings["AlarmLightParity"].ToLower())
                    {
                        case "odd":
                            alarmSerialPort3.Parity = Parity.Odd;
                            break;
                        case "even":
                            alarmSerialPort3.Parity = Parity.Even;
                            break;
                        case "none":
                            alarmSerialPort3.Parity = Parity.None;
                            break;
                        default:
                            // This throw goes to the catch below, which switches the alarm light
                            // off for the session.
                            throw new ArgumentException("Invalid AlarmLightParity value in the configuration file.");
                    }
                    // Reads on the alarm port give up after 100 ms.
                    alarmSerialPort3.ReadTimeout = 100;

                    alarmSerialPort3.Open();

                    if (!alarmSerialPort3.IsOpen)
                    {
                        ShowErrorTip("报警灯端口打开失败");
                        isLightAlarm = false;
                        return;
                    }
                }
                catch (Exception)
                {
                    isLightAlarm = false;
                }
            }
        }

        private void GetDI()
        {
            try
            {
                // Each method builds its own client from the same connection string.
                // IsAutoCloseConnection makes SqlSugar close the connection after each command.
                SqlSugarClient db = new SqlSugarClient(
                    new ConnectionConfig()
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true
                    });
                // The column order of this projection matters: the Rows.Add call below fills rows
                // by position in the same order.
                dtDI = db.Queryable<udi_di>().Select(it => new
                {
                    it.ZXXSDYCPBS,
                    it.CPMCTYMC,
                    it.GGXH,
                    it.FLBM,
                    it.SYDYCPBS,
                    it.BTCPBS
                }).ToDataTable();
                // Downloaded identifiers add to the local list without replacing it. When both
                // tables hold the same ZXXSDYCPBS, the udi_di row is kept.
                List<udi_download_di> downloadDiList = db.Queryable<udi_download_di>().ToList();
                HashSet<string> existingZXXSDYCPBS = new HashSet<string>();
                foreach (DataRow row in dtDI.Rows)
                {
                    existingZXXSDYCPBS.Add(row["ZXXSDYCPBS"].ToString());
                }
                foreach (var udi in downloadDiList)
                {
                    if (!existingZXXSDYCPBS.Contains(udi.ZXXSDYCPBS))
                    {
                        dtDI.Rows.Add(udi.ZXXSDYCPBS, udi.CPMCTYMC, udi.GGXH, udi.FLBM, udi.SYDYCPBS, udi.BTCPBS);
                    }
                }

                cdgvDI.DataGridView.Init();
                cdgvDI.DropDownWidth = 1080;

                // cdgvDI_ValueChanged reads cells by these header strings, so any rename must be
                // made in both places.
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
                // Any failure here leaves the DI picker empty or partly filled and shows only a
                // generic message.
                ShowErrorDialog("网络连接异常，请稍后重试！");
            }
        }

        private void GetPrintModule()
        {
            try
            {
                SqlSugarClient db = new SqlSugarClient(
                    new ConnectionConfig()
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true
                    });
                // With template review switched on, only templates whose shstus is "已审核" are
                // offered.
                if (AttributeModule.GetCompanyAttrValue("功能权限", "打印模版审核") == "Y") dtmd = db.Queryable<dtemplate>().Where(it => it.shstus == "已审核").Select(it => new { it.DName, it.createTime, it.updateTime }).ToDataTable();
                else dtmd = db.Queryable<dtemplate>().Select(it => new { it.DName, it.createTime, it.updateTime }).ToDataTable();
                cdgvPrintModule.DataGridView.Init();
                cdgvPrintModule.ItemSize = new Size(600, 400);

                cdgvPrintModule.DataGridView.AddColumn("名称", "DName", 100);
                cdgvPrintModule.DataGridView.AddColumn("创建时间", "createTime", 100);
                cdgvPrintModule.DataGridView.AddColumn("更新时间", "updateTime", 100);

                cdgvPrintModule.DataGridView.DataSource = dtmd;
                // The picker's filter box searches the template name column.
                cdgvPrintModule.FilterColumnName = "DName";
            }
            catch (Exception)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！");
            }
        }

        /// <summary>
        /// Appends, to the shared dtODI, the BZCPBS of every udi_di_devicepackage row whose
        /// BZNHXYJBZCPBS equals x, and returns that same table, not a copy. Callers then add more
        /// rows to it and sort it into a new table.
        /// </summary>
        private DataTable search_parent(String x)
        {
            // The column is added only on first use, so later calls reuse the same schema.
            if (dtODI.Columns.Count == 0)
            {
                dtODI.Columns.Add("BZCPBS", typeof(string));
            }
            SqlSugarClient db = new SqlSugarClient(
                  new ConnectionConfig()
                  {
                      ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                      DbType = SqlSugar.DbType.MySql,
                      IsAutoCloseConnection = true
                  });

            DataTable dt = db.Queryable<udi_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == x).Select(it => it.BZCPBS).ToDataTable();

            foreach (DataRow dr in dt.Rows)
            {
                DataRow nr;
                nr = dtODI.NewRow();
                nr["BZCPBS"] = dr["BZCPBS"];
                dtODI.Rows.Add(nr);
            }
            return dtODI;
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="str">路径</param>
        /// <returns>返回数据集</returns>
        public static DataSet GetExcelData(string str)
        {
            //HDR =Yes代表第一行是标题，不为Yes代表第一行是数据
            string strConn = "Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=" + str + ";Extended Properties='Excel 12.0;HDR=YES;IMEX=1;'";
            // HDR=YES makes the first sheet row the header and IMEX=1 makes the ACE driver read
            // mixed columns as text. The file must have a Sheet1 with a 序列号 column.
            OleDbConnection conn = new OleDbConnection(strConn);
            string strExcel = "SELECT [序列号] as serialNumber FROM [Sheet1$]";
            // Open is outside the try, so if opening fails there is nothing to close.
            conn.Open();
            try
            {
                OleDbDataAdapter ada = new OleDbDataAdapter(strExcel, conn);
                DataSet set = new DataSet();
                // btnExport_Click looks the table up by this exact name.
                ada.Fill(set, "[序列号$]");
                return set;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Runs on the UI thread, marshalled there by serialPort_DataReceived. One call handles
        /// whatever bytes are buffered as one scan, and a rejected scan starts the sound and the
        /// alarm frame.
        /// </summary>
        private void Sp_Receiving(object sender, EventArgs e)
        {
            try
            {
                if (scannerUtility.serialPort.BytesToRead > 0)
                {
                    // While paused, the bytes stay in the port buffer and are read together with
                    // the next data that arrives after resuming.
                    if (!waitPrint) return;
                    string strIncoming = "";
                    // The 100 ms wait lets the rest of a scan arrive before ReadExisting.
                    // DiscardInBuffer then drops anything that comes in between.
                    Thread.Sleep(100);
                    strIncoming = scannerUtility.serialPort.ReadExisting().ToString();
                    scannerUtility.serialPort.DiscardInBuffer();
                    bool tempSuccess = false;
                    // The caller is already on the UI thread, so this Invoke runs the check at
                    // once and tempSuccess is set before the next line.
                    Invoke(new MethodInvoker(() =>
                    {
                        tempSuccess = ProcessReceivedData(strIncoming);
                    }));
                    if (tempSuccess)
                    {
                    }
                    else
                    {
                        var t = new Thread(PlayErrorSound);
                        t.IsBackground = true;
                        t.Start();

                        // An exception from Open here skips the frame and the cancel button; it is
                        // only written to the console by the catch below.
                        if (!alarmSerialPort3.IsOpen)
                        {
                            alarmSerialPort3.Open();
                        }
                        string byteString = "FE 05 00 00 FF 00 98 35";
                        // The text is 23 characters, so the array gets 23 / 3 + 1 = 8 bytes. The
                        // loop reads each two-digit pair at offsets 0, 3, ..., 21.
                        byte[] byteArray = new byte[byteString.Length / 3 + 1];
                        for (int i = 0; i < byteString.Length;)
                        {
                            try
                            {
                                byteArray[i / 3] = Convert.ToByte(byteString.Substring(i, 2), 16);
                            }
                            catch { }
                            i = i + 3;
                        }
                        // The frame is sent only when the alarm light was set up at load. The
                        // cancel button is shown either way.
                        if (isLightAlarm)
                        {
                            alarmSerialPort3.Write(byteArray, 0, byteArray.Length);
                        }
                        btnCancelLightAlarm.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("接收数据时出错: " + ex.Message);
            }
        }

        void PlayOkSound()
        {
            System.Media.SoundPlayer player = new System.Media.SoundPlayer();

            // Play is asynchronous. The wav file is expected in the Prompt speech folder under the
            // application directory.
            player.SoundLocation = Application.StartupPath + @"\Prompt speech\正常.wav";
            player.Load();
            player.Play();
        }
        void PlayErrorSound()
        {
            System.Media.SoundPlayer player = new System.Media.SoundPlayer();

            player.SoundLocation = Application.StartupPath + @"\Prompt speech\异常.wav";
            player.Load();
            player.Play();
        }

        /// <summary>
        /// Returns true when a scan is accepted, and also for a no-read ("NG" or "?"), so the
        /// callers raise no alarm for those. False means the scan was rejected. The checks run in
        /// this order: configuration done, not already in this carton, parses, DI matches, same
        /// batch as the first scan, then the job is set up on the first scan, the code is stored
        /// and still unbound, and binding happens when the carton is full.
        /// </summary>
        private bool ProcessReceivedData(string strIncoming)
        {
            if (strIncoming.Contains("NG") || strIncoming.Contains("?"))
            {
                ShowErrorTip("未扫到条码，请重新扫码！");
                return true;
            }

            //去除换行符
            string udi = strIncoming;
            udi = udi.Replace("\r", "").Replace("\n", "");
            txtUDI.Text = udi;
            // btnSet is disabled only after a successful configuration, so while it is enabled the
            // job is not set up.
            if (btnSet.Enabled)
            {
                ShowErrorDialog("请先完成配置！");
                return false;
            }

            //检查已扫描列表
            for (int i = 0; i < lbUDI.Items.Count; i++)
            {
                if (lbUDI.Items[i].ToString() == udi)
                {
                    ShowErrorTip("该UDI已经扫描过，请勿重复扫描！");
                    return false;
                }
            }

            // AnalysisUDI returns null when the text cannot be parsed as a UDI.
            UDIModel uDIModel = AnalysisUDI.AnalysisUDIString(udi);
            if (uDIModel == null)
            {
                ShowErrorDialog("非法UDI！" + udi);
                return false;
            }

            //检查DI
            if (uDIModel.UID_01 != cdgvDI.Text && uDIModel.UID_01 != di1 && uDIModel.UID_01 != di2)
            {
                ShowErrorDialog("DI不匹配！" + udi);
                return false;
            }

            // The first accepted scan fixes the batch. For "0106912345678901" + "1124010110ABC" +
            // GS + "21001", di000 is the first 16 characters and pi000 is "1124010110ABC". Later
            // scans may differ only in what follows the GS.
            if (di000 == "")
            {
                di000 = udi.Substring(0, 16);
                pi000 = udi.Substring(16).Split(new char[] { (char)'\u001d' })[0];
            }
            else
            {
                if (di000 != udi.Substring(0, 16))
                {
                    ShowErrorDialog("DI不一致，非同批次产品！\n" + udi);
                    return false;
                }
                if (pi000 != udi.Substring(16).Split(new char[] { (char)'\u001d' })[0])
                {
                    ShowErrorDialog("PI不一致，非同批次产品！\n" + udi);
                    return false;
                }
            }

            SqlSugarClient db = new SqlSugarClient(
                new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });
            // Runs once per job: it generates and stores all outer codes. If it fails, the scan is
            // rejected and the list stays empty, so the next scan tries again.
            if (udi_Udi_Sc_DetailList.Count == 0)
            {
                if (!FirstCheck(uDIModel, db))
                {
                    return false;
                }
            }
            try
            {
                //检查UDI是否已经打包关联
                udi_udi_sc_detail tempUdi = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == udi).ToList().First();
                if (tempUdi == null)
                {
                    ShowErrorTip("相机识别错误，请重新扫码！\n扫描内容：" + udi);
                    return false;
                }
                if (!string.IsNullOrEmpty(tempUdi.udi_udi_sc_detail_udi_parent))
                {
                    ShowErrorDialog("该UDI已经绑定过，请勿重复绑定！\n绑定父级码：" + tempUdi.udi_udi_sc_detail_udi_parent.ToString());
                    return false;
                }

                //填充到UI界面
                if (lbUDI.Items.Count == 0)
                {
                    // n1 is advanced once per carton, when the first item of a new carton is
                    // accepted, so the outer code is reserved before the carton is full. n1
                    // therefore counts cartons started, and stays in step with p2 only while every
                    // started carton is completed. Without serials the one outer code serves
                    // every carton.
                    next_udi = udi_Udi_Sc_DetailList[udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_21 == null ? 0 : n1++].udi_udi_sc_detail_udi;
                    txtOUDI.Text = next_udi;
                    txtOUDI_PI.Text = next_udi.Substring(15, next_udi.Length - 15);
                }
                // Selecting the newest item makes it the default target of btnUnbind.
                lbUDI.Items.Add(udi);
                lbUDI.SelectedIndex = lbUDI.Items.Count - 1;
                // One log file per day. Each accepted scan adds its carton number p2 and its
                // position in the carton.
                string logFilePath = Path.Combine(Application.StartupPath, "包装关联打印履历" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
                string logScanContent = "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】 箱号：" + p2 + " 盒号：" + lbUDI.Items.Count + "条码：" + udi + "\r\n";
                using (StreamWriter writer = new StreamWriter(logFilePath, append: true))
                {
                    writer.WriteLine(logScanContent);
                }
                // The carton is full when the count reaches the packing ratio. With a ratio of 10,
                // the tenth accepted scan starts binding.
                if (Sunny.UI.StringEx.ToInt(txtRate.Text) == lbUDI.Items.Count)
                {
                    var t = new Thread(player3);
                    t.IsBackground = true;
                    t.Start();
                    ShowWaitForm("正在包装关联");
                    //关联
                    db.Ado.BeginTran();
                    List<string> udi_list = new List<string>();
                    foreach (var item in lbUDI.Items)
                    {
                        udi_list.Add(item.ToString());
                    }
                    db.Updateable<udi_udi_sc_detail>()
                        .SetColumns(it => it.udi_udi_sc_detail_udi_parent == next_udi)
                        .Where(it => udi_list.Contains(it.udi_udi_sc_detail_udi))
                        .ExecuteCommand();
                    db.Ado.CommitTran();
                    if (lbUDI.Items.Count > 2)
                    {
                        string last2 = lbUDI.Items[lbUDI.Items.Count - 2].ToString();
                        string last1 = lbUDI.Items[lbUDI.Items.Count - 1].ToString();
                        //补充关联，防止因为相机内存问题导致无法识别最后两个码
                        db.Updateable<udi_udi_sc_detail>()
                            .SetColumns(it => it.udi_udi_sc_detail_udi_parent == next_udi)
                            .Where(it => it.udi_udi_sc_detail_udi == last2)
                            .ExecuteCommand();
                        db.Updateable<udi_udi_sc_detail>()
                            .SetColumns(it => it.udi_udi_sc_detail_udi_parent == next_udi)
                            .Where(it => it.udi_udi_sc_detail_udi == last1)
                            .ExecuteCommand();
                    }
                    //清除缓存
                    db.Deleteable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_id == -1).RemoveDataCache().ExecuteCommand();

                    // RepeatMode reads lbUDI, so it has to run before the list is cleared below.
                    RepeatMode(db);
                    HideWaitForm();

                    //声音提示绑定成功
                    var t1 = new Thread(player4);
                    t1.IsBackground = true;
                    t1.Start();
                    //打印UDI
                    PrintUDI();
                    ShowSuccessTip("绑定成功");
                    // An empty list makes the next accepted scan the first item of a new carton,
                    // which takes the next outer code.
                    lbUDI.Items.Clear();
                    // After the last carton, btnSet is enabled again, so later scans are refused
                    // with the configuration message.
                    if (p2 == iud2.Value)
                    {
                        lblInfo.Text = "扫码完成";
                        btnSet.Enabled = true;
                        return true;
                    }
                    else
                    {
                        // p2 is increased first and p2 - 1 is saved as the number of finished
                        // cartons. After carton 3 is bound, p2 becomes 4 and "3" is stored for
                        // recovery. The key must already exist in the config file.
                        lblInfo.Text = p1 + ++p2 + p3 + p4 + p5;
                        Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        cfa.AppSettings.Settings["AUTO_BIND_PRINT_laststep"].Value = (p2 - 1).ToString();
                        cfa.Save(ConfigurationSaveMode.Modified);
                        ConfigurationManager.RefreshSection("appSettings");
                    }
                }
                if (lbUDI.Items.Count > 0)
                {
                    // Keeps the part before the full-width comma and adds the item count.
                    // "第2箱/共5箱" with 3 of 10 items becomes "第2箱/共5箱，第3个/共10个".
                    lblInfo.Text = lblInfo.Text.Split(new char[] { '，' })[0] + "，第" + lbUDI.Items.Count + "个/共" + Sunny.UI.StringEx.ToInt(txtRate.Text) + "个";
                }
                return true;

            }
            catch (Exception ex)
            {
                // Every failure in this block rolls back, shows the exception and adds it to the
                // daily log with the scanned text and the source location taken from the
                // exception's stack trace.
                db.Ado.RollbackTran();
                ShowErrorDialog("网络连接异常，请稍后重试！" + ex, true);

                // 获取日志文件路径
                DateTime currentDate = DateTime.Now;
                string logFileName = "包装关联打印履历" + currentDate.ToString("yyyyMMdd") + ".txt";
                string logFilePath = Path.Combine(Application.StartupPath, logFileName);

                // 记录异常信息
                string logData = $"【{currentDate.ToString("yyyy-MM-dd HH:mm:ss")}】 异常：\r\n";
                logData += $"{ex.ToString()}\r\n";
                logData += $"当前扫描内容：{strIncoming}\r\n";
                var st = new System.Diagnostics.StackTrace(ex, true);
                var frame = st.GetFrame(st.FrameCount - 1);
                string stackLocation = $"文件:{frame.GetFileName()} 方法:{frame.GetMethod()} 行号:{frame.GetFileLineNumber()}";
                logData += $"异常位置:{stackLocation}\r\n异常类型:{ex.GetType().FullName}\r\n完整堆栈:\r\n{ex.StackTrace}\r\n";

                // 保存日志到文件
                using (StreamWriter writer = new StreamWriter(logFilePath, append: true))
                {
                    writer.WriteLine(logData);
                }
                return false;
            }
        }
        /// <summary>
        /// PlaySync on a background thread plays the whole announcement without blocking the UI;
        /// using disposes the player after playback.
        /// </summary>
        void player3()
        {
            using (var player = new System.Media.SoundPlayer())
            {
                player.SoundLocation = Application.StartupPath + @"\Prompt speech\正在包装关联.wav";
                player.PlaySync();
            }
        }

        void player4()
        {
            using (var player = new System.Media.SoundPlayer())
            {
                player.SoundLocation = Application.StartupPath + @"\Prompt speech\包装关联成功.wav";
                player.PlaySync();
            }
        }

        /// <summary>
        /// 三级码+自动补打
        /// </summary>
        private void RepeatMode(SqlSugarClient db)
        {
            List<udi_udi_sc_detail> listUd = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi_parent == next_udi).ToList();


            List<string> udi_list = new List<string>();
            foreach (var item in lbUDI.Items)
            {
                udi_list.Add(item.ToString());
            }
            // Null and "" both count as unbound; btnUnbind writes "" when it clears a parent.
            string unbind = db.Queryable<udi_udi_sc_detail>()
                .Where(it => udi_list.Contains(it.udi_udi_sc_detail_udi) && (it.udi_udi_sc_detail_udi_parent == null || it.udi_udi_sc_detail_udi_parent == ""))
                .Select(it => it.udi_udi_sc_detail_udi)
                .ToList()
                .FirstOrDefault();
            if (unbind == null)
            {
                unbind = "";
                string boxLogFilePath = Path.Combine(Application.StartupPath, "包装关联打印履历" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
                string boxLogScanContent = "本箱应绑定：" + Sunny.UI.StringEx.ToInt(txtRate.Text) + "盒，实际绑定：" + listUd.Count + "盒，箱码：#" + next_udi + "#\r\n";
                using (StreamWriter writer = new StreamWriter(boxLogFilePath, append: true))
                {
                    writer.WriteLine(boxLogScanContent);
                }
                return;
            }
            var unboxLogFilePath = Path.Combine(Application.StartupPath, "包装关联打印履历" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            var unboxLogScanContent = "本箱应绑定：" + Sunny.UI.StringEx.ToInt(txtRate.Text) + "盒，实际绑定：" + listUd.Count + "盒，未绑定内容为" + unbind + "\r\n";
            using (StreamWriter writer = new StreamWriter(unboxLogFilePath, append: true))
            {
                writer.WriteLine(unboxLogScanContent);
            }
            db.Updateable<udi_udi_sc_detail>()
                .SetColumns(it => new udi_udi_sc_detail { udi_udi_sc_detail_udi_parent = next_udi })
                .Where(it => it.udi_udi_sc_detail_udi == unbind)
                .ExecuteCommand();
            RepeatMode(db);
        }

        /// <summary>
        /// Builds the job header and one outer code per label, checks them against stored codes,
        /// and inserts everything in one transaction. The outer codes take the outer identifier
        /// from cbODI and the dates and batch from the scanned item, e.g. cbODI "16912345678904",
        /// 11 "240101", 10 "A1" give "01169123456789041124010110A1".
        /// </summary>
        private bool FirstCheck(UDIModel uDIModel, SqlSugarClient db)
        {
            udi_Udi_Sc.udi_udi_sc_code = GenSerialCodeUtility.GenSerialCode("401");
            udi_Udi_Sc.udi_udi_sc_01 = cbODI.Text;
            // Dates from the scan are parsed as yyMMdd; a missing field stays null.
            udi_Udi_Sc.udi_udi_sc_11 = uDIModel.UID_11 == null ? (DateTime?)null : Sunny.UI.StringEx.ToDateTime(uDIModel.UID_11, "yyMMdd");
            udi_Udi_Sc.udi_udi_sc_17 = uDIModel.UID_17 == null ? (DateTime?)null : Sunny.UI.StringEx.ToDateTime(uDIModel.UID_17, "yyMMdd");
            udi_Udi_Sc.udi_udi_sc_10 = uDIModel.UID_10;
            udi_Udi_Sc.udi_udi_sc_21 = iud1.Value;
            udi_Udi_Sc.udi_udi_sc_count = iud2.Value;
            udi_Udi_Sc.udi_udi_sc_CPMCTYMC = CPMCTYMC;
            udi_Udi_Sc.udi_udi_sc_GGXH = GGXH;
            udi_Udi_Sc.create_user_id = ConfigurationManager.AppSettings["UserName"].ToString();
            udi_Udi_Sc.create_time = DateTime.Now;
            string realUDI = "01" + cbODI.Text;
            if (uDIModel.UID_11 != null)
            {
                realUDI += "11" + uDIModel.UID_11;
            }
            if (uDIModel.UID_17 != null)
            {
                realUDI += "17" + uDIModel.UID_17;
            }
            if (uDIModel.UID_10 != null)
            {
                realUDI += "10" + uDIModel.UID_10;
            }

            // With the serial switch off, one outer code without a serial is made, and every
            // carton uses it.
            if (sw1.Active)
            {
                if (rb1.Checked)
                {
                    for (int i = 0; i < iud2.Value; i++)
                    {
                        // Sequential serials: prefix "A", start 1, width 4 and suffix "B" give
                        // "A0001B" for i = 0 and "A0003B" for i = 2. PadLeft only pads, so a
                        // longer number keeps all its digits.
                        string sn = txtPrvData.Text + (i + Sunny.UI.StringEx.ToInt(txtFirstSN.Text)).ToString().PadLeft(iud1.Value, '0') + txtNxtData.Text;
                        string udi = realUDI + "\u001d" + "21" + sn;
                        udi_Udi_Sc_DetailList.Add(new udi_udi_sc_detail
                        {
                            udi_udi_sc_detail_code = udi_Udi_Sc.udi_udi_sc_code,
                            udi_udi_sc_detail_01 = udi_Udi_Sc.udi_udi_sc_01,
                            udi_udi_sc_detail_11 = udi_Udi_Sc.udi_udi_sc_11,
                            udi_udi_sc_detail_17 = udi_Udi_Sc.udi_udi_sc_17,
                            udi_udi_sc_detail_10 = udi_Udi_Sc.udi_udi_sc_10,
                            udi_udi_sc_detail_21 = sn,
                            udi_udi_sc_detail_udi = udi,
                            udi_udi_sc_detail_print_count = 1
                        });
                    }
                }
                else if (rb2.Checked)
                {
                    Random rand = new Random();
                    HashSet<string> usedSn = new HashSet<string>();
                    for (int i = 0; i < iud2.Value; i++)
                    {
                        int length = iud1.Value;
                        int minValue = 0;
                        // Serials are drawn digit by digit, so they range from 0 to 10^width - 1 for
                        // any width. A serial already drawn in this run is drawn again;
                        // CheckGenerateUDIExists compares against rows already stored.
                        string sn;
                        do
                        {
                            sn = string.Concat(Enumerable.Range(0, length).Select(k => rand.Next(minValue, 10)));
                        } while (!usedSn.Add(sn));
                        string pur_sn = txtPrvData.Text + sn + txtNxtData.Text;
                        string udi = realUDI + "\u001d" + "21" + sn;
                        udi_Udi_Sc_DetailList.Add(new udi_udi_sc_detail
                        {
                            udi_udi_sc_detail_code = udi_Udi_Sc.udi_udi_sc_code,
                            udi_udi_sc_detail_01 = udi_Udi_Sc.udi_udi_sc_01,
                            udi_udi_sc_detail_11 = udi_Udi_Sc.udi_udi_sc_11,
                            udi_udi_sc_detail_17 = udi_Udi_Sc.udi_udi_sc_17,
                            udi_udi_sc_detail_10 = udi_Udi_Sc.udi_udi_sc_10,
                            udi_udi_sc_detail_21 = pur_sn,
                            udi_udi_sc_detail_udi = udi,
                            udi_udi_sc_detail_print_count = 1
                        });
                    }
                }
                else if (rb3.Checked)
                {
                    for (int i = 0; i < iud2.Value; i++)
                    {
                        // Row i of the imported sheet; btnSet has already checked that the row
                        // count equals iud2.Value.
                        string sn = dt_serial.Rows[i]["serialNumber"].ToString();
                        string udi = realUDI + "\u001d" + "21" + sn;
                        udi_Udi_Sc_DetailList.Add(new udi_udi_sc_detail
                        {
                            udi_udi_sc_detail_code = udi_Udi_Sc.udi_udi_sc_code,
                            udi_udi_sc_detail_01 = udi_Udi_Sc.udi_udi_sc_01,
                            udi_udi_sc_detail_11 = udi_Udi_Sc.udi_udi_sc_11,
                            udi_udi_sc_detail_17 = udi_Udi_Sc.udi_udi_sc_17,
                            udi_udi_sc_detail_10 = udi_Udi_Sc.udi_udi_sc_10,
                            udi_udi_sc_detail_21 = sn,
                            udi_udi_sc_detail_udi = udi,
                            udi_udi_sc_detail_print_count = 1
                        });
                    }
                }
            }
            else
            {
                // The null serial on this single row is what ProcessReceivedData tests to keep
                // using index 0.
                udi_Udi_Sc_DetailList.Add(new udi_udi_sc_detail
                {
                    udi_udi_sc_detail_code = udi_Udi_Sc.udi_udi_sc_code,
                    udi_udi_sc_detail_01 = udi_Udi_Sc.udi_udi_sc_01,
                    udi_udi_sc_detail_11 = udi_Udi_Sc.udi_udi_sc_11,
                    udi_udi_sc_detail_17 = udi_Udi_Sc.udi_udi_sc_17,
                    udi_udi_sc_detail_10 = udi_Udi_Sc.udi_udi_sc_10,
                    udi_udi_sc_detail_21 = null,
                    udi_udi_sc_detail_udi = realUDI,
                    udi_udi_sc_detail_print_count = 1
                });
            }
            // On a clash, the check has already reset the form, so the job must be configured
            // again.
            if (!CheckGenerateUDIExists(udi_Udi_Sc_DetailList))
            {
                return false;
            }
            //写入数据库
            try
            {
                // RecordProgress runs only after the commit, so saved progress always names a
                // stored job code.
                db.Ado.BeginTran();
                db.Insertable<udi_udi_sc>(udi_Udi_Sc).ExecuteCommand();
                db.Insertable<udi_udi_sc_detail>(udi_Udi_Sc_DetailList).ExecuteCommand();
                db.Ado.CommitTran();
                RecordProgress(udi_Udi_Sc.udi_udi_sc_code);
            }
            catch (Exception ex)
            {
                db.Ado.RollbackTran();
                // Passing null as the event args skips the reset confirmation.
                btnReset_Click(null, null);
                ShowErrorDialog("网络连接异常，请稍后重试！" + ex, true);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves nine fields as "(n)Key:value&amp;". btnRecovery_Click splits on '&amp;' and then
        /// ':' by position, so field 3 "(4)ODIQty:20" gives 20. A value containing '&amp;' or ':'
        /// would shift those positions.
        /// </summary>
        private void RecordProgress(string udi_udi_sc_code)
        {
            string str = "";
            str += "(1)DI:" + cdgvDI.Text + "&";
            str += "(2)ODI:" + cbODI.Text + "&";
            str += "(3)SNSize:" + iud1.Value.ToString() + "&";
            str += "(4)ODIQty:" + iud2.Value.ToString() + "&";
            str += "(5)PrvData:" + txtPrvData.Text + "&";
            str += "(6)NxtData:" + txtNxtData.Text + "&";
            str += "(7)FirstSN:" + txtFirstSN.Text + "&";
            str += "(8)SheetID:" + udi_udi_sc_code + "&";
            str += "(9)Rate:" + txtRate.Text + "&";
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The AUTO_BIND_PRINT key must already exist in the config file for this assignment.
            cfa.AppSettings.Settings["AUTO_BIND_PRINT"].Value = str;
            cfa.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Loads the outer row matching txtOUDI.Text and the template chosen by name, fills a
        /// one-row table whose column names are the fields the template can bind, and sends the
        /// report to currentPrinterName on a thread-pool task.
        /// </summary>
        private void PrintUDI()
        {
            SqlSugarClient db = new SqlSugarClient(
                 new ConnectionConfig()
                 {
                     ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                     DbType = SqlSugar.DbType.MySql,
                     IsAutoCloseConnection = true
                 });

            List<udi_udi_sc_detail> printList = new List<udi_udi_sc_detail>();
            udi_udi_sc_detail temp = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == txtOUDI.Text).Single();
            printList.Add(temp);
            dtemplate dtemplateModel = db.Queryable<dtemplate>().Where(it => it.DName == cdgvPrintModule.Text).First();
            // Templates are stored as a serialized layout in the data column and loaded from
            // memory.
            MemoryStream ms = new MemoryStream(dtemplateModel.data);
            XtraReport report = new XtraReport();
            report.LoadLayout(ms);
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("DI", typeof(string)));
            dt.Columns.Add(new DataColumn("UDI码", typeof(string)));
            dt.Columns.Add(new DataColumn("生产批次", typeof(string)));
            dt.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(string)));
            dt.Columns.Add(new DataColumn("生产日期", typeof(string)));
            dt.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));
            dt.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));
            dt.Columns.Add(new DataColumn("生产日期(年月日)", typeof(string)));
            dt.Columns.Add(new DataColumn("失效日期", typeof(string)));
            dt.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));
            dt.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));
            dt.Columns.Add(new DataColumn("失效日期(年月日)", typeof(string)));
            dt.Columns.Add(new DataColumn("序列号", typeof(string)));
            dt.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));
            dt.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(string)));
            dt.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(string)));
            dt.Columns.Add(new DataColumn("灭菌日期(yyyyMMdd)", typeof(string)));
            dt.Columns.Add(new DataColumn("灭菌批号", typeof(string)));

            dt.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));
            dt.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));
            dt.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
            dt.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));
            dt.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));

            dt.Columns.Add(new DataColumn("产品名称", typeof(string)));
            dt.Columns.Add(new DataColumn("规格型号", typeof(string)));
            dt.Columns.Add(new DataColumn("注册证编号", typeof(string)));
            dt.Columns.Add(new DataColumn("包装数量", typeof(string)));

            dt.Columns.Add(new DataColumn("拓展信息1", typeof(string)));
            dt.Columns.Add(new DataColumn("商品条码", typeof(string)));
            dt.Columns.Add(new DataColumn("生产日期(特殊)", typeof(string)));

            dt.Columns.Add(new DataColumn("内盒序列号", typeof(string)));

            dt.Columns.Add(new DataColumn("DI自定义1", typeof(string)));
            dt.Columns.Add(new DataColumn("DI自定义2", typeof(string)));
            dt.Columns.Add(new DataColumn("DI自定义3", typeof(string)));
            dt.Columns.Add(new DataColumn("DI自定义4", typeof(string)));
            dt.Columns.Add(new DataColumn("DI自定义5", typeof(string)));
            dt.Columns.Add(new DataColumn("DI自定义6", typeof(string)));
            dt.Columns.Add(new DataColumn("DI自定义7", typeof(string)));
            dt.Columns.Add(new DataColumn("DI自定义8", typeof(string)));
            dt.Columns.Add(new DataColumn("DI自定义9", typeof(string)));
            dt.Columns.Add(new DataColumn("DI自定义10", typeof(string)));

            dt.Columns.Add(new DataColumn("PI", typeof(string)));
            dt.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));

            if (printList.Count == 0)
            {
                ShowErrorTip("请选择需要打印的数据！");
                return;
            }

            // Each text is looked up only when its permission flag is set; otherwise the column
            // stays empty.
            string cpmctymc = b_CPMCTYMC ? AnalysisUDI.GetUDIInfo(cdgvDI.Text, "CPMCTYMC") : "";
            string ggxh = b_GGXH ? AnalysisUDI.GetUDIInfo(cdgvDI.Text, "GGXH") : "";
            string zczbhhzbapzbh = b_ZCZBHHZBAPZBH ? AnalysisUDI.GetUDIInfo(cdgvDI.Text, "ZCZBHHZBAPZBH") : "";
            string bznhxyjcpblss = b_BZNHXYJCPBSSL ? AnalysisUDI.GetUDIInfo(cdgvDI.Text, "BZNHXYJCPBSSL") : "";

            // Inner-box serials for the printed codes; GetInboxSn picks the entry for each row
            // below.
            List<AnalysisUDI.view_udi_udi_sc_detail2> list = AnalysisUDI.GetInboxSnList(printList);

            // Custom DI texts. With no di_ex row, or a null field, the column gets "".
            di_ex di_ex = db.Queryable<di_ex>().Where(it => it.di == cdgvDI.Text).First();
            string diex1 = di_ex != null ? di_ex.diex1 ?? "" : "";
            string diex2 = di_ex != null ? di_ex.diex2 ?? "" : "";
            string diex3 = di_ex != null ? di_ex.diex3 ?? "" : "";
            string diex4 = di_ex != null ? di_ex.diex4 ?? "" : "";
            string diex5 = di_ex != null ? di_ex.diex5 ?? "" : "";
            string diex6 = di_ex != null ? di_ex.diex6 ?? "" : "";
            string diex7 = di_ex != null ? di_ex.diex7 ?? "" : "";
            string diex8 = di_ex != null ? di_ex.diex8 ?? "" : "";
            string diex9 = di_ex != null ? di_ex.diex9 ?? "" : "";
            string diex10 = di_ex != null ? di_ex.diex10 ?? "" : "";

            for (int i = 0; i < printList.Count; i++)
            {
                DataRow dataRow = dt.NewRow();
                dataRow["DI"] = printList[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + printList[i].udi_udi_sc_detail_01;
                // The GS separator is shown as '#', e.g. "...10A1" + GS + "21001" prints as
                // "...10A1#21001".
                dataRow["UDI码"] = printList[i].udi_udi_sc_detail_udi.Replace('\u001d', '#');
                dataRow["生产批次"] = printList[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + printList[i].udi_udi_sc_detail_10;
                dataRow["生产批次(无标识符)"] = printList[i].udi_udi_sc_detail_10;
                // Date fields with no value give an empty string in every date column.
                dataRow["生产日期"] = printList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : "(11)" + Convert.ToDateTime(printList[i].udi_udi_sc_detail_11).ToString("yyMMdd");
                dataRow["生产日期(yyyy.MM.dd)"] = printList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(printList[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                dataRow["生产日期(yyyy-MM-dd)"] = printList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(printList[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                dataRow["生产日期(年月日)"] = printList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(printList[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
                dataRow["失效日期"] = printList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : "(17)" + Convert.ToDateTime(printList[i].udi_udi_sc_detail_17).ToString("yyMMdd");
                dataRow["失效日期(yyyy.MM.dd)"] = printList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(printList[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                dataRow["失效日期(yyyy-MM-dd)"] = printList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(printList[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                dataRow["失效日期(年月日)"] = printList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(printList[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                dataRow["序列号"] = printList[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + printList[i].udi_udi_sc_detail_21;
                dataRow["序列号(无标识符)"] = printList[i].udi_udi_sc_detail_21;
                dataRow["生产日期(yyyyMMdd)"] = printList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(printList[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                dataRow["失效日期(yyyyMMdd)"] = printList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(printList[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                // Sterilisation date and batch come from the job header, not from the printed row.
                dataRow["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                dataRow["灭菌批号"] = udi_Udi_Sc.udi_udi_sc_mjph;

                dataRow["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(printList[i].udi_udi_sc_detail_udi, "30");
                dataRow["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(printList[i].udi_udi_sc_detail_udi, "8012");
                dataRow["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(printList[i].udi_udi_sc_detail_udi, "91");
                dataRow["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(printList[i].udi_udi_sc_detail_udi, "92");
                dataRow["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(printList[i].udi_udi_sc_detail_udi, "240");

                dataRow["产品名称"] = cpmctymc;
                dataRow["规格型号"] = ggxh;
                dataRow["注册证编号"] = zczbhhzbapzbh;
                dataRow["包装数量"] = bznhxyjcpblss;

                dataRow["拓展信息1"] = printList[i].exdata_1 ?? "";
                dataRow["商品条码"] = printList[i].exdata_1 ?? "";
                dataRow["生产日期(特殊)"] = printList[i].exdata_2 ?? "";

                dataRow["内盒序列号"] = AnalysisUDI.GetInboxSn(list, printList[i].udi_udi_sc_detail_udi);

                dataRow["DI自定义1"] = diex1;
                dataRow["DI自定义2"] = diex2;
                dataRow["DI自定义3"] = diex3;
                dataRow["DI自定义4"] = diex4;
                dataRow["DI自定义5"] = diex5;
                dataRow["DI自定义6"] = diex6;
                dataRow["DI自定义7"] = diex7;
                dataRow["DI自定义8"] = diex8;
                dataRow["DI自定义9"] = diex9;
                dataRow["DI自定义10"] = diex10;

                // Joins the readable parts, e.g. "(11)240101(17)260101(10)A1(21)0001". Empty parts
                // are left out.
                dataRow["PI"] = dataRow["生产日期"].ToString() + dataRow["失效日期"].ToString() + dataRow["生产批次"].ToString() + dataRow["序列号"].ToString();
                // Takes the text before the first GS, which drops the serial part.
                dataRow["UDI码(无序列号)"] = printList[i].udi_udi_sc_detail_udi.Split('\u001d')[0];
                dt.Rows.Add(dataRow);
            }
            report.DataSource = dt;
            report.CreateDocument();
            report.PrintingSystem.ShowMarginsWarning = false;
            pt = new ReportPrintTool(report);

            pt.PrinterSettings.Copies = (short)1;

            // The parallel modes change printer on every label, so consecutive cartons go to
            // different printers.
            if (cbPrintMode.Text.Contains("并行"))
            {
                currentPrinterName = currentPrinterName == cbPrint1.Text ? cbPrint2.Text : cbPrint1.Text;
            }
            pt.PrinterSettings.PrinterName = currentPrinterName;


            // Printing runs off the UI thread, so the next scan is not held up by the spooler.
            Task.Run(() =>
            {
                pt.Print();
            });
        }

        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived fires on a port worker thread; BeginInvoke queues Sp_Receiving on the
            // UI thread without waiting for it.
            BeginInvoke(new EventHandler(Sp_Receiving));
        }

        /// <summary>
        /// 检查生成的UDI在系统中是否已经存在,若UDI已存在则终止生成
        /// </summary>
        /// <param name="udi_Udi_Sc_DetailList">list</param>
        /// <returns></returns>
        private bool CheckGenerateUDIExists(List<udi_udi_sc_detail> udi_Udi_Sc_DetailList)
        {
            SqlSugarClient db = new SqlSugarClient(
                  new ConnectionConfig()
                  {
                      ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                      DbType = SqlSugar.DbType.MySql,
                      IsAutoCloseConnection = true
                  });
            HashSet<string> existingUdis = new HashSet<string>();

            List<string> dbUdis = db.Queryable<udi_udi_sc_detail>().Select(x => x.udi_udi_sc_detail_udi).ToList();
            existingUdis.UnionWith(dbUdis);

            foreach (var item in udi_Udi_Sc_DetailList)
            {
                if (existingUdis.Contains(item.udi_udi_sc_detail_udi))
                {
                    string code = "";
                    // Single returns the one matching row, so the message can name the job that
                    // already holds this code.
                    var udi_sc_v = db.Queryable<udi_udi_sc_detail>().Where(x => x.udi_udi_sc_detail_udi == item.udi_udi_sc_detail_udi).Single();
                    if (udi_sc_v != null) code = udi_sc_v.udi_udi_sc_detail_code.ToString();
                    string detail = "存在相同的UDI号，请检查已生成单并重新规划序列号！\n历史单号：" + code + "\n序列号：    " + item.udi_udi_sc_detail_21;
                    btnReset_Click(null, null);
                    ShowErrorDialog("重复检测报警", detail, UIStyle.Red);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Takes the chosen DI's identifiers and names, then lists the outer packaging choices:
        /// udi_di_devicepackage rows whose inner identifier is this DI (through search_parent) plus
        /// udi_download_di_devicepackage rows whose di is this DI, sorted ascending with the first
        /// one selected.
        /// </summary>
        private void cdgvDI_ValueChanged(object sender, object value)
        {
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)value;
                cdgvDI.Text = dataGridViewRow.Cells["最小销售单元产品标识"].Value.ToString();
                di1 = dataGridViewRow.Cells["使用单元产品标识"].Value.ToString();
                di2 = dataGridViewRow.Cells["本体产品标识"].Value.ToString();
                CPMCTYMC = dataGridViewRow.Cells["产品名称"].Value.ToString();
                GGXH = dataGridViewRow.Cells["规格型号"].Value.ToString();
                SqlSugarClient db = new SqlSugarClient(
                    new ConnectionConfig()
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true
                    });
                dtODI.Clear();
                DataTable parent_odi = search_parent(cdgvDI.Text);

                //获取当前条码下所有最小包装与本级包装不相同的组合
                DataTable d_odis = db.Queryable<udi_download_di_devicepackage>().Where(it => it.di == cdgvDI.Text).Select(it => it.BZCPBS).ToDataTable();
                foreach (DataRow dataRow in d_odis.Rows)
                {
                    // Both tables hold only BZCPBS, so ItemArray adds a one-value row.
                    parent_odi.Rows.Add(dataRow.ItemArray);
                }
                parent_odi.DefaultView.Sort = "BZCPBS ASC";//排序
                // ToTable gives a new, sorted table; dtODI itself keeps the unsorted order.
                parent_odi = parent_odi.DefaultView.ToTable();
                cbODI.Items.Clear();
                if (parent_odi.Rows.Count > 0)
                {
                    cbODI.Enabled = true;
                    foreach (DataRow row in parent_odi.Rows)
                    {
                        cbODI.Items.Add(row["BZCPBS"].ToString());
                        cbODI.SelectedIndex = 0;
                    }
                }
                else
                {
                    // No outer level means cbODI stays empty, and btnSet refuses with the
                    // outer-packaging message.
                    cbODI.Items.Clear();
                    cbODI.Text = "";
                    cbODI.Enabled = false;
                }

            }
        }

        private void cdgvPrintModule_ValueChanged(object sender, object value)
        {
            // Cleared first, so a value that is not a grid row leaves the name empty, and btnSet
            // then asks for a template.
            cdgvPrintModule.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)value;
                cdgvPrintModule.Text = dataGridViewRow.Cells["名称"].Value.ToString();
            }
        }

        /// <summary>
        /// Acts only in file mode. After a successful import it locks width, prefix, suffix and
        /// start, because file serials do not use them.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (rb3.Checked)
            {
                string path = "";
                OpenFileDialog fdlg = new OpenFileDialog();
                fdlg.Title = "打开EXCEl或WPS电子表格文件";
                fdlg.Filter = "EXCEl或WPS电子表格文件(*.xls,*.xlsx)|*.xls;*.xlsx";
                fdlg.InitialDirectory = @"D:\\";
                fdlg.RestoreDirectory = true;
                if (fdlg.ShowDialog() == DialogResult.OK)
                {
                    path = fdlg.FileName;
                    try
                    {
                        dt_serial = GetExcelData(path).Tables["[序列号$]"];
                    }
                    catch (Exception ex)
                    {
                        ShowErrorDialog("导入失败：" + ex.Message);
                        return;
                    }
                    iud1.Enabled = false;
                    txtPrvData.Enabled = false;
                    txtNxtData.Enabled = false;
                    txtFirstSN.Enabled = false;
                }
            }

        }

        /// <summary>
        /// Checks template, outer level, serial settings, ratio, printers and network address, in
        /// that order. Then it locks all settings, saves the printer choices and opens the scanner.
        /// A disabled btnSet is the sign ProcessReceivedData uses to accept scans.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            if (cdgvPrintModule.Text == "")
            {
                ShowErrorDialog("请先选择打印模版！");
            }
            else if (cbODI.Text == "")
            {
                ShowErrorDialog("请先指定外级包装！");
            }
            else if (sw1.Active && (rb3.Checked == false && iud1.Value == 0 || iud2.Value == 0))
            {
                ShowErrorDialog("请先设置UDI位数和数量！");
            }
            else if (txtRate.Text == "")
            {
                ShowErrorDialog("请先设置包装比！");
                return;
            }
            else
            {
                if (sw1.Active)
                {
                    // Counts the decimal digits of the label count, e.g. 250 gives 3, to check the
                    // sequential or random serial width against it.
                    int dividend = iud2.Value;
                    int numOfDigits = 1;

                    // 使用循环来切分数字，并计算位数
                    while (dividend >= 10)
                    {
                        dividend /= 10;
                        numOfDigits++;
                    }
                    if (rb1.Checked || rb2.Checked)
                    {
                        // Sequential and random serials must be wide enough for the label count:
                        // 250 labels with width 2 are refused.
                        if (numOfDigits > iud1.Value)
                        {
                            ShowErrorDialog("标签数量和序列号位数不匹配，请检查！");
                            return;
                        }
                    }
                    if (rb3.Checked)
                    {
                        if (dt_serial.Rows.Count != iud2.Value)
                        {
                            ShowErrorDialog("标签生成数量与序列号数量不符，任务创建失败！");
                            return;
                        }
                    }
                }
                // Two empty printers are also equal, so at least one printer must be set even in
                // single-printer mode.
                if (cbPrint1.Text == cbPrint2.Text)
                {
                    ShowErrorDialog("打印机1和打印机2配置不能相同！");
                    return;
                }
                if (cbPrintMode.Text == "1号打印机")
                {
                    if (cbPrint1.Text == "")
                    {
                        ShowErrorDialog("请先配置打印机1！");
                        return;
                    }
                }
                else if (cbPrintMode.Text == "2号打印机")
                {
                    if (cbPrint2.Text == "")
                    {
                        ShowErrorDialog("请先配置打印机2！");
                        return;
                    }
                }
                else
                {
                    if (cbPrint1.Text == "" || cbPrint2.Text == "")
                    {
                        ShowErrorDialog("请先配置打印机1和打印机2！");
                        return;
                    }
                }
                if (rb5.Checked == true)
                {
                    if (txtIP.Text == "" || txtPort.Text == "")
                    {
                        ShowErrorDialog("请先配置网口IP和端口！");
                        return;
                    }
                }
                cdgvPrintModule.Enabled = false;
                cdgvDI.Enabled = false;
                cbODI.Enabled = false;
                rb1.Enabled = false;
                rb2.Enabled = false;
                rb3.Enabled = false;
                btnExport.Enabled = false;
                sw1.Enabled = false;
                iud1.Enabled = false;
                iud2.Enabled = false;
                txtPrvData.Enabled = false;
                txtNxtData.Enabled = false;
                txtFirstSN.Enabled = false;
                txtRate.Enabled = false;
                btnSet.Enabled = false;
                // The label count is also the number of cartons. p2 is not reset here, so a value
                // set by recovery is kept.
                p4 = iud2.Value;
                lblInfo.Text = p1 + p2 + p3 + p4 + p5;
                //缓存打印内容
                Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Each key must already exist in the config file; empty printer choices are not
                // saved.
                if (cbPrint1.Text != "") cfa.AppSettings.Settings["PrintPortName1"].Value = cbPrint1.Text;
                if (cbPrint2.Text != "") cfa.AppSettings.Settings["PrintPortName2"].Value = cbPrint2.Text;
                if (cbPrintMode.Text != "") cfa.AppSettings.Settings["PrintMode"].Value = cbPrintMode.Text;
                if (rb5.Checked == true && txtIP.Text != "" && txtPort.Text != "")
                {
                    cfa.AppSettings.Settings["IP"].Value = txtIP.Text;
                    cfa.AppSettings.Settings["Port"].Value = txtPort.Text;
                }
                cfa.AppSettings.Settings["PrintModule"].Value = cdgvPrintModule.Text;
                cfa.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
                // Starting printer: printer 1 for "1号打印机" and "并行(1号优先)", printer 2 for the other
                // two modes.
                if (cbPrintMode.Text == "1号打印机" || cbPrintMode.Text == "并行(1号优先)")
                {
                    currentPrinterName = cbPrint1.Text;
                }
                else
                {
                    currentPrinterName = cbPrint2.Text;
                }
                gb1.Enabled = false;
                gb2.Enabled = false;

                // OpenPort is async void and is not awaited, so setup finishes before the scanner
                // connection does.
                OpenPort();
            }
        }

        /// <summary>
        /// A null e means the call came from code, so no confirmation is asked. Emptying the outer
        /// code list makes the next accepted scan run FirstCheck and create a new job.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (e != null)
                if (!ShowAskDialog("是否重置滚码？")) return;

            p2 = 1;
            n1 = 0;
            lbUDI.Items.Clear();
            udi_Udi_Sc_DetailList = new List<udi_udi_sc_detail>();
            cdgvPrintModule.Enabled = true;
            cdgvDI.Enabled = true;
            cbODI.Enabled = true;
            rb1.Enabled = true;
            rb2.Enabled = true;
            rb3.Enabled = true;
            btnExport.Enabled = true;
            sw1.Enabled = true;
            iud1.Enabled = true;
            iud2.Enabled = true;
            txtPrvData.Enabled = true;
            txtNxtData.Enabled = true;
            txtFirstSN.Enabled = true;
            txtRate.Enabled = true;
            btnSet.Enabled = true;
            lblInfo.Text = "";
            gb1.Enabled = true;
            gb2.Enabled = true;
            // Clearing the batch lock lets the next job start with a different batch.
            di000 = "";
            pi000 = "";
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (udi_Udi_Sc_DetailList.Count == 0)
            {
                ShowErrorTip("未扫描一级码！");
            }
            else
            {
                // n1 moves on when a carton starts, so during a carton this shows the code the
                // next carton will get. It also assigns next_udi.
                next_udi = udi_Udi_Sc_DetailList[n1].udi_udi_sc_detail_udi;
                ShowInfoDialog("下一个父级码：\n" + next_udi);                
            }
        }

        #region 关闭方法
        private void AUTO_BIND_PRINT_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the scanner, the network connection and the alarm port. The Modbus port is
            // closed only by btnOpenCom.
            if (scannerUtility != null&&scannerUtility.Open())
            {
                scannerUtility.Close();
                scannerUtility.serialPort.Dispose();
            }
            if (tcpClient != null)
            {
                tcpClient?.Close();
                networkStream?.Close();
            }
            if(alarmSerialPort3 !=null&& alarmSerialPort3.IsOpen)alarmSerialPort3.Close();
        }
        #endregion

        #region 扫描类型切换
        /// <summary>
        /// Only rb5 has a handler; selecting rb4 unchecks rb5, which fires this handler too.
        /// </summary>
        private void rb5_CheckedChanged(object sender, EventArgs e)
        {
            lblIP.Visible = rb5.Checked;
            txtIP.Visible = rb5.Checked;
            lblPort.Visible = rb5.Checked;
            txtPort.Visible = rb5.Checked;
        }
        #endregion
        /// <summary>
        /// Serial mode reuses an open scanner, otherwise it builds one from udi_pack_port, falling
        /// back to ScannerPortName when that is empty. Network mode connects and then awaits the
        /// receive loop on a thread-pool thread; that await ends only when the loop exits.
        /// </summary>
        private async void OpenPort()
        {
            if (rb4.Checked)
            {
                try
                {
                    if (scannerUtility == null || !scannerUtility.Open())
                    {
                        scannerUtility = new ScannerUtility();
                        string port = ConfigurationManager.AppSettings["udi_pack_port"].ToString();
                        if (port == "") port = ConfigurationManager.AppSettings["ScannerPortName"].ToString();
                        scannerUtility.SerialPortValue(port, Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));

                        if (scannerUtility.Open())
                        {
                            // The data handler is attached only when the port actually opened.
                            scannerUtility.serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
                        }
                    }
                    UIMessageTip.ShowOk("串口已打开，开始扫码");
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
                    if (tcpClient == null || !tcpClient.Connected)
                    {
                        tcpClient = new TcpClient();
                        await tcpClient.ConnectAsync(IPAddress.Parse(txtIP.Text), txtPort.Text.ToInt());
                        networkStream = tcpClient.GetStream();

                        // 启动异步数据接收任务
                        await Task.Run(() => Sp_ReceivingAsync());
                        UIMessageTip.ShowOk("网口已打开，开始扫码");
                    }
                }
                catch
                {
                    ShowErrorDialog("网口配置错误，请检查！");
                }
            }
        }

        /// <summary>
        /// Blocking read loop on a thread-pool thread. A read of 0 bytes means the peer closed the
        /// connection. Each read's text is handed to ProcessReceivedData on the UI thread, and a
        /// rejection raises the alarm.
        /// </summary>
        private void Sp_ReceivingAsync()
        {
            try
            {
                byte[] buffer = new byte[4096];

                while (tcpClient?.Connected == true)
                {
                    int bytesRead = networkStream.Read(buffer, 0, buffer.Length);
                    if (bytesRead == 0)
                    {
                        // 连接已关闭
                        break;
                    }

                    string receivedData = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                    stringBuilder.Append(receivedData);

                    string data = stringBuilder.ToString();
                    stringBuilder.Clear();

                    while (!waitPrint) Thread.Sleep(100);
                    Invoke(new Action(() =>
                    {
                        if (!ProcessReceivedData(data)) AlarmOnScanFailure();
                    }));
                }
            }
            catch (Exception ex)
            {
                // 检查异常是否为用户终止操作
                if (ex.ToString().Contains("调用中断"))
                {
                }
                else
                {
                    // 显示错误信息
                    ShowErrorTip("接收错误: " + ex.Message);                    
                }
            }
        }

        /// <summary>
        /// Starts the error sound and, when the alarm light is set up, sends the fixed frame.
        /// Errors are only written to the console. The cancel button is shown either way.
        /// </summary>
        private void AlarmOnScanFailure()
        {
            var t = new Thread(PlayErrorSound);
            t.IsBackground = true;
            t.Start();
            try
            {
                if (isLightAlarm)
                {
                    if (!alarmSerialPort3.IsOpen) alarmSerialPort3.Open();
                    string byteString = "FE 05 00 00 FF 00 98 35";
                    // Splitting on spaces gives exactly the eight listed bytes.
                    byte[] byteArray = byteString.Split(' ').Select(s => Convert.ToByte(s, 16)).ToArray();
                    alarmSerialPort3.Write(byteArray, 0, byteArray.Length);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("接收数据时出错: " + ex.Message);
            }
            btnCancelLightAlarm.Visible = true;
        }

        #region 三级码+
        /// <summary>
        /// The button text acts as the link-open flag. This writes the inverse of rdBlock1 to coil
        /// 1280 of unit 1, and ReadData shows the new state on its next poll.
        /// </summary>
        private void btnExchange_Click(object sender, EventArgs e)
        {
            if (btnOpenCom.Text == "关闭串口")
                master.WriteMultipleCoils(1, 1280, new bool[] { !rdBlock1.Checked });
        }
        #endregion
        #region 清空计数
        /// <summary>
        /// Writes zero to two registers starting at 3584 on unit 1.
        /// </summary>
        private void btnClear1_Click(object sender, EventArgs e)
        {
            if (btnOpenCom.Text == "关闭串口")
                master.WriteMultipleRegisters(1, 3584, new ushort[] { 0, 0 });
        }
        /// <summary>
        /// Writes zero to two registers starting at 3585 on unit 1.
        /// </summary>
        private void btnClear2_Click(object sender, EventArgs e)
        {
            if (btnOpenCom.Text == "关闭串口")
                master.WriteMultipleRegisters(1, 3585, new ushort[] { 0, 0 });
        }
        #endregion
        #region 设置计数
        /// <summary>
        /// The value goes in the first register and 0 in the second. The (ushort) cast keeps the
        /// low 16 bits, so 65536 becomes 0.
        /// </summary>
        private void iud3_ValueChanged(object sender, int value)
        {
            if (btnOpenCom.Text == "关闭串口")
                master.WriteMultipleRegisters(1, 3584, new ushort[] { (ushort)value, 0 });
        }

        private void iud4_ValueChanged(object sender, int value)
        {
            if (btnOpenCom.Text == "关闭串口")
                master.WriteMultipleRegisters(1, 3585, new ushort[] { (ushort)value, 0 });
        }
        #endregion

        #region 打开关闭串口
        /// <summary>
        /// Opens the named port at 9600 baud, even parity, 7 data bits and one stop bit, builds an
        /// ASCII Modbus master on it and starts polling. Clicking again cancels polling and closes
        /// the port. Port.Open throws if the name is not an available port.
        /// </summary>
        private void btnOpenCom_Click(object sender, EventArgs e)
        {
            if (btnOpenCom.Text == "打开串口")
            {
                //串口号
                var portName = cbOpenCom.Text.Trim();

                port = new SerialPort(portName, 9600, Parity.Even, 7, StopBits.One);
                if (!port.IsOpen)
                {
                    port.Open();
                }

                master = ModbusSerialMaster.CreateAscii(port);

                cts = new CancellationTokenSource();
                btnOpenCom.Style = UIStyle.Green;
                btnOpenCom.Text = "关闭串口";
                // Changing the button text marks the link as open for the counter and coil
                // handlers.
                Task.Run(() => { ReadData(); }, cts.Token);
            }
            else
            {
                cts.Cancel();
                if (port != null && port.IsOpen) port.Close();
                btnOpenCom.Style = UIStyle.Blue;
                btnOpenCom.Text = "打开串口";
            }
        }

        /// <summary>
        /// Polls with no delay until cancelled. The coil is read on the pool thread; the two
        /// register reads run inside Invoke on the UI thread, and their first words go into the
        /// counter boxes. Timeout, IO and cancellation errors show a tip and the loop goes on;
        /// other exceptions are ignored.
        /// </summary>
        private void ReadData()
        {
            while (!cts.IsCancellationRequested)
            {
                try
                {
                    ushort[] C0 = new ushort[2];
                    ushort[] C1 = new ushort[2];
                    bool[] Y0 = master.ReadCoils(1, 1280, 1);

                    int count1 = 0;
                    int count2 = 0;

                    Invoke(new Action(() =>
                    {
                        C0 = master.ReadHoldingRegisters(1, 3584, 2);
                        C1 = master.ReadHoldingRegisters(1, 3585, 2);
                        byte[] buffer = ByteArrayLib.GetByteArrayFromUShortArray(C0, DataFormat.DCBA);
                        float C0_f = FloatLib.GetFloatFromByteArray(buffer, 0, DataFormat.DCBA);

                        buffer = ByteArrayLib.GetByteArrayFromUShortArray(C1, DataFormat.DCBA);
                        float C1_f = FloatLib.GetFloatFromByteArray(buffer, 0, DataFormat.DCBA);

                        count1 = Convert.ToInt32(C0[0].ToString());
                        count2 = Convert.ToInt32(C1[0].ToString());
                        if (iud3.Value != count1)
                        {
                            iud3.Value = count1;
                        }
                        if (iud4.Value != count2)
                        {
                            iud4.Value = count2;
                        }
                        // The two radio buttons show the same coil: 1 checks rdBlock1, 0 checks
                        // rdBlock2.
                        rdBlock1.Checked = Y0[0];
                        rdBlock2.Checked = !Y0[0];
                    }));
                }
                catch (TimeoutException tEx)
                {
                    ShowErrorTip("通信超时: " + tEx.Message);
                }
                catch (IOException ioEx)
                {
                    ShowErrorTip("IO错误: " + ioEx.Message);
                }
                catch (OperationCanceledException opEx)
                {
                    ShowErrorTip("操作被取消: " + opEx.Message);
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion
        #region 暂停或恢复
        private void btnPause_Click(object sender, EventArgs e)
        {
            // Sp_Receiving and Sp_ReceivingAsync read this flag; a scan that is already being
            // processed still finishes.
            waitPrint = false;
            ShowInfoTip("已暂停");
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            waitPrint = true;
            ShowInfoTip("已恢复");
        }
        #endregion
        #region 解绑功能
        /// <summary>
        /// Clears the stored parent of the selected code and removes it from the current carton
        /// list, so the carton needs one more scan and the same code can be scanned again.
        /// </summary>
        private void btnUnbind_Click(object sender, EventArgs e)
        {
            if (lbUDI.SelectedItem == null) return;
            var udi = lbUDI.SelectedItem.ToString();

            SqlSugarClient db = new SqlSugarClient(
                  new ConnectionConfig()
                  {
                      ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                      DbType = SqlSugar.DbType.MySql,
                      IsAutoCloseConnection = true
                  });

            db.Updateable<udi_udi_sc_detail>().SetColumns(it => new udi_udi_sc_detail { udi_udi_sc_detail_udi_parent = "" }).Where(it => it.udi_udi_sc_detail_udi == udi).ExecuteCommand();
            lbUDI.Items.Remove(udi);
            ShowSuccessDialog("解绑成功！");
        }
        #endregion
        #region 恢复上次进度
        /// <summary>
        /// Restores the saved settings by field position, sets p2 to the finished cartons plus 1,
        /// reloads the job's outer codes by job code (so FirstCheck does not run again) and reruns
        /// btnSet's checks. With 20 cartons and 7 finished, p2 becomes 8 and n1 becomes 7, which
        /// picks the eighth outer code.
        /// </summary>
        private void btnRecovery_Click(object sender, EventArgs e)
        {
            if (!ShowAskDialog("是否恢复上次进度？")) return;
            if (ConfigurationManager.AppSettings["AUTO_BIND_PRINT"].IsNullOrEmpty() || ConfigurationManager.AppSettings["AUTO_BIND_PRINT_laststep"].IsNullOrEmpty())
            {
                ShowErrorDialog("没有记录！");
                return;
            }
            string str = ConfigurationManager.AppSettings["AUTO_BIND_PRINT"];
            int last_step = ConfigurationManager.AppSettings["AUTO_BIND_PRINT_laststep"].ToInt();
            int OuterQty = str.Split(new char[] { '&' })[3].Split(new char[] { ':' })[1].ToInt();
            // Nothing is left to resume once every carton has been recorded.
            if (last_step == OuterQty)
            {
                ShowErrorDialog("上次操作已全部完成！" + "共" + OuterQty + "箱");
                return;
            }
            cdgvDI.Text = str.Split(new char[] { '&' })[0].Split(new char[] { ':' })[1];
            cbODI.Text = str.Split(new char[] { '&' })[1].Split(new char[] { ':' })[1];
            iud1.Value = str.Split(new char[] { '&' })[2].Split(new char[] { ':' })[1].ToInt();
            iud2.Value = str.Split(new char[] { '&' })[3].Split(new char[] { ':' })[1].ToInt();
            txtPrvData.Text = str.Split(new char[] { '&' })[4].Split(new char[] { ':' })[1];
            txtNxtData.Text = str.Split(new char[] { '&' })[5].Split(new char[] { ':' })[1];
            txtFirstSN.Text = str.Split(new char[] { '&' })[6].Split(new char[] { ':' })[1];
            string udi_udi_sc_code = str.Split(new char[] { '&' })[7].Split(new char[] { ':' })[1];
            txtRate.Text = str.Split(new char[] { '&' })[8].Split(new char[] { ':' })[1];
            p2 = last_step + 1;
            p4 = iud2.Value;
            lblInfo.Text = p1 + p2 + p3 + p4 + p5;
            //获取上次生成的udi
            SqlSugarClient db = new SqlSugarClient(
                  new ConnectionConfig()
                  {
                      ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                      DbType = SqlSugar.DbType.MySql,
                      IsAutoCloseConnection = true
                  });
            udi_Udi_Sc_DetailList = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_code == udi_udi_sc_code).ToList();

            //设置从上次结束位置开始打印
            n1 = last_step;
            btnSet_Click(null, null);
        }
        #endregion
        #region 设为内码/二级码编辑
        /// <summary>
        /// Makes the chosen outer identifier the new inner DI and lists the levels above it. The
        /// download table is matched on BZNHXYJBZCPBS here, not on di as in cdgvDI_ValueChanged.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            cdgvDI.Text = cbODI.Text;
            SqlSugarClient db = new SqlSugarClient(
                  new ConnectionConfig()
                  {
                      ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                      DbType = SqlSugar.DbType.MySql,
                      IsAutoCloseConnection = true
                  });

            dtODI.Clear();
            DataTable parent_odi = search_parent(cdgvDI.Text);

            //获取当前条码下所有最小包装与本级包装不相同的组合
            DataTable d_odis = db.Queryable<udi_download_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == cdgvDI.Text).Select(it => it.BZCPBS).ToDataTable();
            foreach (DataRow dataRow in d_odis.Rows)
            {
                parent_odi.Rows.Add(dataRow.ItemArray);
            }
            parent_odi.DefaultView.Sort = "BZCPBS ASC";//排序
            parent_odi = parent_odi.DefaultView.ToTable();
            cbODI.Items.Clear();
            if (parent_odi.Rows.Count > 0)
            {
                cbODI.Enabled = true;
                foreach (DataRow row in parent_odi.Rows)
                {
                    cbODI.Items.Add(row["BZCPBS"].ToString());
                    cbODI.SelectedIndex = 0;
                }
            }
            else
            {
                cbODI.Items.Clear();
                cbODI.Text = "";
                cbODI.Enabled = false;
            }
        }
        #endregion
        #region 取消声光报警
        /// <summary>
        /// Sends a second fixed frame with the same 8-byte conversion, whether or not the alarm
        /// light was set up at load. The button is hidden only after a successful write, and errors
        /// appear in a message box.
        /// </summary>
        private void btnCancelLightAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                if (!alarmSerialPort3.IsOpen)
                {
                    alarmSerialPort3.Open();
                }
                string byteString = "FE 05 00 00 00 00 D9 C5";
                byte[] byteArray = new byte[byteString.Length / 3 + 1];
                for (int i = 0; i < byteString.Length;)
                {
                    try
                    {
                        byteArray[i / 3] = Convert.ToByte(byteString.Substring(i, 2), 16);
                    }
                    catch { }
                    i = i + 3;
                }
                alarmSerialPort3.Write(byteArray, 0, byteArray.Length);
                btnCancelLightAlarm.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
