/*
 * A reprint-request page for UDI labels, fed by a serial barcode scanner or by typed text. On load
 * it lists print templates from MySQL, reopens the scanner port held in Main.scannerUtilityStatic,
 * and reads the user's print permissions into flags. A scan or an Enter press calls
 * refreshPreview. That method finds matching udi_udi_sc_detail rows, builds one data row per
 * record, and shows a bar_preview of the chosen template in the lower panel. Submitting stores a
 * UDI_REPRINT_MANAGE record for the UDI and template pair. A pair that already has a record is
 * refused.
 */
using Entitys;
using log4net;
using Newtonsoft.Json;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using thinger.DataConvertLib;
using CYVEZO.Forms;
using CYVEZO.Utilities;

namespace CYVEZO
{
    public class UDI_UDICDY_APPLY : UIPage
    {
        private UITextBox txtUDI;
        private UILabel lblUDI;
        private UIPanel uiPanel1;
        private UIPanel uiPanel3;
        private UIComboDataGridView cbModule;
        private UILabel lblModule;
        private UISymbolButton btnApply;
        private UIRichTextBox txtApply;
        private UILabel uiLabel1;

        /// <summary>
        /// The label preview currently shown in uiPanel3. It is disposed and replaced on each
        /// successful refreshPreview.
        /// </summary>
        bar_preview print_Preview = null;
        /// <summary>
        /// Permission flags set once in Load. Each one decides whether refreshPreview looks up the
        /// matching product field or leaves that column empty.
        /// </summary>
        bool b_CPMCTYMC = false;
        bool b_GGXH = false;
        bool b_ZCZBHHZBAPZBH = false;
        bool b_BZNHXYJCPBSSL = false;

        /// <summary>
        /// Shared client used only by btnApply_Click. Load and refreshPreview build their own local
        /// clients with the same settings. With IsAutoCloseConnection, SqlSugar opens and closes
        /// the connection around each query.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });

        private IContainer components = null;

        /// <summary>
        /// Load and FormClosing are attached here, not in InitializeComponent.
        /// </summary>
        public UDI_UDICDY_APPLY()
        {
            InitializeComponent();
            Load += UDI_UDICDY_APPLY_Load;
            FormClosing += UDI_UDICDY_APPLY_FormClosing;
        }

        /// <summary>
        /// Releases the scanner port shared through Main so other pages can open it. Nothing
        /// happens if the port is not open.
        /// </summary>
        private void UDI_UDICDY_APPLY_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Main.scannerUtilityStatic.IsOpen)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
            }
        }

        private void UDI_UDICDY_APPLY_Load(object sender, EventArgs e)
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });


            DataTable dtTemp = new DataTable();
            dtTemp.Columns.Add("DName", typeof(string));
            dtTemp.Columns.Add("createTime", typeof(string));
            dtTemp.Columns.Add("updateTime", typeof(string));

            // When the company attribute is "Y", only templates whose shstus is "已审核" are offered.
            // Otherwise every template is listed.
            if (AttributeModule.GetCompanyAttrValue("功能权限", "打印模版审核")== "Y")
            {
                dtTemp = db.Queryable<dtemplate>().Where(it => it.shstus == "已审核").Select(it => new { it.DName, it.createTime, it.updateTime }).ToDataTable();
            }
            else
            {
                dtTemp = db.Queryable<dtemplate>().Select(it => new { it.DName, it.createTime, it.updateTime }).ToDataTable();
            }
            // Grid columns bind to the DName, createTime and updateTime fields of the query
            // result. Typing in the filter matches against DName.
            cbModule.DataGridView.Init();
            cbModule.ItemSize = new System.Drawing.Size(600, 240);
            cbModule.DataGridView.AddColumn("名称", "DName", 100, DataGridViewContentAlignment.MiddleCenter, true);
            cbModule.DataGridView.AddColumn("创建时间", "createTime", 100, DataGridViewContentAlignment.MiddleCenter, true);
            cbModule.DataGridView.AddColumn("更新时间", "updateTime", 100, DataGridViewContentAlignment.MiddleCenter, true);
            cbModule.DataGridView.ReadOnly = true;
            cbModule.ShowFilter = true;
            cbModule.DataGridView.DataSource = dtTemp;
            cbModule.FilterColumnName = "DName";

            // A port that is still open is closed, disposed and replaced with a fresh
            // ScannerUtility, because a disposed SerialPort cannot be reopened. A closed port
            // keeps its existing instance.
            if (Main.scannerUtilityStatic.IsOpen)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
                Main.scannerUtilityStatic = new ScannerUtility();
            }
            // Port name and baud rate come from app settings. Convert.ToInt32 throws if
            // ScannerBaudRate is not an integer.
            Main.scannerUtilityStatic.SerialPortValue(ConfigurationManager.AppSettings["ScannerPortName"].ToString(), Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
            // The handler is attached only when Open succeeds, so a failed open leaves scanning
            // inactive without an error.
            if (Main.scannerUtilityStatic.Open())

            {
                Main.scannerUtilityStatic.serialPort.DataReceived += serialPort_DataReceived;
            }
            b_CPMCTYMC = AttributeModule.GetUserAttrValue("打印权限", "产品名称") == "Y" ;
            // The spec/model field is enabled either by the user's print permission or by the
            // company-wide function permission.
            b_GGXH = AttributeModule.GetUserAttrValue("打印权限", "规格型号") == "Y" || AttributeModule.GetCompanyAttrValue("功能权限", "规格型号") == "Y";
            b_ZCZBHHZBAPZBH = AttributeModule.GetUserAttrValue("打印权限", "注册证编号") == "Y";
            b_BZNHXYJCPBSSL = AttributeModule.GetUserAttrValue("打印权限", "包装数量") == "Y";
        }
        /// <summary>
        /// SerialPort raises DataReceived on a worker thread, so all UI work is passed to
        /// CJSM_DetailDataGrid through Invoke.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The pause gives the rest of a scan time to reach the buffer, so one read is more
            // likely to hold the whole code.
            Thread.Sleep(100);
            byte[] buf = new byte[Main.scannerUtilityStatic.serialPort.BytesToRead];  //创建字节数组接收数据    
            int nRead = Main.scannerUtilityStatic.serialPort.Read(buf, 0, buf.Length);
            if (nRead > 0)
            {
                // The scanned bytes are decoded as ASCII and stored on the shared scanner object,
                // which is then passed to the UI handler.
                Main.scannerUtilityStatic.Code = Encoding.ASCII.GetString(buf, 0, buf.Length);
                Invoke(new SMYZ_DetailDataGridDelegate(CJSM_DetailDataGrid), Main.scannerUtilityStatic);
                // Drops any bytes that arrived after the read, so the next event starts from a
                // fresh buffer.
                Main.scannerUtilityStatic.serialPort.DiscardInBuffer();//丢弃串口缓冲区
            }
        }
        private delegate void SMYZ_DetailDataGridDelegate(ScannerUtility scannerUtility);
        private void CJSM_DetailDataGrid(ScannerUtility scannerUtility)
        {
            // A template must be chosen before a scan is parsed. Without one, the scan is ignored
            // after a one-second tip.
            if (cbModule.Text.IsNullOrEmpty())
            {
                ShowErrorTip("请选择打印模板！", 1000, true);
                return;
            }
            // Keeps all after the first colon. A colon that opens "://" (the link in AI 91) is
            // part of the code.
            if (AnalysisUDI.HasScanPrefix(scannerUtility.Code))
            {
                scannerUtility.Code = scannerUtility.Code.Split(new[] { ':' }, 2)[1];
            }
            // The parsed model is used only as a validity check. A null result shows the raw code
            // and stops before the text box is touched.
            UDIModel model = AnalysisUDI.AnalysisUDIString(scannerUtility.Code);
            if (model == null)
            {
                ShowErrorDialog("扫描失败\n" + scannerUtility.Code, true);
                return;
            }
            // The scanner ends its code with a carriage return, which is trimmed here. For
            // example, "ABC\r" becomes "ABC". The trimmed code, still holding any GS separators,
            // goes to refreshPreview as an exact-match scan.
            txtUDI.Text = scannerUtility.Code.EndsWith("\r") ? scannerUtility.Code.Remove(scannerUtility.Code.Length - 1, 1) : scannerUtility.Code;
            refreshPreview(scannerUtility.Code.EndsWith("\r") ? scannerUtility.Code.Remove(scannerUtility.Code.Length - 1, 1) : scannerUtility.Code, true);
        }
        /// <summary>
        /// Shows the chosen template's name in the combo text, which every later query and check
        /// reads. The text is cleared first, so a value that is not a row leaves it empty.
        /// </summary>
        private void cbModule_ValueChanged(object sender, object value)
        {
            cbModule.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow dr = (DataGridViewRow)value;
                cbModule.Text = dr.Cells["名称"].Value.ToString();
            }
        }
        /// <summary>
        /// Same handler body as txtUDI_KeyDown. The designer code attaches only txtUDI_KeyDown.
        /// </summary>
        private void uiTextBox_udi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                refreshPreview(txtUDI.Text.Trim(), false);
            }
        }
        /// <summary>
        /// Typed input is trimmed and passed with isScan false, which uses the GS-free comparison
        /// in refreshPreview.
        /// </summary>
        private void txtUDI_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                refreshPreview(txtUDI.Text.Trim(), false);
            }
        }

        /// <summary>
        /// Builds and shows the label preview for the given UDI. If no detail row matches, it
        /// returns silently and the earlier preview stays.
        /// </summary>
        private void refreshPreview(string udi, bool isScan)
        {
            if (cbModule.Text.IsNullOrEmpty())
            {
                ShowErrorTip("请选择打印模板！", 1000, true);
                return;
            }
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            List<udi_udi_sc_detail> udi_Udi_Sc_DetailList;
            // A scanned code keeps its GS (0x1D) separators, so it is compared to the stored udi
            // as is. Typed text cannot hold GS, so the stored value is compared after removing
            // every 0x1D.
            if (isScan)
            {
                udi_Udi_Sc_DetailList = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == udi).OrderBy(it => it.udi_udi_sc_detail_udi).ToList();
            }
            else
            {

                udi_Udi_Sc_DetailList = db.Queryable<udi_udi_sc_detail>().Where(it => SqlFunc.Replace(it.udi_udi_sc_detail_udi, "\u001D", "") == udi).OrderBy(it => it.udi_udi_sc_detail_udi).ToList();
            }
            if (udi_Udi_Sc_DetailList != null && udi_Udi_Sc_DetailList.Count > 0)
            {
                // The text box now holds the stored form of the UDI, GS characters included.
                // btnApply_Click later saves this exact value.
                txtUDI.Text = udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_udi;
                // The template is looked up by the name shown in the combo box. Its data bytes are
                // handed to bar_preview as a stream.
                dtemplate modelTemplate = db.Queryable<dtemplate>().Where(it => it.DName == this.cbModule.Text).First();
                MemoryStream ms = new MemoryStream(modelTemplate.data);
                // Each column name is a field offered to the template, and each detail record
                // becomes one row. Many fields come in several formats of the same value.
                DataTable dtDataInformation = new DataTable();
                dtDataInformation.Columns.Add(new DataColumn("DI", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("UDI码", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("生产批次", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("生产批次(无标识符)", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("生产日期", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("生产日期(yyyy.MM.dd)", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("生产日期(yyyy-MM-dd)", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("生产日期(年月日)", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("失效日期", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("失效日期(yyyy.MM.dd)", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("失效日期(yyyy-MM-dd)", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("失效日期(年月日)", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("序列号", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("序列号(无标识符)", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("生产日期(yyyyMMdd)", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("失效日期(yyyyMMdd)", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("项目数量(30)", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("软件版本号(8012)", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("公司内部信息(91)", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("公司内部信息(92)", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("UDI信息(240)", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("产品名称", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("规格型号", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("注册证编号", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("包装数量", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("拓展信息1", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("商品条码", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("生产日期(特殊)", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("内盒序列号", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("DI自定义1", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("DI自定义2", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("DI自定义3", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("DI自定义4", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("DI自定义5", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("DI自定义6", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("DI自定义7", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("DI自定义8", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("DI自定义9", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("DI自定义10", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("PI", typeof(string)));
                dtDataInformation.Columns.Add(new DataColumn("UDI码(无序列号)", typeof(string)));

                // Inner-box serials are worked out once for the whole result list, then looked up
                // per row.
                List<AnalysisUDI.view_udi_udi_sc_detail2> inboxSnList = AnalysisUDI.GetInboxSnList(udi_Udi_Sc_DetailList);
                // Product name, spec/model, registration number and package quantity all come from
                // the first row's DI and are the same on every row. Each is "" when its permission
                // flag is off.
                string CPMCTYMC = this.b_CPMCTYMC ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "CPMCTYMC") : "";
                string GGXH = this.b_GGXH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "GGXH") : "";
                string ZC = this.b_ZCZBHHZBAPZBH ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "ZCZBHHZBAPZBH") : "";
                string BZ = this.b_BZNHXYJCPBSSL ? AnalysisUDI.GetUDIInfo(udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01, "BZNHXYJCPBSSL") : "";
                // The optional extension record is keyed by the first row's DI. A missing record,
                // or a null field in it, gives "" for that custom column.
                di_ex di_Ex = db.Queryable<di_ex>().Where(it => it.di == udi_Udi_Sc_DetailList[0].udi_udi_sc_detail_01).First();
                string diex1 = di_Ex != null ? di_Ex.diex1 ?? "" : "";
                string diex2 = di_Ex != null ? di_Ex.diex2 ?? "" : "";
                string diex3 = di_Ex != null ? di_Ex.diex3 ?? "" : "";
                string diex4 = di_Ex != null ? di_Ex.diex4 ?? "" : "";
                string diex5 = di_Ex != null ? di_Ex.diex5 ?? "" : "";
                string diex6 = di_Ex != null ? di_Ex.diex6 ?? "" : "";
                string diex7 = di_Ex != null ? di_Ex.diex7 ?? "" : "";
                string diex8 = di_Ex != null ? di_Ex.diex8 ?? "" : "";
                string diex9 = di_Ex != null ? di_Ex.diex9 ?? "" : "";
                string diex10 = di_Ex != null ? di_Ex.diex10 ?? "" : "";
                for (int i = 0; i < udi_Udi_Sc_DetailList.Count; i++)
                {
                    DataRow dr = dtDataInformation.NewRow();
                    // Identifier-prefixed fields carry their AI in parentheses. For example, a DI
                    // of "12345678901234" becomes "(01)12345678901234", and an empty DI becomes
                    // "".
                    dr["DI"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01.ToString().IsNullOrEmpty() ? "" : "(01)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_01;
                    // Character 29 is GS. It is shown as "#", so "…10ABC<GS>21X" prints as
                    // "…10ABC#21X".
                    dr["UDI码"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi.Replace(Convert.ToChar(29).ToString(), "#");
                    dr["生产批次"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10 == null ? "" : "(10)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;
                    dr["生产批次(无标识符)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_10;
                    // Dates are written with "(11)" or "(17)" and a two-digit year, month and day.
                    // When the value's text is empty, every format of that date is "".
                    dr["生产日期"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : "(11)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyMMdd");
                    dr["生产日期(yyyy.MM.dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy.MM.dd");
                    dr["生产日期(yyyy-MM-dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy-MM-dd");
                    dr["生产日期(年月日)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyy年MM月dd日");
                    dr["失效日期"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : "(17)" + Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyMMdd");
                    dr["失效日期(yyyy.MM.dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy.MM.dd");
                    dr["失效日期(yyyy-MM-dd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy-MM-dd");
                    dr["失效日期(年月日)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyy年MM月dd日");
                    dr["序列号"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21 == null ? "" : "(21)" + udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;
                    dr["序列号(无标识符)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_21;
                    dr["生产日期(yyyyMMdd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_11).ToString("yyyyMMdd");
                    dr["失效日期(yyyyMMdd)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17.ToString().IsNullOrEmpty() ? "" : Convert.ToDateTime(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_17).ToString("yyyyMMdd");
                    // Values for AIs 30, 8012, 91, 92 and 240 are taken from the full stored UDI
                    // string by AnalysisUDI.GetUDIExtStringPart.
                    dr["项目数量(30)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "30");
                    dr["软件版本号(8012)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "8012");
                    dr["公司内部信息(91)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "91");
                    dr["公司内部信息(92)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "92");
                    dr["UDI信息(240)"] = AnalysisUDI.GetUDIExtStringPart(udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi, "240");
                    dr["产品名称"] = CPMCTYMC;
                    dr["规格型号"] = GGXH;
                    dr["注册证编号"] = ZC;
                    dr["包装数量"] = BZ;
                    // The same exdata_1 value fills both the extension-1 column and the barcode
                    // column.
                    dr["拓展信息1"] = udi_Udi_Sc_DetailList[i].exdata_1 ?? "";
                    dr["商品条码"] = udi_Udi_Sc_DetailList[i].exdata_1 ?? "";
                    dr["生产日期(特殊)"] = udi_Udi_Sc_DetailList[i].exdata_2 ?? "";
                    dr["内盒序列号"] = AnalysisUDI.GetInboxSn(inboxSnList, udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi);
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
                    // PI is built from the prefixed production date, expiry date, batch and
                    // serial, in that order. For example, with no expiry date it reads
                    // "(11)…(10)ABC(21)X". Empty parts add nothing.
                    dr["PI"] = dr["生产日期"].ToString() + dr["失效日期"].ToString() + dr["生产批次"].ToString() + dr["序列号"].ToString();
                    // Keeps the text before the first GS, so "01…10ABC<GS>21X" gives "01…10ABC".
                    dr["UDI码(无序列号)"] = udi_Udi_Sc_DetailList[i].udi_udi_sc_detail_udi.Split("\u001D", false)[0];

                    dtDataInformation.Rows.Add(dr);
                }
                // The old preview is removed and disposed before a new one is built. The form is
                // docked inside the panel, which needs TopLevel set to false first.
                this.uiPanel3.Controls.Clear();
                if (print_Preview != null) print_Preview.Dispose();
                print_Preview = new bar_preview(ms, dtDataInformation);
                print_Preview.TopLevel = false;
                print_Preview.Dock = DockStyle.Fill;
                print_Preview.Parent = this.uiPanel3;
                print_Preview.Show();
            }
        }

        /// <summary>
        /// All three inputs must be filled. A UDI that already has a request for the same template
        /// is refused with a dialog, and nothing is inserted.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if ((cbModule.Text == "" || txtUDI.Text == "") || txtApply.Text == "")
            {
                ShowInfoTip("请填写完整信息", 1000);
            }
            else
            {
                if (db.Queryable<UDI_REPRINT_MANAGE>().Where(it=>it.udi== txtUDI.Text && it.module== cbModule.Text).Any())
                {
                    ShowInfoDialog("当前UDI已经申请过该模版打印");
                    return;
                }
                // The key is built in code, not by the database: "LP" plus the local time to the
                // second, which gives "LP" and 14 digits. The user id comes from app settings. A
                // new request starts with status "进行中", and its review fields are left unset.
                db.Insertable<UDI_REPRINT_MANAGE>(new UDI_REPRINT_MANAGE()
                {
                    apply_id = "LP" + DateTime.Now.ToString("yyyyMMddHHmmss"),
                    udi = this.txtUDI.Text,
                    module = this.cbModule.Text,
                    remark = this.txtApply.Text,
                    apply_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                    apply_time = DateTime.Now,
                    status = "进行中"
                }).ExecuteCommand();
                ShowSuccessTip("提交成功", 1000);
                // After a successful insert, the inputs and the preview panel are cleared. The old
                // bar_preview reference stays in print_Preview until the next refresh disposes it.
                cbModule.Text = "";
                txtUDI.Text = "";
                txtApply.Text = "";
                uiPanel3.Controls.Clear();
            }
        }

        /// <summary>
        /// Disposes the designer container. The scanner port is released in FormClosing, not here.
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
        /// Lays out the page. It also wires txtUDI KeyDown, cbModule ValueChanged and btnApply
        /// Click to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtUDI = new Sunny.UI.UITextBox();
            this.lblUDI = new Sunny.UI.UILabel();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.cbModule = new Sunny.UI.UIComboDataGridView();
            this.lblModule = new Sunny.UI.UILabel();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.btnApply = new Sunny.UI.UISymbolButton();
            this.txtApply = new Sunny.UI.UIRichTextBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtUDI
            // 
            this.txtUDI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUDI.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtUDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUDI.Location = new System.Drawing.Point(130, 70);
            this.txtUDI.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtUDI.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtUDI.Name = "txtUDI";
            this.txtUDI.ShowText = false;
            this.txtUDI.Size = new System.Drawing.Size(820, 30);
            this.txtUDI.TabIndex = 64;
            this.txtUDI.TagString = "";
            this.txtUDI.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtUDI.Watermark = "扫描或者手动输入,手动输入点击回车预览（手输不含特殊字符）";
            this.txtUDI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUDI_KeyDown);
            // 
            // lblUDI
            // 
            this.lblUDI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUDI.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUDI.Location = new System.Drawing.Point(10, 70);
            this.lblUDI.Name = "lblUDI";
            this.lblUDI.Size = new System.Drawing.Size(120, 30);
            this.lblUDI.TabIndex = 65;
            this.lblUDI.Text = "扫描UDI码";
            this.lblUDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel1
            // 
            this.uiPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel1.Controls.Add(this.txtUDI);
            this.uiPanel1.Controls.Add(this.lblUDI);
            this.uiPanel1.Controls.Add(this.cbModule);
            this.uiPanel1.Controls.Add(this.lblModule);
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(20, 20);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(960, 120);
            this.uiPanel1.TabIndex = 78;
            this.uiPanel1.Text = "UDI原始数据";
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbModule
            // 
            this.cbModule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbModule.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbModule.FillColor = System.Drawing.Color.White;
            this.cbModule.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbModule.Location = new System.Drawing.Point(130, 30);
            this.cbModule.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbModule.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbModule.Name = "cbModule";
            this.cbModule.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbModule.Size = new System.Drawing.Size(820, 30);
            this.cbModule.TabIndex = 101;
            this.cbModule.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbModule.Watermark = "";
            this.cbModule.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.cbModule_ValueChanged);
            // 
            // lblModule
            // 
            this.lblModule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblModule.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblModule.Location = new System.Drawing.Point(10, 30);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(120, 30);
            this.lblModule.TabIndex = 100;
            this.lblModule.Text = "打印模板选择";
            this.lblModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel3
            // 
            this.uiPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel3.Location = new System.Drawing.Point(20, 150);
            this.uiPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(960, 400);
            this.uiPanel3.TabIndex = 79;
            this.uiPanel3.Text = "标签预览";
            this.uiPanel3.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnApply.Location = new System.Drawing.Point(830, 620);
            this.btnApply.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(150, 70);
            this.btnApply.TabIndex = 478;
            this.btnApply.Text = "提交申请";
            this.btnApply.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // txtApply
            // 
            this.txtApply.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtApply.FillColor = System.Drawing.Color.White;
            this.txtApply.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtApply.Location = new System.Drawing.Point(150, 570);
            this.txtApply.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtApply.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtApply.Name = "txtApply";
            this.txtApply.Padding = new System.Windows.Forms.Padding(2);
            this.txtApply.ShowText = false;
            this.txtApply.Size = new System.Drawing.Size(610, 120);
            this.txtApply.TabIndex = 479;
            this.txtApply.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new System.Drawing.Point(20, 570);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(120, 30);
            this.uiLabel1.TabIndex = 480;
            this.uiLabel1.Text = "重打印原因";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UDI_UDICDY_APPLY
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.txtApply);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.uiPanel3);
            this.Controls.Add(this.uiPanel1);
            this.Name = "UDI_UDICDY_APPLY";
            this.Text = "UDI码重打印申请";
            this.uiPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One reprint request row. apply_id is the primary key and is set in code. udi and module
        /// together make up the pair that btnApply_Click checks for duplicates.
        /// </summary>
        public class UDI_REPRINT_MANAGE
        {
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string apply_id { get; set; }
            public string udi { get; set; }
            public string module { get; set; }
            public string remark { get; set; }
            public string apply_user_id { get; set; }
            public DateTime apply_time { get; set; }
            public string last_comment { get; set; }
            public string last_review_user_id { get; set; }
            /// <summary>
            /// Nullable, because a new request has not been reviewed yet.
            /// </summary>
            public DateTime? last_review_time { get; set; }
            public string status { get; set; }
        }
    }
}
