/*
 * Reprints UDI labels for a package whose serial number is read by a serial-port barcode scanner.
 * On load the form fills the printer list and restores the last printer from the exe config. It
 * also loads template names into the shared dtmd table and opens the scanner port. Each scan is
 * moved to the UI thread and passed to ProcessReceivedData, which fills the serial, inner UDI and
 * outer UDI boxes and narrows each template picker to the templates bound to that DI. The print
 * and preview buttons check those boxes and pickers, then call Print with a mode: 0 prints both
 * labels, 1 the inner, 2 the outer, and 3 and 4 preview the inner or outer label in pnlLabel.
 * Print re-reads the rows, builds a one-row table per label and renders the saved layouts; print
 * modes also add one to the reprint count and write a log row.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Entitys;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYVEZO.Forms;
using CYVEZO.Utilities;
using DbType = SqlSugar.DbType;
using static CYVEZO.Utilities.GcmtbldatModule;
using System.IO.Ports;

namespace CYVEZO.Forms
{
    public partial class UDI_SN_PRINT : UIForm
    {
        /// <summary>
        /// Created in UDI_SN_PRINT_Load and read by Sp_Receiving and FormClosing; it stays null
        /// until Load reaches the opening branch.
        /// </summary>
        private ScannerUtility scannerUtility;

        /// <summary>
        /// The Load handler is attached here rather than in the designer code; the printer list,
        /// template grids and scanner port are all set up there, after InitializeComponent has
        /// created the controls they use.
        /// </summary>
        public UDI_SN_PRINT()
        {
            InitializeComponent();
            this.Load += UDI_SN_PRINT_Load;
        }
        /// <summary>
        /// 数据操作
        /// </summary>
        private SqlSugarClient db = new SqlSugarClient(
                new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings[@"udi_cer_company_sqlconnection"].ToString(),
                    DbType = DbType.MySql,//设置数据库类型
                    IsAutoCloseConnection = true,//自动释放数据务，如果存在事务，在事务结束后释放
                });
        /// <summary>
        /// 操作本地配置文件
        /// </summary>
        private Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        /// <summary>
        /// 缓存用
        /// </summary>
        System.Data.DataTable dtmd = new System.Data.DataTable();

        /// <summary>
        /// Order matters here: the printer items and the saved printer come first, then the
        /// template cache, then the port, so that a scan can only arrive once dtmd is filled.
        /// </summary>
        private void UDI_SN_PRINT_Load(object sender, EventArgs e)
        {
            //cbPrinter 下拉框遍历打印机
            cbPrinter.Items.Add("");
            // The blank item added just above lets the printer box stay empty, and each print
            // button rejects an empty printer; the preview buttons do not check it.
            foreach (string pkInstalledPrinters in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                cbPrinter.Items.Add(pkInstalledPrinters);
            }
            //判断打印机相关配置是否为空
            if (config.AppSettings.Settings["sn_print_printer"] == null)
            {
                // The key is added only to the in-memory config object. Print later sets
                // Settings["sn_print_printer"].Value and saves the file, and that line needs the
                // key to exist.
                config.AppSettings.Settings.Add("sn_print_printer", "");
            }
            else
            {
                // The saved value is read through ConfigurationManager.AppSettings, not through
                // config; Print refreshes that section after it saves, so later reads see the new
                // printer.
                cbPrinter.Text = ConfigurationManager.AppSettings["sn_print_printer"];
            }
            // dtmd must be filled before the first scan, because ProcessReceivedData builds both
            // picker lists from it.
            GetPrintModule();
            //自动打开串口，获取实时值
            try
            {
            // A new ScannerUtility is built from the ScannerPortName and ScannerBaudRate settings,
            // and the data handler is attached only when the port then opens.
            if (scannerUtility == null || !scannerUtility.Open())
                {
                    scannerUtility = new ScannerUtility();
                    // A missing ScannerPortName key makes ToString throw here, and the catch below
                    // turns that into the scanner-setup error and closes the form.
                    string portName = ConfigurationManager.AppSettings["ScannerPortName"].ToString();
                    // A baud rate that is not an integer throws a FormatException from
                    // Convert.ToInt32 and takes the same catch path.
                    int baudRate = Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString());
                    scannerUtility.SerialPortValue(portName, baudRate);

                    if (scannerUtility.Open())
                    {
                        // SerialPort raises DataReceived on a worker thread, not on the UI thread,
                        // so the handler only queues work for the UI thread.
                        scannerUtility.serialPort.DataReceived += serialPort_DataReceived;
                    }

                }
                UIMessageTip.ShowOk("串口已打开，开始扫码");
            }
            catch
            {
                // Any exception while creating or opening the scanner ends with this dialog, and
                // the form closes right after it.
                ShowErrorDialog("请先配置扫描枪！");
                this.Close();
            }
            // The test button is shown only when the configured UserName is exactly "tester". This
            // read is outside the try block, so a missing UserName key throws here.
            if (ConfigurationManager.AppSettings["UserName"].ToString() != "tester")
            {
                uiSymbolButton1.Hide();
            }
        }
        /// <summary>
        /// Fills dtmd with the name, creation time and update time of each template and binds both
        /// pickers to it. When the company attribute for template review is "Y", only templates
        /// whose shstus is "已审核" are listed.
        /// </summary>
        private void GetPrintModule()
        {
            //添加模板选择框
            try
            {
                if (CYVEZO.Utilities.AttributeModule.GetCompanyAttrValue("功能权限", "打印模版审核") == "Y")
                {
                    // Only the name and two times are selected, not the layout bytes; Print
                    // fetches the layout later by name from the picker text.
                    dtmd = db.Queryable<dtemplate>().Where(it => it.shstus == "已审核").Select(it => new { it.DName, it.createTime, it.updateTime }).ToDataTable();
                }
                else
                {
                    dtmd = db.Queryable<dtemplate>().Select(it => new { it.DName, it.createTime, it.updateTime }).ToDataTable();
                }
                // The header "名称" given to the first column is also the cell key the ValueChanged
                // handlers read, so the two must stay the same.
                cdgvModule1.DataGridView.Init();
                cdgvModule1.ItemSize = new Size(600, 240);
                cdgvModule1.DataGridView.AddColumn("名称", "DName", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvModule1.DataGridView.AddColumn("创建时间", "createTime", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvModule1.DataGridView.AddColumn("更新时间", "updateTime", 100, DataGridViewContentAlignment.MiddleCenter, true);
                // Both pickers start on the same dtmd table; ProcessReceivedData later gives each
                // its own filtered copy and leaves dtmd unchanged.
                cdgvModule1.DataGridView.DataSource = dtmd;
                // Filtering on DName lets the user type part of a template name to narrow the
                // drop-down list.
                cdgvModule1.FilterColumnName = "DName";

                cdgvModule2.DataGridView.Init();
                cdgvModule2.ItemSize = new Size(600, 240);
                cdgvModule2.DataGridView.AddColumn("名称", "DName", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvModule2.DataGridView.AddColumn("创建时间", "createTime", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvModule2.DataGridView.AddColumn("更新时间", "updateTime", 100, DataGridViewContentAlignment.MiddleCenter, true);
                cdgvModule2.DataGridView.DataSource = dtmd;
                cdgvModule2.FilterColumnName = "DName";
            }
            catch (Exception)
            {
                // On a query or network failure the error is shown, dtmd stays as it was (empty on
                // first load), and the pickers have no rows to choose from.
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }

        }
        /// <summary>
        /// BeginInvoke posts Sp_Receiving to the UI thread and returns at once, so the port's
        /// thread is not held while the lookup runs.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // 使用UI线程同步机制确保安全访问控件
            this.BeginInvoke(new EventHandler(Sp_Receiving));
        }
        /// <summary>
        /// Runs on the UI thread. One scan can raise several DataReceived events, and each queues
        /// its own call to this method.
        /// </summary>
        private void Sp_Receiving(object sender, EventArgs e)
        {
            try
            {
                // Calls queued by later events for the same scan find the buffer already read and
                // discarded, and do nothing.
                if (scannerUtility.serialPort.BytesToRead > 0)
                {
                    string strIncoming = "";
                    // Waits 100 ms so the rest of the scanned code reaches the buffer before it is
                    // read; the UI is blocked for that time.
                    Thread.Sleep(100);
                    // ReadExisting takes every character buffered so far, so a code that arrived
                    // in several chunks is read as one string.
                    strIncoming = scannerUtility.serialPort.ReadExisting().ToString();
                    // Bytes that arrive after the read are dropped, so one scan leads to at most
                    // one lookup.
                    scannerUtility.serialPort.DiscardInBuffer(); // 清空缓冲区


                    // 在UI线程处理数据
                    Invoke(new Action(() =>
                    {
                        ProcessReceivedData(strIncoming);
                    }));
                }
            }
            catch (Exception ex)
            {
                // Errors go only to the console; the operator sees no message and the scan is
                // lost.
                Console.WriteLine("接收数据时出错: " + ex.Message);
            }
        }
        /// <summary>
        /// 处理接收到的数据
        /// </summary>
        /// <param name="strIncoming"></param>
        private void ProcessReceivedData(string strIncoming)
        {
            // A reply containing "NG" or "?" counts as a failed read; for example "NG\r\n" stops
            // here and no lookup is made.
            if (strIncoming.Contains("NG") || strIncoming.Contains("?"))
            {
                ShowErrorDialog("未扫到条码内容！\n" + strIncoming);
                return;
            }
            string str = strIncoming;
            // The scanner's line ending is removed before matching; for example "SN0001\r\n"
            // becomes "SN0001".
            str = str.Replace("\r", "").Replace("\n", "");
            // The cleaned text is matched exactly against the serial column; First returns null
            // when no row matches, and when several match it takes the first.
            udi_udi_sc_detail udiInfo = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_21 == str).First();
            if (udiInfo == null)
            {
                ShowErrorDialog("未找到对应的UDI码！\n" + str);
                return;
            }
            // These three boxes hold the state for the buttons: txt2 is checked by the inner-label
            // buttons, txt3 by the outer-label buttons, and Print looks up both rows by their
            // text.
            txt1.Text = udiInfo.udi_udi_sc_detail_21;
            txt2.Text = udiInfo.udi_udi_sc_detail_udi;
            txt3.Text = udiInfo.udi_udi_sc_detail_udi_parent;
            // The first two characters of each UDI are skipped and the next 14 are taken as the DI
            // used to look up template bindings. For a code shaped "01" + 14-digit DI + more
            // fields, this returns the 14 digits. A stored UDI shorter than 16 characters throws
            // here. A code with no outer package has no outer DI, so no outer template is bound.
            string di1 = txt2.Text.Substring(2, 14);
            string di2 = txt3.Text == "" ? "" : txt3.Text.Substring(2, 14);
            // Each binding row has the DI in key_1 and a template name in key_2, so this returns
            // every template name bound to the inner DI.
            var templates = db.Queryable<mgcmtbldat>().Where(y => y.table_name == "DI绑定标签模版信息表" && y.key_1 == di1).Select(y => y.key_2).ToList();
            // The previous scan's template is cleared, so this code never prints with it.
            cdgvModule1.Text = "";
            // Only bound names that also appear in dtmd are kept, so a bound template that the
            // review filter left out is not offered. For example, with bindings A and B and only A
            // in dtmd, the list holds one row and A is chosen automatically.
            if (templates.Count > 0)
            {
                // The copy has the same three column names, so ImportRow can carry each cached
                // row's values across by name.
                System.Data.DataTable filteredDt = new System.Data.DataTable();
                filteredDt.Columns.Add("DName", typeof(string));
                filteredDt.Columns.Add("createTime", typeof(string));
                filteredDt.Columns.Add("updateTime", typeof(string));
                foreach (DataRow item in dtmd.Rows)
                {
                    string dName = item["DName"].ToString();
                    if (templates.Contains(dName))
                    {
                        filteredDt.ImportRow(item);
                    }
                }
                cdgvModule1.DataGridView.DataSource = filteredDt;
                // Exactly one match is chosen automatically; with two or more the picker text
                // stays blank until the user picks one, and the print buttons refuse a blank
                // template.
                if (filteredDt.Rows.Count == 1)
                {
                    cdgvModule1.Text = filteredDt.Rows[0]["DName"].ToString();
                }
            }
            else
            {
                // With no binding the picker has no rows, so no template can be chosen for the
                // inner label until another scan.
                cdgvModule1.DataGridView.DataSource = null;
            }
            // The same filtering is repeated for the outer DI and feeds cdgvModule2; the list is
            // reused for the new results.
            templates = db.Queryable<mgcmtbldat>().Where(y => y.table_name == "DI绑定标签模版信息表" && y.key_1 == di2).Select(y => y.key_2).ToList();
            cdgvModule2.Text = "";
            if (templates.Count > 0)
            {
                System.Data.DataTable filteredDt = new System.Data.DataTable();
                filteredDt.Columns.Add("DName", typeof(string));
                filteredDt.Columns.Add("createTime", typeof(string));
                filteredDt.Columns.Add("updateTime", typeof(string));
                foreach (DataRow item in dtmd.Rows)
                {
                    string dName = item["DName"].ToString();
                    if (templates.Contains(dName))
                    {
                        filteredDt.ImportRow(item);
                    }
                }
                cdgvModule2.DataGridView.DataSource = filteredDt;
                if (filteredDt.Rows.Count == 1)
                {
                    cdgvModule2.Text = filteredDt.Rows[0]["DName"].ToString();
                }
            }
            else
            {
                cdgvModule2.DataGridView.DataSource = null;
            }
        }
        /// <summary>
        /// Printing both labels needs a printer, both UDI boxes filled and both templates chosen; a
        /// scan whose outer UDI is blank can only use the single-label buttons.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (cbPrinter.Text == "")
            {
                ShowErrorDialog("请选择打印机！");
            }
            else
            {
                if (txt2.Text == "" || txt3.Text == "")
                {
                    ShowErrorDialog("请先扫码！");
                    return;
                }
                if (cdgvModule1.Text == "" || cdgvModule2.Text == "")
                {
                    ShowErrorDialog("请选择打印模版！");
                    return;
                }
                Print();
            }

        }

        /// <summary>
        /// Prints only the inner label (mode 1); the outer box and the outer template are not
        /// checked.
        /// </summary>
        private void btnPrint1_Click(object sender, EventArgs e)
        {
            if (cbPrinter.Text == "")
            {
                ShowErrorDialog("请选择打印机！");
            }
            else
            {
                if (txt2.Text == "")
                {
                    ShowErrorDialog("请先扫码！");
                    return;
                }
                if (cdgvModule1.Text == "")
                {
                    ShowErrorDialog("请选择打印模版！");
                    return;
                }
                Print(1);
            }
        }

        /// <summary>
        /// Prints only the outer label (mode 2), after the same printer, scan and template checks
        /// applied to the outer fields.
        /// </summary>
        private void btnPrint2_Click(object sender, EventArgs e)
        {
            if (cbPrinter.Text == "")
            {
                ShowErrorDialog("请选择打印机！");
            }
            else
            {
                if (txt3.Text == "")
                {
                    ShowErrorDialog("请先扫码！");
                    return;
                }
                if (cdgvModule2.Text == "")
                {
                    ShowErrorDialog("请选择打印模版！");
                    return;
                }
                Print(2);
            }
        }

        /// <summary>
        /// Preview needs no printer. Print is still called (mode 3), so the config save and every
        /// database read in it run as they do for printing.
        /// </summary>
        private void btnPreview1_Click(object sender, EventArgs e)
        {
            if (txt2.Text == "")
            {
                ShowErrorDialog("请先扫码！");
                return;
            }
            if (cdgvModule1.Text == "")
            {
                ShowErrorDialog("请选择打印模版！");
                return;
            }
            Print(3);
        }

        /// <summary>
        /// Outer-label preview (mode 4), with the same checks as btnPreview1 applied to txt3 and
        /// cdgvModule2.
        /// </summary>
        private void btnPreview2_Click(object sender, EventArgs e)
        {
            if (txt3.Text == "")
            {
                ShowErrorDialog("请先扫码！");
                return;
            }
            if (cdgvModule2.Text == "")
            {
                ShowErrorDialog("请选择打印模版！");
                return;
            }
            Print(4);
        }

        /// <summary>
        /// 标签打印
        /// </summary>
        private void Print(int mode = 0)
        {
            // This also runs for previews, which do not check the printer, so whatever cbPrinter
            // holds, a blank name included, is saved as the last printer.
            config.AppSettings.Settings["sn_print_printer"].Value = cbPrinter.Text;
            config.Save(ConfigurationSaveMode.Modified);
            // RefreshSection makes later ConfigurationManager.AppSettings reads, such as the one
            // in Load, see the file just saved rather than the cached copy.
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");
            // Each list holds at most one row here; the row-building loops below walk them, so
            // each label table gets the same number of rows as its list.
            List<udi_udi_sc_detail> udiInfos1 = new List<udi_udi_sc_detail>();
            List<udi_udi_sc_detail> udiInfos2 = new List<udi_udi_sc_detail>();
            // Single throws when more than one detail row carries the same UDI, and it returns
            // null when none does. Both the inner and the outer rows are re-read here, whatever
            // the mode; a code with no outer package has no outer row and an empty outer label.
            var udiInfo1 = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == txt2.Text).Single();
            udiInfos1.Add(udiInfo1);
            var udiInfo2 = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == txt3.Text).Single();
            if (udiInfo2 != null) udiInfos2.Add(udiInfo2);
            // The batch header row is found through the inner row's detail code; it supplies the
            // sterilization date and lot number used on both labels.
            var udiInfo = db.Queryable<udi_udi_sc>().Where(it => it.udi_udi_sc_code == udiInfo1.udi_udi_sc_detail_code).First();
            // Both templates are fetched in every mode, so the inner name must match an existing
            // template; the outer one is loaded only when one is chosen.
            dtemplate dt = db.Queryable<dtemplate>().Where(it => it.DName == cdgvModule1.Text).First();
            // The template's layout is stored as bytes in data. MyStream is also the stream passed
            // to the mode 3 preview.
            System.IO.MemoryStream MyStream = new System.IO.MemoryStream(dt.data);
            XtraReport xtraReport = new XtraReport();
            xtraReport.LoadLayout(MyStream);

            dtemplate dtm2 = db.Queryable<dtemplate>().Where(it => it.DName == cdgvModule2.Text).First();
            // With no outer template chosen, an empty report with no layout is created instead, so
            // the inner-only modes 1 and 3 can run without an outer template.
            System.IO.MemoryStream MyStream2 = new System.IO.MemoryStream(dtm2?.data ?? new byte[0]);
            XtraReport xtraReport2 = new XtraReport();
            if (dtm2 != null) xtraReport2.LoadLayout(MyStream2);

            // These column names are the field names a template's layout can use. dt2 below gets
            // the same list, so one template can be used for either package level.
            System.Data.DataTable dt1 = new System.Data.DataTable();
            dt1.Columns.Add(new DataColumn("DI", typeof(string)));
            dt1.Columns.Add(new DataColumn("UDI码", typeof(string)));
            dt1.Columns.Add(new DataColumn("生产批次", typeof(string)));
            dt1.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(string)));
            dt1.Columns.Add(new DataColumn("生产日期", typeof(string)));
            dt1.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));
            dt1.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));
            dt1.Columns.Add(new DataColumn("生产日期(年月日)", typeof(string)));
            dt1.Columns.Add(new DataColumn("失效日期", typeof(string)));
            dt1.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));
            dt1.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));
            dt1.Columns.Add(new DataColumn("失效日期(年月日)", typeof(string)));
            dt1.Columns.Add(new DataColumn("序列号", typeof(string)));
            dt1.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));
            dt1.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(string)));
            dt1.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(string)));
            dt1.Columns.Add(new DataColumn("灭菌日期(yyyyMMdd)", typeof(string)));
            dt1.Columns.Add(new DataColumn("灭菌批号", typeof(string)));
            dt1.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));
            dt1.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));
            dt1.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
            dt1.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));
            dt1.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));
            dt1.Columns.Add(new DataColumn("产品名称", typeof(string)));
            dt1.Columns.Add(new DataColumn("规格型号", typeof(string)));
            dt1.Columns.Add(new DataColumn("注册证编号", typeof(string)));
            dt1.Columns.Add(new DataColumn("包装数量", typeof(string)));
            dt1.Columns.Add(new DataColumn("拓展信息1", typeof(string)));
            dt1.Columns.Add(new DataColumn("商品条码", typeof(string)));
            dt1.Columns.Add(new DataColumn("生产日期(特殊)", typeof(string)));
            dt1.Columns.Add(new DataColumn("内盒序列号", typeof(string)));
            dt1.Columns.Add(new DataColumn("DI自定义1", typeof(string)));
            dt1.Columns.Add(new DataColumn("DI自定义2", typeof(string)));
            dt1.Columns.Add(new DataColumn("DI自定义3", typeof(string)));
            dt1.Columns.Add(new DataColumn("DI自定义4", typeof(string)));
            dt1.Columns.Add(new DataColumn("DI自定义5", typeof(string)));
            dt1.Columns.Add(new DataColumn("DI自定义6", typeof(string)));
            dt1.Columns.Add(new DataColumn("DI自定义7", typeof(string)));
            dt1.Columns.Add(new DataColumn("DI自定义8", typeof(string)));
            dt1.Columns.Add(new DataColumn("DI自定义9", typeof(string)));
            dt1.Columns.Add(new DataColumn("DI自定义10", typeof(string)));
            dt1.Columns.Add(new DataColumn("PI", typeof(string)));
            dt1.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));

            // Same columns in the same order as dt1; a field added to one table needs the same
            // change in the other and in both row loops.
            System.Data.DataTable dt2 = new System.Data.DataTable();
            dt2.Columns.Add(new DataColumn("DI", typeof(string)));
            dt2.Columns.Add(new DataColumn("UDI码", typeof(string)));
            dt2.Columns.Add(new DataColumn("生产批次", typeof(string)));
            dt2.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(string)));
            dt2.Columns.Add(new DataColumn("生产日期", typeof(string)));
            dt2.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));
            dt2.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));
            dt2.Columns.Add(new DataColumn("生产日期(年月日)", typeof(string)));
            dt2.Columns.Add(new DataColumn("失效日期", typeof(string)));
            dt2.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));
            dt2.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));
            dt2.Columns.Add(new DataColumn("失效日期(年月日)", typeof(string)));
            dt2.Columns.Add(new DataColumn("序列号", typeof(string)));
            dt2.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));
            dt2.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(string)));
            dt2.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(string)));
            dt2.Columns.Add(new DataColumn("灭菌日期(yyyyMMdd)", typeof(string)));
            dt2.Columns.Add(new DataColumn("灭菌批号", typeof(string)));
            dt2.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));
            dt2.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));
            dt2.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
            dt2.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));
            dt2.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));
            dt2.Columns.Add(new DataColumn("产品名称", typeof(string)));
            dt2.Columns.Add(new DataColumn("规格型号", typeof(string)));
            dt2.Columns.Add(new DataColumn("注册证编号", typeof(string)));
            dt2.Columns.Add(new DataColumn("包装数量", typeof(string)));
            dt2.Columns.Add(new DataColumn("拓展信息1", typeof(string)));
            dt2.Columns.Add(new DataColumn("商品条码", typeof(string)));
            dt2.Columns.Add(new DataColumn("生产日期(特殊)", typeof(string)));
            dt2.Columns.Add(new DataColumn("内盒序列号", typeof(string)));
            dt2.Columns.Add(new DataColumn("DI自定义1", typeof(string)));
            dt2.Columns.Add(new DataColumn("DI自定义2", typeof(string)));
            dt2.Columns.Add(new DataColumn("DI自定义3", typeof(string)));
            dt2.Columns.Add(new DataColumn("DI自定义4", typeof(string)));
            dt2.Columns.Add(new DataColumn("DI自定义5", typeof(string)));
            dt2.Columns.Add(new DataColumn("DI自定义6", typeof(string)));
            dt2.Columns.Add(new DataColumn("DI自定义7", typeof(string)));
            dt2.Columns.Add(new DataColumn("DI自定义8", typeof(string)));
            dt2.Columns.Add(new DataColumn("DI自定义9", typeof(string)));
            dt2.Columns.Add(new DataColumn("DI自定义10", typeof(string)));
            dt2.Columns.Add(new DataColumn("PI", typeof(string)));
            dt2.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));

            // User attributes decide whether the registration number and package quantity are
            // filled in; without "Y" those fields are empty strings on both labels.
            bool hasZCZBH = AttributeModule.GetUserAttrValue("打印权限", "注册证编号") == "Y";
            bool hasBZ = AttributeModule.GetUserAttrValue("打印权限", "包装数量") == "Y";
            // 解析整块数据
            var CPMCTYMC = CYVEZO.Utilities.AnalysisUDI.GetUDIInfo(udiInfo1.udi_udi_sc_detail_01, "CPMCTYMC");
            var GGXH = CYVEZO.Utilities.AnalysisUDI.GetUDIInfo(udiInfo1.udi_udi_sc_detail_01, "GGXH");
            var ZCZBH = hasZCZBH ? CYVEZO.Utilities.AnalysisUDI.GetUDIInfo(udiInfo1.udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
            var BZ = hasBZ ? CYVEZO.Utilities.AnalysisUDI.GetUDIInfo(udiInfo1.udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";
            var BZ2 = hasBZ && udiInfo2 != null ? CYVEZO.Utilities.AnalysisUDI.GetUDIInfo(udiInfo2.udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";
            // Optional custom fields keyed by the inner DI; with no di_ex row, all ten DI自定义
            // columns are empty strings.
            var di_ex = db.Queryable<di_ex>().Where(it => it.di == udiInfo1.udi_udi_sc_detail_01).First();
            var diex1 = di_ex?.diex1 ?? "";
            var diex2 = di_ex?.diex2 ?? "";
            var diex3 = di_ex?.diex3 ?? "";
            var diex4 = di_ex?.diex4 ?? "";
            var diex5 = di_ex?.diex5 ?? "";
            var diex6 = di_ex?.diex6 ?? "";
            var diex7 = di_ex?.diex7 ?? "";
            var diex8 = di_ex?.diex8 ?? "";
            var diex9 = di_ex?.diex9 ?? "";
            var diex10 = di_ex?.diex10 ?? "";
            for (int i = 0; i < udiInfos1.Count; i++)
            {
                DataRow dr = dt1.NewRow();
                // The DI gets its "(01)" prefix; for example "12345678901234" becomes
                // "(01)12345678901234", and an empty DI stays empty.
                dr["DI"] = udiInfos1[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + udiInfos1[i].udi_udi_sc_detail_01;
                dr["UDI码"] = udiInfos1[i].udi_udi_sc_detail_udi.Replace("\u001d", "#");
                // Only null gives an empty batch; an empty string still gets the bare prefix
                // "(10)". The field without a prefix is copied as stored, null included.
                dr["生产批次"] = udiInfos1[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + udiInfos1[i].udi_udi_sc_detail_10;
                dr["生产批次(无标识符)"] = udiInfos1[i].udi_udi_sc_detail_10;
                // The short form is "(11)" followed by yyMMdd. Like it, the formatted dates below
                // stay empty when the date is missing.
                dr["生产日期"] = udiInfos1[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : "(11)" + Convert.ToDateTime(udiInfos1[i].udi_udi_sc_detail_11).ToString("yyMMdd");
                dr["生产日期(yyyy.MM.dd)"] = udiInfos1[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udiInfos1[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                dr["生产日期(yyyy-MM-dd)"] = udiInfos1[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udiInfos1[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                dr["生产日期(年月日)"] = udiInfos1[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udiInfos1[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
                // The expiry date is treated like the production date: "(17)" plus yyMMdd, or
                // empty when the date is missing.
                dr["失效日期"] = udiInfos1[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : "(17)" + Convert.ToDateTime(udiInfos1[i].udi_udi_sc_detail_17).ToString("yyMMdd");
                dr["失效日期(yyyy.MM.dd)"] = udiInfos1[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udiInfos1[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                dr["失效日期(yyyy-MM-dd)"] = udiInfos1[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udiInfos1[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                dr["失效日期(年月日)"] = udiInfos1[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udiInfos1[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                // As with the batch, only null leaves the serial empty; otherwise it is prefixed
                // with "(21)".
                dr["序列号"] = udiInfos1[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + udiInfos1[i].udi_udi_sc_detail_21;
                dr["序列号(无标识符)"] = udiInfos1[i].udi_udi_sc_detail_21;
                // These eight-digit forms skip the empty check; Convert.ToDateTime turns a null
                // value into DateTime.MinValue, so a missing date prints as the minimum date
                // rather than an empty string.
                dr["生产日期(yyyyMMdd)"] = Convert.ToDateTime(udiInfos1[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                dr["失效日期(yyyyMMdd)"] = Convert.ToDateTime(udiInfos1[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                // The sterilization date and lot come from the batch header row, so every label in
                // the batch shows the same values.
                dr["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(udiInfo.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                dr["灭菌批号"] = udiInfo.udi_udi_sc_mjph;
                // Each call passes the full stored UDI and an identifier string; the result fills
                // the column named with that same number.
                dr["项目数量(30)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(udiInfos1[i].udi_udi_sc_detail_udi, "30");
                dr["软件版本号(8012)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(udiInfos1[i].udi_udi_sc_detail_udi, "8012");
                dr["公司内部信息(91)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(udiInfos1[i].udi_udi_sc_detail_udi, "91");
                dr["公司内部信息(92)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(udiInfos1[i].udi_udi_sc_detail_udi, "92");
                dr["UDI信息(240)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(udiInfos1[i].udi_udi_sc_detail_udi, "240");
                dr["产品名称"] = CPMCTYMC;
                dr["规格型号"] = GGXH;
                dr["注册证编号"] = ZCZBH;
                dr["包装数量"] = BZ;
                // exdata_1 fills both the extension column and the product-barcode column, and
                // exdata_2 fills the special production-date column; null becomes an empty string.
                dr["拓展信息1"] = udiInfos1[i].exdata_1 ?? "";
                dr["商品条码"] = udiInfos1[i].exdata_1 ?? "";
                dr["生产日期(特殊)"] = udiInfos1[i].exdata_2 ?? "";
                dr["DI自定义1"] = diex1;
                dr["DI自定义2"] = diex2;
                dr["DI自定义3"] = diex3;
                dr["DI自定义4"] = diex4;
                dr["DI自定义5"] = diex5;
                dr["DI自定义6"] = diex6;
                dr["DI自定义7"] = diex7;
                dr["DI自定义8"] = diex8;
                dr["DI自定义9"] = diex9;
                dr["DI自定义10"] = diex10;
                // PI joins the already formatted production date, expiry date, batch and serial in
                // that order, so with all four present it reads
                // "(11)yyMMdd(17)yyMMdd(10)LOT1(21)SN1", and a missing part simply drops out.
                dr["PI"] = dr["生产日期"].ToString() + dr["失效日期"].ToString() + dr["生产批次"].ToString() + dr["序列号"].ToString();
                // Keeps the text before the first GS character; a UDI with no GS is kept whole.
                dr["UDI码(无序列号)"] = udiInfos1[i].udi_udi_sc_detail_udi.Split('\u001d')[0];
                dt1.Rows.Add(dr);
            }
            // The outer DI's custom fields are looked up only when an outer row was found;
            // otherwise all ten stay empty strings.
            var di_ex2 = udiInfo2 == null ? null : db.Queryable<di_ex>().Where(it => it.di == udiInfo2.udi_udi_sc_detail_01).First();
            var diex21 = di_ex2?.diex1 ?? "";
            var diex22 = di_ex2?.diex2 ?? "";
            var diex23 = di_ex2?.diex3 ?? "";
            var diex24 = di_ex2?.diex4 ?? "";
            var diex25 = di_ex2?.diex5 ?? "";
            var diex26 = di_ex2?.diex6 ?? "";
            var diex27 = di_ex2?.diex7 ?? "";
            var diex28 = di_ex2?.diex8 ?? "";
            var diex29 = di_ex2?.diex9 ?? "";
            var diex210 = di_ex2?.diex10 ?? "";
            // With no outer row udiInfos2 is empty, so dt2 has no rows and the outer report
            // renders no data.
            for (int i = 0; i < udiInfos2.Count; i++)
            {
                DataRow dr = dt2.NewRow();
                dr["DI"] = udiInfos2[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + udiInfos2[i].udi_udi_sc_detail_01;
                dr["UDI码"] = udiInfos2[i].udi_udi_sc_detail_udi.Replace("\u001d", "#");
                dr["生产批次"] = udiInfos2[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + udiInfos2[i].udi_udi_sc_detail_10;
                dr["生产批次(无标识符)"] = udiInfos2[i].udi_udi_sc_detail_10;
                dr["生产日期"] = udiInfos2[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : "(11)" + Convert.ToDateTime(udiInfos2[i].udi_udi_sc_detail_11).ToString("yyMMdd");
                dr["生产日期(yyyy.MM.dd)"] = udiInfos2[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udiInfos2[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                dr["生产日期(yyyy-MM-dd)"] = udiInfos2[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udiInfos2[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                dr["生产日期(年月日)"] = udiInfos2[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udiInfos2[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
                dr["失效日期"] = udiInfos2[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : "(17)" + Convert.ToDateTime(udiInfos2[i].udi_udi_sc_detail_17).ToString("yyMMdd");
                dr["失效日期(yyyy.MM.dd)"] = udiInfos2[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udiInfos2[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                dr["失效日期(yyyy-MM-dd)"] = udiInfos2[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udiInfos2[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                dr["失效日期(年月日)"] = udiInfos2[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udiInfos2[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                dr["序列号"] = udiInfos2[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + udiInfos2[i].udi_udi_sc_detail_21;
                dr["序列号(无标识符)"] = udiInfos2[i].udi_udi_sc_detail_21;
                dr["生产日期(yyyyMMdd)"] = Convert.ToDateTime(udiInfos2[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                dr["失效日期(yyyyMMdd)"] = Convert.ToDateTime(udiInfos2[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                dr["灭菌日期(yyyyMMdd)"] = Convert.ToDateTime(udiInfo.udi_udi_sc_mjrq).ToString("yyyyMMdd");
                dr["灭菌批号"] = udiInfo.udi_udi_sc_mjph;
                dr["项目数量(30)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(udiInfos2[i].udi_udi_sc_detail_udi, "30");
                dr["软件版本号(8012)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(udiInfos2[i].udi_udi_sc_detail_udi, "8012");
                dr["公司内部信息(91)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(udiInfos2[i].udi_udi_sc_detail_udi, "91");
                dr["公司内部信息(92)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(udiInfos2[i].udi_udi_sc_detail_udi, "92");
                dr["UDI信息(240)"] = CYVEZO.Utilities.AnalysisUDI.GetUDIExtStringPart(udiInfos2[i].udi_udi_sc_detail_udi, "240");
                dr["产品名称"] = CPMCTYMC;
                dr["规格型号"] = GGXH;
                dr["注册证编号"] = ZCZBH;
                // The outer label takes its own package quantity BZ2, while name, specification
                // and registration number repeat the inner label's values.
                dr["包装数量"] = BZ2;
                dr["拓展信息1"] = udiInfos2[i].exdata_1 ?? "";
                dr["商品条码"] = udiInfos2[i].exdata_1 ?? "";
                dr["生产日期(特殊)"] = udiInfos2[i].exdata_2 ?? "";
                dr["DI自定义1"] = diex21;
                dr["DI自定义2"] = diex22;
                dr["DI自定义3"] = diex23;
                dr["DI自定义4"] = diex24;
                dr["DI自定义5"] = diex25;
                dr["DI自定义6"] = diex26;
                dr["DI自定义7"] = diex27;
                dr["DI自定义8"] = diex28;
                dr["DI自定义9"] = diex29;
                dr["DI自定义10"] = diex210;
                dr["PI"] = dr["生产日期"].ToString() + dr["失效日期"].ToString() + dr["生产批次"].ToString() + dr["序列号"].ToString();
                dr["UDI码(无序列号)"] = udiInfos2[i].udi_udi_sc_detail_udi.Split('\u001d')[0];
                dt2.Rows.Add(dr);
            }
            // Both reports are rendered in every mode, including previews, which then build their
            // own view from the stream and table.
            xtraReport.DataSource = dt1;
            xtraReport.CreateDocument();
            // Stops the printing system from showing its margin warning when a label layout's
            // margins fall outside the printable area.
            xtraReport.PrintingSystem.ShowMarginsWarning = false; //去除边距警告

            xtraReport2.DataSource = dt2;
            xtraReport2.CreateDocument();
            xtraReport2.PrintingSystem.ShowMarginsWarning = false; //去除边距警告

            // Mode 0 prints the inner then the outer label on the same printer, one copy each,
            // then updates both rows and writes one log row per label.
            if (mode == 0)
            {
                //内盒打印
                ReportPrintTool pt = new ReportPrintTool(xtraReport);
                pt.PrinterSettings.Copies = 1;
                pt.PrinterSettings.PrinterName = cbPrinter.Text;
                // Print runs on a thread-pool thread and the task is not awaited, so the counter
                // update and log below run at once, whatever the print outcome.
                var task = Task.Run(() =>
                {
                    pt.Print();
                });
                //外箱打印
                ReportPrintTool pt2 = new ReportPrintTool(xtraReport2);
                pt2.PrinterSettings.Copies = 1;
                pt2.PrinterSettings.PrinterName = cbPrinter.Text;
                var task2 = Task.Run(() =>
                {
                    pt2.Print();
                });
                //更新条码补打次数
                udiInfo1.udi_udi_sc_detail_reprint_count += 1;
                udiInfo2.udi_udi_sc_detail_reprint_count += 1;
                db.Updateable(udiInfo1).ExecuteCommand();
                db.Updateable(udiInfo2).ExecuteCommand();

                // The log detail is "UDI" followed by the full stored UDI, and page_name is the
                // form title; mode 0 writes one such row for each label.
                string op_Name = "UDI" + udiInfo1.udi_udi_sc_detail_udi;
                string id = CYVEZO.Utilities.AttributeModule.getDiskId();
                db.Insertable(new udi_log()
                {
                    op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                    op_time = DateTime.Now,
                    page_name = this.Text,
                    disk_id = id,
                    detail = op_Name
                }).ExecuteCommand();
                string op_Name2 = "UDI" + udiInfo2.udi_udi_sc_detail_udi;
                string id2 = CYVEZO.Utilities.AttributeModule.getDiskId();
                db.Insertable(new udi_log()
                {
                    op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                    op_time = DateTime.Now,
                    page_name = this.Text,
                    disk_id = id2,
                    detail = op_Name2
                }).ExecuteCommand();
            }
            // Mode 1 prints only the inner report, then adds one to the inner row's reprint count
            // and logs that UDI.
            if (mode == 1)
            {
                ReportPrintTool pt = new ReportPrintTool(xtraReport);
                pt.PrinterSettings.Copies = 1;
                pt.PrinterSettings.PrinterName = cbPrinter.Text;
                var task = Task.Run(() =>
                {
                    pt.Print();
                });
                //更新条码补打次数
                udiInfo1.udi_udi_sc_detail_reprint_count += 1;
                db.Updateable(udiInfo1).ExecuteCommand();
                string op_Name = "UDI" + udiInfo1.udi_udi_sc_detail_udi;
                string id = CYVEZO.Utilities.AttributeModule.getDiskId();
                db.Insertable(new udi_log()
                {
                    op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                    op_time = DateTime.Now,
                    page_name = this.Text,
                    disk_id = id,
                    detail = op_Name
                }).ExecuteCommand();
            }
            // Mode 2 prints only the outer report and updates and logs only the outer row.
            if (mode == 2)
            {
                //外箱打印
                ReportPrintTool pt2 = new ReportPrintTool(xtraReport2);
                pt2.PrinterSettings.Copies = 1;
                pt2.PrinterSettings.PrinterName = cbPrinter.Text;
                var task2 = Task.Run(() =>
                {
                    pt2.Print();
                });
                //更新条码补打次数
                udiInfo2.udi_udi_sc_detail_reprint_count += 1;
                db.Updateable(udiInfo2).ExecuteCommand();
                string op_Name = "UDI" + udiInfo2.udi_udi_sc_detail_udi;
                string id = CYVEZO.Utilities.AttributeModule.getDiskId();
                db.Insertable(new udi_log()
                {
                    op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                    op_time = DateTime.Now,
                    page_name = this.Text,
                    disk_id = id,
                    detail = op_Name
                }).ExecuteCommand();
            }
            // The previous preview is removed from pnlLabel, then bar_preview is hosted as a
            // non-top-level child form that fills the panel, given the layout stream and dt1.
            if (mode == 3)
            {
                //预览
                pnlLabel.Controls.Clear();
                bar_preview f1 = new bar_preview(MyStream, dt1);
                f1.TopLevel = false;
                f1.Dock = DockStyle.Fill;
                f1.Parent = pnlLabel;
                f1.Show();
            }

            // Same as mode 3 with the outer layout stream and dt2.
            if (mode == 4)
            {
                //预览
                pnlLabel.Controls.Clear();
                bar_preview f1 = new bar_preview(MyStream2, dt2);
                f1.TopLevel = false;
                f1.Dock = DockStyle.Fill;
                f1.Parent = pnlLabel;
                // This preview is disabled, so the user cannot interact with it; the mode 3
                // preview stays enabled.
                f1.Enabled = false;
                f1.Show();
            }
        }

        /// <summary>
        /// Clearing first means a value that is not a grid row leaves the picker blank. The name
        /// set here is what Print uses to fetch the template layout, and what the buttons check
        /// before calling it.
        /// </summary>
        private void cdgvModule1_ValueChanged(object sender, object value)
        {
            cdgvModule1.Text = "";

            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dr = (DataGridViewRow)value;
                cdgvModule1.Text = dr.Cells["名称"].Value.ToString();
            }
        }

        /// <summary>
        /// Same as cdgvModule1_ValueChanged, for the outer template name that Print uses to fetch
        /// the outer layout.
        /// </summary>
        private void cdgvModule2_ValueChanged(object sender, object value)
        {
            cdgvModule2.Text = "";

            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dr = (DataGridViewRow)value;
                cdgvModule2.Text = dr.Cells["名称"].Value.ToString();
            }
        }

        /// <summary>
        /// The port is closed and disposed only when Open() returns true at closing time; otherwise
        /// it is left as it is.
        /// </summary>
        private void UDI_SN_PRINT_FormClosing(object sender, FormClosingEventArgs e)
        {
            //关闭窗体串口
            if (scannerUtility != null && scannerUtility.Open())
            {
                scannerUtility.Close();
                scannerUtility.serialPort.Dispose();
            }
        }

        /// <summary>
        /// Sends a fixed string through ProcessReceivedData as if it had been scanned, without
        /// using the port; the button is hidden in Load for any user other than "tester".
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            ProcessReceivedData("00000000001");
        }
    }
}
