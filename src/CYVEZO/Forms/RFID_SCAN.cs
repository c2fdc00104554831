/*
 * Connects to the RFID reader named in configuration, runs background inventory and prints one
 * label for each newly seen tag. Reader events are moved to the UI thread, where ShowTags decodes
 * each tag's EPC hex to ASCII as the UDI, counts repeat sightings in a grid and calls Print on a
 * first sighting. Print loads the UDI's production rows, fills the report template the user chose,
 * prints it, then raises the stored reprint count and writes a log row. Read errors go to
 * TryResumeReading, which rebuilds the reader through OpenReader and restarts reading. OpenReader
 * must succeed in Load before Start can call StartReading.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using HZH_Controls;
using ModuleTech;
using Newtonsoft.Json.Linq;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Sunny.UI;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;
using ObjectsComparer;

namespace CYVEZO.Forms
{
    public class RFID_SCAN : UIForm
    {
        private UIPanel pnlMid;
        private UIDataGridView udv1;
        private UILabel lblUDI;
        private UITextBox txtUDI;
        private UILabel lblBarcode;
        private UITextBox txtBarcode;
        private UISymbolButton btnStart;
        private UISymbolButton btnStop;
        private UIComboDataGridView cbModule;
        private UILabel lblModule;
        private UILabel lblPrinter;
        private UIComboBox cbPrinter;
        /// <summary>
        /// The three grid columns bind through DataPropertyName to the RFID标签 properties of the
        /// same name; Load turns AutoGenerateColumns off, so barcode gets no column.
        /// </summary>
        private DataGridViewTextBoxColumn 序号;
        private DataGridViewTextBoxColumn UDI;
        private DataGridViewTextBoxColumn 扫码次数;
        #region builder和reader成员变量
        /// <summary>
        /// One client serves every query in the form, and with IsAutoCloseConnection each call
        /// opens and closes its own connection. The connection string is read when the form is
        /// constructed, so a missing key throws NullReferenceException from ToString before Load
        /// runs.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true,
        });  //用来处理事务多表查询和复杂的操作

        #region 成员变量
        /// <summary>
        /// Stays null until OpenReader succeeds; every reconnect replaces it with a new instance,
        /// so code must read rdr again rather than keep a copy.
        /// </summary>
        ModuleTech.Reader rdr = null;
        ReaderExceptionChecker rechecker = new ReaderExceptionChecker(3, 60); //读写器异常检测，如果一分钟内有三次异常则不再尝试恢复
        /// <summary>
        /// The four print-right flags are read once in Load and used by Print to decide which
        /// product fields to fill; a changed right takes effect only after the window is reopened.
        /// </summary>
        bool b_CPMCTYMC = false;
        bool b_GGXH = false;
        bool b_ZCZBHHZBAPZBH = false;
        bool b_BZNHXYJCPBSSL = false;
        /// <summary>
        /// Holds one entry per distinct decoded UDI, in order of first sighting; it is touched only
        /// from ShowTags on the UI thread and is never cleared while the window stays open.
        /// </summary>
        List<RFID标签> RFID标签列表 = new List<RFID标签>();
        /// <summary>
        /// Reset before each Print call and set right after the print job is sent, so ShowTags can
        /// tell whether an exception came before or after the label went out.
        /// </summary>
        bool printed = false;
        #endregion
        #endregion
        private IContainer components = null;
        #region 构造函数
        /// <summary>
        /// Load and FormClosing are wired here; InitializeComponent wires only the two button
        /// clicks and the template combo's ValueChanged.
        /// </summary>
        public RFID_SCAN()
        {
            InitializeComponent();
            Load += new EventHandler(RFID_SCAN_Load);
            FormClosing += new FormClosingEventHandler(RFID_SCAN_FormClosing);
        }
        #endregion
        #region 加载
        /// <summary>
        /// Sets the print rights, fills the template and printer pickers, then opens the reader; if
        /// the reader cannot be opened the window closes, so the buttons are only set up once a
        /// reader exists.
        /// </summary>
        private void RFID_SCAN_Load(object sender, EventArgs e)
        {
            string userName = ConfigurationManager.AppSettings["UserName"].ToString();
            //当前用户产品名称
            b_CPMCTYMC = AttributeModule.GetUserAttrValue("打印权限", "产品名称") == "Y";
            //当前用户规格型号
            b_GGXH = AttributeModule.GetUserAttrValue("打印权限", "规格型号") == "Y" || AttributeModule.GetCompanyAttrValue("功能权限", "规格型号") == "Y";
            //当前用户注册证编号
            b_ZCZBHHZBAPZBH = AttributeModule.GetUserAttrValue("打印权限", "注册证编号") == "Y";
            //当前用户包装数量
            b_BZNHXYJCPBSSL = AttributeModule.GetUserAttrValue("打印权限", "包装数量") == "Y";

            // Without this the grid would also add a column for barcode, the one RFID标签 property
            // the designer columns do not bind.
            udv1.AutoGenerateColumns = false;
            DataTable dtModule = new DataTable();

            dtModule.Columns.Add("DName");
            dtModule.Columns.Add("createTime");
            dtModule.Columns.Add("updateTime");

            // When the company requires template review, only templates whose shstus is "已审核" are
            // offered; otherwise every template is listed. Both queries keep only the name and the
            // two timestamps.
            if (AttributeModule.GetCompanyAttrValue("功能权限", "打印模版审核") == "Y")
                dtModule = db.Queryable<Entitys.dtemplate>()
                    .Where(it => it.shstus == "已审核")
                    .Select(it => new { it.DName, it.createTime, it.updateTime })
                    .ToDataTable();
            else
                dtModule = db.Queryable<Entitys.dtemplate>()
                    .Select(it => new { it.DName, it.createTime, it.updateTime })
                    .ToDataTable();

            // cbModule_ValueChanged reads the chosen row by the key "名称", so the caption given
            // here and that lookup must stay in step.
            cbModule.DataGridView.Init();
            cbModule.ItemSize = new Size(600, 240);
            cbModule.DataGridView.AddColumn("名称", "DName", 100, DataGridViewContentAlignment.MiddleCenter);
            cbModule.DataGridView.AddColumn("创建时间", "createTime", 100, DataGridViewContentAlignment.MiddleCenter);
            cbModule.DataGridView.AddColumn("更新时间", "updateTime", 100, DataGridViewContentAlignment.MiddleCenter);

            cbModule.DataGridView.ReadOnly = true;
            cbModule.ShowFilter = true;
            cbModule.DataGridView.DataSource = dtModule;
            // Typing in the drop-down filters rows on DName, the same template name that Print
            // later matches exactly.
            cbModule.FilterColumnName = "DName";

            // The printer list starts with one empty entry followed by every installed printer,
            // and the name from PrintPortName is then preselected.
            cbPrinter.Items.Add("");
            foreach (String sPrintName in PrinterSettings.InstalledPrinters)
                cbPrinter.Items.Add(sPrintName);

            //绑定用户的设置
            cbPrinter.Text = System.Configuration.ConfigurationManager.AppSettings["PrintPortName"].ToString();

            // OpenReader throws on any connection or parameter failure; the buttons are set only
            // after it returns, leaving Start enabled and Stop disabled.
            try
            {
                OpenReader();
                btnStart.Enabled = true;
                btnStop.Enabled = false;
            }
            catch (Exception ex)
            {
                ShowErrorDialog("连接读写器失败:" + ex.ToString());
                // Closing from inside Load ends the window before the user can press Start.
                Close();
                return;
            }
        }
        #endregion
        #region RFID处理
        /// <summary>
        /// Matches the signature of ShowTags so a tag batch can be passed through BeginInvoke.
        /// </summary>
        private delegate void UpdateTagsRead(TagReadData[] tags);
        /// <summary>
        /// Runs on the UI thread once per batch and handles tags in order, so a UDI that appears
        /// twice in one batch is added and printed for its first copy, and its second copy raises
        /// 扫码次数 to 2.
        /// </summary>
        private void ShowTags(TagReadData[] tags)
        {
            foreach (var tag in tags)
            {
                // The EPC hex is decoded to ASCII and used as the UDI key; the raw hex is kept
                // separately as barcode for display.
                string UDI = HexConverter.HexToString(tag.EPCString);
                // Tags are matched by decoded UDI, so a tag seen again only bumps its scan count
                // and is never printed twice while this window stays open.
                RFID标签 找到的标签 = RFID标签列表.Find(x => x.UDI == UDI);
                // 序号 is Count + 1 at the moment of adding, so rows are numbered 1, 2, 3 in order
                // of first sighting; removing a tag after a failed print lowers Count again.
                if (找到的标签 == null)
                {
                    ShowInfoTip("检测到新的标签", 1000, true);
                    找到的标签 = new RFID标签()
                    {
                        序号 = RFID标签列表.Count + 1,
                        UDI = UDI,
                        扫码次数 = 1,
                        barcode = tag.EPCString
                    };
                    RFID标签列表.Add(找到的标签);
                    // txtUDI must be set before Print is called, because Print reads the UDI from
                    // txtUDI.Text rather than from the tag.
                    txtUDI.Text = UDI;
                    txtBarcode.Text = tag.EPCString;
                    // Print runs only for a tag's first sighting and runs on the UI thread, so the
                    // database queries and the print job block further tag updates until they
                    // finish.
                    try
                    {
                        printed = false;
                        Print();
                    }
                    catch (Exception ex)
                    {
                        // A tag whose label came out stays listed, so it is not printed twice.
                        if (!printed) RFID标签列表.Remove(找到的标签);
                        ShowErrorTip("打印失败:" + ex.Message);
                    }
                }
                else
                {
                    // A repeat only raises the count and never prints again, even when the first
                    // print threw after the label was sent.
                    找到的标签.扫码次数 += 1;
                }
                // The list is rebound by setting DataSource to null first, so the grid picks up
                // the new row or the changed count; a plain List raises no change notifications.
                udv1.DataSource = null;
                udv1.DataSource = RFID标签列表;
            }
        }

        #region 读写器异常和异常处理
        private delegate void UpdateUi(string tip);
        /// <summary>
        /// Runs on the UI thread after recovery has given up; it re-enables Start so the user can
        /// try again, and it does not reopen the reader itself.
        /// </summary>
        private void OnResumeFailed(string tip)
        {
            btnStart.Enabled = true;
            btnStop.Enabled = false;
            ShowErrorDialog(tip);
        }

        /// <summary>
        /// Only hands the batch over; wrapping the array in an object[] keeps it a single argument
        /// to ShowTags instead of spreading it as the params list.
        /// </summary>
        private void OnTagsRead(object sender, Reader.TagsReadEventArgs tagsArgs)
        {
            Reader r = (Reader)sender;
            // Reader events arrive off the UI thread, so tag handling is marshalled with
            // BeginInvoke; the reader thread does not wait for the UI.
            BeginInvoke(new UpdateTagsRead(ShowTags), new Object[] { tagsArgs.Tags });
        }

        /// <summary>
        /// Runs on the reader's event thread, so UI work goes through BeginInvoke and the waits
        /// between retries do not freeze the window.
        /// </summary>
        private void TryResumeReading(object sender, Reader.ReadExceptionEventArgs expArgs)
        {
            Reader r = (Reader)sender;
            Debug.WriteLine(r.Address + "--异常信息:" + expArgs.ReaderException.ToString());
            // Once the checker trips, the handler reports the failure and stops trying, leaving
            // the reader idle until Start is pressed again.
            if (rechecker.IsTrigger())
            {
                // BeginInvoke is needed because this handler is off the UI thread; once this path
                // is taken the reader is not reopened.
                BeginInvoke(new UpdateUi(OnResumeFailed), "读写器异常太过频繁,错误信息:" + expArgs.ReaderException.ToString());
                return;
            }
            // The error is counted before the retries, so one exception counts once however many
            // reconnect attempts follow.
            rechecker.AddErr();  //产生一次读写器异常
            // Up to five reconnects are tried, 4 seconds apart, so a failing reader can block this
            // handler for about 16 seconds before the failure is shown.
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    // OpenReader disconnects and replaces rdr and attaches fresh handlers, so
                    // reading must be restarted on the new instance.
                    OpenReader();
                    rdr.StartReading();
                    return;
                }
                catch (Exception ex)
                {
                    // Only the last attempt reports; earlier failures are swallowed and followed
                    // by the wait.
                    if (i == 4)
                    {
                        Debug.WriteLine("重连读写器恢复盘存失败:" + ex.ToString());
                        BeginInvoke(new UpdateUi(OnResumeFailed), "重连读写器恢复盘存失败:" + ex.ToString());
                        return;
                    }
                }
                // Reached only after a failed attempt other than the last, so the final failure is
                // reported without a further wait.
                Thread.Sleep(4000);
            }
        }
        #endregion
        #endregion

        #region 读写器操作
        /// <summary>
        /// Builds a new reader connection and configures it in a fixed order: antenna power, then
        /// the read plan, then background-read options, and finally the two event handlers. Any
        /// failure throws to the caller, Load or TryResumeReading, which decides whether to close
        /// the window or retry.
        /// </summary>
        private void OpenReader()
        {
            // A reader left from an earlier open is disconnected first, so only one connection and
            // one set of event handlers stay live.
            if (rdr != null)
            {
                rdr.Disconnect();
                rdr = null;
            }

            int antCnt = 1;

            // The address comes from rfid_reader_address; a missing key throws
            // NullReferenceException here, which Load reports as a reader connection failure.
            String readerAddress = ConfigurationManager.AppSettings["rfid_reader_address"].ToString();
            // One antenna is passed to Create; antCnt must agree with the power table below and
            // the ants array in the read plan.
            rdr = Reader.Create(readerAddress, ModuleTech.Region.UNSPEC, (byte)antCnt);
            // 获取最大发射功率
            int maxPower = (int)rdr.ParamGet("RfPowerMax");
            // The queried maximum is overwritten with a fixed value, so every antenna gets this
            // power whatever the reader reports.
            maxPower = 1200;

            //configure antenna power
            AntPower[] aPower = new AntPower[antCnt];
            for (int i = 0; i < antCnt; i++)
            {
                // Antenna ids are 1-based; with antCnt = 1 only antenna 1 is set, matching the
                // ants array in the read plan.
                aPower[i].AntId = (byte)(i + 1);
                aPower[i].ReadPower = (ushort)maxPower;
                aPower[i].WritePower = (ushort)maxPower;
            }
            // aPower holds antCnt entries, one for each antenna id set in the loop.
            rdr.ParamSet("AntPowerConf", aPower);

            int[] ants ={ 1 };
            // The read plan covers GEN2 tags on antenna 1 only.
            rdr.ParamSet("ReadPlan", new SimpleReadPlan(TagProtocol.GEN2, ants));

            BackReadOption backReadOption = new BackReadOption();
            BackReadOption.FastReadTagMetaData mtMetadata = new BackReadOption.FastReadTagMetaData();
            backReadOption.IsFastRead = false;
            // Read duration grows with the number of antennas, 200 per antenna; one antenna gives
            // 200.
            backReadOption.ReadDuration = (ushort)(200 * ants.Length);
            backReadOption.ReadInterval = 0;
            backReadOption.FRTMetadata = mtMetadata;
            rdr.ParamSet("BackReadOption", backReadOption);

            // The handlers are attached to each new instance, which is why rebuilding through
            // OpenReader keeps both tag delivery and error recovery working.
            rdr.ReadException += new EventHandler<Reader.ReadExceptionEventArgs>(TryResumeReading);
            rdr.TagsRead += new EventHandler<Reader.TagsReadEventArgs>(OnTagsRead);
        }
        #endregion

        /// <summary>
        /// Row model for the scanned-tag grid: one per distinct UDI, with its first-seen position,
        /// its scan count and the raw EPC hex.
        /// </summary>
        public class RFID标签
        {
            public int 序号 { get; set; }
            public string UDI { get; set; }
            public int 扫码次数 { get; set; }

            /// <summary>
            /// Raw EPC hex, shown in txtBarcode; no grid column binds it.
            /// </summary>
            public string barcode { get; set; }
        }

        public static class HexConverter
        {
            /// <summary>
            /// Each two hex characters become one byte, then ASCII text; "4142" gives "AB". An odd
            /// trailing character is dropped, a non-hex pair throws FormatException, and bytes
            /// above 0x7F become '?'.
            /// </summary>
            public static string HexToString(string hex)
            {
                // 步骤1: 处理输入（2字符十六进制 → 1字节）
                byte[] byteArray = new byte[hex.Length / 2];
                // An empty input gives a zero-length array, so the loop is skipped and the result
                // is an empty string; a null input throws on hex.Length.
                for (int i = 0; i < byteArray.Length; i++)
                {
                    byteArray[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
                }

                // 步骤2: 字节数组转ASCII字节 → 字符串
                return Encoding.ASCII.GetString(byteArray);
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void Print()
        {
            // Without a template nothing is printed, but the tag has already been added to the
            // list, so it will not print on a later scan either.
            if (cbModule.Text.IsNullOrEmpty())
            {
                ShowErrorTip("请选择打印模板！");
                return;
            }

            // The UDI comes from txtUDI, which ShowTags sets just before the call, not from a
            // parameter.
            string UDI = txtUDI.Text;
            // Every detail row with exactly this UDI is loaded, and each one becomes one row of
            // the report data.
            List<udi_udi_sc_detail> udi_Udi_Sc_DetailList = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == UDI).OrderBy(it => it.udi_udi_sc_detail_udi).ToList();

            // A UDI with no production record prints nothing and updates no count or log.
            if (udi_Udi_Sc_DetailList != null && udi_Udi_Sc_DetailList.Count > 0)
            {
                // First() throws if no template with the chosen name exists.
                Entitys.dtemplate template = db.Queryable<Entitys.dtemplate>().Where(it => it.DName == cbModule.Text).First();

                // template.data holds the saved report layout; the layout binds its fields by the
                // column names added below, so renaming a column breaks templates that use it.
                MemoryStream ms = new MemoryStream(template.data);
                XtraReport rpt = new XtraReport();
                rpt.LoadLayout(ms);
                // All 41 columns are strings, so dates and quantities reach the layout already
                // formatted.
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

                // Product name, model, registration number and package quantity are filled only
                // when the user has the matching print right, otherwise left empty; all come from
                // the first row's DI.
                string 产品名称 = b_CPMCTYMC ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";
                string 规格型号 = b_GGXH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
                string 注册证编号 = b_ZCZBHHZBAPZBH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
                string 包装数量 = b_BZNHXYJCPBSSL ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";
                // Computed once over all rows, then looked up per row for 内盒序列号.
                var list = AnalysisUDI.GetInboxSnList(udi_Udi_Sc_DetailList);
                // Extra DI fields come from the first row's DI; with no di_ex row they stay empty
                // strings.
                var data = db.Queryable<di_ex>().Where(it => it.di == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01).First();
                string DI自定义1 = data?.diex1 ?? "";
                string DI自定义2 = data?.diex2 ?? "";
                string DI自定义3 = data?.diex3 ?? "";
                string DI自定义4 = data?.diex4 ?? "";
                string DI自定义5 = data?.diex5 ?? "";
                string DI自定义6 = data?.diex6 ?? "";
                string DI自定义7 = data?.diex7 ?? "";
                string DI自定义8 = data?.diex8 ?? "";
                string DI自定义9 = data?.diex9 ?? "";
                string DI自定义10 = data?.diex10 ?? "";

                // Per-row values are formatted inside the loop; values taken from the first row,
                // such as the product fields and the DI extras, are repeated into every row.
                for (int i = 0; i < udi_Udi_Sc_DetailList.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    // Printed values carry their GS1 application identifier in brackets, such as
                    // (01) for DI and (10) for lot, while the "(无标识符)" columns hold the bare
                    // value.
                    dr["DI"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01;
                    // The GS separator, 0x1D, is shown as '#' so it is visible on the label.
                    dr["UDI码"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi.Replace(((char)0x1D).ToString(), "#");
                    // A null lot gives an empty bracketed value; lot "A1" gives "(10)A1".
                    dr["生产批次"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;
                    dr["生产批次(无标识符)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;
                    // The bracketed date uses yyMMdd; 2024-03-05 becomes "(11)240305".
                    dr["生产日期"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : "(11)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyMMdd");
                    // These formatted columns are left empty when the date is missing, like the
                    // bracketed and yyyyMMdd columns.
                    dr["生产日期(yyyy.MM.dd)"] = string.IsNullOrEmpty(Convert.ToString(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11)) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                    dr["生产日期(yyyy-MM-dd)"] = string.IsNullOrEmpty(Convert.ToString(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11)) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                    dr["生产日期(年月日)"] = string.IsNullOrEmpty(Convert.ToString(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11)) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
                    // The expiry columns mirror the production-date ones with identifier (17);
                    // 2026-03-04 gives "(17)260304".
                    dr["失效日期"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : "(17)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyMMdd");
                    dr["失效日期(yyyy.MM.dd)"] = string.IsNullOrEmpty(Convert.ToString(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17)) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                    dr["失效日期(yyyy-MM-dd)"] = string.IsNullOrEmpty(Convert.ToString(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17)) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                    dr["失效日期(年月日)"] = string.IsNullOrEmpty(Convert.ToString(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17)) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                    // The serial follows the same pattern with (21); serial "S9" gives "(21)S9".
                    dr["序列号"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;
                    dr["序列号(无标识符)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;
                    // Compact dates carry no identifier: 2024-03-05 gives "20240305".
                    dr["生产日期(yyyyMMdd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                    dr["失效日期(yyyyMMdd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                    // These parts are taken from the full UDI string by identifier 30, 8012, 91,
                    // 92 and 240, one column each.
                    dr["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "30");
                    dr["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "8012");
                    dr["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "91");
                    dr["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "92");
                    dr["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "240");
                    dr["产品名称"] = 产品名称;
                    dr["规格型号"] = 规格型号;
                    dr["注册证编号"] = 注册证编号;
                    dr["包装数量"] = 包装数量;
                    // 拓展信息1 and 商品条码 both take exdata_1, and 生产日期(特殊) takes exdata_2; a null value
                    // becomes an empty string.
                    dr["拓展信息1"] = (udi_Udi_Sc_DetailList[i].exdata_1 == null ? "" : udi_Udi_Sc_DetailList[i].exdata_1);
                    dr["商品条码"] = (udi_Udi_Sc_DetailList[i].exdata_1 == null ? "" : udi_Udi_Sc_DetailList[i].exdata_1);
                    dr["生产日期(特殊)"] = (udi_Udi_Sc_DetailList[i].exdata_2 == null ? "" : udi_Udi_Sc_DetailList[i].exdata_2);
                    // The inner-box serial is looked up for this row's UDI in the list built
                    // before the loop.
                    dr["内盒序列号"] = AnalysisUDI.GetInboxSn(list, udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi);
                    dr["DI自定义1"] = DI自定义1;
                    dr["DI自定义2"] = DI自定义2;
                    dr["DI自定义3"] = DI自定义3;
                    dr["DI自定义4"] = DI自定义4;
                    dr["DI自定义5"] = DI自定义5;
                    dr["DI自定义6"] = DI自定义6;
                    dr["DI自定义7"] = DI自定义7;
                    dr["DI自定义8"] = DI自定义8;
                    dr["DI自定义9"] = DI自定义9;
                    dr["DI自定义10"] = DI自定义10;
                    // PI joins the bracketed dates, lot and serial in this order; empty parts add
                    // nothing, e.g. "(11)240305(17)260304(10)A1".
                    dr["PI"] = dr["生产日期"].ToString() + dr["失效日期"].ToString() + dr["生产批次"].ToString() + dr["序列号"].ToString();
                    // The UDI without serial is the text before the first GS separator; a UDI
                    // without one is kept whole.
                    dr["UDI码(无序列号)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi.Split((char)0x1D)[0];

                    dt.Rows.Add(dr);
                }
                // The filled table becomes the report's data source, and CreateDocument renders
                // the pages before the print tool sends them.
                rpt.DataSource = dt;
                rpt.CreateDocument();
                // Margin warnings are suppressed so printing does not stop for a prompt on the
                // shop floor.
                rpt.PrintingSystem.ShowMarginsWarning = false;
                // The print tool sends the rendered document to the printer named below, one copy
                // per call.
                ReportPrintTool pt = new ReportPrintTool(rpt);
                // An empty printer name, the first list entry, leaves printer choice to the print
                // tool.
                pt.PrinterSettings.PrinterName = cbPrinter.Text;
                //打印份数
                pt.PrinterSettings.Copies = 1;
                //直接打印
                pt.Print();
                // Set after the print call returns and before any database write, so an exception
                // from the count update or the log insert no longer removes the tag in ShowTags.
                printed = true;
                DataTable dtudi_sc = new DataTable();
                // The row is read again by the first row's UDI, which equals the scanned UDI;
                // Rows[0] is expected to exist because the earlier query found at least one row.
                dtudi_sc = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_udi).ToDataTable();
                if (dtudi_sc != null)
                {
                    // A null or empty reprint count is treated as 0, so the first print stores 1.
                    if (dtudi_sc.Rows[0]["udi_udi_sc_detail_reprint_count"].IsEmpty() || dtudi_sc.Rows[0]["udi_udi_sc_detail_reprint_count"] == null)
                    {
                        // With the in-memory value fixed, the update below writes stored count + 1
                        // to every row with this UDI; a stored 2 becomes 3.
                        dtudi_sc.Rows[0]["udi_udi_sc_detail_reprint_count"] = 0;
                    }
                    // The count is read, incremented and written back in two separate statements,
                    // with no transaction.
                    db.Updateable<udi_udi_sc_detail>().SetColumns(it => new udi_udi_sc_detail { udi_udi_sc_detail_reprint_count = Convert.ToInt32(dtudi_sc.Rows[0]["udi_udi_sc_detail_reprint_count"]) + 1 }).Where(it => it.udi_udi_sc_detail_udi == UDI).ExecuteCommand();
                    DataTable dt2 = db.Queryable<udi_udi_sc_detail>().ToDataTable();
                    // The log detail is the UDI with a "UDI" prefix; UDI "ABC" gives "UDIABC".
                    var detail = "UDI" + UDI;
                    var disk_id = AttributeModule.getDiskId();
                    // Every print writes one audit row with the configured user name, the window
                    // title, the disk id and the UDI.
                    db.Insertable(new udi_log { op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(), op_time = DateTime.Now, page_name = this.Text, disk_id = disk_id, detail = detail }).ExecuteCommand();
                }
            }

        }

        #region 基础功能
        #region 开始盘存
        /// <summary>
        /// Reading can only start after OpenReader succeeded in Load; on failure the window closes.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                rdr.StartReading();
                // Start and Stop are kept mutually exclusive, and FormClosing reads
                // btnStop.Enabled as the sign that reading is running.
                btnStart.Enabled = false;
                btnStop.Enabled = true;
            }
            catch (Exception ex)
            {
                ShowErrorDialog("启动盘存失败:" + ex.ToString());
                Close();
            }
        }
        #endregion
        #region 暂停盘存
        /// <summary>
        /// Stops inventory without disconnecting, so Start can resume on the same reader; a failure
        /// closes the window.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                rdr.StopReading();
                btnStart.Enabled = true;
                btnStop.Enabled = false;
            }
            catch (Exception ex)
            {
                ShowErrorDialog("停止盘存失败:" + ex.ToString());
                Close();
            }
        }
        #endregion
        #region 窗口关闭
        /// <summary>
        /// Stops reading through btnStop_Click when Stop is enabled, then disconnects; if no reader
        /// was created, nothing is done.
        /// </summary>
        private void RFID_SCAN_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (rdr != null)
            {
                //停止盘存
                if (btnStop.Enabled)
                    btnStop_Click(null, null);
                rdr.Disconnect();
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Keeps cbModule.Text equal to the chosen template name, which Print uses both to check
        /// that a template is chosen and as the exact DName to load.
        /// </summary>
        private void cbModule_ValueChanged(object sender, object value)
        {
            // Text is cleared first, so a selection that is not a grid row leaves no template
            // chosen and Print refuses to run.
            cbModule.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow drr = (DataGridViewRow)value;
                // The cell is read by the key "名称" given to AddColumn in Load; a null cell value
                // would throw here.
                cbModule.Text = drr.Cells["名称"].Value.ToString();
            }
        }

        /// <summary>
        /// Disposes the designer components when present, then the base form; the reader is
        /// disconnected in FormClosing, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            pnlMid = new UIPanel();
            lblPrinter = new UILabel();
            cbPrinter = new UIComboBox();
            cbModule = new UIComboDataGridView();
            lblModule = new UILabel();
            btnStop = new UISymbolButton();
            btnStart = new UISymbolButton();
            txtBarcode = new UITextBox();
            lblBarcode = new UILabel();
            txtUDI = new UITextBox();
            lblUDI = new UILabel();
            udv1 = new UIDataGridView();
            序号 = new DataGridViewTextBoxColumn();
            UDI = new DataGridViewTextBoxColumn();
            扫码次数 = new DataGridViewTextBoxColumn();
            pnlMid.SuspendLayout();
            ((ISupportInitialize)udv1).BeginInit();
            SuspendLayout();
            // 
            // pnlMid
            // 
            pnlMid.Controls.Add(lblPrinter);
            pnlMid.Controls.Add(cbPrinter);
            pnlMid.Controls.Add(cbModule);
            pnlMid.Controls.Add(lblModule);
            pnlMid.Controls.Add(btnStop);
            pnlMid.Controls.Add(btnStart);
            pnlMid.Controls.Add(txtBarcode);
            pnlMid.Controls.Add(lblBarcode);
            pnlMid.Controls.Add(txtUDI);
            pnlMid.Controls.Add(lblUDI);
            pnlMid.Controls.Add(udv1);
            pnlMid.Dock = DockStyle.Fill;
            pnlMid.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            pnlMid.Location = new Point(0, 35);
            pnlMid.Margin = new Padding(4, 5, 4, 5);
            pnlMid.MinimumSize = new Size(1, 1);
            pnlMid.Name = "pnlMid";
            pnlMid.Size = new Size(1200, 765);
            pnlMid.TabIndex = 447;
            pnlMid.Text = null;
            pnlMid.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // lblPrinter
            // 
            lblPrinter.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lblPrinter.Location = new Point(520, 260);
            lblPrinter.Name = "lblPrinter";
            lblPrinter.Size = new Size(120, 30);
            lblPrinter.TabIndex = 482;
            lblPrinter.Text = "打印机";
            lblPrinter.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cbPrinter
            // 
            cbPrinter.DataSource = null;
            cbPrinter.DropDownStyle = UIDropDownStyle.DropDownList;
            cbPrinter.FillColor = Color.White;
            cbPrinter.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cbPrinter.Location = new Point(660, 260);
            cbPrinter.Margin = new Padding(4, 5, 4, 5);
            cbPrinter.MinimumSize = new Size(63, 0);
            cbPrinter.Name = "cbPrinter";
            cbPrinter.Padding = new Padding(0, 0, 30, 2);
            cbPrinter.Size = new Size(250, 30);
            cbPrinter.TabIndex = 483;
            cbPrinter.TextAlignment = ContentAlignment.MiddleLeft;
            cbPrinter.Watermark = "";
            // 
            // cbModule
            // 
            cbModule.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbModule.DropDownStyle = UIDropDownStyle.DropDownList;
            cbModule.FillColor = Color.White;
            cbModule.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cbModule.Location = new Point(660, 200);
            cbModule.Margin = new Padding(4, 5, 4, 5);
            cbModule.MinimumSize = new Size(63, 0);
            cbModule.Name = "cbModule";
            cbModule.Padding = new Padding(0, 0, 30, 2);
            cbModule.Size = new Size(250, 30);
            cbModule.TabIndex = 459;
            cbModule.TextAlignment = ContentAlignment.MiddleLeft;
            cbModule.Watermark = "";
            cbModule.ValueChanged += cbModule_ValueChanged;
            // 
            // lblModule
            // 
            lblModule.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblModule.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lblModule.Location = new Point(520, 200);
            lblModule.Name = "lblModule";
            lblModule.Size = new Size(120, 30);
            lblModule.TabIndex = 458;
            lblModule.Text = "打印模板选择";
            lblModule.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnStop
            // 
            btnStop.Cursor = Cursors.Hand;
            btnStop.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnStop.Location = new Point(920, 500);
            btnStop.MinimumSize = new Size(1, 1);
            btnStop.Name = "btnStop";
            btnStop.Size = new Size(200, 80);
            btnStop.Symbol = 61516;
            btnStop.TabIndex = 457;
            btnStop.Text = "暂停";
            btnStop.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnStop.Click += btnStop_Click;
            // 
            // btnStart
            // 
            btnStart.Cursor = Cursors.Hand;
            btnStart.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnStart.Location = new Point(660, 500);
            btnStart.MinimumSize = new Size(1, 1);
            btnStart.Name = "btnStart";
            btnStart.Size = new Size(200, 80);
            btnStart.Symbol = 61515;
            btnStart.TabIndex = 456;
            btnStart.Text = "开始";
            btnStart.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnStart.Click += btnStart_Click;
            // 
            // txtBarcode
            // 
            txtBarcode.BackColor = Color.White;
            txtBarcode.Cursor = Cursors.IBeam;
            txtBarcode.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            txtBarcode.Location = new Point(660, 80);
            txtBarcode.Margin = new Padding(4, 5, 4, 5);
            txtBarcode.MinimumSize = new Size(1, 16);
            txtBarcode.Multiline = true;
            txtBarcode.Name = "txtBarcode";
            txtBarcode.ReadOnly = true;
            txtBarcode.ShowText = false;
            txtBarcode.Size = new Size(500, 80);
            txtBarcode.TabIndex = 455;
            txtBarcode.TagString = "";
            txtBarcode.TextAlignment = ContentAlignment.MiddleLeft;
            txtBarcode.Watermark = "";
            // 
            // lblBarcode
            // 
            lblBarcode.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lblBarcode.Location = new Point(520, 80);
            lblBarcode.Name = "lblBarcode";
            lblBarcode.Size = new Size(120, 30);
            lblBarcode.TabIndex = 454;
            lblBarcode.Text = "当前报文内容";
            lblBarcode.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtUDI
            // 
            txtUDI.BackColor = Color.White;
            txtUDI.Cursor = Cursors.IBeam;
            txtUDI.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            txtUDI.Location = new Point(660, 20);
            txtUDI.Margin = new Padding(4, 5, 4, 5);
            txtUDI.MinimumSize = new Size(1, 16);
            txtUDI.Name = "txtUDI";
            txtUDI.ReadOnly = true;
            txtUDI.ShowText = false;
            txtUDI.Size = new Size(500, 30);
            txtUDI.TabIndex = 453;
            txtUDI.TagString = "";
            txtUDI.TextAlignment = ContentAlignment.MiddleLeft;
            txtUDI.Watermark = "";
            // 
            // lblUDI
            // 
            lblUDI.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lblUDI.Location = new Point(520, 20);
            lblUDI.Name = "lblUDI";
            lblUDI.Size = new Size(120, 30);
            lblUDI.TabIndex = 452;
            lblUDI.Text = "当前UDI码";
            lblUDI.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // udv1
            // 
            udv1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(243, 249, 255);
            udv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            udv1.BackgroundColor = Color.FromArgb(243, 249, 255);
            udv1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            udv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            udv1.ColumnHeadersHeight = 50;
            udv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            udv1.Columns.AddRange(new DataGridViewColumn[] { 序号, UDI, 扫码次数 });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            udv1.DefaultCellStyle = dataGridViewCellStyle3;
            udv1.Dock = DockStyle.Left;
            udv1.EnableHeadersVisualStyles = false;
            udv1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            udv1.GridColor = Color.FromArgb(104, 173, 255);
            udv1.Location = new Point(0, 0);
            udv1.Name = "udv1";
            udv1.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            udv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            udv1.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = Color.White;
            dataGridViewCellStyle5.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle5.SelectionForeColor = Color.FromArgb(48, 48, 48);
            udv1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            udv1.RowTemplate.Height = 23;
            udv1.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            udv1.SelectedIndex = -1;
            udv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            udv1.Size = new Size(500, 765);
            udv1.TabIndex = 451;
            // 
            // 序号
            // 
            序号.DataPropertyName = "序号";
            序号.HeaderText = "序号";
            序号.Name = "序号";
            序号.ReadOnly = true;
            序号.Width = 50;
            // 
            // UDI
            // 
            UDI.DataPropertyName = "UDI";
            UDI.HeaderText = "UDI";
            UDI.Name = "UDI";
            UDI.ReadOnly = true;
            UDI.Width = 396;
            // 
            // 扫码次数
            // 
            扫码次数.DataPropertyName = "扫码次数";
            扫码次数.HeaderText = "扫码次数";
            扫码次数.Name = "扫码次数";
            扫码次数.ReadOnly = true;
            扫码次数.Width = 50;
            // 
            // RFID_SCAN
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            ClientSize = new Size(1200, 800);
            Controls.Add(pnlMid);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RFID_SCAN";
            Text = "RFID扫码打印";
            ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            pnlMid.ResumeLayout(false);
            ((ISupportInitialize)udv1).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
