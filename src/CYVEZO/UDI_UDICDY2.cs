/*
 * Runs a scan-and-print page for UDI labels. A serial barcode scanner sends codes, which are
 * matched against stored UDI detail records in a MySQL database and rendered with a user-chosen
 * report template. Each code is first shown as an embedded preview, then printed directly when
 * uiSwitch1 is on or the print button is pressed. Load lists the templates, asks the user to
 * confirm the configured printer, opens the scanner port held in the shared
 * Main.scannerUtilityStatic, and reads the permission flags that decide which product columns are
 * filled. Serial data arrives on a port thread and is marshalled to CJSM_DetailDataGrid on the UI
 * thread, which cleans the code and calls refreshPreview and refreshPrint; refreshPrint also
 * raises the stored reprint count and writes a log record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Sunny.UI;
using SqlSugar;
using HZH_Controls;
using log4net;
using CYVEZO.Utilities;
using Entitys;
using System.Configuration;
using CYVEZO.Forms;
using DevExpress.XtraPrinting;
using System.Resources;

namespace CYVEZO
{
    /// <summary>
    /// Hidden from the designer toolbox by ToolboxItem(false). The page builds its controls in
    /// InitializeComponent and hooks its own Load, Paint and FormClosing events in the constructor.
    /// </summary>
    [ToolboxItem(false)]
    public class UDI_UDICDY2 : UIPage
    {
        private Sunny.UI.UITextBox uiTextBox_udi;
        private Sunny.UI.UILabel uiLabel17;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UIPanel uiPanel3;
        private Sunny.UI.UIComboDataGridView uiComboDataGridView2;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UISymbolButton uiSymbolButton3;
        private Sunny.UI.UISwitch uiSwitch1;

        /// <summary>
        /// The bar_preview currently docked in uiPanel3. refreshPreview disposes it and replaces it
        /// on each successful lookup, so the page holds at most one preview at a time.
        /// </summary>
        private bar_preview print_Preview = null;

        /// <summary>
        /// Set once in the Load handler. Each flag is true when the user's print permission
        /// attribute for that field is exactly "Y". When a flag is false, refreshPreview and
        /// refreshPrint fill the matching column with an empty string instead of calling
        /// AnalysisUDI.GetUDIInfo.
        /// </summary>
        private bool b_CPMCTYMC = false;
        /// <summary>
        /// Unlike the other three flags, this one can also be set by a company-level attribute, so
        /// either source being "Y" enables the 规格型号 column.
        /// </summary>
        private bool b_GGXH = false;
        private bool b_ZCZBHHZBAPZBH = false;
        private bool b_BZNHXYJCPBSSL = false;

        /// <summary>
        /// Set in Load from a company attribute. When true, CJSM_DetailDataGrid treats a scan as a
        /// serial number, looks up the record whose udi_udi_sc_detail_21 equals it, and swaps in
        /// that record's full UDI before parsing.
        /// </summary>
        private bool wld_flag = false;

        private System.ComponentModel.IContainer components = null;

        private static readonly ILog log = LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// Signature used with Control.Invoke to hand the shared ScannerUtility from the serial
        /// port's event thread to CJSM_DetailDataGrid on the UI thread.
        /// </summary>
        private delegate void SMYZ_DetailDataGridDelegate(ScannerUtility scannerUtility);


        /// <summary>
        /// Handlers are attached after InitializeComponent, so the controls they touch already
        /// exist when Load and Paint fire.
        /// </summary>
        public UDI_UDICDY2()
        {
            InitializeComponent();
            
            this.Load += UDI_UDICDY_Load;
            this.Paint += UDI_UDICDY_Paint;
            this.FormClosing += UDI_UDICDY_FormClosing;


        }
        /// <summary>
        /// Closes the scanner port shared through Main.scannerUtilityStatic and disposes its
        /// SerialPort when the page closes, but only if the port is open; a port that is already
        /// closed is left as it is.
        /// </summary>
        private void UDI_UDICDY_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Main.scannerUtilityStatic.IsOpen)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
            }
   
        }

        /// <summary>
        /// Runs on every repaint. When isCheckedOpen is set, the port is left alone. Otherwise the
        /// page tears down any open port, builds a fresh ScannerUtility in its place, applies the
        /// ScannerPortName and ScannerBaudRate settings and opens it. serialPort_DataReceived is
        /// subscribed only when Open returns true. The same sequence appears in the Load handler
        /// after the printer prompt.
        /// </summary>
        private void UDI_UDICDY_Paint(object sender, PaintEventArgs e)
        {
            if (Main.scannerUtilityStatic.isCheckedOpen)
            {
                return;
            }
            else
            {
                // An open port is closed and its SerialPort disposed before a new ScannerUtility
                // is created, because the new instance is configured for the same port name from
                // the same setting, and a serial port still held open elsewhere cannot be opened
                // again.
                if (Main.scannerUtilityStatic.IsOpen)
                {
                    Main.scannerUtilityStatic.Close();
                    Main.scannerUtilityStatic.serialPort.Dispose();
                    Main.scannerUtilityStatic = new ScannerUtility();
                }
                // Both settings must exist: a missing key yields null and the ToString call
                // throws. A baud rate that is not an integer string makes Convert.ToInt32 throw
                // FormatException; for example, "9600" yields 9600.
                Main.scannerUtilityStatic.SerialPortValue(ConfigurationManager.AppSettings["ScannerPortName"].ToString(), Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
                if (Main.scannerUtilityStatic.Open())
                {
                    // The handler is attached to the SerialPort inside the shared object, and only
                    // after Open has succeeded.
                    Main.scannerUtilityStatic.serialPort.DataReceived += new SerialDataReceivedEventHandler(this.serialPort_DataReceived);
                }
            }


        }
        /// <summary>
        /// Prepares the page in a fixed order: it fills the template picker, asks the user to
        /// confirm the printer, opens the scanner port, then reads the permission and serial-lookup
        /// flags from user and company attributes.
        /// </summary>
        private void UDI_UDICDY_Load(object sender, EventArgs e)
        {   
            // IsAutoCloseConnection makes SqlSugar open and close the connection around each
            // command, so no connection stays open between queries. Every method here that touches
            // the database builds a client with these same settings.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });

            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("DName", typeof(string));
            dataTable.Columns.Add("createTime", typeof(string));
            dataTable.Columns.Add("updateTime", typeof(string));

            // When the company attribute requires template review, only templates whose shstus
            // equals "已审核" are offered; otherwise every template is listed. Either query yields
            // DName, createTime and updateTime columns, which the grid columns below bind to by
            // name.
            if (CYVEZO.Utilities.AttributeModule.GetCompanyAttrValue("功能权限", "打印模版审核")=="Y")
            {
                dataTable = db.Queryable<Entitys.dtemplate>()
                    .Where(it => it.shstus == "已审核")
                    .Select(it => new { it.DName,it.createTime,it.updateTime })
                    .ToDataTable();
            }
            else
            {
                dataTable= db.Queryable<Entitys.dtemplate>()
                                    .Select(it => new { it.DName, it.createTime, it.updateTime })
                                    .ToDataTable();
            }



            //表单数据源初始化
            uiComboDataGridView2.DataGridView.Init();
            uiComboDataGridView2.ItemSize = new Size(600, 240);
            // uiComboDataGridView2_ValueChanged reads the chosen cell by "名称", so this column must
            // keep answering to that name. The second argument names the DataTable column it
            // shows.
            uiComboDataGridView2.DataGridView.AddColumn("名称", "DName", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiComboDataGridView2.DataGridView.AddColumn("创建时间", "createTime", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiComboDataGridView2.DataGridView.AddColumn("更新时间", "updateTime", 100, DataGridViewContentAlignment.MiddleCenter, true);
            // Read-only, so the grid serves just for picking a template and its rows cannot be
            // edited.
            uiComboDataGridView2.DataGridView.ReadOnly=true;
            uiComboDataGridView2.ShowFilter = true;
            uiComboDataGridView2.DataGridView.DataSource = dataTable;
            // With ShowFilter on, typed filter text is matched against the DName column, which
            // lets the user narrow a long template list by name.
            uiComboDataGridView2.FilterColumnName = "DName";





            // The prompt names the PrintPortName printer that refreshPrint sends jobs to.
            // Declining skips opening the scanner here, though the Paint handler can still open it
            // on a later repaint unless isCheckedOpen is set.
            if (ShowAskDialog("请确认您需要打印到" + ConfigurationManager.AppSettings["PrintPortName"].ToString() + "\n否则请关闭页面。配置打印机后再打开本页面。"))
            {
                if (Main.scannerUtilityStatic.IsOpen)
                {
                    Main.scannerUtilityStatic.Close();
                    Main.scannerUtilityStatic.serialPort.Dispose();
                    Main.scannerUtilityStatic = new ScannerUtility();
                }
                Main.scannerUtilityStatic.SerialPortValue(ConfigurationManager.AppSettings["ScannerPortName"].ToString(), Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
                if (Main.scannerUtilityStatic.Open())
                {
                    Main.scannerUtilityStatic.serialPort.DataReceived += new SerialDataReceivedEventHandler(this.serialPort_DataReceived);
                }
            }


            // Each flag is true only for the exact string "Y"; any other value, including an empty
            // one, turns the feature off.
            b_CPMCTYMC = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "产品名称") == "Y";
            b_GGXH = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "规格型号") == "Y" || CYVEZO.Utilities.AttributeModule.GetCompanyAttrValue("功能权限", "规格型号") == "Y";
            b_ZCZBHHZBAPZBH = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "注册证编号") == "Y";
            b_BZNHXYJCPBSSL = CYVEZO.Utilities.AttributeModule.GetUserAttrValue("打印权限", "包装数量") == "Y";

            wld_flag = CYVEZO.Utilities.AttributeModule.GetCompanyAttrValue("功能权限", "torranex") == "Y";

        }
        /// <summary>
        /// 串口数据接收事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            //等待，确保所有数据全部展现
            Thread.Sleep(100);
            // SerialPort raises DataReceived on a worker thread, not the UI thread. After the 100
            // ms pause, the buffered byte count is sampled once and that many bytes are read in
            // one call, so a code that arrives in pieces during the wait is collected into a
            // single array.
            byte[] ReDatas = new byte[Main.scannerUtilityStatic.serialPort.BytesToRead];
            int re = Main.scannerUtilityStatic.serialPort.Read(ReDatas, 0, ReDatas.Length);
            // Read returns the number of bytes actually taken. Only a positive count is decoded
            // and handed on.
            if (re > 0)
            {
                Main.scannerUtilityStatic.Code = System.Text.Encoding.ASCII.GetString(ReDatas, 0, ReDatas.Length);
                // Invoke blocks this port thread until CJSM_DetailDataGrid has finished on the UI
                // thread, including its database queries and any printing. Controls may only be
                // touched from the thread that created them.
                this.Invoke(new SMYZ_DetailDataGridDelegate(CJSM_DetailDataGrid), Main.scannerUtilityStatic);

                // Runs after the scan has been handled, so any bytes that reached the buffer
                // meanwhile are dropped rather than read as the next scan.
                Main.scannerUtilityStatic.serialPort.DiscardInBuffer();
            }
        }
        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="scannerUtility"></param>
        private void CJSM_DetailDataGrid(ScannerUtility scannerUtility)
        {
            // Every scan needs a template picked first. Without one, the scan is dropped with a
            // one-second tip and is not processed again later.
            if (StringEx.IsNullOrEmpty(uiComboDataGridView2.Text.ToString()))
            {
                ShowErrorTip("请选择打印模板！", 1000);
                return;
            }

            // Keeps all after the first colon. For example, "X:ABC" becomes "ABC". A colon that
            // opens "://" (the link in AI 91) is part of the code.
            if (AnalysisUDI.HasScanPrefix(scannerUtility.Code))
            {
                scannerUtility.Code = scannerUtility.Code.Split(new[] { ':' }, 2)[1];

                

            }

            // In this mode the scanned text is a serial number. Carriage returns and line feeds
            // are stripped before the lookup, and when a record matches, the code becomes that
            // record's stored UDI. With no match, the original scan, line endings included, goes
            // on to parsing.
            if (wld_flag)
            {
                //扫码是SN做查询


                string sn = scannerUtility.Code.Replace("\r","").Replace("\n","");

                SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });


                // SqlSugar's First returns null when no row matches, which is the case checked
                // below. If several rows share the serial, one of them is taken.
                Entitys.udi_udi_sc_detail resut = db.Queryable<Entitys.udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_21 == sn).First();
                if (resut!=null)
                scannerUtility.Code=resut.udi_udi_sc_detail_udi;

            }




            // AnalysisUDI.AnalysisUDIString decides whether the text is a UDI. A null result shows
            // the raw code in an error dialog and stops, so nothing is previewed or printed.
            UDIModel udiModel = AnalysisUDI.AnalysisUDIString(scannerUtility.Code);
            if (udiModel == null)
            {
                ShowErrorDialog("扫描失败\n" + scannerUtility.Code);

            }
            else
            {
                // A single trailing "\r" is removed before the code is shown and used; for
                // example, "ABC\r" becomes "ABC". A code ending in "\r\n" does not end with "\r"
                // and is passed on unchanged.
                uiTextBox_udi.Text = scannerUtility.Code.EndsWith("\r") ? scannerUtility.Code.Remove(scannerUtility.Code.Length - 1, 1) : scannerUtility.Code;
                
                refreshPreview(scannerUtility.Code.EndsWith("\r") ? scannerUtility.Code.Remove(scannerUtility.Code.Length - 1, 1) : scannerUtility.Code, true);

                // With uiSwitch1 on, each scan is printed right after its preview without a button
                // press. With it off, the user prints through uiSymbolButton3.
                if (uiSwitch1.Active)
                {
                    refreshPrint(scannerUtility.Code.EndsWith("\r") ? scannerUtility.Code.Remove(scannerUtility.Code.Length - 1, 1) : scannerUtility.Code, true);
                }
            }
           
        }

        
       
       

        /// <summary>
        /// Clears the text first, so a value that is not a grid row leaves no template chosen, and
        /// later scans stop at the template check. The text set here is the template name that
        /// refreshPreview and refreshPrint look up by DName.
        /// </summary>
        private void uiComboDataGridView2_ValueChanged(object sender, object value)
        {
            uiComboDataGridView2.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)value;
                uiComboDataGridView2.Text = dataGridViewRow.Cells["名称"].Value.ToString();

               
            }
        }

        private void uiTextBox_udi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                refreshPreview(uiTextBox_udi.Text.Trim(),false);
                
                

            }
        }

        /// <summary>
        /// Shows the label for the given UDI. It finds the matching detail rows, loads the chosen
        /// template's bytes, builds one DataTable row per record, and hosts a new bar_preview on
        /// that data in uiPanel3. If no record matches, it returns without touching the current
        /// preview.
        /// </summary>
        private void refreshPreview(string udi,bool isScan)
        {
            

            if (StringEx.IsNullOrEmpty(uiComboDataGridView2.Text.ToString()))
            {
                ShowErrorTip("请选择打印模板！", 1000);
                return;
            }

            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });

            List<Entitys.udi_udi_sc_detail> udi_Udi_Sc_DetailList;
            if (isScan)
            {
                udi_Udi_Sc_DetailList = db.Queryable<Entitys.udi_udi_sc_detail>()
                    .Where(it => it.udi_udi_sc_detail_udi == udi)
                         .OrderBy(it => it.udi_udi_sc_detail_udi, OrderByType.Asc)
                    .ToList();
            }
            else
            {
                udi_Udi_Sc_DetailList = db.Queryable<Entitys.udi_udi_sc_detail>()
                    .Where(it => SqlFunc.Replace(it.udi_udi_sc_detail_udi, "\u001d", "") == udi)
                         .OrderBy(it => it.udi_udi_sc_detail_udi, OrderByType.Asc)
                    .ToList();
            }

            if (udi_Udi_Sc_DetailList != null && udi_Udi_Sc_DetailList.Count > 0)
            {
                // The template is looked up by the name shown in uiComboDataGridView2, and its
                // data bytes are the saved layout handed to the preview.
                Entitys.dtemplate dtemplateResult = db.Queryable<Entitys.dtemplate>().Where(it => it.DName == this.uiComboDataGridView2.Text.ToString()).First();

                MemoryStream stream = new MemoryStream(dtemplateResult.data);

                //预览数据
                DataTable dataTable = new DataTable();
                // These column names are the field names a template can refer to. refreshPrint
                // builds an identical table, so a column added, renamed or removed here must be
                // changed there too, or the two methods will feed templates different fields.
                dataTable.Columns.Add(new DataColumn("DI", typeof(string)));
                dataTable.Columns.Add(new DataColumn("UDI码", typeof(string)));
                dataTable.Columns.Add(new DataColumn("生产批次", typeof(string)));
                dataTable.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(string)));

                dataTable.Columns.Add(new DataColumn("生产日期", typeof(string)));
                dataTable.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));
                dataTable.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));
                dataTable.Columns.Add(new DataColumn("生产日期(年月日)", typeof(string)));




                dataTable.Columns.Add(new DataColumn("失效日期", typeof(string)));
                dataTable.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));
                dataTable.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));
                dataTable.Columns.Add(new DataColumn("失效日期(年月日)", typeof(string)));

                dataTable.Columns.Add(new DataColumn("序列号", typeof(string)));
                dataTable.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));





                dataTable.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(string)));
                dataTable.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(string)));
                dataTable.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));
                dataTable.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));

                dataTable.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
                dataTable.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));

                dataTable.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));

                dataTable.Columns.Add(new DataColumn("产品名称", typeof(string)));
                dataTable.Columns.Add(new DataColumn("规格型号", typeof(string)));
                dataTable.Columns.Add(new DataColumn("注册证编号", typeof(string)));
                dataTable.Columns.Add(new DataColumn("包装数量", typeof(string)));

                dataTable.Columns.Add(new DataColumn("拓展信息1", typeof(string)));

                //与拓展信息1效果一致，因为发现有客户根据2.0说明拓展信息1解释为数据库lable字段。
                dataTable.Columns.Add(new DataColumn("商品条码", typeof(string)));

                dataTable.Columns.Add(new DataColumn("生产日期(特殊)", typeof(string)));

                dataTable.Columns.Add(new DataColumn("内盒序列号", typeof(string)));

                dataTable.Columns.Add(new DataColumn("DI自定义1", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义2", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义3", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义4", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义5", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义6", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义7", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义8", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义9", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义10", typeof(string)));

                //复合值
                dataTable.Columns.Add(new DataColumn("PI", typeof(string)));
                dataTable.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));

                //数据填充
                List<AnalysisUDI.view_udi_udi_sc_detail2> view_Udi_Udi_Sc_Detail2s = AnalysisUDI.GetInboxSnList(udi_Udi_Sc_DetailList);

                // These four values are fetched once, from the DI of the first record, and copied
                // into every row. A flag that is false leaves its column empty and skips the
                // lookup.
                string CPMCTYMC = b_CPMCTYMC? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC"):"";
                string GGXH= b_GGXH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
                string ZCZBHHZBAPZBH= b_ZCZBHHZBAPZBH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
                string BZNHXYJCPBSSL = b_BZNHXYJCPBSSL? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL"):"";

                //DI自定义信息
                di_ex di_Ex = db.Queryable<di_ex>().Where(it => it.di == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01).First();
                // The di_ex record for the first record's DI supplies ten custom values shared by
                // all rows. A missing record or a null field becomes an empty string, so templates
                // never receive null for these columns.
                string DIDefine1 = di_Ex != null ? di_Ex.diex1 ?? "": "";
                string DIDefine2 = di_Ex != null ? di_Ex.diex2 ?? "" : "";
                string DIDefine3 = di_Ex != null ? di_Ex.diex3 ?? "" : "";
                string DIDefine4 = di_Ex != null ? di_Ex.diex4 ?? "" : "";
                string DIDefine5 = di_Ex != null ? di_Ex.diex5 ?? "" : "";
                string DIDefine6 = di_Ex != null ? di_Ex.diex6 ?? "": "";
                string DIDefine7 = di_Ex != null ? di_Ex.diex7 ?? "" : "";
                string DIDefine8 = di_Ex != null ? di_Ex.diex8 ?? "" : "";
                string DIDefine9 = di_Ex != null ? di_Ex.diex9 ?? "" : "";
                string DIDefine10 = di_Ex != null ? di_Ex.diex10 ?? "" : "";

                // One row per matching record, in the order the query returned them.
                for (int i = 0; i < udi_Udi_Sc_DetailList.Count; i++)
                {
                    DataRow row = dataTable.NewRow();

                    // Prefixed forms are built by prepending the bracketed identifier; for
                    // example, a DI of "06901234567892" becomes "(01)06901234567892".
                    row["DI"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01.ToString()) ? "" : "(01)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01;
                    row["UDI码"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi.Replace("\u001d", "#");
                    // A null batch gives an empty prefixed value, while the unprefixed column
                    // receives the null itself.
                    row["生产批次"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;
                    row["生产批次(无标识符)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;
                    // The short form uses yyMMdd. For example, 5 Jan 2024 becomes "(11)240105".
                    // The long formats below are also empty when the date is.
                    row["生产日期"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString()) ? "" : "(11)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyMMdd");

                    // Long formats of the same date: 5 Jan 2024 gives "2024.01.05", "2024-01-05"
                    // and "2024年01月05日". The yyyyMMdd column further down gives "20240105".
                    row["生产日期(yyyy.MM.dd)"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString()) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                    row["生产日期(yyyy-MM-dd)"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString()) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                    row["生产日期(年月日)"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString()) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");

                    // Expiry dates follow the same rules with identifier 17; for example, 4 Jan
                    // 2026 becomes "(17)260104".
                    row["失效日期"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString()) ? "" : "(17)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyMMdd");

                    row["失效日期(yyyy.MM.dd)"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString()) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                    row["失效日期(yyyy-MM-dd)"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString()) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                    row["失效日期(年月日)"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString()) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");

                    // Serial numbers follow the batch rule: null gives an empty prefixed value and
                    // a null unprefixed one.
                    row["序列号"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;
                    row["序列号(无标识符)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;


                    row["生产日期(yyyyMMdd)"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString()) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                    row["失效日期(yyyyMMdd)"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString()) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");

                    // These five columns are cut from the full stored UDI by
                    // AnalysisUDI.GetUDIExtStringPart, keyed by the identifier text. Their values
                    // therefore come from the code string, not from separate database fields.
                    row["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "30");
                    row["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "8012");
                    row["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "91");
                    row["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "92");
                    row["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "240");

                    row["产品名称"] = CPMCTYMC;
                    row["规格型号"] = GGXH;
                    row["注册证编号"] = ZCZBHHZBAPZBH;
                    row["包装数量"] = BZNHXYJCPBSSL;

                    row["拓展信息1"] = udi_Udi_Sc_DetailList[i].exdata_1 ?? "";

                    row["商品条码"] = udi_Udi_Sc_DetailList[i].exdata_1 ?? "";

                    row["生产日期(特殊)"] = udi_Udi_Sc_DetailList[i].exdata_2 ?? "";

                    row["内盒序列号"] = AnalysisUDI.GetInboxSn(view_Udi_Udi_Sc_Detail2s, udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi);

                    row["DI自定义1"] = DIDefine1;
                    row["DI自定义2"] = DIDefine2;
                    row["DI自定义3"] = DIDefine3;
                    row["DI自定义4"] = DIDefine4;
                    row["DI自定义5"] = DIDefine5;
                    row["DI自定义6"] = DIDefine6;
                    row["DI自定义7"] = DIDefine7;
                    row["DI自定义8"] = DIDefine8;
                    row["DI自定义9"] = DIDefine9;
                    row["DI自定义10"] = DIDefine10;


                    // PI joins the already formatted values in the order production date, expiry
                    // date, batch, serial, and empty parts drop out. For example, "(11)240105" +
                    // "(17)260104" + "(10)L1" + "(21)S9" gives "(11)240105(17)260104(10)L1(21)S9",
                    // and a record without a serial gives "(11)240105(17)260104(10)L1".
                    row["PI"] = row["生产日期"].ToString() + row["失效日期"].ToString() + row["生产批次"].ToString() + row["序列号"].ToString();
                    row["UDI码(无序列号)"] = StringEx.Split(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "\x1D", false)[0];//截取有效的"\u001d"之前的字符


                    dataTable.Rows.Add(row);
                }

                // The panel is cleared and the old preview disposed before the new one is created,
                // so only one preview control stays alive. TopLevel false lets the form sit inside
                // uiPanel3 as a child, and Enabled false makes it display-only so clicks cannot
                // change it.
                this.uiPanel3.Controls.Clear();
                if (this.print_Preview != null) this.print_Preview.Dispose();
                this.print_Preview = new bar_preview(stream, dataTable);
                this.print_Preview.TopLevel = false;
                this.print_Preview.Dock = DockStyle.Fill;
                this.print_Preview.Parent = this.uiPanel3;
                this.print_Preview.Enabled = false;
                this.print_Preview.Show();



            }
        }

        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {
            
            if (!StringEx.IsNullOrEmpty(uiTextBox_udi.Text.Trim()))
            {
                if (uiTextBox_udi.Text.Trim().Contains("\u001d"))
                {
                    refreshPrint(uiTextBox_udi.Text.Trim(),true);
                }
                else
                {
                    refreshPrint(uiTextBox_udi.Text.Trim(), false);
                }
            }

        }

        /// <summary>
        /// Prints labels for the given UDI with the chosen template on the PrintPortName printer,
        /// then counts the print on the stored record and writes a log entry. Lookup, template
        /// loading and table building mirror refreshPreview. If no record matches, nothing is
        /// printed or logged.
        /// </summary>
        private void refreshPrint(string udi,bool isScan)
        {
            if (StringEx.IsNullOrEmpty(uiComboDataGridView2.Text.ToString()))
            {
                ShowErrorTip("请选择打印模板！", 1000);
                return;
            }

            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            //根据判断哪列的数据，获取UDI信息
            List<Entitys.udi_udi_sc_detail> udi_Udi_Sc_DetailList;
            if (isScan)
            {
                udi_Udi_Sc_DetailList = db.Queryable<Entitys.udi_udi_sc_detail>()
                    .Where(it => it.udi_udi_sc_detail_udi == udi)
                         .OrderBy(it => it.udi_udi_sc_detail_udi, OrderByType.Asc)
                    .ToList();
            }
            else
            {
                udi_Udi_Sc_DetailList = db.Queryable<Entitys.udi_udi_sc_detail>()
                   .Where(it => SqlFunc.Replace(it.udi_udi_sc_detail_udi, "\u001d", "") == udi)
                        .OrderBy(it => it.udi_udi_sc_detail_udi, OrderByType.Asc)
                   .ToList();
            }

            if (udi_Udi_Sc_DetailList != null && udi_Udi_Sc_DetailList.Count > 0)
            {
                Entitys.dtemplate dtemplateResult = db.Queryable<Entitys.dtemplate>().Where(it => it.DName == this.uiComboDataGridView2.Text.ToString()).First();

                MemoryStream stream = new MemoryStream(dtemplateResult.data);

                // The stored template bytes are loaded as a report layout, so dtemplate.data must
                // hold a layout that LoadLayout accepts.
                DevExpress.XtraReports.UI.XtraReport xtraReport = new DevExpress.XtraReports.UI.XtraReport();
                xtraReport.LoadLayout(stream);

                DataTable dataTable = new DataTable();
                // Same columns in the same order as in refreshPreview; the two lists must stay
                // identical for a template to preview and print alike.
                dataTable.Columns.Add(new DataColumn("DI", typeof(string)));
                dataTable.Columns.Add(new DataColumn("UDI码", typeof(string)));
                dataTable.Columns.Add(new DataColumn("生产批次", typeof(string)));
                dataTable.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(string)));

                dataTable.Columns.Add(new DataColumn("生产日期", typeof(string)));
                dataTable.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));
                dataTable.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));
                dataTable.Columns.Add(new DataColumn("生产日期(年月日)", typeof(string)));




                dataTable.Columns.Add(new DataColumn("失效日期", typeof(string)));
                dataTable.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));
                dataTable.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));
                dataTable.Columns.Add(new DataColumn("失效日期(年月日)", typeof(string)));

                dataTable.Columns.Add(new DataColumn("序列号", typeof(string)));
                dataTable.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));





                dataTable.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(string)));
                dataTable.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(string)));
                dataTable.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));
                dataTable.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));

                dataTable.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
                dataTable.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));

                dataTable.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));

                dataTable.Columns.Add(new DataColumn("产品名称", typeof(string)));
                dataTable.Columns.Add(new DataColumn("规格型号", typeof(string)));
                dataTable.Columns.Add(new DataColumn("注册证编号", typeof(string)));
                dataTable.Columns.Add(new DataColumn("包装数量", typeof(string)));

                dataTable.Columns.Add(new DataColumn("拓展信息1", typeof(string)));

                //与拓展信息1效果一致，因为发现有客户根据2.0说明拓展信息1解释为数据库lable字段。
                dataTable.Columns.Add(new DataColumn("商品条码", typeof(string)));

                dataTable.Columns.Add(new DataColumn("生产日期(特殊)", typeof(string)));

                dataTable.Columns.Add(new DataColumn("内盒序列号", typeof(string)));

                dataTable.Columns.Add(new DataColumn("DI自定义1", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义2", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义3", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义4", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义5", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义6", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义7", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义8", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义9", typeof(string)));
                dataTable.Columns.Add(new DataColumn("DI自定义10", typeof(string)));

                //复合值
                dataTable.Columns.Add(new DataColumn("PI", typeof(string)));
                dataTable.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));

                

                string CPMCTYMC = b_CPMCTYMC ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";
                string GGXH = b_GGXH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
                string ZCZBHHZBAPZBH = b_ZCZBHHZBAPZBH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
                string BZNHXYJCPBSSL = b_BZNHXYJCPBSSL ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";


                List<AnalysisUDI.view_udi_udi_sc_detail2> view_Udi_Udi_Sc_Detail2s = AnalysisUDI.GetInboxSnList(udi_Udi_Sc_DetailList);

                //DI自定义信息
                di_ex di_Ex = db.Queryable<di_ex>().Where(it => it.di == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01).First();
                string DIDefine1 = di_Ex != null ? di_Ex.diex1 ?? "" : "";
                string DIDefine2 = di_Ex != null ? di_Ex.diex2 ?? "" : "";
                string DIDefine3 = di_Ex != null ? di_Ex.diex3 ?? "" : "";
                string DIDefine4 = di_Ex != null ? di_Ex.diex4 ?? "" : "";
                string DIDefine5 = di_Ex != null ? di_Ex.diex5 ?? "" : "";
                string DIDefine6 = di_Ex != null ? di_Ex.diex6 ?? "" : "";
                string DIDefine7 = di_Ex != null ? di_Ex.diex7 ?? "" : "";
                string DIDefine8 = di_Ex != null ? di_Ex.diex8 ?? "" : "";
                string DIDefine9 = di_Ex != null ? di_Ex.diex9 ?? "" : "";
                string DIDefine10 = di_Ex != null ? di_Ex.diex10 ?? "" : "";



                for (int i = 0; i < udi_Udi_Sc_DetailList.Count; i++)
                {
                    DataRow row = dataTable.NewRow();

                    row["DI"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01.ToString()) ? "" : "(01)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01;
                    row["UDI码"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi.Replace("\x1D", "#");
                    row["生产批次"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;
                    row["生产批次(无标识符)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;
                    row["生产日期"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString()) ? "" : "(11)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyMMdd");

                    row["生产日期(yyyy.MM.dd)"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString()) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                    row["生产日期(yyyy-MM-dd)"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString()) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                    row["生产日期(年月日)"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString()) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");

                    row["失效日期"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString()) ? "" : "(17)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyMMdd");

                    row["失效日期(yyyy.MM.dd)"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString()) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                    row["失效日期(yyyy-MM-dd)"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString()) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                    row["失效日期(年月日)"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString()) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");

                    row["序列号"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;
                    row["序列号(无标识符)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;

                    row["生产日期(yyyyMMdd)"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString()) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                    row["失效日期(yyyyMMdd)"] = StringEx.IsNullOrEmpty(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString()) ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");


                    row["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "30");
                    row["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "8012");
                    row["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "91");
                    row["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "92");
                    row["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "240");


                    row["产品名称"] = CPMCTYMC;
                    row["规格型号"] = GGXH;
                    row["注册证编号"] = ZCZBHHZBAPZBH;
                    row["包装数量"] = BZNHXYJCPBSSL;

                    row["拓展信息1"] = udi_Udi_Sc_DetailList[i].exdata_1 ?? "";

                    row["商品条码"] = udi_Udi_Sc_DetailList[i].exdata_1 ?? "";

                    row["生产日期(特殊)"] = udi_Udi_Sc_DetailList[i].exdata_2 ?? "";

                    row["内盒序列号"] = AnalysisUDI.GetInboxSn(view_Udi_Udi_Sc_Detail2s, udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi);

                    row["DI自定义1"] = DIDefine1;
                    row["DI自定义2"] = DIDefine2;
                    row["DI自定义3"] = DIDefine3;
                    row["DI自定义4"] = DIDefine4;
                    row["DI自定义5"] = DIDefine5;
                    row["DI自定义6"] = DIDefine6;
                    row["DI自定义7"] = DIDefine7;
                    row["DI自定义8"] = DIDefine8;
                    row["DI自定义9"] = DIDefine9;
                    row["DI自定义10"] = DIDefine10;

                    row["PI"] = row["生产日期"].ToString() + row["失效日期"].ToString() + row["生产批次"].ToString() + row["序列号"].ToString();
                    row["UDI码(无序列号)"] = StringEx.Split(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "\x1D", false)[0];//截取有效的"\u001d"之前的字符

                    dataTable.Rows.Add(row);
                }

                // CreateDocument renders the pages from the DataTable before printing. Turning
                // ShowMarginsWarning off keeps a margin warning from interrupting a print started
                // by a scan.
                xtraReport.DataSource = dataTable;

                xtraReport.CreateDocument();
                xtraReport.PrintingSystem.ShowMarginsWarning = false;
                DevExpress.XtraReports.UI.ReportPrintTool tool = new DevExpress.XtraReports.UI.ReportPrintTool(xtraReport);
                // ReportPrintTool.Print sends the document straight to the named printer without a
                // print dialog. The name comes from PrintPortName, the same setting shown in the
                // Load prompt.
                tool.PrinterSettings.PrinterName = ConfigurationManager.AppSettings["PrintPortName"].ToString();
                tool.Print();


                

                #region 记录一次打印时间
                // The print is counted after Print returns. Rows sharing the first record's UDI
                // are read back, and a missing or empty reprint count is taken as 0. Every row
                // with that UDI is then set to that count plus one; for example, 2 becomes 3 and
                // an empty count becomes 1.
                System.Data.DataTable dt = db.Queryable<Entitys.udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_udi).ToDataTable();

                if (dt != null)
                {
                    if (Ext.IsEmpty(dt.Rows[0]["udi_udi_sc_detail_reprint_count"]) || dt.Rows[0]["udi_udi_sc_detail_reprint_count"] == null)
                    {
                        dt.Rows[0]["udi_udi_sc_detail_reprint_count"] = 0;
                    }

                    // The update is keyed by UDI text rather than a row key, so every record
                    // sharing that UDI receives the same new count.
                    db.Updateable<Entitys.udi_udi_sc_detail>().SetColumns(it => new Entitys.udi_udi_sc_detail
                    {
                        udi_udi_sc_detail_reprint_count = Convert.ToInt32(dt.Rows[0]["udi_udi_sc_detail_reprint_count"]) + 1
                    }).Where(it => it.udi_udi_sc_detail_udi == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_udi)
            .ExecuteCommand();

                    DataTable dt1 = db.Queryable<Entitys.udi_udi_sc_detail>().ToDataTable();

                    #region 记录创建日志

                    string LogMessages = "UDI" + udi;
                    string ipAddress = AttributeModule.getDiskId();



                    db.Insertable<udi_log>(new udi_log()
                    {
                        op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                        op_time = DateTime.Now,
                        page_name = this.Text,
                        disk_id = ipAddress,
                        detail = LogMessages
                    }).ExecuteCommand();


                    #endregion
                }

                #endregion



            }
        }

        /// <summary>
        /// Standard component disposal: the designer container is disposed when disposing is true,
        /// and the base UIPage cleanup runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. The template picker and the UDI text box sit in
        /// uiPanel1, uiPanel3 is the empty host for the preview, and the print button and uiSwitch1
        /// sit at the bottom. It also wires KeyDown to uiTextBox_udi_KeyDown, ValueChanged to
        /// uiComboDataGridView2_ValueChanged and Click to uiSymbolButton3_Click. uiSwitch1 gets no
        /// handler; CJSM_DetailDataGrid just reads its Active state.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiTextBox_udi = new Sunny.UI.UITextBox();
            this.uiLabel17 = new Sunny.UI.UILabel();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.uiComboDataGridView2 = new Sunny.UI.UIComboDataGridView();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.uiSymbolButton3 = new Sunny.UI.UISymbolButton();
            this.uiSwitch1 = new Sunny.UI.UISwitch();
            this.uiPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiTextBox_udi
            // 
            this.uiTextBox_udi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTextBox_udi.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_udi.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_udi.Location = new System.Drawing.Point(135, 75);
            this.uiTextBox_udi.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_udi.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_udi.Name = "uiTextBox_udi";
            this.uiTextBox_udi.ShowText = false;
            this.uiTextBox_udi.Size = new System.Drawing.Size(834, 29);
            this.uiTextBox_udi.TabIndex = 64;
            this.uiTextBox_udi.TagString = "";
            this.uiTextBox_udi.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_udi.Watermark = "扫描或者手动输入,手动输入点击回车预览（手输不含特殊字符）";
            this.uiTextBox_udi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uiTextBox_udi_KeyDown);
            // 
            // uiLabel17
            // 
            this.uiLabel17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel17.Location = new System.Drawing.Point(7, 75);
            this.uiLabel17.Name = "uiLabel17";
            this.uiLabel17.Size = new System.Drawing.Size(121, 29);
            this.uiLabel17.TabIndex = 65;
            this.uiLabel17.Text = "扫描UDI码";
            this.uiLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel1
            // 
            this.uiPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel1.Controls.Add(this.uiTextBox_udi);
            this.uiPanel1.Controls.Add(this.uiLabel17);
            this.uiPanel1.Controls.Add(this.uiComboDataGridView2);
            this.uiPanel1.Controls.Add(this.uiLabel7);
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(12, 14);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(973, 130);
            this.uiPanel1.TabIndex = 78;
            this.uiPanel1.Text = "UDI原始数据";
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // uiComboDataGridView2
            // 
            this.uiComboDataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiComboDataGridView2.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboDataGridView2.FillColor = System.Drawing.Color.White;
            this.uiComboDataGridView2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboDataGridView2.Location = new System.Drawing.Point(135, 36);
            this.uiComboDataGridView2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboDataGridView2.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboDataGridView2.Name = "uiComboDataGridView2";
            this.uiComboDataGridView2.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboDataGridView2.Size = new System.Drawing.Size(834, 29);
            this.uiComboDataGridView2.TabIndex = 101;
            this.uiComboDataGridView2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboDataGridView2.Watermark = "";
            this.uiComboDataGridView2.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.uiComboDataGridView2_ValueChanged);
            // 
            // uiLabel7
            // 
            this.uiLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel7.Location = new System.Drawing.Point(7, 36);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(121, 29);
            this.uiLabel7.TabIndex = 100;
            this.uiLabel7.Text = "打印模板选择";
            this.uiLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel3
            // 
            this.uiPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel3.Location = new System.Drawing.Point(12, 154);
            this.uiPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(973, 388);
            this.uiPanel3.TabIndex = 79;
            this.uiPanel3.Text = "标签预览";
            this.uiPanel3.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // uiSymbolButton3
            // 
            this.uiSymbolButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiSymbolButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Location = new System.Drawing.Point(420, 550);
            this.uiSymbolButton3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton3.Name = "uiSymbolButton3";
            this.uiSymbolButton3.Size = new System.Drawing.Size(100, 29);
            this.uiSymbolButton3.Symbol = 361487;
            this.uiSymbolButton3.TabIndex = 98;
            this.uiSymbolButton3.Text = "打印";
            this.uiSymbolButton3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Click += new System.EventHandler(this.uiSymbolButton3_Click);
            // 
            // uiSwitch1
            // 
            this.uiSwitch1.ActiveText = "批量打印-开";
            this.uiSwitch1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiSwitch1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSwitch1.InActiveText = "批量打印-关";
            this.uiSwitch1.Location = new System.Drawing.Point(526, 550);
            this.uiSwitch1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSwitch1.Name = "uiSwitch1";
            this.uiSwitch1.Size = new System.Drawing.Size(143, 29);
            this.uiSwitch1.TabIndex = 102;
            // 
            // UDI_UDICDY2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(998, 590);
            this.Controls.Add(this.uiSwitch1);
            this.Controls.Add(this.uiSymbolButton3);
            this.Controls.Add(this.uiPanel3);
            this.Controls.Add(this.uiPanel1);
            this.Name = "UDI_UDICDY2";
            this.Text = "即扫即贴";
            this.uiPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
