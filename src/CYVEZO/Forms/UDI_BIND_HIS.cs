/*
 * Shows a scanned code's packaging hierarchy, and rebuilds a copy of every packaging link in a
 * separate database. Scanner bytes arrive on a serial-port thread. serialPort_DataReceived moves
 * them to the UI thread, Sp_Receiving reads them, and ProcessReceivedData then climbs at most two
 * parent links in udi_udi_sc_detail and fills listBox1 with up to three levels. btnExport_Click
 * reads that tree rather than the database, so it exports whatever the last scan produced.
 * btnCopy_Click looks up the current user's company settings and copies every row that has a
 * parent into a freshly built table, which is then swapped in under the configured name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Entitys;
using HZH_Controls;
using SqlSugar;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO.Ports;

namespace CYVEZO.Forms
{
    /// <summary>
    /// Lookup form: a scanned outer-box or inner-box code is walked up to its top-level code, and
    /// that code's children and grandchildren are shown as a tree. It also opens the history and
    /// packing-export screens and copies all packaging links into the configured table.
    /// </summary>
    public class UDI_BIND_HIS : Sunny.UI.UIForm
    {
        #region 数据
        /// <summary>
        /// Holds the scanner's serial port. It is created in the Load handler and closed in
        /// FormClosing.
        /// </summary>
        private ScannerUtility scannerUtility;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UITextBox txt1;
        private Sunny.UI.UIButton btnClose;
        private Sunny.UI.UIButton btnCopy;
        private Sunny.UI.UIButton btnViewBindHis;
        private Sunny.UI.UIButton btnExportPackRelation;
        private Sunny.UI.UIButton btnExport;
        private Sunny.UI.UIPanel uiPanel4;
        private Sunny.UI.UILabel lbl1;
        private Sunny.UI.UIPanel uiPanel3;
        private Sunny.UI.UITreeView listBox1;
        /// <summary>
        /// Built when the form is constructed, so the named app setting must exist, since ToString
        /// is called on the looked-up value. btnCopy_Click declares locals with the same names, so
        /// that method does not use these fields.
        /// </summary>
        private SqlSugarClient db = new SqlSugarClient(
               new ConnectionConfig()
               {
                   ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                   DbType = SqlSugar.DbType.MySql,
                   IsAutoCloseConnection = true,
               });
        /// <summary>
        /// Built the same way as db, but from the ERP connection setting.
        /// </summary>
        private SqlSugarClient db2 = new SqlSugarClient(
               new ConnectionConfig()
               {
                   ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString(),
                   DbType = SqlSugar.DbType.MySql,
                   IsAutoCloseConnection = true,
               });
        private IContainer components = null;

        public UDI_BIND_HIS()
        {
            InitializeComponent();
            // Load is wired here, while FormClosing is wired in InitializeComponent. The scanner
            // is therefore set up only when the form is first shown.
            Load += UDI_BIND_HIS_Load;
        }
        
        private void UDI_BIND_HIS_Load(object sender, EventArgs e)
        {
            // 初始化扫描枪
            try
            {
                // The port is set up again only when no scanner exists or it cannot be opened. The
                // handler is attached only after a successful open.
                if (scannerUtility == null || !scannerUtility.Open())
                {
                    scannerUtility = new ScannerUtility();
                    scannerUtility.SerialPortValue(ConfigurationManager.AppSettings["ScannerPortName"].ToString(), Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
                    if (scannerUtility.Open())
                    {
                        // If the open fails, no handler is attached, so the form stays open but
                        // never receives a scan.
                        scannerUtility.serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
                    }
                }
            }
            catch
            {
                // Missing or unreadable port settings end up here and the form closes.
                ShowErrorDialog("请先配置扫描枪！");
                Close();
            }
            
        }
        
        private void UDI_BIND_HIS_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The port is released on closing so it can be opened again by the next form.
            if (scannerUtility != null && scannerUtility.Open())
            {
                scannerUtility.Close();
                scannerUtility.serialPort.Dispose();
            }
        }
        #endregion

        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived is raised on a serial-port worker thread, so the read is queued onto
            // the UI thread before any control is touched.
            BeginInvoke(new EventHandler(Sp_Receiving));
        }

        /// <summary>
        /// Runs on the UI thread through BeginInvoke, so the 100 ms sleep below holds the UI while
        /// the rest of a scan arrives. The later Invoke call is made from that same thread and runs
        /// synchronously, so errors thrown inside ProcessReceivedData, such as SQL failures, land
        /// in the catch below.
        /// </summary>
        private void Sp_Receiving(object sender, EventArgs e)
        {

            try
            {
                // 获取扫描枪数据信息 
                if (scannerUtility.serialPort.BytesToRead > 0)
                {
                    string strIncoming = "";
                    // 等待数据完全接收 
                    System.Threading.Thread.Sleep(100);

                    // Whatever has arrived by the end of the wait is taken as one scan. Bytes
                    // still in the buffer after this read are dropped by the discard that follows.
                    strIncoming = scannerUtility.serialPort.ReadExisting().ToString();

                    // 清空缓冲区 
                    scannerUtility.serialPort.DiscardInBuffer();

                    // 使用 Invoke 在 UI 线程上处理接收到的数据 
                    this.Invoke(new Action(() => { ProcessReceivedData(strIncoming); }));
                }
            }
            catch (Exception ex)
            {
                // 异常处理 
                Console.WriteLine("接收数据时出错: " + ex.Message);
                // The error is written to the console and also shown. The form stays open, so the
                // next scan can try again.
                ShowErrorDialog("接收数据时出错！" + ex.Message);
            }
        }
        

        private  void ProcessReceivedData(string strIncoming)
        {
            // The scanner may append CR/LF, and the stored codes do not carry them, so the
            // terminators are stripped before the text is used as a lookup key.
            strIncoming= strIncoming.Replace("\r","").Replace("\n","");
            // Cleared first so that each scan shows a single tree. If a query then fails, the tree
            // stays empty.
            listBox1.Nodes.Clear();
            txt1.Text = strIncoming;
            // A raw MySQL connection is used here, and the using block disposes it once the tree
            // is built.
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;
                string code = strIncoming;
                //先判断是不是内盒UDI
                cmd.CommandText = "SELECT udi_udi_sc_detail_udi_parent FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi = @code";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@code", code);
                // First climb: an inner-box code is replaced by its parent. If the scanned code
                // has no parent row, the code stays as scanned.
                if (!cmd.ExecuteScalar().IsEmpty())
                    code = cmd.ExecuteScalar().ToString();
                cmd.CommandText = "SELECT udi_udi_sc_detail_udi_parent FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi = @code";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@code", code);
                //二级包装
                if (!cmd.ExecuteScalar().IsEmpty())
                    code = cmd.ExecuteScalar().ToString();
                // The root is always the topmost code found, whichever level was scanned.
                TreeNode node1 = new TreeNode();
                // Text and Tag both hold the code itself.
                node1.Text = code;
                node1.Tag = code;
                cmd.CommandText = "SELECT udi_udi_sc_detail_udi FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @code";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@code", code);
                // ExecuteScalar is used only to test that at least one child exists before the
                // full child list is loaded.
                if (!cmd.ExecuteScalar().IsEmpty())
                {
                    DataTable dt = new DataTable();
                    // The adapter runs the same child query again, this time to get every row
                    // rather than only the first.
                    MySqlDataAdapter sda = new MySqlDataAdapter(cmd);
                    sda.Fill(dt);
                    foreach (DataRow dr in dt.Rows)
                    {

                        TreeNode node2 = new TreeNode();
                        node2.Text = dr[0].ToString();
                        node2.Tag = dr[0].ToString();
                        node1.Nodes.Add(node2);
                        // The same command object is reused for each child, so its text and
                        // parameter are reset on every pass. The adapter reads the command as it
                        // stands when Fill runs.
                        cmd.CommandText = "SELECT udi_udi_sc_detail_udi FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_udi_parent = @code";
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@code", dr[0].ToString());
                        if (!cmd.ExecuteScalar().IsEmpty())
                        {
                            DataTable dt2 = new DataTable();
                            MySqlDataAdapter sda2 = new MySqlDataAdapter(cmd);
                            sda2.Fill(dt2);
                            foreach (DataRow dr2 in dt2.Rows)
                            {
                                TreeNode node3 = new TreeNode();
                                node3.Text = dr2[0].ToString();
                                node3.Tag = dr2[0].ToString();
                                node2.Nodes.Add(node3);
                            }
                        }


                    }
                }
                // The tree holds at most three levels: root, children and grandchildren.
                listBox1.Nodes.Add(node1);
                listBox1.ExpandAll();
            }
            
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the packing-export screen modally, and this form waits until it closes. The
        /// history button below works the same way.
        /// </summary>
        private void btnExportPackRelation_Click(object sender, EventArgs e)
        {
            PACK_EXPORT frm = new PACK_EXPORT();
            frm.ShowDialog();
        }

        private void btnViewBindHis_Click(object sender, EventArgs e)
        {
            VIEW_BIND_HIS frm = new VIEW_BIND_HIS();
            frm.ShowDialog();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // This local client points at the address from Utilities.ServerInfo and is used only
            // to find the user's company. It hides the field of the same name.
            SqlSugarClient db = new SqlSugarClient(
               new ConnectionConfig()
               {
                   ConnectionString = Utilities.ServerInfo.GetAddress(),
                   DbType = SqlSugar.DbType.MySql,//设置数据库类型
                   IsAutoCloseConnection = true,//自动释放数据务，如果存在事务，在事务结束后释放
               });
            // The company, and with it the sync target, is chosen by the user name in the app
            // settings.
            string currentUserName = ConfigurationManager.AppSettings["UserName"].ToString();
            // The company id comes from the first user row whose name matches the UserName
            // setting.
            var companyid = db.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == currentUserName).Select(it => it.udi_cer_userinfo_companyid).First();
            var Item = db.Queryable<udi_cer_company>().Where(it => it.udi_cer_company_id == companyid).First();
            // Sync needs both a target and a table name. Without both, nothing is touched.
            if (Item.pack_database == null || Item.pack_database == "" || Item.pack_datatable==null || Item.pack_datatable=="")
            {
                ShowErrorTip("请先配置同步数据库信息！");
                return;
            }
            // pack_database is used below as the full connection string for db3. pack_datatable is
            // pasted directly into the SQL text as the table name.
            string DatabaseName = Item.pack_database;
            string DataTableName = Item.pack_datatable;

            // The rows are read from the main UDI database, through the same setting that the db
            // field uses.
            SqlSugarClient db2 = new SqlSugarClient(
               new ConnectionConfig()
               {
                   ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                   DbType = SqlSugar.DbType.MySql,//设置数据库类型
                   IsAutoCloseConnection = true,//自动释放数据务，如果存在事务，在事务结束后释放
               });
            SqlSugarClient db3 = new SqlSugarClient(
               new ConnectionConfig()
               {
                   ConnectionString = DatabaseName,
                   DbType = SqlSugar.DbType.MySql,//设置数据库类型
                   IsAutoCloseConnection = true,//自动释放数据务，如果存在事务，在事务结束后释放
               });
            try
            {
                ShowWaitForm("正在同步数据...");
                // The rows are copied into a new table, which takes the target table's place only
                // once all of them are in, so a failed sync leaves the earlier copy as it was.
                // MySQL commits at each DROP, CREATE and RENAME: the rollback below cannot undo them.
                db3.Ado.BeginTran();
                // Any leftover _old table from an earlier run is removed, so that the RENAME at
                // the end can reuse that name.
                db3.Ado.ExecuteCommand("DROP TABLE IF EXISTS "+ DataTableName + "_old");
                // The _new table is recreated with a fixed column layout. The Insertable call
                // below writes entity rows into it, so a column added to udi_udi_sc_detail must
                // also be added here.
                db3.Ado.ExecuteCommand("DROP TABLE IF EXISTS `"+ DataTableName+"_new`; CREATE TABLE `"+ DataTableName + "_new`  (`udi_udi_sc_detail_id` bigint(20) NOT NULL AUTO_INCREMENT,`udi_udi_sc_detail_code` varchar(20) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL COMMENT '单号',`udi_udi_sc_detail_01` varchar(20) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL COMMENT '01',`udi_udi_sc_detail_11` date NULL DEFAULT NULL COMMENT '生产日期',`udi_udi_sc_detail_17` date NULL DEFAULT NULL COMMENT '失效日期',`udi_udi_sc_detail_10` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL COMMENT '批号',`udi_udi_sc_detail_21` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL COMMENT '序列号',`udi_udi_sc_detail_udi` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL COMMENT 'udi',`udi_udi_sc_detail_print_count` int(11) UNSIGNED ZEROFILL NULL DEFAULT NULL COMMENT '打印次数',`udi_udi_sc_detail_reprint_count` int(11) NOT NULL,`udi_udi_sc_detail_glrq` datetime(0) NULL DEFAULT NULL,`udi_udi_sc_detail_glr` varchar(10) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`udi_udi_sc_detail_udi_parent` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`proportion` int(10) NULL DEFAULT NULL,`callback_flag` tinyint(1) NULL DEFAULT 0,`exdata_1` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`exdata_2` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`camera_flag` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`camera_user` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`camera_time` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci NULL DEFAULT NULL,`outlabel_print_count` int(11) NULL DEFAULT NULL,PRIMARY KEY(`udi_udi_sc_detail_id`) USING BTREE) ENGINE = InnoDB AUTO_INCREMENT = 380031 CHARACTER SET = utf8mb4 COLLATE = utf8mb4_general_ci ROW_FORMAT = Dynamic;");
                // Only rows that have a parent are copied, since only those describe a packaging
                // link.
                var query = db2.Queryable<udi_udi_sc_detail>().Where(x=>x.udi_udi_sc_detail_udi_parent!=null&& x.udi_udi_sc_detail_udi_parent!="");
                //获取总数
                int totalCount = query.Count();
                //循环
                for (int i = 0; i <= totalCount / 1000; i++)
                {
                    // Copies in pages of 1000 rows. With totalCount 2500, i runs from 0 to 2 and
                    // takes rows 0–999, 1000–1999 and 2000–2499. With exactly 2000, the pass at i
                    // = 2 reads an empty page.
                    List<udi_udi_sc_detail> udi_udi_sc_details = query.Skip(i*1000).Take(1000).ToList();
                    db3.Insertable(udi_udi_sc_details).AS(DataTableName + "_new").ExecuteCommand();
                }
                // CREATE TABLE ... LIKE ensures the target exists on the first sync, so the
                // two-part RENAME has something to move. The RENAME swaps both names in one
                // statement, and the old copy is then dropped.
                db3.Ado.ExecuteCommand("CREATE TABLE IF NOT EXISTS `" + DataTableName + "` LIKE `" + DataTableName + "_new`; RENAME TABLE `" + DataTableName + "` TO `" + DataTableName + "_old`, `" + DataTableName + "_new` TO `" + DataTableName + "`; DROP TABLE `" + DataTableName + "_old`");
                db3.Ado.CommitTran();
                HideWaitForm();
                ShowSuccessTip("同步成功，总数量" + totalCount.ToString());
            }
            catch(Exception ex)
            {
                // The wait form is hidden on both the success path and the failure path, so the UI
                // is released even after an error.
                db3.Ado.RollbackTran();
                HideWaitForm();
                ShowErrorTip("同步失败：" + ex.Message);
            }


        }


        /// <summary>
        /// Drives Excel through COM interop, so Excel must be installed. Since the sheet is built
        /// from the tree on screen, it holds only the header row when nothing has been scanned.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            #region 定义excel
            Microsoft.Office.Interop.Excel.Application xlApp =
           new Microsoft.Office.Interop.Excel.Application();
            // One sheet per new workbook, so Worksheets[1] below is the only sheet.
            xlApp.SheetsInNewWorkbook = 1;
            xlApp.Workbooks.Add(Type.Missing);
            Excel.Worksheet worksheet = (Excel.Worksheet)xlApp.ActiveWorkbook.Worksheets[1];
            worksheet.Cells.EntireColumn.AutoFit();
            worksheet.Name = "信息表";
            #endregion

            #region 基本信息表


            #region 获取列名和数据源
            DataTable dt1 = new DataTable();

            dt1.Columns.Add("上级码");
            dt1.Columns.Add("UDI码");
            dt1.Columns.Add("下级码");
            // One row is written per tree path. A child with grandchildren gives root / child /
            // grandchild. A childless child is shifted left to blank / root / child. A root with
            // no children gives root / blank / blank.
            foreach (TreeNode node1 in listBox1.Nodes)
            {
                if (node1.Nodes.Count > 0)
                {
                    foreach (TreeNode node2 in node1.Nodes)
                    {
                        if (node2.Nodes.Count > 0)
                        {
                            foreach (TreeNode node3 in node2.Nodes)
                            {
                                DataRow dr = dt1.NewRow();
                                dr["上级码"] = node1.Text;
                                dr["UDI码"] = node2.Text;
                                dr["下级码"] = node3.Text;
                                dt1.Rows.Add(dr);
                            }
                        }
                        else
                        {
                            DataRow dr = dt1.NewRow();
                            dr["上级码"] = "";
                            dr["UDI码"] = node1.Text;
                            dr["下级码"] = node2.Text;
                            dt1.Rows.Add(dr);
                        }
                    }
                }
                else
                {
                    DataRow dr = dt1.NewRow();
                    dr["上级码"] = node1.Text;
                    dr["UDI码"] = "";
                    dr["下级码"] = "";
                    dt1.Rows.Add(dr);
                }
            }
           
            #endregion

            #region 复制头部
            // Row 1 holds the headers, so data starts at worksheet row 2.
            for (int i = 0; i < dt1.Columns.Count; i++)
            {
                worksheet.Cells[1, i + 1] = dt1.Columns[i].ColumnName;
            }
            #endregion

            #region 复制数据主体
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                for (int j = 0; j < dt1.Columns.Count; j++)
                {
                    // Sheet cells are 1-based and row 1 holds the headers, so dt1 row 0, column 0
                    // lands in cell (2, 1).
                    worksheet.Cells[i + 2, j + 1] = dt1.Rows[i][j].ToString();
                }
                worksheet.Cells[i + 2, 3] = dt1.Rows[i][2].ToString();
            }
            #endregion
            #endregion
            // The workbook is never saved here; showing Excel leaves saving to the user.
            xlApp.Visible = true;
        }

        /// <summary>
        /// Designer-style disposal. The serial port is released in FormClosing, not here.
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
        /// Layout code. Docked controls are placed in reverse order of adding, so uiPanel4 with the
        /// action buttons sits under the 45-pixel title, uiPanel1 with the scan box and the export
        /// button comes next, and uiPanel3 with the tree fills the rest. txt1 is read-only, so
        /// codes come in only through the scanner.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt1 = new Sunny.UI.UITextBox();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.lbl1 = new Sunny.UI.UILabel();
            this.btnExport = new Sunny.UI.UIButton();
            this.btnClose = new Sunny.UI.UIButton();
            this.btnCopy = new Sunny.UI.UIButton();
            this.btnViewBindHis = new Sunny.UI.UIButton();
            this.btnExportPackRelation = new Sunny.UI.UIButton();
            this.uiPanel4 = new Sunny.UI.UIPanel();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.listBox1 = new Sunny.UI.UITreeView();
            this.uiPanel1.SuspendLayout();
            this.uiPanel4.SuspendLayout();
            this.uiPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt1
            // 
            this.txt1.BackColor = Color.White;
            this.txt1.CanEmpty = true;
            this.txt1.Cursor = Cursors.IBeam;
            this.txt1.Font = new Font("微软雅黑", 15.75F);
            this.txt1.Location = new Point(190, 20);
            this.txt1.Margin = new Padding(4, 5, 4, 5);
            this.txt1.MinimumSize = new Size(1, 16);
            this.txt1.Name = "txt1";
            this.txt1.ReadOnly = true;
            this.txt1.ShowText = false;
            this.txt1.Size = new Size(600, 40);
            this.txt1.TabIndex = 487;
            this.txt1.TagString = "";
            this.txt1.TextAlignment = ContentAlignment.MiddleLeft;
            this.txt1.Watermark = "扫描外箱UDI码或者内盒UDI码";
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.lbl1);
            this.uiPanel1.Controls.Add(this.btnExport);
            this.uiPanel1.Controls.Add(this.txt1);
            this.uiPanel1.Dock = DockStyle.Top;
            this.uiPanel1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new Point(0, 125);
            this.uiPanel1.Margin = new Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new Size(1000, 80);
            this.uiPanel1.TabIndex = 489;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // lbl1
            // 
            this.lbl1.Font = new Font("微软雅黑", 15.75F);
            this.lbl1.Location = new Point(20, 20);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new Size(120, 40);
            this.lbl1.TabIndex = 497;
            this.lbl1.Text = "外箱UDI码";
            this.lbl1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnExport
            // 
            this.btnExport.Cursor = Cursors.Hand;
            this.btnExport.Font = new Font("微软雅黑", 15.75F, FontStyle.Bold);
            this.btnExport.Location = new Point(920, 20);
            this.btnExport.MinimumSize = new Size(1, 1);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(60, 40);
            this.btnExport.TabIndex = 495;
            this.btnExport.Text = "导出";
            this.btnExport.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.Font = new Font("微软雅黑", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new Point(920, 20);
            this.btnClose.MinimumSize = new Size(1, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(60, 40);
            this.btnClose.TabIndex = 488;
            this.btnClose.Text = "关闭";
            this.btnClose.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Cursor = Cursors.Hand;
            this.btnCopy.Font = new Font("微软雅黑", 15.75F, FontStyle.Bold);
            this.btnCopy.Location = new Point(360, 20);
            this.btnCopy.MinimumSize = new Size(1, 1);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new Size(120, 40);
            this.btnCopy.TabIndex = 493;
            this.btnCopy.Text = "同步数据库";
            this.btnCopy.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            // 
            // btnViewBindHis
            // 
            this.btnViewBindHis.Cursor = Cursors.Hand;
            this.btnViewBindHis.Font = new Font("微软雅黑", 15.75F, FontStyle.Bold);
            this.btnViewBindHis.Location = new Point(190, 20);
            this.btnViewBindHis.MinimumSize = new Size(1, 1);
            this.btnViewBindHis.Name = "btnViewBindHis";
            this.btnViewBindHis.Size = new Size(150, 40);
            this.btnViewBindHis.TabIndex = 492;
            this.btnViewBindHis.Text = "查询历史关联";
            this.btnViewBindHis.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnViewBindHis.Click += new EventHandler(this.btnViewBindHis_Click);
            // 
            // btnExportPackRelation
            // 
            this.btnExportPackRelation.Cursor = Cursors.Hand;
            this.btnExportPackRelation.Font = new Font("微软雅黑", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnExportPackRelation.Location = new Point(20, 20);
            this.btnExportPackRelation.MinimumSize = new Size(1, 1);
            this.btnExportPackRelation.Name = "btnExportPackRelation";
            this.btnExportPackRelation.Size = new Size(150, 40);
            this.btnExportPackRelation.TabIndex = 490;
            this.btnExportPackRelation.Text = "导出包装关系";
            this.btnExportPackRelation.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnExportPackRelation.Click += new EventHandler(this.btnExportPackRelation_Click);
            // 
            // uiPanel4
            // 
            this.uiPanel4.Controls.Add(this.btnExportPackRelation);
            this.uiPanel4.Controls.Add(this.btnCopy);
            this.uiPanel4.Controls.Add(this.btnClose);
            this.uiPanel4.Controls.Add(this.btnViewBindHis);
            this.uiPanel4.Dock = DockStyle.Top;
            this.uiPanel4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel4.Location = new Point(0, 45);
            this.uiPanel4.Margin = new Padding(4, 5, 4, 5);
            this.uiPanel4.MinimumSize = new Size(1, 1);
            this.uiPanel4.Name = "uiPanel4";
            this.uiPanel4.Size = new Size(1000, 80);
            this.uiPanel4.TabIndex = 496;
            this.uiPanel4.Text = null;
            this.uiPanel4.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // uiPanel3
            // 
            this.uiPanel3.Controls.Add(this.listBox1);
            this.uiPanel3.Dock = DockStyle.Fill;
            this.uiPanel3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel3.Location = new Point(0, 205);
            this.uiPanel3.Margin = new Padding(4, 5, 4, 5);
            this.uiPanel3.MinimumSize = new Size(1, 1);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new Size(1000, 395);
            this.uiPanel3.TabIndex = 497;
            this.uiPanel3.Text = null;
            this.uiPanel3.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // listBox1
            // 
            this.listBox1.Dock = DockStyle.Fill;
            this.listBox1.FillColor = Color.White;
            this.listBox1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.listBox1.LineColor = Color.FromArgb(48, 48, 48);
            this.listBox1.Location = new Point(0, 0);
            this.listBox1.Margin = new Padding(4, 5, 4, 5);
            this.listBox1.MinimumSize = new Size(1, 1);
            this.listBox1.Name = "listBox1";
            this.listBox1.ShowText = false;
            this.listBox1.Size = new Size(1000, 395);
            this.listBox1.TabIndex = 5;
            this.listBox1.Text = null;
            this.listBox1.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // UDI_BIND_HIS
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new Size(1000, 600);
            this.Controls.Add(this.uiPanel3);
            this.Controls.Add(this.uiPanel1);
            this.Controls.Add(this.uiPanel4);
            this.Name = "UDI_BIND_HIS";
            this.Padding = new Padding(0, 45, 0, 0);
            this.Text = "关联查询";
            this.TitleFont = new Font("微软雅黑", 24F);
            this.TitleHeight = 45;
            this.ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            this.FormClosing += new FormClosingEventHandler(this.UDI_BIND_HIS_FormClosing);
            this.uiPanel1.ResumeLayout(false);
            this.uiPanel4.ResumeLayout(false);
            this.uiPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
