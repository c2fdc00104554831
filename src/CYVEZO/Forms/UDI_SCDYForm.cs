/*
 * Drives a print window for one UDI production record. The constructor takes the record, and the
 * Load handler binds its fields to the editors, fills the product and label-template pickers and
 * the detail grid from a MySQL database named in app settings, and then locks or unlocks controls
 * according to open_mode. open_mode must be set before the form loads. Values 1, 2, -2 and 3 all
 * end with most controls disabled, and 2 or -2 also narrow the grid to details whose UDI has a
 * matching net stock movement in a second database. Company and user attributes decide the
 * permission flags and which extra buttons and column headers appear. Raw printer access is
 * declared through winspool P/Invoke.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ObjectsComparer;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;
using static CYVEZO.Utilities.GcmtbldatModule;

namespace CYVEZO.Forms
{
    public partial class UDI_SCDYForm : UIForm
    {
        /// <summary>
        /// Detail rows of the current record. Load fills this list by record code, and in modes 2
        /// and -2 replaces it with a filtered subset before rebinding the grid.
        /// </summary>
        List<udi_udi_sc_detail> udi_Udi_Sc_DetailList;
        ReportPrintTool pt;
        /// <summary>
        /// Fields ending in 1 and fields ending in 2 form two parallel sets of the same kind of TCP
        /// state: a run flag, a listener, an accepted client and its network stream.
        /// </summary>
        private bool isRunning1;
        private TcpListener listener1;
        private TcpClient client1;
        private NetworkStream stream1;
        private bool isRunning2;
        private TcpListener listener2;
        private TcpClient client2;
        private NetworkStream stream2;
        public List<udi_udi_sc_detail> udi_detail_list;

        private UILabel uiLabel5;
        private UITextBox uiTextBox_ZXXSDYCPBS;
        private UILabel uiLabel1;
        private UIComboDataGridView uiComboDataGridView1;
        private UILabel uiLabel2;
        private UIDatePicker uiDatePicker1;
        private UILabel uiLabel3;
        private UIDatePicker uiDatePicker2;
        private UILabel uiLabel6;
        private UITextBox uiTextBox1;
        private UILabel uiLabel7;
        private UIIntegerUpDown uiIntegerUpDown2;
        private UIIntegerUpDown uiIntegerUpDown3;
        private UILabel uiLabel8;
        private UISymbolButton uiSymbolButton3;
        private UISymbolButton uiSymbolButton2;
        private UIDataGridView uiDataGridView1;
        private UIComboDataGridView uiComboDataGridView2;
        private UILabel uiLabel4;
        private UILabel uiLabel9;
        private UIIntegerUpDown uiIntegerUpDown1;
        private UISymbolButton uiSymbolButton1;
        private UISymbolButton uiSymbolButton4;
        private UISymbolButton btnConnectRes;
        private SerialPort serialPort1;
        private UISymbolButton uiSymbolButton6;
        private UISymbolButton uiSymbolButton7;
        private UICheckBox uiCheckBox1;
        private UISymbolButton uiSymbolButton8;
        /// <summary>
        /// Despite their names these two are radio buttons, and Load checks one of them from the
        /// Qoc app setting.
        /// </summary>
        private UIRadioButton uiCheckBox2;
        private UIRadioButton uiCheckBox3;
        private UISymbolButton uiSymbolButton9;
        private UISymbolButton uiSymbolButton10;
        private UITextBox txtStartPos;
        private UITextBox txtEndPos;
        private UISymbolButton uiSymbolButton11;
        private UISymbolButton uiSymbolButton12;
        private UISymbolButton uiSymbolButton13;
        private UISymbolButton btnYuYueConnect;
        private UISymbolButton uiSymbolButton5;
        private UIRichTextBox RT1;
        private UILabel uiLabel10;
        private UIComboBox cbPrinter;
        private UILabel uiLabel11;
        private UIIntegerUpDown 发送数量;
        private IContainer components = null;

        /// <summary>
        /// The model passed here is the object the editors are bound to, and its code is used to
        /// find the stored record. Load is attached after InitializeComponent, so the handler
        /// always finds the controls already created.
        /// </summary>
        public UDI_SCDYForm(udi_udi_sc model)
        {
            InitializeComponent();
            udi_Udi_Sc = model;
            this.Load += UDI_SCDYForm_Load;
        }

        void UDI_SCDYForm_Load(object sender, EventArgs e)
        {
            addTableColumn();
            // Two-way bindings with OnPropertyChanged push each edit straight into the model that
            // was passed to the constructor. The date pickers format their text as yyyy-MM-dd and
            // have no null replacement value.
            uiTextBox_ZXXSDYCPBS.DataBindings.Add("Text", udi_Udi_Sc, "udi_udi_sc_code", true, DataSourceUpdateMode.OnPropertyChanged);
            uiComboDataGridView1.DataBindings.Add("Text", udi_Udi_Sc, "udi_udi_sc_01", true, DataSourceUpdateMode.OnPropertyChanged);
            uiDatePicker1.DataBindings.Add("Text", udi_Udi_Sc, "udi_udi_sc_11", true, DataSourceUpdateMode.OnPropertyChanged, null, "yyyy-MM-dd");
            uiDatePicker2.DataBindings.Add("Text", udi_Udi_Sc, "udi_udi_sc_17", true, DataSourceUpdateMode.OnPropertyChanged, null, "yyyy-MM-dd");
            uiTextBox1.DataBindings.Add("Text", udi_Udi_Sc, "udi_udi_sc_10", true, DataSourceUpdateMode.OnPropertyChanged);
            uiIntegerUpDown2.DataBindings.Add("Value", udi_Udi_Sc, "udi_udi_sc_21", true, DataSourceUpdateMode.OnPropertyChanged);
            uiIntegerUpDown3.DataBindings.Add("Value", udi_Udi_Sc, "udi_udi_sc_count", true, DataSourceUpdateMode.OnPropertyChanged);

            // Columns[0] is taken to be this selection checkbox column, and it is made writable so
            // rows can be ticked.
            uiDataGridView1.AddCheckBoxColumn("选择", "isChoosed", 100, true);
            uiDataGridView1.Columns[0].ReadOnly = false;
            uiDataGridView1.AddColumn("序号", "id", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("DI", "udi_udi_sc_detail_01", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("生产日期", "udi_udi_sc_detail_11", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("失效日期", "udi_udi_sc_detail_17", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("批号", "udi_udi_sc_detail_10", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("序列号", "udi_udi_sc_detail_21", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("拓展信息1", "exdata_1", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("UDI", "udi_udi_sc_detail_udi", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("打印次数", "udi_udi_sc_detail_print_count", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("重打印次数", "udi_udi_sc_detail_reprint_count", 100, DataGridViewContentAlignment.MiddleCenter, true);
            // Mode 3 shows box-label print counts in place of reprint counts. It then drops to
            // mode 1, so the view-only locking further down still applies.
            if (open_mode == 3)
            {
                // Columns are looked up by the same text given as the first AddColumn argument. If
                // that text changes, these lookups and the header renames further down must change
                // with it.
                uiDataGridView1.Columns["重打印次数"].Visible = false;
                uiDataGridView1.AddColumn("箱标打印次数", "outlabel_print_count", 100, DataGridViewContentAlignment.MiddleCenter, true);
                open_mode = 1;
            }
            uiDataGridView1.Init();

            // IsAutoCloseConnection lets this one client open and close a connection around each
            // query, so it serves every query in this handler.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            DataTable dt = new DataTable();
            dt.Columns.Add("ZXXSDYCPBS", typeof(string));
            dt.Columns.Add("CPMCTYMC", typeof(string));
            dt.Columns.Add("GGXH", typeof(string));
            dt.Columns.Add("FLBM", typeof(string));
            //获取产品标识
            dt = db.Queryable<udi_di>().Select(it => new
            {
                it.ZXXSDYCPBS,
                it.CPMCTYMC,
                it.GGXH,
                it.FLBM,
            }).ToDataTable();
            // The product picker lists every udi_di row with a filter box, and its grid columns
            // map onto the four projected fields by name.
            uiComboDataGridView1.DataGridView.Init();
            uiComboDataGridView1.ItemSize = new Size(600, 240);
            uiComboDataGridView1.DataGridView.AddColumn("最小销售单元产品标识", "ZXXSDYCPBS", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiComboDataGridView1.DataGridView.AddColumn("产品名称", "CPMCTYMC", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiComboDataGridView1.DataGridView.AddColumn("规格型号", "GGXH", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiComboDataGridView1.DataGridView.AddColumn("医疗器械分类编码", "FLBM", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiComboDataGridView1.DataGridView.ReadOnly = true;
            uiComboDataGridView1.ShowFilter = true;
            uiComboDataGridView1.DataGridView.DataSource = dt;

            //获取打印模版
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("DName", typeof(string));
            dt1.Columns.Add("createTime", typeof(string));
            dt1.Columns.Add("updateTime", typeof(string));
            // When the company attribute for template review is Y, only templates with status 已审核
            // are offered; otherwise every template is listed.
            if (AttributeModule.GetCompanyAttrValue("功能权限", "打印模版审核") == "Y")
            {
                dt1 = db.Queryable<dtemplate>().Where(it => it.shstus == "已审核").Select(it => new
                {
                    it.DName,
                    it.createTime,
                    it.updateTime
                }).ToDataTable();
            }
            else
            {
                dt1 = db.Queryable<dtemplate>().Select(it => new
                {
                    it.DName,
                    it.createTime,
                    it.updateTime
                }).ToDataTable();
            }
            uiComboDataGridView2.DataGridView.Init();
            uiComboDataGridView2.ItemSize = new Size(600, 240);
            uiComboDataGridView2.DataGridView.AddColumn("名称", "DName", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiComboDataGridView2.DataGridView.AddColumn("创建时间", "createTime", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiComboDataGridView2.DataGridView.AddColumn("更新时间", "updateTime", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiComboDataGridView2.DataGridView.ReadOnly = true;
            uiComboDataGridView2.ShowFilter = true;
            uiComboDataGridView2.DataGridView.DataSource = dt1;
            // Filter text typed by the user is matched against the template name column.
            uiComboDataGridView2.FilterColumnName = "DName";
            // Templates bound to the record's product in mgcmtbldat narrow the list. The binding
            // rows have table_name DI绑定标签模版信息表, key_1 equal to the product identifier, and key_2
            // holding the template name. If no template is bound, the full list set above stays in
            // place.
            if (udi_Udi_Sc != null)
            {
                //获取默认的打印模版
                List<string> dtem_list = db.Queryable<CYVEZO.Utilities.GcmtbldatModule.mgcmtbldat>().Where(y => y.table_name == "DI绑定标签模版信息表" && y.key_1 == udi_Udi_Sc.udi_udi_sc_01).Select(y => y.key_2).ToList();
                if (dtem_list.Count > 0)
                {
                    DataTable dt2 = new DataTable();
                    dt2.Columns.Add("DName", typeof(string));
                    dt2.Columns.Add("createTime", typeof(string));
                    dt2.Columns.Add("updateTime", typeof(string));
                    // Only names also present in dt1 are kept, so a bound template that failed the
                    // review filter above is left out.
                    foreach (DataRow item in dt1.Rows)
                    {
                        string DName = item["DName"].ToString();
                        if (dtem_list.Contains(DName))
                        {
                            dt2.ImportRow(item);
                        }
                    }
                    uiComboDataGridView2.DataGridView.DataSource = dt2;
                    // A single match is preselected; with two or more, the user still has to
                    // choose.
                    if (dt2.Rows.Count == 1)
                    {
                        uiComboDataGridView2.Text = dt2.Rows[0]["DName"].ToString();
                    }
                }
            }
            // The record is reloaded from the database by its code, and its details are then
            // fetched where detail_code equals that same code.
            udi_Udi_Sc = db.Queryable<udi_udi_sc>().Where(it => it.udi_udi_sc_code == udi_Udi_Sc.udi_udi_sc_code).First();
            udi_Udi_Sc_DetailList = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_code == udi_Udi_Sc.udi_udi_sc_code).ToList();
            // Clearing DataSource first makes the grid rebuild its rows for the new list.
            uiDataGridView1.DataSource = null;
            uiDataGridView1.DataSource = udi_Udi_Sc_DetailList;
            //添加序号列
            foreach (DataGridViewRow row in uiDataGridView1.Rows)
            {
                // Writes the 1-based row position into the sequence column, so the row at index 2
                // shows 3 regardless of its stored id.
                row.Cells["序号"].Value = row.Index + 1;
            }
            // Qoc is compared as a string. Exactly "0" selects uiCheckBox2, and any other value,
            // including a missing key, selects uiCheckBox3.
            if (ConfigurationManager.AppSettings["Qoc"] == "0")//不带小数点
            {
                uiCheckBox2.Checked = true;
            }
            else
            {
                uiCheckBox3.Checked = true;
            }
            // Each print permission flag is true only for the exact value Y. The spec/model flag
            // can also be granted by the company-wide attribute.
            b_CPMCTYMC = AttributeModule.GetUserAttrValue("打印权限", "产品名称") == "Y";
            b_GGXH = AttributeModule.GetUserAttrValue("打印权限", "规格型号") == "Y" || AttributeModule.GetCompanyAttrValue("功能权限", "规格型号") == "Y";
            b_ZCZBHHZBAPZBH = AttributeModule.GetUserAttrValue("打印权限", "注册证编号") == "Y";
            b_BZNHXYJCPBSSL = AttributeModule.GetUserAttrValue("打印权限", "包装数量") == "Y";
            //对办理状态进行一些过滤
            if (open_mode == 0)
            {
                // The record drops to view-only when the company attribute 审核首检 is Y and its
                // status is anything other than 已首检; a null status counts as empty.
                if (AttributeModule.GetCompanyAttrValue("功能权限", "审核首检") == "Y" && !(udi_Udi_Sc.udi_udi_sc_sh_stus ?? "").Equals("已首检"))
                    open_mode = 1;//查看模式
            }

            if (open_mode == 1)
            {
                // Only direct children of the form are visited. Any UIDataGridView stays enabled
                // so rows can still be browsed, and every other top-level control is disabled.
                foreach (Control control in Controls)
                {
                    if (control is UIDataGridView dataGridView)
                    {
                        dataGridView.Enabled = true;
                    }
                    else
                    {
                        control.Enabled = false;
                    }
                }
            }
            // Modes 2 and -2 lock the form like view mode but reopen the two range boxes and
            // buttons 10 and 12.
            if (open_mode == 2 || open_mode == -2)
            {
                foreach (Control control in Controls)
                {
                    if (control is UIDataGridView dataGridView)
                    {
                        dataGridView.Enabled = true;
                    }
                    else
                    {
                        control.Enabled = false;
                    }
                }
                txtStartPos.Enabled = true;
                txtEndPos.Enabled = true;
                uiSymbolButton10.Enabled = true;
                uiSymbolButton12.Visible = true;
                uiSymbolButton12.Enabled = true;
                //出库和撤销出库
                //查询数据
                if (uiIntegerUpDown2.Value == 0)
                {
                    return;
                }
                udi_Udi_Sc_DetailList = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_code == udi_Udi_Sc.udi_udi_sc_code).ToList();
                List<string> udi_list = new List<string>();
                udi_list = udi_Udi_Sc_DetailList.Select(it => it.udi_udi_sc_detail_udi).ToList();
                //进行出库处理
                //获取已经出库的udi列表
                List<string> udi_list1 = new List<string>();
                // Stock movements come from a second connection string. The whole
                // CK_STORE_SCK_DetailModel table is read once and then searched in memory for each
                // UDI.
                SqlSugarClient db1 = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });
                List<CK_STORE_SCK_DetailModel> udi_list_in_out = db1.Queryable<CK_STORE_SCK_DetailModel>().ToList();
                foreach (string udi in udi_list)
                {
                    // ic is the net movement for one UDI: the sum of count times the in/out factor
                    // over its records, or 0 when it has none. For example, rows (count 1, factor
                    // 1) and (count 1, factor -1) give 0.
                    int ic = 0;
                    List<CK_STORE_SCK_DetailModel> scks = udi_list_in_out.Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == udi).ToList();
                    if (scks != null && scks.Count > 0)
                    {
                        ic = scks.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT).Value;
                    }
                    // Mode -2 keeps UDIs with a positive net and mode 2 keeps those with zero or
                    // negative net. With the example above, the UDI appears in mode 2 but not in
                    // mode -2.
                    if (open_mode == -2)
                    {
                        if (ic > 0)
                        {
                            udi_list1.Add(udi);
                        }
                    }
                    else
                    {
                        if (ic <= 0)
                        {
                            udi_list1.Add(udi);
                        }
                    }
                }
                // Details whose UDI was not selected are dropped, and several details sharing one
                // selected UDI are all kept.
                udi_Udi_Sc_DetailList = udi_Udi_Sc_DetailList.Where(it => udi_list1.Contains(it.udi_udi_sc_detail_udi)).ToList();

                uiDataGridView1.DataSource = udi_Udi_Sc_DetailList;
                //添加序号列
                foreach (DataGridViewRow row in uiDataGridView1.Rows)
                {
                    row.Cells["序号"].Value = row.Index + 1;
                }
            }
            // The torranex attribute shows the connect button and button 5, and relabels the
            // extension column as 喷码状态.
            wld_flag = AttributeModule.GetCompanyAttrValue("功能权限", "torranex") == "Y";
            if (wld_flag)
            {
                btnConnectRes.Visible = true;
                uiSymbolButton5.Visible = true;
                uiDataGridView1.Columns["拓展信息1"].HeaderText = "喷码状态";
            }

            //针对特定客户的需求
            yuyue_flag = AttributeModule.GetCompanyAttrValue("功能权限", "melvitor") == "Y" || AttributeModule.GetUserAttrValue("特殊权限", "melvitor") == "Y" || AttributeModule.GetUserAttrValue("特殊权限", "线扫描") == "Y";
            // Any one of the three attributes turns this mode on. Because this block runs after
            // the torranex block, its header text and button 5 text win when both are on.
            if (yuyue_flag)
            {
                btnYuYueConnect.Visible = true;
                uiSymbolButton5.Visible = true;
                uiSymbolButton5.Text = "选取未检";
                uiDataGridView1.Columns["拓展信息1"].HeaderText = "质检状态";

            }

            //加载打印机列表
            cbPrinter.Items.Add("");
            // The empty first entry allows a blank printer choice, which then falls through to
            // PrintPortName below.
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                cbPrinter.Items.Add(printer);
            }
            // A missing entry is added only to the in-memory config opened when the form was
            // created. It is not saved here, so ConfigurationManager still reads the file's
            // values.
            if (config.AppSettings.Settings["sc_print_printer"] == null)
            {
                config.AppSettings.Settings.Add("sc_print_printer", "");
            }
            else
            {
                cbPrinter.Text = ConfigurationManager.AppSettings["sc_print_printer"];
            }
            // Falls back to PrintPortName when no saved printer name is present or it is empty.
            // ToString throws if the PrintPortName key is also missing.
            if (cbPrinter.Text == "")
            {
                cbPrinter.Text = ConfigurationManager.AppSettings["PrintPortName"].ToString();
            }
        }

        /// <summary>
        /// Holds the record. Load replaces it with the copy read from the database, but the editor
        /// bindings were created against the object held before that replacement.
        /// </summary>
        private udi_udi_sc udi_Udi_Sc { get; set; }
        /// <summary>
        /// Set by the caller before the form loads. Load treats 0 as editable unless review rules
        /// apply, 1 as view-only, 2 and -2 as a stock-filtered view, and 3 as view-only with
        /// box-label counts. It rewrites 3, and sometimes 0, to 1.
        /// </summary>
        public int open_mode { get; set; }

        public delegate void RefreshDelegate();
        public event RefreshDelegate Refresh;
        public event Action<string> TranslateValueEvent;

        //检查状态
        public bool ischeck = false;
        /// <summary>
        /// Print-content permission flags, filled from user and company attributes in Load.
        /// </summary>
        bool b_CPMCTYMC = false;
        bool b_GGXH = false;
        bool b_ZCZBHHZBAPZBH = false;
        bool b_BZNHXYJCPBSSL = false;
        bool b_qjdyall = false;
        /// <summary>
        /// Flags for two customer-specific modes, set near the end of Load. They stay false when
        /// Load returns early in modes 2 and -2.
        /// </summary>
        bool yuyue_flag = false;
        bool wld_flag = false;
        StringBuilder stringBuilder = new StringBuilder();
        bool first_flag = true;
        #region printAPI
        /// <summary>
        /// Win32 spooler calls for sending raw bytes to a printer. The sequence is OpenPrinter for
        /// a handle, then StartDocPrinter, WritePrinter, EndDocPrinter and ClosePrinter.
        /// SetLastError lets a failed call's code be read through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "OpenPrinter", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pPrintDefaults);

        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "WritePrinter", SetLastError = true)]
        public static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, int dwCount, out int dwWritten);

        [DllImport("winspool.drv", EntryPoint = "StartDocPrinter", SetLastError = true)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In] ref DOCINFOA di);

        [DllImport("winspool.drv", EntryPoint = "EndDocPrinter", SetLastError = true)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        /// <summary>
        /// Matches DOC_INFO_1 for StartDocPrinter level 1. The three strings are marshaled as ANSI
        /// string pointers, and their field order must stay as shown.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDatatype;
        }

        #endregion
        List<udi_udi_sc_detail> udi_list = new List<udi_udi_sc_detail>();
        List<udi_udi_sc_detail> udi_fail_list = new List<udi_udi_sc_detail>();
        int run_count = 0;
        int fail_count = 0;
        DataTable dt_yuyue = new DataTable();
        DataTable dt_yuyue1 = new DataTable();
        DevExpress.XtraReports.UI.XtraReport xtra_yuyue = new DevExpress.XtraReports.UI.XtraReport();
        /// <summary>
        /// Opened once per form instance from the executable's config file. Changes made through it
        /// persist only after Save is called on this object.
        /// </summary>
        private System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
    }
}
