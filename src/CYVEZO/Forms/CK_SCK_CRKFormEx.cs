/*
 * Records scanned UDI barcodes into a stock-in sheet (flag 1) or a stock-out sheet (flag -1).
 * Codes arrive from a serial scanner on a background thread, or from a chosen print task. Each one
 * is marshalled to UpdateCK_STORE_SCK_DetailDataGrid, which checks it against the product tables
 * in db and the stock ledger in db2. Accepted codes become detail models in
 * cK_STORE_SCK_DetailModelList, shown in uiDataGridView2, plus one scan row in uiDataGridView1,
 * and UpdateQty keeps the two in step. The confirm button writes the list to the ledger; in
 * stock-out mode it also writes one UDI_SCK_EX summary row per outer-package prefix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Entitys;
using HZH_Controls;
using Newtonsoft.Json;
using Sunny.UI;
using CYVEZO.Utilities;
using static CYVEZO.Utilities.GcmtbldatModule;
using SqlSugar;
using MySql.Data.MySqlClient;
using System.Linq.Expressions;
using System.Media;
using System.IO.Ports;
using System.Threading;
using SqlSugar.Extensions;
using System.Configuration;

namespace CYVEZO.Forms
{
    public partial class CK_SCK_CRKFormEx : UIForm
    {
        /// <summary>
        /// Signature of Refresh, which the owning form can subscribe to so it reloads its own data
        /// after this sheet is confirmed or closed.
        /// </summary>
        public delegate void RefreshDelegate();

        private delegate bool UpdateCK_STORE_SCK_DetailDataGridDelegate(ScannerUtility scannerUtility);

        /// <summary>
        /// Raised through the null-conditional operator, so having no subscriber is fine. It fires
        /// on a successful save, on a failed save, and when confirm is pressed with an empty list,
        /// because the last two fall through to the trailing Invoke and Close in
        /// uiSymbolButton1_Click.
        /// </summary>
        public event RefreshDelegate Refresh;
        DataTable dtDI = new DataTable();

        /// <summary>
        /// A copy of the whole ledger table, loaded once in the Load handler. Only the stock-out
        /// check for codes that are not packages reads it, so it shows stock as it was when the
        /// form opened, not live stock.
        /// </summary>
        DataTable ckDT = new DataTable();

        DataTable dtcust = new DataTable();
        /// <summary>
        /// Sign of movement: 1 for stock-in, -1 for stock-out. It is stored as
        /// HY_CK_STORE_SCK_DETAIL_INOUT on each detail, so the sum of Count times INOUT over a
        /// code's ledger rows is its stock. For example, in 5 and out 2 gives 5*1 + 2*-1 = 3. The
        /// Load handler sets a title and sheet number only for 1 and -1.
        /// </summary>
        private int flag = 1;
        /// <summary>
        /// Besides owning the serial port, its Code property is the hand-off slot for the current
        /// barcode. RecvDataIn and uiSymbolButton3_Click write Code, and
        /// UpdateCK_STORE_SCK_DetailDataGrid reads and trims it.
        /// </summary>
        private ScannerUtility scannerUtility;
        /// <summary>
        /// Null until the first accepted code. Once set, it is the DataSource of uiDataGridView2,
        /// so row i of that grid is element i of this list. UpdateQty and UpdateQtyAfterDelete
        /// index the list by grid row and depend on this. The confirm button saves exactly this
        /// list.
        /// </summary>
        List<CK_STORE_SCK_DetailModel> cK_STORE_SCK_DetailModelList = null;
        /// <summary>
        /// Connects to the product and packaging database (udi_di, udi_download_di,
        /// udi_udi_sc_detail, mgcmtbldat). IsAutoCloseConnection opens and closes the connection
        /// around each operation. The appSettings key is read at construction, so a missing key
        /// throws a NullReferenceException before the form exists.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
        /// <summary>
        /// Connects to the ledger database that holds the CK_STORE_SCK_DetailModel rows and the
        /// UDI_SCK_EX summary table. The connection string comes from its own appSettings key,
        /// separate from db.
        /// </summary>
        SqlSugarClient db2 = new SqlSugarClient(new ConnectionConfig() { ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
        /// <summary>
        /// The type argument becomes flag. Any value other than 1 or -1 leaves txtSheet empty, and
        /// every scan is then refused with the "generate a sheet first" dialog. InitializeComponent
        /// runs first so the controls exist before the Load handler fills them.
        /// </summary>
        public CK_SCK_CRKFormEx(int type = 1)
        {
            InitializeComponent();
            flag = type;
            scannerUtility = new ScannerUtility();
            WindowState = FormWindowState.Maximized;
            // Grid columns, the scanner port, lookup lists and the ledger snapshot are all set up
            // in the Load handler rather than here, so they happen only when the form is shown.
            Load += CK_SCK_RKFormEx_Load;
            FormClosing += CK_SCK_RKFormEx_FormClosing;
        }

        /// <summary>
        /// Releases the serial port only when it is open; if Open failed in the Load handler there
        /// is nothing to free. A serial port is held exclusively, so it must be released for
        /// another form or program to open it.
        /// </summary>
        private void CK_SCK_RKFormEx_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (scannerUtility.IsOpen)
            {
                scannerUtility.Close();
                scannerUtility.serialPort.Dispose();
            }
        }

        /// <summary>
        /// Builds the UI for the mode, adds grid columns, opens the scanner, fills the lookup
        /// combos, makes sure the summary table and its columns exist, and loads the ledger
        /// snapshot. This order matters: the grids need their columns before any code can be added.
        /// </summary>
        private void CK_SCK_RKFormEx_Load(object sender, EventArgs e)
        {
            #region 表单UI初始化
            if (flag == 1)
            {
                this.Text = "扫码入库";
                // The panel holds type, order, users, customer, operating enterprise and
                // manufacturer. Only the stock-out branch of uiSymbolButton1_Click writes these,
                // into UDI_SCK_EX, so the panel is hidden for stock-in.
                pnlOffShelf.Visible = false;
            }
            else if (flag == -1)
            {
                this.Text = "扫码出库";
            }

            if (flag == 1)
            {
                // The sheet number is the prefix plus a 12-digit time stamp, 14 characters in all.
                // Two sheets started in the same second get the same number. txtSheet stays
                // editable, so the user may overwrite it.
                txtSheet.Text = "RK" + DateTime.Now.ToString("yyMMddHHmmss");
            }
            else if (flag == -1)
            {
                txtSheet.Text = "CK" + DateTime.Now.ToString("yyMMddHHmmss");
            }

            // 添加DataGridView列
            DataGridViewButtonColumn dataGridViewButtonColumn = new DataGridViewButtonColumn();
            // Only HeaderText is set here, so this button column has no name. It becomes index 10
            // in uiDataGridView2, after the ten columns added below.
            dataGridViewButtonColumn.HeaderText = "修改数量";
            dataGridViewButtonColumn.Text = "修改数量";
            dataGridViewButtonColumn.UseColumnTextForButtonValue = true;
            // The first argument is both the header and the name that the Cells["..."] lookups
            // use. The second is the CK_STORE_SCK_DetailModel property that binding fills the
            // column from. Resulting indexes: DI 0, product name 1, spec 2, remark 3, PI 4, the
            // three date and batch fields 5 to 7, serial 8, quantity 9.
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
            uiDataGridView2.Columns.Add(dataGridViewButtonColumn);
            uiDataGridView2.Init();

            // Index 10 is the button column added at 1163, the same index that
            // uiDataGridView2_CellClick tests. Column 3 is the remark column that
            // uiDataGridView2_CellDoubleClick edits.
            uiDataGridView2.Columns[10].Visible = false;

            DataGridViewButtonColumn dataGridViewButtonColumn2 = new DataGridViewButtonColumn();
            // Unlike the first button column, this one gets a Name, because
            // uiDataGridView1_CellClick finds it through Columns["修改数量"].
            dataGridViewButtonColumn2.Name = "修改数量";
            dataGridViewButtonColumn2.Text = "修改数量";
            dataGridViewButtonColumn2.UseColumnTextForButtonValue = true;
            // Scan-row columns, in order: code 0, DI 1, package ratio 2, quantity 3, button 4.
            // Every AddRow call below passes five values in this order: code, DI, ratio, a count
            // of 1, and an empty button cell.
            uiDataGridView1.AddColumn("UDI", "HY_CK_STORE_SCK_DETAIL_UDI", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("最小包装单元", "HY_CK_STORE_SCK_DETAIL_DI", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddColumn("包装比", "HY_CK_STORE_SCK_DETAIL_INOUT", 100, DataGridViewContentAlignment.MiddleCenter, true);
            // The ratio column is hidden but still read by UpdateQty and UpdateQtyAfterDelete, which look it
            // up by the name "包装比". Renaming it breaks those sums.
            uiDataGridView1.Columns["包装比"].HeaderText = "内包装数量计算比";
            uiDataGridView1.Columns["包装比"].Visible = false;
            uiDataGridView1.AddColumn("数量", "HY_CK_STORE_SCK_DETAIL_Count", 100, DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.Columns.Add(dataGridViewButtonColumn2);
            uiDataGridView1.Init();

            #endregion

            // Port name and baud rate come from appSettings. A missing key throws a
            // NullReferenceException, and a baud rate that is not an integer throws a
            // FormatException, both before the port is opened.
            scannerUtility.SerialPortValue(ConfigurationManager.AppSettings["ScannerPortName"].ToString(), Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));


            // The receive handler is attached only when the port opened. Without a scanner, codes
            // can still be added through the print-task button.
            if (scannerUtility.Open())
            {
                scannerUtility.serialPort.DataReceived += RecvDataIn;
            }

            #region 数据源初始化
            // Runs before any of the lookup queries below, which read through the same module.
            GcmtbldatModule.GCM_Init();

            cbType.Items.Clear();

            // Each lookup combo is loaded from one named table. The add and remove handlers
            // further down write to and delete from the same table name, so those strings must
            // stay identical.
            List<string> lst_cbType = GcmtbldatModule.GCM_InquiryList_Key1("出入库表单类型定义表");
            foreach (string s in lst_cbType)
            {
                cbType.Items.Add(s);
            }


            cbUser1.Items.Clear();
            cbUser2.Items.Clear();
            // Both user combos share one table, which is why every user add or remove handler
            // reloads both.
            List<string> lst_cbUser = GcmtbldatModule.GCM_InquiryList_Key1("出入库用户定义表");
            foreach (string s in lst_cbUser)
            {
                cbUser1.Items.Add(s);
                cbUser2.Items.Add(s);
            }

            cbCustName.Items.Clear();
            List<string> lst_cbCustName = GcmtbldatModule.GCM_InquiryList_Key1("出入库客户名称定义表");
            foreach (string s in lst_cbCustName)
            {
                cbCustName.Items.Add(s);
            }

            cbEnterprise.Items.Clear();
            List<string> lst_cbEnterprise = GcmtbldatModule.GCM_InquiryList_Key1("出入库经营企业定义表");
            foreach (string s in lst_cbEnterprise)
            {
                cbEnterprise.Items.Add(s);
            }

            cbProductCompany.Items.Clear();
            List<string> lst_cbProductCompany = GcmtbldatModule.GCM_InquiryList_Key1("出入库生产厂家定义表");
            foreach (string s in lst_cbProductCompany)
            {
                cbProductCompany.Items.Add(s);
            }
            #endregion
            // addTable must run before addTableColumn, because the column check reads
            // information_schema for the table that addTable creates.
            addTable();
            addTableColumn();
            // Pulls every ledger row into memory. ckDT is still the empty table from its
            // initializer at this point, so the first branch replaces it; Merge would only apply
            // if rows had already been loaded.
            DataTable dataTable = db2.Queryable<CK_STORE_SCK_DetailModel>().ToDataTable();

            if (ckDT.Rows.Count == 0)
            {
                ckDT = dataTable;
            }
            else
            {
                ckDT.Merge(dataTable);
            }
        }

        /// <summary>
        /// CREATE TABLE IF NOT EXISTS makes this safe to run on every load. The primary key
        /// (sheet_idex, dpi) allows one summary row per daily sheet index per outer-package prefix,
        /// which is the grouping that the stock-out save loop writes.
        /// </summary>
        private void addTable()
        {
            string sql = @"
                CREATE TABLE IF NOT EXISTS UDI_SCK_EX 
                (
                    sheet_id VARCHAR(20) DEFAULT '',
                    dpi VARCHAR(50) DEFAULT '',
                    di VARCHAR(20) DEFAULT '',
                    type VARCHAR(20) DEFAULT '',
                    order_id VARCHAR(20) DEFAULT '',
                    amount INT(10) DEFAULT 0,
                    price DECIMAL(10, 2) DEFAULT 0.00,
                    fee DECIMAL(10, 2) DEFAULT 0.00,
                    sheet_idex VARCHAR(20) DEFAULT '',
                    user1 VARCHAR(20) DEFAULT '',
                    user2 VARCHAR(20) DEFAULT '',
                    cust_name VARCHAR(30) DEFAULT '',
                    cust_address VARCHAR(100) DEFAULT '',
                    cust_contacter VARCHAR(20) DEFAULT '',
                    cust_contact_tel VARCHAR(20) DEFAULT '',
                    remark VARCHAR(100) DEFAULT '',
                    outbox_list TEXT DEFAULT '',
                    inbox_list TEXT DEFAULT '',
                    create_user VARCHAR(20) NOT NULL,
                    create_time TIMESTAMP(0) NOT NULL DEFAULT CURRENT_TIMESTAMP(0),
                    PRIMARY KEY (sheet_idex, dpi),
                    INDEX idx_cust_name (cust_name),
                    INDEX idx_user1 (user1),
                    INDEX idx_user2 (user2)
                );";
            db2.Ado.ExecuteCommand(sql);
        }

        /// <summary>
        /// Opens its own MySqlConnection on the ledger connection string, because it needs a raw
        /// reader over information_schema. It reuses one command object for the lookup and for each
        /// ALTER TABLE.
        /// </summary>
        private void addTableColumn()
        {
            MySqlConnection MySqlConnection = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString());
            MySqlCommand command = new MySqlCommand();
            // DATABASE() limits the lookup to the schema named in the connection string, so a
            // table of the same name in another schema is ignored.
            command.CommandText = @"SELECT 
                                        COLUMN_NAME 
                                    FROM 
                                        information_schema.COLUMNS 
                                    WHERE 
                                        table_schema = DATABASE() 
                                        AND table_name = 'UDI_SCK_EX'";
            command.Connection = MySqlConnection;
            MySqlConnection.Open();
            List<string> columns = new List<string>();

            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                columns.Add(reader.GetString(0));
            }

            reader.Close();

            // List.Contains compares case-sensitively, so the names must match exactly as
            // information_schema reports them. Each missing column is added as a nullable
            // VARCHAR(50).
            if (!columns.Contains("enterprise"))
            {
                command.CommandText = "ALTER TABLE UDI_SCK_EX ADD enterprise VARCHAR(50)";
                command.ExecuteNonQuery();
            }

            if (!columns.Contains("product_company"))
            {
                command.CommandText = "ALTER TABLE UDI_SCK_EX ADD product_company VARCHAR(50)";
                command.ExecuteNonQuery();
            }

            if (!columns.Contains("product_license_id"))
            {
                command.CommandText = "ALTER TABLE UDI_SCK_EX ADD product_license_id VARCHAR(50)";
                command.ExecuteNonQuery();
            }

            MySqlConnection.Close();
        }
        /// <summary>
        /// Shared between a scan's lookup and the models it creates. Name and GGXH are overwritten
        /// by each product lookup and copied into every detail built from that scan. Remark mirrors
        /// txtComment. Inside this class the Name field hides the inherited Control.Name.
        /// </summary>
        private string Name, GGXH, Remark;

        /// <summary>
        /// Runs on the serial port's event thread, not the UI thread. It reads what arrived,
        /// publishes it as scannerUtility.Code, runs the grid update synchronously on the UI
        /// thread, then plays a sound that matches the result.
        /// </summary>
        private void RecvDataIn(object sender, SerialDataReceivedEventArgs e)
        {
            // The pause lets the scanner finish sending, so that BytesToRead covers the whole
            // barcode and not just its first bytes.
            Thread.Sleep(100);
            byte[] receivedData = new byte[scannerUtility.serialPort.BytesToRead];
            int counts = scannerUtility.serialPort.Read(receivedData, 0, receivedData.Length);
            if (counts > 0)
            {
                // ASCII decoding keeps the 0x1D group separator that GS1 codes carry between
                // fields; the stock-out summary later splits codes on it.
                scannerUtility.Code = Encoding.ASCII.GetString(receivedData, 0, receivedData.Length);
                bool tempSuccess = false;
                // Invoke blocks until the UI thread has run the lambda, so tempSuccess holds the
                // real result when it is tested below. The update touches controls and shows
                // dialogs, so it must run on the UI thread.
                Invoke(new MethodInvoker(() =>
                {
                    tempSuccess = UpdateCK_STORE_SCK_DetailDataGrid(scannerUtility);
                }));
                // Drops anything that reached the port while the UI thread was busy, such as a
                // second scan made while an error dialog was open.
                scannerUtility.serialPort.DiscardInBuffer();
                if (tempSuccess)
                {
                    // The sound plays on its own background thread, so this event thread is not
                    // held up, and the thread does not keep the process alive on exit.
                    Thread t = new Thread(PlayOkSound);
                    t.IsBackground = true;
                    t.Start();
                }
                else
                {
                    Thread t = new Thread(PlayErrorSound);
                    t.IsBackground = true;
                    t.Start();
                }
            }
        }

        /// <summary>
        /// Returns true when the code is accepted, either as a new item or as a quantity merged
        /// into one already on the sheet. Returns false after showing a tip or dialog for each
        /// rejection. Guards run in this order: sheet number, parse, product lookup, expiry, stock,
        /// duplicate. Then either a single item or every child of a package is added.
        /// </summary>
        private bool UpdateCK_STORE_SCK_DetailDataGrid(ScannerUtility scannerUtility)
        {
            // Strips the carriage return and line feed that scanners append, so the code matches
            // stored values exactly in the lookups and duplicate checks below.
            scannerUtility.Code = scannerUtility.Code.Replace("\r","").Replace("\n","");
            // True when any packaging row names this code as its parent, meaning the scan is an
            // outer package. That choice decides between the single-item path and the unpacking
            // path.
            bool isFuji = this.isFuji(scannerUtility.Code);
            if (txtSheet.Text.ToString().IsNullOrEmpty())
            {
                ShowErrorDialog("请先生成任务单", true);
                return false;
            }
            UDIModel udiModel = AnalysisUDI.AnalysisUDIString(scannerUtility.Code);
            // The code is parsed again here. Both parses read the same code, so the null check
            // below guards udiModel too.
            UDIModel _UDIModel = AnalysisUDI.AnalysisUDIString(scannerUtility.Code);
            #region 错误拦截
            if (_UDIModel == null)
            {
                ShowErrorTip("扫码错误");
                return false;
            }
            // Single-item path: product name and spec come from udi_di by product DI, falling back
            // to udi_download_di. If neither has the DI, reading the null fallback throws inside
            // the try, and the catch reports the code as not linked.
            if (!isFuji)
            {
                try
                {
                    var udi_di= db.Queryable<udi_di>().First(it => it.ZXXSDYCPBS == udiModel.UID_01);
                    if (udi_di == null)
                    {
                        var udi_download_di = db.Queryable<udi_download_di>().First(it => it.ZXXSDYCPBS == udiModel.UID_01);
                        Name = udi_download_di.CPMCTYMC;
                        GGXH = udi_download_di.GGXH;
                    }
                    else
                    {
                        Name = udi_di.CPMCTYMC;
                        GGXH = udi_di.GGXH;
                    }
                }
                catch
                {
                    ShowErrorTip("此码未关联，请检查");
                    return false;
                }

            }
            else
            {

                // Package path: the package's DI is a package identifier, so queryDI first
                // resolves it to the product DI. Only this path shows the DI and name in the text
                // boxes.
                string di = queryDI(udiModel.UID_01);
                var udi_di = db.Queryable<udi_di>().First(it => it.ZXXSDYCPBS == di);
                if (udi_di == null)
                {
                    var udi_download_di = db.Queryable<udi_download_di>().First(it => it.ZXXSDYCPBS == di);
                    if (udi_download_di == null)
                    {
                        ShowErrorTip("此码未关联，请检查");
                        return false;
                    }
                    Name = udi_download_di.CPMCTYMC;
                    GGXH = udi_download_di.GGXH;
                }
                else
                {
                    Name = udi_di.CPMCTYMC;
                    GGXH = udi_di.GGXH;
                }

                txtDI.Text = di;
                txtProductName.Text = Name;
            }
            // A code without expiry data has no UID_17 and skips the date check.
            if (_UDIModel.UID_17 != null)
            {
                // UID_17 is parsed as yyMMdd. A code that expires today is still accepted, because
                // only a date strictly before today is rejected. A value that is not six digits in
                // this format throws FormatException.
                // Day 00 stands for the last day of that month.
                if (AnalysisUDI.ParseUdiDate(_UDIModel.UID_17).Date < DateTime.Now.Date)
                {
                    ShowErrorTip("UDI失效日期已过，请检查");
                    return false;
                }
            }

            // Stock-out of a single item. The stock check uses the ckDT snapshot; the already-out
            // check further down queries the ledger live.
            if (!isFuji && flag == -1)
            {
                // DataTable.Select takes a filter expression, so single quotes in the code are
                // doubled to keep it a valid string literal.
                List<CK_STORE_SCK_DetailModel> cK_STORE_SCK_DetailModels1 = ckDT.Select("HY_CK_STORE_SCK_DETAIL_UDI = '" + scannerUtility.Code.Replace("'", "''") + "'").ToList()
                    .ConvertAll(it => new CK_STORE_SCK_DetailModel
                    {
                        HY_CK_STORE_SCK_DETAIL_Count = it.Field<int>("HY_CK_STORE_SCK_DETAIL_Count"),
                        HY_CK_STORE_SCK_DETAIL_INOUT = it.Field<int>("HY_CK_STORE_SCK_DETAIL_INOUT")
                    }
                    );
                // Net stock from the snapshot. For example, one stock-in row of 5 and one
                // stock-out row of 2 give 5*1 + 2*-1 = 3, which passes; only a total of exactly 0
                // is rejected.
                if (cK_STORE_SCK_DetailModels1.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT) == 0)
                {
                    ShowErrorDialog("该产品无库存，请检查");
                    return false;
                }
                #region 出入库数量异常检测
                // Serialised codes are one unit each, so the live ledger total must be 1 or more
                // for stock-out. One in and one out give 1 - 1 = 0, which is reported as already
                // out. Sum over nullable ints skips null products and returns 0 for no rows, so
                // .Value does not throw.
                if (_UDIModel.UID_21 != null)
                {
                    List<CK_STORE_SCK_DetailModel> cK_STORE_SCK_DetailModels = db2.Queryable<CK_STORE_SCK_DetailModel>().Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == scannerUtility.Code).ToList();
                    if (cK_STORE_SCK_DetailModels != null && cK_STORE_SCK_DetailModels.Count > 0)
                    {
                        int t = cK_STORE_SCK_DetailModels.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT).Value;
                        if (flag == -1)
                        {
                            if (t <= 0)
                            {
                                ShowErrorTip("该产品已出库");
                                return false;
                            }
                        }
                        else
                        {
                            if (t > 0)
                            {
                                ShowErrorTip("该产品已入库");
                                return false;
                            }
                        }
                    }
                }
                #endregion
            }

            // Applies in both modes. For stock-in, a serialised code whose live total is 1 or more
            // is already in stock and is refused. Batch codes, which have no serial, can be
            // stocked in again and again.
            List<CK_STORE_SCK_DetailModel> cK_STORE_SCK_DetailModels00 = db2.Queryable<CK_STORE_SCK_DetailModel>().Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == scannerUtility.Code).ToList();
            int i = cK_STORE_SCK_DetailModels00.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT).Value;
            if (flag == 1 && _UDIModel.UID_21 != null && i >= 1)
            {
                UIMessageBox.ShowError("库存内已存在相同UDI产品，请检查", true, false);
                return false;
            }           
            #endregion
            // The code is already among this sheet's details. A serialised one is refused. A batch
            // code that also has its own scan row is refused. A batch code with no scan row of its
            // own got in as a child of an unpacked package, so scanning it directly adds a scan
            // row, and UpdateQty folds that row into the package total.
            if (cK_STORE_SCK_DetailModelList != null && cK_STORE_SCK_DetailModelList.Count() > 0 && cK_STORE_SCK_DetailModelList.Exists(it => it.HY_CK_STORE_SCK_DETAIL_UDI == scannerUtility.Code))
            {
                if (_UDIModel.UID_21 != null)
                {
                    ShowErrorTip("已扫描相同UDI产品，请检查");
                    return false;
                }
                else
                {
                    for (int j = 0; j < uiDataGridView1.Rows.Count; j++)
                    {
                        if (uiDataGridView1.Rows[j].Cells[0].Value.ToString() == scannerUtility.Code)
                        {
                            ShowErrorTip("已扫描相同UDI产品，请检查");
                            return false;
                        }
                    }
                    // The ratio defaults to 1 and is replaced by the proportion stored on the
                    // first packaging row whose parent is this code. ExecuteScalar returns only
                    // the first column of the first row, or null when there are none.
                    int amount = 1;
                    using (MySqlConnection myConn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
                    {
                        myConn.Open();
                        MySqlCommand myCmd = new MySqlCommand();
                        myCmd.Connection = myConn;
                        myCmd.CommandText = "SELECT proportion FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @udi";
                        myCmd.Parameters.AddWithValue("@udi", scannerUtility.Code);
                        if (!HZH_Controls.Ext.IsEmpty(myCmd.ExecuteScalar()))
                        {
                            amount = myCmd.ExecuteScalar().ToString().ToInt();
                        }
                        myConn.Close();
                    }
                    // This path adds only a scan row, no new detail. The quantity change reaches
                    // the detail list only through UpdateQty.
                    uiDataGridView1.AddRow(new object[] { scannerUtility.Code, _UDIModel.UID_01, amount, 1, "" });
                    UpdateQty(scannerUtility.Code);
                    return true;
                }

            }

            // Reached only by a code not yet on the sheet. It is built into one detail (single
            // item) or one detail per child (package).
            CK_STORE_SCK_DetailModel cK_STORE_SCK_DetailModel = null;
            
            if (!isFuji)
            {
                if (_UDIModel.UID_21 != null)
                {
                    // A serialised item that sits inside a package needs the user to agree to
                    // unpack. Declining returns false, so the error sound plays. Agreeing clears
                    // the package link in db at once, whether or not this sheet is later saved.
                    if (!isChaibao(scannerUtility.Code))
                    {
                        return false;
                    }
                }

                // PI joins the AI labels with the parsed values, and a null value concatenates as
                // an empty string. For example, UID_11 "A", UID_17 "B", UID_10 "L1" and no serial
                // give "(11)A(17)B(10)L1(21)" plus whatever GetUDIExtString returns.
                cK_STORE_SCK_DetailModel = new CK_STORE_SCK_DetailModel()
                {
                    HY_CK_STORE_SCK_DETAIL_DI = _UDIModel.UID_01,
                    HY_CK_STORE_SCK_DETAIL_PI = "(11)" + _UDIModel.UID_11 + "(17)" + _UDIModel.UID_17 + "(10)" + _UDIModel.UID_10 + "(21)" + _UDIModel.UID_21 + AnalysisUDI.GetUDIExtString(scannerUtility.Code, ""),
                    HY_CK_STORE_SCK_DETAIL_UDI = scannerUtility.Code,
                    HY_CK_STORE_SCK_DETAIL_01 = _UDIModel.UID_01,
                    HY_CK_STORE_SCK_DETAIL_11 = _UDIModel.UID_11,
                    HY_CK_STORE_SCK_DETAIL_17 = _UDIModel.UID_17,
                    HY_CK_STORE_SCK_DETAIL_10 = _UDIModel.UID_10,
                    HY_CK_STORE_SCK_DETAIL_21 = _UDIModel.UID_21,
                    HY_CK_STORE_SCK_DETAIL_INOUT = flag,
                    HY_CK_STORE_SCK_DETAIL_Time = DateTime.Now,
                    HY_CK_STORE_SCK_DETAIL_User_Id = Main.HY_User_Id,
                    HY_CK_STORE_SCK_DETAIL_Count = 1,
                    HY_CK_STORE_SCK_DETAIL_RWD = txtSheet.Text,
                    HY_CK_STORE_SCK_DETAIL_Name = Name,
                    HY_CK_STORE_SCK_DETAIL_GGXH = GGXH,
                    HY_CK_STORE_SCK_DETAIL_KHMC = cbCustName.Text,
                    HY_CK_STORE_SCK_DETAIL_Remark = Remark
                };
                if (cK_STORE_SCK_DetailModelList == null)
                {
                    cK_STORE_SCK_DetailModelList = new List<CK_STORE_SCK_DetailModel>();
                }
                cK_STORE_SCK_DetailModelList.Add(cK_STORE_SCK_DetailModel);
                // List<T> raises no change notifications. Setting DataSource to null and then back
                // to the list makes the grid rebuild its rows and show the new item.
                uiDataGridView2.DataSource = null;
                uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                // The total is the sum of every detail's Count. A quantity edited through
                // UpdateQty therefore counts here after the next recalculation.
                txtAmount.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
            }
            else
            {
                //按BZCPBS拆包
                if (cK_STORE_SCK_DetailModelList == null)
                {
                    cK_STORE_SCK_DetailModelList = new List<CK_STORE_SCK_DetailModel>();
                }
                DataTable dtchaibao = new DataTable();
                int level = 0;
                // The configured level says how many packaging layers to descend from the scanned
                // code. A result of 0 refuses the scan until a level is set with btnSetLevel.
                level = StringEx.ToInt(GcmtbldatModule.GCM_Inquiry_1In1out("DI等级配置表", "key_1", _UDIModel.UID_01, "data_1"));
                if (level == 0)
                {
                    ShowErrorTip("未配置DI等级！");
                    return false;
                }

                dtchaibao.Columns.Add("udi_udi_sc_detail_udi", typeof(string));

                List<string> UDIList = new List<string>();
                // Called with level and maxLevel equal; see the trace on GetInsideUDI for which
                // layer comes back.
                UDIList = GetInsideUDI(scannerUtility.Code, level, level);
                foreach (var x in UDIList)
                {
                    dtchaibao.Rows.Add(x);
                }
                var children = new List<CK_STORE_SCK_DetailModel>();
                foreach (DataRow row in dtchaibao.Rows)
                {
                    // _UDIModel is overwritten for each child. After the loop it holds the last
                    // child's parse, and that is what the scan row at 1710 puts in its DI column.
                    _UDIModel = AnalysisUDI.AnalysisUDIString(row["udi_udi_sc_detail_udi"].ToString());

                    // Stricter than the single-item check: a serialised child with no ledger rows
                    // at all is refused for stock-out, and one with a positive total is refused
                    // for stock-in. Batch children are not checked against the ledger.
                    if (_UDIModel.UID_21 != null)
                    {
                        List<CK_STORE_SCK_DetailModel> cK_STORE_SCK_DetailModels = db2.Queryable<CK_STORE_SCK_DetailModel>().Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == row["udi_udi_sc_detail_udi"].ToString()).ToList();
                        if (cK_STORE_SCK_DetailModels != null && cK_STORE_SCK_DetailModels.Count > 0)
                        {
                            int t = cK_STORE_SCK_DetailModels.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT).Value;
                            if (flag == -1)
                            {
                                if (t <= 0)
                                {
                                    ShowErrorTip("该产品已出库");
                                    return false;
                                }
                            }
                            else
                            {
                                if (t > 0)
                                {
                                    ShowErrorTip("该产品已入库");
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            if (flag == -1)
                            {
                                ShowErrorTip("该产品无库存，请检查");
                                return false;
                            }
                        }
                    }
                    // One detail per child, with the child's own code and parsed fields. The
                    // extension part of PI is taken from the scanned package code, not from the
                    // child.
                    cK_STORE_SCK_DetailModel = new CK_STORE_SCK_DetailModel()
                    {
                        HY_CK_STORE_SCK_DETAIL_DI = _UDIModel.UID_01,
                        HY_CK_STORE_SCK_DETAIL_PI = "(11)" + _UDIModel.UID_11 + "(17)" + _UDIModel.UID_17 + "(10)" + _UDIModel.UID_10 + "(21)" + _UDIModel.UID_21 + AnalysisUDI.GetUDIExtString(scannerUtility.Code, ""),
                        HY_CK_STORE_SCK_DETAIL_UDI = row["udi_udi_sc_detail_udi"].ToString(),
                        HY_CK_STORE_SCK_DETAIL_01 = _UDIModel.UID_01,
                        HY_CK_STORE_SCK_DETAIL_11 = _UDIModel.UID_11,
                        HY_CK_STORE_SCK_DETAIL_17 = _UDIModel.UID_17,
                        HY_CK_STORE_SCK_DETAIL_10 = _UDIModel.UID_10,
                        HY_CK_STORE_SCK_DETAIL_21 = _UDIModel.UID_21,
                        HY_CK_STORE_SCK_DETAIL_INOUT = flag,
                        HY_CK_STORE_SCK_DETAIL_Time = DateTime.Now,
                        HY_CK_STORE_SCK_DETAIL_User_Id = Main.HY_User_Id,
                        HY_CK_STORE_SCK_DETAIL_Count = 1,
                        HY_CK_STORE_SCK_DETAIL_RWD = txtSheet.Text,
                        HY_CK_STORE_SCK_DETAIL_Name = Name,
                        HY_CK_STORE_SCK_DETAIL_GGXH = GGXH,
                        HY_CK_STORE_SCK_DETAIL_KHMC = cbCustName.Text,
                        HY_CK_STORE_SCK_DETAIL_Remark = Remark
                    };
                    // If any child is already in the sheet, the whole package is treated as a
                    // repeat. A serialised child rejects the scan; otherwise only the quantity is
                    // merged. Children checked earlier in this loop are added with it; a rejected
                    // scan adds none of them.
                    if (cK_STORE_SCK_DetailModelList.Count() > 0 && cK_STORE_SCK_DetailModelList.Exists(it => it.HY_CK_STORE_SCK_DETAIL_UDI == row["udi_udi_sc_detail_udi"].ToString()))
                    {
                        if (_UDIModel.UID_21 != null)
                        {
                            ShowErrorTip("已扫描相同UDI产品，请检查");
                            return false;
                        }
                        else
                        {
                            for (int j = 0; j < uiDataGridView1.Rows.Count; j++)
                            {
                                if (uiDataGridView1.Rows[j].Cells[0].Value.ToString() == scannerUtility.Code)
                                {
                                    ShowErrorTip("已扫描相同UDI产品，请检查");
                                    return false;
                                }
                            }
                            // Same proportion lookup as at 1504, keyed on the scanned package
                            // code.
                            int amount = 1;
                            using (MySqlConnection myConn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
                            {
                                myConn.Open();
                                MySqlCommand myCmd = new MySqlCommand();
                                myCmd.Connection = myConn;
                                myCmd.CommandText = "SELECT proportion FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @udi";
                                myCmd.Parameters.AddWithValue("@udi", scannerUtility.Code);
                                if (!HZH_Controls.Ext.IsEmpty(myCmd.ExecuteScalar()))
                                {
                                    amount = myCmd.ExecuteScalar().ToString().ToInt();
                                }
                            }
                            cK_STORE_SCK_DetailModelList.AddRange(children);
                            uiDataGridView1.AddRow(new object[] { scannerUtility.Code, _UDIModel.UID_01, amount, 1, "" });
                            UpdateQty(scannerUtility.Code);
                            return true;
                        }
                    }

                    // Children are collected here rather than added to the list at once, so a
                    // rejection later in the loop leaves the sheet unchanged.
                    children.Add(cK_STORE_SCK_DetailModel);
                }
                // All children are added in one step after every one of them has passed.
                cK_STORE_SCK_DetailModelList.AddRange(children);
                uiDataGridView2.DataSource = null;
                uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                txtAmount.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();

            }
            // The scan row's ratio: the stored proportion when the code is a parent, otherwise 1.
            // A plain item therefore contributes count times 1 in UpdateQty.
            int j2 = 1;
            using (MySqlConnection myConn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                myConn.Open();
                MySqlCommand myCmd = new MySqlCommand();
                myCmd.Connection = myConn;
                myCmd.CommandText = "SELECT proportion FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @udi";
                myCmd.Parameters.AddWithValue("@udi", scannerUtility.Code);
                if (!HZH_Controls.Ext.IsEmpty(myCmd.ExecuteScalar()))
                {
                    j2 = myCmd.ExecuteScalar().ToString().ToInt();
                }
                myConn.Close();
            }
            // Every accepted new code gets exactly one scan row, keyed by the scanned code and not
            // by its children.
            uiDataGridView1.AddRow(new object[] { scannerUtility.Code, _UDIModel.UID_01, j2, 1, "" });
            UpdateQty(scannerUtility.Code);
            // Moves the current cell to the newest row in both grids, so the last scan is selected
            // and scrolled into view.
            uiDataGridView1.CurrentCell = uiDataGridView1.Rows[uiDataGridView1.Rows.Count - 1].Cells[0];
            uiDataGridView2.CurrentCell = uiDataGridView2.Rows[uiDataGridView2.Rows.Count - 1].Cells[0];
            return true;
        }

        /// <summary>
        /// Loads the wav from a "Prompt speech" folder beside the executable. Load reads the file
        /// synchronously, and Play then returns at once while the sound plays.
        /// </summary>
        private void PlayOkSound()
        {
            SoundPlayer s = new SoundPlayer();
            s.SoundLocation = Application.StartupPath + "\\Prompt speech\\正常.wav";
            s.Load();
            s.Play();
        }
        private void PlayErrorSound()
        {
            SoundPlayer s = new SoundPlayer();
            s.SoundLocation = Application.StartupPath + "\\Prompt speech\\异常.wav";
            s.Load();
            s.Play();
        }
        /// <summary>
        /// Confirms the sheet. Stock-out checks run first; then the whole list is saved to the
        /// ledger. Only in stock-out mode are summary rows written, one for each outer-package
        /// prefix. A return inside the checks leaves the form open so the sheet can be corrected.
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            if (cK_STORE_SCK_DetailModelList != null && cK_STORE_SCK_DetailModelList.Count > 0)
            {
                #region 出库校验
                if (flag == -1)
                {
                    for (int i = 0; i < cK_STORE_SCK_DetailModelList.Count; i++)
                    {
                        // Only batch items are checked here, because serialised ones were checked
                        // one by one at scan time. For example, a ledger total of 5 against a
                        // sheet count of 8 refuses the sheet and names the UDI.
                        if (cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_21 == null)
                        {
                            List<CK_STORE_SCK_DetailModel> cK_STORE_SCK_DetailModels = db2.Queryable<CK_STORE_SCK_DetailModel>().Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI).ToList();
                            if (cK_STORE_SCK_DetailModels != null)
                            {
                                int t = cK_STORE_SCK_DetailModels.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count * it.HY_CK_STORE_SCK_DETAIL_INOUT).Value;
                                if (t < cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_Count)
                                {
                                    ShowErrorTip("出库数量大于库存数量\nUDI:" + cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI);
                                    return;
                                }
                            }

                        }

                    }


                    // Collects every code on the sheet for the single recall query below.
                    List<string> udi_list = new List<string>();
                    for (int i = 0; i < cK_STORE_SCK_DetailModelList.Count; i++)
                    {
                        udi_list.Add(cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI);
                    }

                    // Any code on the sheet whose packaging row has callback_flag set blocks the
                    // whole stock-out; the first one found is shown.
                    List<udi_udi_sc_detail> udi_udi_sc_details = db.Queryable<udi_udi_sc_detail>().Where(it => udi_list.Contains(it.udi_udi_sc_detail_udi) && it.callback_flag == true).ToList();
                    if (udi_udi_sc_details.Count > 0)
                    {
                        ShowErrorDialog("存在召回产品，无法出库！" + udi_udi_sc_details[0].udi_udi_sc_detail_udi);
                        return;
                    }

                    double priceCheck;
                    // txtPrice is hidden and starts as "0.00", so this only fails if code
                    // elsewhere changes it. The parsed price is used for fee below.
                    if (!double.TryParse(txtPrice.Text, out priceCheck))
                    {
                        ShowErrorTip("请输入正确的单价");
                        return;
                    }


                }
                #endregion
                // SqlSugar's Storageable sorts the list into inserts and updates by the entity's
                // key and runs them. A positive count of affected rows counts as success.
                if (db2.Storageable<CK_STORE_SCK_DetailModel>(cK_STORE_SCK_DetailModelList).ExecuteCommand() > 0)
                {
                    if (flag==-1)
                    {
                        int amount = int.Parse(txtAmount.Text);
                        double price = double.Parse(txtPrice.Text);
                        string sheet_idex = "";
                        // The daily sheet index is the date as yyyyMMdd plus a two-digit sequence.
                        // The largest existing index with today's prefix is found, and characters
                        // 8 and 9 are read and incremented. For example, if the largest is the
                        // prefix plus "07", the next is the prefix plus "08". The first of the day
                        // is "01".
                        string sheet_idex_part = DateTime.Today.ToString("yyyyMMdd");
                        int index = 1;
                        string lastSheetIndex = db2.Queryable<UDI_SCK_EX>()
                                              .Where(it => it.sheet_idex.StartsWith(sheet_idex_part)) // 添加条件：字段以指定值开头
                                              .Max(it => it.sheet_idex); // 获取最大字段值
                        if (lastSheetIndex != null)
                            index = lastSheetIndex.Substring(8, 2).ToInt() + 1;
                        sheet_idex = sheet_idex_part + index.ToString("00");
                        List<string> bzcpsc = new List<string>();
                        // Only codes that contain the 0x1D group separator are summarised. Codes
                        // without it are saved to the ledger but get no UDI_SCK_EX row.
                        bzcpsc = cK_STORE_SCK_DetailModelList.Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI.Contains('\u001D')).Select(it => it.HY_CK_STORE_SCK_DETAIL_UDI).ToList();
                        List<string> wbbs = new List<string>();                        
                        // The text before the first separator is the prefix that groups codes into
                        // one summary row; its distinct values give one row each.
                        wbbs = bzcpsc.Select(it => it.Split('\u001D')[0]).Distinct().ToList();
                        foreach (var dpi in wbbs)
                        {
                            var udiList00 = bzcpsc.Where(it => it.Split('\u001D')[0] == dpi).ToList();
                            string outboxudi = "";
                            string inboxudi = "";
                            List<udi_udi_sc_detail> udi_udi_sc_details = db.Queryable<udi_udi_sc_detail>().Where(it => udiList00.Contains(it.udi_udi_sc_detail_udi)).ToList();
                            // Codes with no parent link are listed as inner items. The distinct
                            // parent codes of the others are listed as outer boxes. Both lists are
                            // sorted so the joined strings come out in a stable order.
                            var inboxudis = udi_udi_sc_details.Where(it => it.udi_udi_sc_detail_udi_parent == null).OrderBy(it => it.udi_udi_sc_detail_udi).Select(it => it.udi_udi_sc_detail_udi).ToList();
                            var outboxudis = udi_udi_sc_details.Where(it => it.udi_udi_sc_detail_udi_parent != null).OrderBy(it => it.udi_udi_sc_detail_udi_parent).Select(it => it.udi_udi_sc_detail_udi_parent).Distinct().ToList();
                            foreach (var item in inboxudis)
                            {
                                // Takes the part after the first separator and drops its first two
                                // characters, the AI label. For example, a part "21ABC" becomes
                                // "ABC". The results are joined with commas, and the trailing
                                // comma is trimmed.
                                string k = item.Split('\u001D')[1].Substring(2);
                                inboxudi = inboxudi + k + ",";
                            }
                            inboxudi = inboxudi.TrimEnd(',');
                            foreach (var item in outboxudis)
                            {
                                string k = item.Split('\u001D')[1].Substring(2);
                                outboxudi = outboxudi + k + ",";
                            }
                            outboxudi = outboxudi.TrimEnd(',');
                            // di is the 14 characters after the first two of the prefix, the GTIN
                            // after AI 01. amount is the number of codes in the group, and fee is
                            // amount times price: 3 codes at 12.5 give "37.5". Numeric columns are
                            // stored as strings, matching the properties of UDI_SCK_EX.
                            UDI_SCK_EX uDI_SCK_EX = new UDI_SCK_EX
                            {
                                sheet_id = txtSheet.Text,
                                dpi = dpi,
                                di = dpi.Substring(2, 14),
                                type = cbType.Text,
                                order_id = txtOrder.Text,
                                amount = udiList00.Count().ToString(),
                                price = txtPrice.Text,
                                fee = (udiList00.Count() * price).ToString(),
                                sheet_idex = sheet_idex,
                                user1 = cbUser1.Text,
                                user2 = cbUser2.Text,
                                cust_name = cbCustName.Text,
                                cust_address = txtCustAddress.Text,
                                cust_contacter = txtCustContacter.Text,
                                cust_contact_tel = txtCustContactTel.Text,
                                remark = txtComment.Text,
                                outbox_list = outboxudi,
                                inbox_list = inboxudi,
                                create_user = ConfigurationManager.AppSettings["UserName"].ToString(),
                                create_time = DateTime.Now,
                                enterprise = cbEnterprise.Text,
                                product_company = cbProductCompany.Text,
                                product_license_id = txtProductCompanyVer.Text
                            };
                            // One insert per prefix group. They all share the sheet_idex computed
                            // above, which together with dpi is the table's primary key.
                            db2.Insertable<UDI_SCK_EX>(uDI_SCK_EX).ExecuteCommand();
                        }


                    }
                    ShowSuccessTip("成功");
                    // Refresh is raised only while the form is not yet disposed, so handlers can
                    // still read its state.
                    if (this != null && !this.IsDisposed)
                    {
                        Refresh?.Invoke();
                    }
                    // Setting DialogResult closes a form shown with ShowDialog and passes OK back
                    // to the caller.
                    DialogResult = DialogResult.OK;
                    return;
                }
                else
                {
                    ShowErrorTip("失败");
                }
            }
            // Reached when the list is empty or the save reported no rows; either way the owner is
            // told to refresh and the form closes.
            Refresh?.Invoke();
            Close();
        }

        /// <summary>
        /// Closes without saving. Package links already cleared by isChaibao during scanning stay
        /// cleared.
        /// </summary>
        private void uiSymbolButton2_Click(object sender, EventArgs e) 
        {
            Close();
        }

        /// <summary>
        /// Edits the count of a detail through its button column. Removing and re-adding the model
        /// moves it to the end of the list, so after rebinding its row sits at the bottom of the
        /// grid.
        /// </summary>
        private void uiDataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 10)
            {
                CK_STORE_SCK_DetailModel cK_STORE_SCK_DetailModel = (CK_STORE_SCK_DetailModel)uiDataGridView2.SelectedRows[0].DataBoundItem;

                UIEditOption uIEditOption = new UIEditOption
                {
                    AutoLabelWidth = true,
                    Text = "修改入库数量"
                };
                uIEditOption.AddInteger("HY_CK_STORE_SCK_DETAIL_Count", "数量", cK_STORE_SCK_DetailModel.HY_CK_STORE_SCK_DETAIL_Count.Value, isrequire: true, isReadOnly: true);
                UIEditForm uIEditForm = new UIEditForm(uIEditOption);
                uIEditForm.Render();
                uIEditForm.ShowDialog();
                if (uIEditForm.IsOK)
                {
                    cK_STORE_SCK_DetailModelList.Remove(cK_STORE_SCK_DetailModel);
                    cK_STORE_SCK_DetailModel.HY_CK_STORE_SCK_DETAIL_Count = int.Parse(uIEditForm["HY_CK_STORE_SCK_DETAIL_Count"].ToString());
                    cK_STORE_SCK_DetailModelList.Add(cK_STORE_SCK_DetailModel);
                    uiDataGridView2.DataSource = null;
                    uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                    txtAmount.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
                }
            }
        }

        /// <summary>
        /// Edits the count of a scan row. Serialised codes are single units and are refused. On OK
        /// the new count is written into the row, and UpdateQty recomputes the matching detail
        /// quantity from all related scan rows.
        /// </summary>
        private void uiDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks before any row is selected do nothing; otherwise SelectedRows[0] below would
            // throw.
            if (uiDataGridView1.SelectedRows.Count == 0) return;
            UDIModel udiModel = AnalysisUDI.AnalysisUDIString(uiDataGridView1.SelectedRows[0].Cells[0].Value.ToString());
            //修改数量
            if (e.ColumnIndex == uiDataGridView1.Columns["修改数量"].Index)
            {
                if (udiModel.UID_21 != null)
                {
                    ShowErrorDialog("非批次包装产品不可以变更数量！", true);
                    return;
                }
                UIEditOption uIEditOption = new UIEditOption
                {
                    AutoLabelWidth = true,
                    Text = "修改入库数量"
                };
                uIEditOption.AddInteger("数量", "数量", uiDataGridView1.SelectedRows[0].Cells["数量"].Value.ToString().ToInt(), isrequire: true, isReadOnly: true);
                UIEditForm uIEditForm = new UIEditForm(uIEditOption);
                uIEditForm.Render();
                uIEditForm.ShowDialog();
                if (uIEditForm.IsOK)
                {
                    uiDataGridView1.SelectedRows[0].Cells["数量"].Value = uIEditOption.Dictionary["数量"].Value.ToString();
                    string code = uiDataGridView1.SelectedRows[0].Cells[0].Value.ToString();
                    UpdateQty(code);
                }
            }
        }

        /// <summary>
        /// Recomputes one detail's quantity after a scan row was added or edited. If the code has a
        /// parent, the parent's family is used instead. The sum of count times ratio over scan rows
        /// whose code is the parent or any of its children is written to the first detail whose
        /// code is one of those children, or the parent itself if it has none.
        /// </summary>
        private void UpdateQty(string udi)
        {
            int sum = 0;
            string outboxudi = udi;
            HashSet<string> uniqueStrings = new HashSet<string>();
            HashSet<string> uniqueStrings2 = new HashSet<string>();
            // This local client hides the db field for the rest of the method; it points at the
            // same packaging database.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            
            List<string> udi_udi_sc_details_out = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == outboxudi).Select(it => it.udi_udi_sc_detail_udi_parent).ToList();


            // Climbs one level at most: a code inside a box is replaced by the box code, so all
            // scans of that box's family add into one sum.
            if (udi_udi_sc_details_out.Count > 0 && udi_udi_sc_details_out[0] != null)
                outboxudi = udi_udi_sc_details_out[0];

            List<string> udi_udi_sc_details = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi_parent == outboxudi ).Select(it => it.udi_udi_sc_detail_udi).ToList();
            for (int i = 0; i < udi_udi_sc_details.Count; i++)
            {
                uniqueStrings.Add(udi_udi_sc_details[i]);
                uniqueStrings2.Add(udi_udi_sc_details[i]);
            }
            // uniqueStrings picks which detail receives the sum, and uniqueStrings2 which scan
            // rows feed it. A code with no children is its own detail. For example, a plain batch
            // code X gives {X} and {X}, and a scan row of X with count 3 and ratio 1 sets X's
            // detail quantity to 3.
            if (udi_udi_sc_details.Count==0)
                uniqueStrings.Add(outboxudi);
            uniqueStrings2.Add(outboxudi);

            for (int i = 0; i < uiDataGridView1.Rows.Count; i++)
            {
                if (uniqueStrings2.Contains(uiDataGridView1.Rows[i].Cells[0].Value.ToString()))
                    sum = sum + uiDataGridView1.Rows[i].Cells["数量"].Value.ToString().ToInt() * uiDataGridView1.Rows[i].Cells["包装比"].Value.ToString().ToInt();
            }

            for (int i = 0; i < uiDataGridView2.Rows.Count; i++)
            {               
                // Grid row i is list element i because the list is the grid's DataSource. Writing
                // the cell updates the bound model, so the total below includes the new value.
                if (uniqueStrings.Contains(cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI))
                {   
                    uiDataGridView2.Rows[i].Cells["数量"].Value = sum;
                    break;
                }
            }
            txtAmount.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
        }

        /// <summary>
        /// Same sums as UpdateQty, for after a scan row is removed. Details in the family are
        /// dropped when the sum reaches 0 and updated otherwise. The parent code itself is never in
        /// uiDataGridView2's match set here. So for a code with no parent and no children, only the
        /// rebind and the total run.
        /// </summary>
        private void UpdateQtyAfterDelete(string udi)
        {
            int sum = 0;
            string outboxudi = udi;
            HashSet<string> uniqueStrings = new HashSet<string>();
            HashSet<string> uniqueStrings2 = new HashSet<string>();
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            List<string> udi_udi_sc_details_out = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == outboxudi).Select(it => it.udi_udi_sc_detail_udi_parent).ToList();
            if (udi_udi_sc_details_out.Count > 0 && udi_udi_sc_details_out[0] != null)
                outboxudi = udi_udi_sc_details_out[0];
            List<string> udi_udi_sc_details = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi_parent == outboxudi ).Select(it => it.udi_udi_sc_detail_udi).ToList();
            for (int i = 0; i < udi_udi_sc_details.Count; i++)
            {
                uniqueStrings.Add(udi_udi_sc_details[i]);
                uniqueStrings2.Add(udi_udi_sc_details[i]);
            }
            uniqueStrings2.Add(outboxudi);
            for (int i = 0; i < uiDataGridView1.Rows.Count; i++)
            {
                if (uniqueStrings2.Contains(uiDataGridView1.Rows[i].Cells[0].Value.ToString()))
                    sum = sum + uiDataGridView1.Rows[i].Cells["数量"].Value.ToString().ToInt() * uiDataGridView1.Rows[i].Cells["包装比"].Value.ToString().ToInt();

            }
            // Walks from the end so that removing a model from the list leaves the indexes of the
            // rows not yet visited unchanged.
            for (int i = uiDataGridView2.Rows.Count - 1; i >= 0; i--)
            {
                if (uniqueStrings.Contains(cK_STORE_SCK_DetailModelList[i].HY_CK_STORE_SCK_DETAIL_UDI))
                {
                    if (sum == 0)
                    {
                        // The model is taken from the grid row, which still reflects the list as
                        // it was before this loop, because the grid is only rebound afterwards.
                        CK_STORE_SCK_DetailModel cK_STORE_SCK_DetailModel = (CK_STORE_SCK_DetailModel)uiDataGridView2.Rows[i].DataBoundItem;
                        cK_STORE_SCK_DetailModelList.Remove(cK_STORE_SCK_DetailModel);
                    }
                    else
                    {
                        uiDataGridView2.Rows[i].Cells["数量"].Value = sum;
                    }
                }
            }
            uiDataGridView2.DataSource = null;
            uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
            txtAmount.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
        }

        /// <summary>
        /// Keeps Remark in step with the comment box, so text typed before scanning is stamped onto
        /// the details created by the next scans.
        /// </summary>
        private void uiTextBox1_TextChanged(object sender, EventArgs e)
        {
            Remark = txtComment.Text;
        }

        /// <summary>
        /// Removes the selected scan row. If it has a count of 1 and a detail with the same code,
        /// both go at once. Otherwise the row alone is removed, and UpdateQtyAfterDelete settles
        /// the family. For example, after deleting a package row no scan rows remain for its
        /// children, so the sum is 0 and all its child details are dropped.
        /// </summary>
        private void uiButton2_Click(object sender, EventArgs e)
        {
            if (uiDataGridView1.SelectedRows.Count > 0)
            {
                string v = uiDataGridView1.SelectedRows[0].Cells[0].Value.ToString();
                int amout = uiDataGridView1.SelectedRows[0].Cells["数量"].Value.ToString().ToInt();
                // A row with count 1 is removed together with its matching detail row. Other
                // counts only drop the scan row and let UpdateQtyAfterDelete recompute or remove the package
                // total.
                if (amout==1)
                {
                    for (int i = 0; i < uiDataGridView2.Rows.Count; i++)
                    {
                        CK_STORE_SCK_DetailModel cK_STORE_SCK_DetailModel = (CK_STORE_SCK_DetailModel)uiDataGridView2.Rows[i].DataBoundItem;
                        if (cK_STORE_SCK_DetailModel.HY_CK_STORE_SCK_DETAIL_UDI == v)
                        {
                            cK_STORE_SCK_DetailModelList.Remove(cK_STORE_SCK_DetailModel);
                            uiDataGridView2.DataSource = null;
                            uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                            txtAmount.Text = cK_STORE_SCK_DetailModelList.Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count).ToString();
                            // SelectedIndex is the row read at 2023, since the grid uses full-row
                            // selection.
                            uiDataGridView1.Rows.RemoveAt(uiDataGridView1.SelectedIndex);
                            return;
                        }
                    }
                }

                uiDataGridView1.Rows.RemoveAt(uiDataGridView1.SelectedIndex);

                UpdateQtyAfterDelete(v);
            }
        }

        /// <summary>
        /// Double-clicking the remark column, index 3, edits that detail's remark. It uses the same
        /// remove, change, re-add and rebind sequence as the count edit, so the row also moves to
        /// the end.
        /// </summary>
        private void uiDataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                CK_STORE_SCK_DetailModel cK_STORE_SCK_DetailModel = (CK_STORE_SCK_DetailModel)uiDataGridView2.SelectedRows[0].DataBoundItem;

                UIEditOption uIEditOption = new UIEditOption
                {
                    AutoLabelWidth = true,
                    Text = "修改备注"
                };
                uIEditOption.AddText("HY_CK_STORE_SCK_DETAIL_Remark", "备注", cK_STORE_SCK_DetailModel.HY_CK_STORE_SCK_DETAIL_Remark, isrequire: true, isReadOnly: true);
                UIEditForm uIEditForm = new UIEditForm(uIEditOption);
                uIEditForm.Render();
                uIEditForm.ShowDialog();
                if (uIEditForm.IsOK)
                {
                    cK_STORE_SCK_DetailModelList.Remove(cK_STORE_SCK_DetailModel);
                    cK_STORE_SCK_DetailModel.HY_CK_STORE_SCK_DETAIL_Remark = uIEditForm["HY_CK_STORE_SCK_DETAIL_Remark"].ToString();
                    cK_STORE_SCK_DetailModelList.Add(cK_STORE_SCK_DetailModel);
                    uiDataGridView2.DataSource = null;
                    uiDataGridView2.DataSource = cK_STORE_SCK_DetailModelList;
                }
            }
        }

        /// <summary>
        /// Returns true when the code has no parent link, or when the user agrees to unpack.
        /// Agreeing clears the parent link and the two link fields on every row under that parent,
        /// which dissolves the whole package, not just this item. It returns false only when the
        /// user declines.
        /// </summary>
        private bool isChaibao(string str)
        {
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                conn.Open();

                string sql = @"select udi_udi_sc_detail_udi_parent from udi_udi_sc_detail where udi_udi_sc_detail_udi = @udi";

                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@udi", str);
                    // 将查询结果返回给career变量
                    var career = cmd.ExecuteScalar();

                    if (career != null && !StringEx.IsNullOrEmpty(career.ToString()))
                    {
                        string wbbs = career.ToString();
                        if (UIMessageBox.ShowAsk("检测到该产品已有二级包装，是否拆包出库？", true, false))
                        {
                            // The update runs through ExecuteScalar on the same command after its
                            // parameters are cleared; the value that comes back is not used.
                            sql = @"update udi_udi_sc_detail set udi_udi_sc_detail_glrq = null, udi_udi_sc_detail_glr = null, udi_udi_sc_detail_udi_parent = null where udi_udi_sc_detail_udi_parent = @parent";
                            cmd.CommandText = sql;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@parent", wbbs);
                            var confirm = cmd.ExecuteScalar();
                            return true;
                        }
                        return false;
                    }
                    return true;
                }
            }
        }



        /// <summary>
        /// True as soon as one packaging row names str as its parent. It opens a fresh connection
        /// for each call and disposes it through using.
        /// </summary>
        private bool isFuji(string str)
        {
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                conn.Open();

                string sql = @"select udi_udi_sc_detail_udi from udi_udi_sc_detail where udi_udi_sc_detail_udi_parent = @parent";

                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@parent", str);
                    if (cmd.ExecuteScalar() != null)
                    {
                        return true;
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Looks x up as a BZCPBS, first in udi_di_devicepackage, then in
        /// udi_download_di_devicepackage, and resolves that row's di the same way, up to the product
        /// DI. A code that is not a package identifier is returned unchanged.
        /// </summary>
        private string queryDI(string x)
        {
            // Each level costs two queries, a Count and then a First. The recursion ends at the
            // first identifier found in neither package table.
            if (db.Queryable<udi_di_devicepackage>().Where(it => it.BZCPBS == x).Count() != 0)
            {
                return queryDI(db.Queryable<udi_di_devicepackage>().Where(it => it.BZCPBS == x).First().di);

                x = db.Queryable<udi_di_devicepackage>().Where(it => it.BZCPBS == x).First().di;
            }
            else if (db.Queryable<udi_download_di_devicepackage>().Where(it => it.BZCPBS == x).Count() != 0)
            {
                return queryDI(db.Queryable<udi_download_di_devicepackage>().Where(it => it.BZCPBS == x).First().di);

                x = db.Queryable<udi_download_di_devicepackage>().Where(it => it.BZCPBS == x).First().di;
            }
            else
                return x;
            return x;
        }

        /// <summary>
        /// Adds a whole print task at once. The picker returns a task code through its event, and
        /// an empty code means it was cancelled. The task's form opens with open_mode 2*flag, so 2
        /// for stock-in and -2 for stock-out. The codes it returns are then fed through the same
        /// validation as a scan.
        /// </summary>
        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {
            string udi_udi_sc_detail_code = "";
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });

            UDI_ChoosePrintTaskForm uDI_ChoosePrintTaskForm = new UDI_ChoosePrintTaskForm();
            uDI_ChoosePrintTaskForm.TranslateValueEvent += delegate (string text)
            {
                udi_udi_sc_detail_code = text;
            };
            uDI_ChoosePrintTaskForm.order = true;
            uDI_ChoosePrintTaskForm.ShowDialog();
            if (udi_udi_sc_detail_code == "") return;


            udi_udi_sc udi_udi_sc = db.Queryable<udi_udi_sc>().Where(it => it.udi_udi_sc_code == udi_udi_sc_detail_code).First();
            UDI_SCDYForm uDI_FuncForm = new UDI_SCDYForm(udi_udi_sc);
            // A sign matching the sheet's direction is passed so the task form can open in the
            // matching mode.
            uDI_FuncForm.open_mode = 2 * flag;
            uDI_FuncForm.TranslateValueEvent += delegate (string text)
            {
            };
            uDI_FuncForm.ShowDialog();

            if (uDI_FuncForm.udi_detail_list != null && uDI_FuncForm.udi_detail_list.Count > 0)
            {
                // Codes without a parent link are loose items; the distinct parent codes are outer
                // boxes.
                var insideUIDI = uDI_FuncForm.udi_detail_list.Where(it => it.udi_udi_sc_detail_udi_parent == null).OrderBy(it => it.udi_udi_sc_detail_udi).Select(it => it.udi_udi_sc_detail_udi).ToList();
                var outsideUIDI = uDI_FuncForm.udi_detail_list.Where(it => it.udi_udi_sc_detail_udi_parent != null).OrderBy(it => it.udi_udi_sc_detail_udi_parent).Select(it => it.udi_udi_sc_detail_udi_parent).Distinct().ToList();
                // Boxes are fed in before loose items. Each box is unpacked into its children by
                // the package path of UpdateCK_STORE_SCK_DetailDataGrid. Return values are ignored
                // and no sound plays, but refusals still show their tips.
                foreach (string item in outsideUIDI)
                {
                    scannerUtility.Code = item;
                    UpdateCK_STORE_SCK_DetailDataGrid(scannerUtility);
                }
                foreach (string item in insideUIDI)
                {
                    scannerUtility.Code = item;
                    UpdateCK_STORE_SCK_DetailDataGrid(scannerUtility);
                }
            }
        }

        /// <summary>
        /// Saves a typed type that is not yet listed: empty text and names already present are
        /// skipped. Other key columns are saved empty. The list is then reloaded and the typed text
        /// put back, since clearing Items can clear the text.
        /// </summary>
        private void btnTypeAdd_Click(object sender, EventArgs e)
        {
            if (cbType.Text == "") return;

            foreach (var x in cbType.Items)
            {
                if (x.ToString() == cbType.Text)
                {
                    return;
                }
            }

            try
            {
                GcmtbldatModule.GCM_Insert("出入库表单类型定义表", cbType.Text, "", "", "", "", "", "", "", "", "");
                ShowSuccessTip("类型保存成功");

                string tempstr = cbType.Text;
                cbType.Items.Clear();
                List<string> lst_cbType = GcmtbldatModule.GCM_InquiryList_Key1("出入库表单类型定义表");
                foreach (string s in lst_cbType)
                {
                    cbType.Items.Add(s);
                }
                cbType.Text = tempstr;
            }
            catch (Exception ex)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Deletes every mgcmtbldat row in this table whose key_1 equals the text, using the db
        /// field directly. After the reload, the text is put back even though the entry is gone.
        /// </summary>
        private void btnTypeRemove_Click(object sender, EventArgs e)
        {
            if (cbType.Text == "") return;

            try
            {
                db.Deleteable<mgcmtbldat>().Where(it => it.table_name == "出入库表单类型定义表" && it.key_1 == cbType.Text).ExecuteCommand();
                ShowSuccessTip("类型删除成功");

                string tempstr = cbType.Text;
                cbType.Items.Clear();
                List<string> lst_cbCustName = GcmtbldatModule.GCM_InquiryList_Key1("出入库表单类型定义表");
                foreach (string s in lst_cbCustName)
                {
                    cbType.Items.Add(s);
                }
                cbType.Text = tempstr;
            }
            catch (Exception ex)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Same add pattern for users. Because both combos share one table, both are reloaded and
        /// both typed texts restored.
        /// </summary>
        private void btnUser1Add_Click(object sender, EventArgs e)
        {
            if (cbUser1.Text == "") return;

            foreach (var x in cbUser1.Items)
            {
                if (x.ToString() == cbUser1.Text)
                {
                    return;
                }
            }

            try
            {
                GcmtbldatModule.GCM_Insert("出入库用户定义表", cbUser1.Text, "", "", "", "", "", "", "", "", "");
                ShowSuccessTip("客户名称保存成功");

                string tempstr1 = cbUser1.Text;
                string tempstr2 = cbUser2.Text;
                cbUser1.Items.Clear();
                cbUser2.Items.Clear();
                List<string> lst_cbUser = GcmtbldatModule.GCM_InquiryList_Key1("出入库用户定义表");
                foreach (string s in lst_cbUser)
                {
                    cbUser1.Items.Add(s);
                    cbUser2.Items.Add(s);
                }
                cbUser1.Text = tempstr1;
                cbUser2.Text = tempstr2;
            }
            catch (Exception ex)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Same delete pattern; both user combos are reloaded since they share the table.
        /// </summary>
        private void btnUser1Remove_Click(object sender, EventArgs e)
        {
            if (cbUser1.Text == "") return;

            try
            {
                db.Deleteable<mgcmtbldat>().Where(it => it.table_name == "出入库用户定义表" && it.key_1 == cbUser1.Text).ExecuteCommand();
                ShowSuccessTip("客户名称删除成功");

                string tempstr1 = cbUser1.Text;
                string tempstr2 = cbUser2.Text;
                cbUser1.Items.Clear();
                cbUser2.Items.Clear();
                List<string> lst_cbUser = GcmtbldatModule.GCM_InquiryList_Key1("出入库用户定义表");
                foreach (string s in lst_cbUser)
                {
                    cbUser1.Items.Add(s);
                    cbUser2.Items.Add(s);
                }
                cbUser1.Text = tempstr1;
                cbUser2.Text = tempstr2;
            }
            catch (Exception ex)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Identical to btnUser1Add_Click except that the name comes from cbUser2.
        /// </summary>
        private void btnUser2Add_Click(object sender, EventArgs e)
        {
            if (cbUser2.Text == "") return;

            foreach (var x in cbUser2.Items)
            {
                if (x.ToString() == cbUser2.Text)
                {
                    return;
                }
            }

            try
            {
                GcmtbldatModule.GCM_Insert("出入库用户定义表", cbUser2.Text, "", "", "", "", "", "", "", "", "");
                ShowSuccessTip("客户名称保存成功");

                string tempstr1 = cbUser1.Text;
                string tempstr2 = cbUser2.Text;
                cbUser1.Items.Clear();
                cbUser2.Items.Clear();
                List<string> lst_cbUser = GcmtbldatModule.GCM_InquiryList_Key1("出入库用户定义表");
                foreach (string s in lst_cbUser)
                {
                    cbUser1.Items.Add(s);
                    cbUser2.Items.Add(s);
                }
                cbUser1.Text = tempstr1;
                cbUser2.Text = tempstr2;
            }
            catch (Exception ex)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Identical to btnUser1Remove_Click except that the name comes from cbUser2.
        /// </summary>
        private void btnUser2Remove_Click(object sender, EventArgs e)
        {
            if (cbUser2.Text == "") return;

            try
            {
                db.Deleteable<mgcmtbldat>().Where(it => it.table_name == "出入库用户定义表" && it.key_1 == cbUser2.Text).ExecuteCommand();
                ShowSuccessTip("客户名称删除成功");

                string tempstr1 = cbUser1.Text;
                string tempstr2 = cbUser2.Text;
                cbUser1.Items.Clear();
                cbUser2.Items.Clear();
                List<string> lst_cbUser = GcmtbldatModule.GCM_InquiryList_Key1("出入库用户定义表");
                foreach (string s in lst_cbUser)
                {
                    cbUser1.Items.Add(s);
                    cbUser2.Items.Add(s);
                }
                cbUser1.Text = tempstr1;
                cbUser2.Text = tempstr2;
            }
            catch (Exception ex)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Fills address, contact and phone from key_2, key_3 and key_4 of the first saved row for
        /// the chosen name; these are the columns that btnCustAdd_Click writes.
        /// </summary>
        private void cbCustName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCustName.Text == "") return;

            mgcmtbldat mgcmtbldat_temp = GcmtbldatModule.GCM_InquiryList_1In("出入库客户名称定义表", "key_1", cbCustName.Text).First();
            txtCustAddress.Text = mgcmtbldat_temp.key_2;
            txtCustContacter.Text = mgcmtbldat_temp.key_3;
            txtCustContactTel.Text = mgcmtbldat_temp.key_4;
        }

        /// <summary>
        /// Typing a new name clears the three customer fields, so details from a different customer
        /// are not saved with it.
        /// </summary>
        private void cbCustName_TextChanged(object sender, EventArgs e)
        {
            txtCustAddress.Text = "";
            txtCustContacter.Text = "";
            txtCustContactTel.Text = "";
        }

        /// <summary>
        /// Saves the name together with the address, contact and phone as key_2 to key_4, so
        /// choosing the name later restores all three.
        /// </summary>
        private void btnCustAdd_Click(object sender, EventArgs e)
        {
            if (cbCustName.Text == "") return;

            foreach (var x in cbCustName.Items)
            {
                if (x.ToString() == cbCustName.Text)
                {
                    return;
                }
            }

            try
            {
                GcmtbldatModule.GCM_Insert("出入库客户名称定义表", cbCustName.Text, txtCustAddress.Text, txtCustContacter.Text, txtCustContactTel.Text, "", "", "", "", "", "");
                ShowSuccessTip("客户信息保存成功");

                string tempstr = cbCustName.Text;
                cbCustName.Items.Clear();
                List<string> lst_cbCustName = GcmtbldatModule.GCM_InquiryList_Key1("出入库客户名称定义表");
                foreach (string s in lst_cbCustName)
                {
                    cbCustName.Items.Add(s);
                }
                cbCustName.Text = tempstr;
            }
            catch (Exception ex)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Deletes the customer and its stored contact details in one step, since they share the
        /// row.
        /// </summary>
        private void btnCustRemove_Click(object sender, EventArgs e)
        {
            if (cbCustName.Text == "") return;

            try
            {
                db.Deleteable<mgcmtbldat>().Where(it => it.table_name == "出入库客户名称定义表" && it.key_1 == cbCustName.Text).ExecuteCommand();
                ShowSuccessTip("客户信息删除成功");

                string tempstr = cbCustName.Text;
                cbCustName.Items.Clear();
                List<string> lst_cbCustName = GcmtbldatModule.GCM_InquiryList_Key1("出入库客户名称定义表");
                foreach (string s in lst_cbCustName)
                {
                    cbCustName.Items.Add(s);
                }
                cbCustName.Text = tempstr;
            }
            catch (Exception ex)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Opens the stock-out history form modally.
        /// </summary>
        private void uiSymbolButton4_Click(object sender, EventArgs e)
        {
            OFFSHELF_HIS form = new OFFSHELF_HIS();
            form.ShowDialog();
        }

        /// <summary>
        /// Same add pattern as the type list, applied to operating enterprises.
        /// </summary>
        private void btnEnterpriseAdd_Click(object sender, EventArgs e)
        {
            if (cbEnterprise.Text == "") return;

            foreach (var x in cbEnterprise.Items)
            {
                if (x.ToString() == cbEnterprise.Text)
                {
                    return;
                }
            }

            try
            {
                GcmtbldatModule.GCM_Insert("出入库经营企业定义表", cbEnterprise.Text, "", "", "", "", "", "", "", "", "");
                ShowSuccessTip("经营企业保存成功");

                string tempstr = cbEnterprise.Text;
                cbEnterprise.Items.Clear();
                List<string> lst_cbCustName = GcmtbldatModule.GCM_InquiryList_Key1("出入库经营企业定义表");
                foreach (string s in lst_cbCustName)
                {
                    cbEnterprise.Items.Add(s);
                }
                cbEnterprise.Text = tempstr;
            }
            catch (Exception ex)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Same delete pattern, applied to operating enterprises.
        /// </summary>
        private void btnEnterpriseRemove_Click(object sender, EventArgs e)
        {
            if (cbEnterprise.Text == "") return;

            try
            {
                db.Deleteable<mgcmtbldat>().Where(it => it.table_name == "出入库经营企业定义表" && it.key_1 == cbEnterprise.Text).ExecuteCommand();
                ShowSuccessTip("经营企业删除成功");

                string tempstr = cbEnterprise.Text;
                cbEnterprise.Items.Clear();
                List<string> lst_cbCustName = GcmtbldatModule.GCM_InquiryList_Key1("出入库经营企业定义表");
                foreach (string s in lst_cbCustName)
                {
                    cbEnterprise.Items.Add(s);
                }
                cbEnterprise.Text = tempstr;
            }
            catch (Exception ex)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Fills the licence number from key_2 of the first saved row for the chosen manufacturer.
        /// </summary>
        private void cbProductCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbProductCompany.Text == "") return;

            mgcmtbldat mgcmtbldat_temp = GcmtbldatModule.GCM_InquiryList_1In("出入库生产厂家定义表", "key_1", cbProductCompany.Text).First();
            txtProductCompanyVer.Text = mgcmtbldat_temp.key_2;
        }

        /// <summary>
        /// Typing a manufacturer name clears the licence number box.
        /// </summary>
        private void cbProductCompany_TextChanged(object sender, EventArgs e)
        {
            txtProductCompanyVer.Text = "";
        }

        /// <summary>
        /// Saves the manufacturer with its licence number as key_2, which
        /// cbProductCompany_SelectedIndexChanged reads back.
        /// </summary>
        private void btnProductCompanyAdd_Click(object sender, EventArgs e)
        {
            if (cbProductCompany.Text == "") return;

            foreach (var x in cbProductCompany.Items)
            {
                if (x.ToString() == cbProductCompany.Text)
                {
                    return;
                }
            }

            try
            {
                GcmtbldatModule.GCM_Insert("出入库生产厂家定义表", cbProductCompany.Text, txtProductCompanyVer.Text, "", "", "", "", "", "", "", "");
                ShowSuccessTip("生产厂家信息保存成功");

                string tempstr = cbProductCompany.Text;
                cbProductCompany.Items.Clear();
                List<string> lst_cbProductCompany = GcmtbldatModule.GCM_InquiryList_Key1("出入库生产厂家定义表");
                foreach (string s in lst_cbProductCompany)
                {
                    cbProductCompany.Items.Add(s);
                }
                cbProductCompany.Text = tempstr;
            }
            catch (Exception ex)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }

        /// <summary>
        /// Deletes the manufacturer along with the licence number kept in the same row.
        /// </summary>
        private void btnProductCompanyRemove_Click(object sender, EventArgs e)
        {
            if (cbProductCompany.Text == "") return;

            try
            {
                db.Deleteable<mgcmtbldat>().Where(it => it.table_name == "出入库生产厂家定义表" && it.key_1 == cbProductCompany.Text).ExecuteCommand();
                ShowSuccessTip("生产厂家信息删除成功");

                string tempstr = cbProductCompany.Text;
                cbProductCompany.Items.Clear();
                List<string> lst_cbProductCompany = GcmtbldatModule.GCM_InquiryList_Key1("出入库生产厂家定义表");
                foreach (string s in lst_cbProductCompany)
                {
                    cbProductCompany.Items.Add(s);
                }
                cbProductCompany.Text = tempstr;
            }
            catch (Exception ex)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！", true);
            }
        }
        /// <summary>
        /// 呼出包装等级配置窗口
        /// </summary>
        private void btnSetLevel_Click(object sender, EventArgs e)
        {
            // The levels edited here are the ones that the package path reads from "DI等级配置表" by
            // package DI. A package scan is refused until its DI has a nonzero level.
            DI_LEVEL_SET DI_LEVEL = new DI_LEVEL_SET();
            DI_LEVEL.ShowDialog();
        }

        /// <summary>
        /// 多级包装UDI获取
        /// </summary>
        /// <param name="code">输入产品编号</param>
        /// <param name="level">当前层级数</param>
        /// <param name="maxLevel">总共层级数</param>
        private List<string> GetInsideUDI(string code, int level, int maxLevel, List<string> udiList = null)
        { 
            // The first call loads the direct children of code. Each lower level replaces the list
            // with the children of every code in it. Traced with a configured level of 3: call 3
            // gives the children, call 2 their children, and call 1 returns those grandchildren. A
            // level of 2 therefore returns the direct children.
            if (level == maxLevel)
            {
                udiList  = new List<string>();
                udiList  = db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi_parent == code).Select(it => it.udi_udi_sc_detail_udi).ToList();
                udiList = GetInsideUDI(code, (level - 1), maxLevel, udiList);
            }
            else if (level != 1)
            {
                List<string> temp = new List<string>();
                // Contains on the list becomes an IN query over the current layer, so each layer
                // costs one query however many codes it holds.
                temp = db.Queryable<udi_udi_sc_detail>().Where(it => udiList.Contains(it.udi_udi_sc_detail_udi_parent)).Select(it => it.udi_udi_sc_detail_udi).ToList();
                udiList = GetInsideUDI(code, (level - 1), maxLevel, temp);
            } 
            return udiList;
        }


        /// <summary>
        /// Entity for the stock-out summary table; SqlSugar maps it to the table by its class name.
        /// </summary>
        public class UDI_SCK_EX
        {
            /// <summary>
            /// For SqlSugar the attribute makes sheet_id the key. In the database, the key created
            /// by addTable is (sheet_idex, dpi).
            /// </summary>
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string sheet_id { set; get; }
            public string dpi { set; get; }
            public string di { set; get; }
            public string type { set; get; }
            public string order_id { set; get; }
            /// <summary>
            /// amount, price and fee are strings here. uiSymbolButton1_Click formats them, and the
            /// table columns hold them as INT and DECIMAL.
            /// </summary>
            public string amount { set; get; }
            public string price { set; get; }
            public string fee { set; get; }
            /// <summary>
            /// The daily index built from the date as yyyyMMdd plus a two-digit sequence; see
            /// uiSymbolButton1_Click.
            /// </summary>
            public string sheet_idex { set; get; }
            public string user1 { set; get; }
            public string user2 { set; get; }
            public string cust_name { set; get; }
            public string cust_address { set; get; }
            public string cust_contacter { set; get; }
            public string cust_contact_tel { set; get; }
            public string remark { set; get; }
            /// <summary>
            /// Comma-joined codes with the AI label removed, built in uiSymbolButton1_Click.
            /// </summary>
            public string outbox_list { set; get; }
            public string inbox_list { set; get; }
            public string create_user { set; get; }
            public DateTime create_time { set; get; }
            /// <summary>
            /// These three columns are added by addTableColumn when missing, and filled from the
            /// stock-out panel.
            /// </summary>
            public string enterprise { set; get; }
            public string product_company { set; get; }
            public string product_license_id { set; get; }
        }
    }
}
