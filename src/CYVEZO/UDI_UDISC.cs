/*
 * A WinForms page that lists production orders from the udi_udi_sc table in MySQL, pages them,
 * filters them by a batch or production-date fragment, and runs actions on the selected order. The
 * constructor first adds any missing columns to the tables. Load then reads company and user
 * attribute flags, which decide the grid columns and which buttons are visible. It calls
 * RefreshForm last, so the first query runs only after the columns exist. The query lives in
 * uiPagination1_PageChanged. It replaces udi_Udi_ScList, the rows of the current page, and
 * handlers find the selected order by using the grid row index as an index into that list. The
 * delete, review, order-import and date-update handlers each open their own SqlSugarClient from
 * the same connection setting, and most of them reload page 1 when they finish.
 */
using log4net;
using log4net.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SqlSugar;
using SqlSugar.Extensions;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using CYVEZO.Forms;
using CYVEZO.Utilities;
using Excel = Microsoft.Office.Interop.Excel;

namespace CYVEZO
{
    [ToolboxItem(false)]
    public partial class UDI_UDISC : UIPage
    {
        private string udi_udi_sc_CPMCTYMC;
        private string udi_udi_sc_GGXH;
        /// <summary>
        /// Font captured in Load when sp_flag is on; the CellFormatting handler scales it into a
        /// larger bold font for every cell.
        /// </summary>
        private Font currentFont;
        /// <summary>
        /// Logger named after the Program type, so its output goes through that logger's
        /// configuration rather than one named for this page.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(Program));
        /// <summary>
        /// Rows of the page on screen, in grid order. Row index i in uiDataGridView1 is element i
        /// here, which is why the double-click and delete handlers index into it directly. Each
        /// PageChanged call replaces the whole list.
        /// </summary>
        private List<Entitys.udi_udi_sc> udi_Udi_ScList { get; set; }
        //审核员开关
        bool check_flag = false;
        //指派模式
        bool assign_flag = false;
        //首次进入
        bool open_first = true;
        //展示内码模式
        bool sp_flag = false;
        bool wld_flag = false;
        //操作员账号
        bool op_flag = false;

        /// <summary>
        /// Builds the designer controls, brings the database schema up to date, and then hooks Load
        /// and Paint. The schema checks run synchronously inside the constructor, so a failing
        /// connection or ALTER throws out of the constructor and the page is never created.
        /// </summary>
        public UDI_UDISC()
        {
            // Must run first, because everything after it, including the Load handler hooked at
            // the end, works on the designer-created controls.
            InitializeComponent();
            // Starts empty so the field is never null before the first page load assigns the query
            // result.
            udi_Udi_ScList = new List<Entitys.udi_udi_sc> { };
            // Each block checks INFORMATION_SCHEMA of the current database before its ALTER TABLE,
            // so opening the page repeatedly adds a column only when it is missing.
            var db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            // Counts matching rows in INFORMATION_SCHEMA.COLUMNS, restricted by DATABASE() to the
            // schema of this connection. A result of 0 means the column is absent, and the ALTER
            // below adds it.
            string sqlCount = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE table_schema = DATABASE() AND TABLE_NAME = 'udi_udi_sc_detail' AND COLUMN_NAME = 'udi_udi_sc_detail_reprint_count'";
            int rowCount = db.Ado.GetInt(sqlCount);
            if (rowCount == 0)
            {
                // DEFAULT 0 also fills this value into rows that already exist, so reprint counts
                // start at zero rather than NULL.
                string sql = "ALTER TABLE udi_udi_sc_detail ADD udi_udi_sc_detail_reprint_count INT DEFAULT 0";
                db.Ado.ExecuteCommand(sql);
            }
            sqlCount = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE table_schema = DATABASE() AND TABLE_NAME = 'udi_udi_sc' AND COLUMN_NAME = 'udi_udi_sc_CPMCTYMC'";
            rowCount = db.Ado.GetInt(sqlCount);
            if (rowCount == 0)
            {
                // Stores the product name per order; the Excel export reads it from this column.
                string sql = "ALTER TABLE udi_udi_sc ADD udi_udi_sc_CPMCTYMC VARCHAR(50)";
                db.Ado.ExecuteCommand(sql);
            }
            sqlCount = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE table_schema = DATABASE() AND TABLE_NAME = 'udi_udi_sc' AND COLUMN_NAME = 'udi_udi_sc_GGXH'";
            rowCount = db.Ado.GetInt(sqlCount);
            if (rowCount == 0)
            {
                // Stores the specification/model per order; the Excel export reads it together
                // with the product-name column.
                string sql = "ALTER TABLE udi_udi_sc ADD udi_udi_sc_GGXH VARCHAR(50)";
                db.Ado.ExecuteCommand(sql);
            }
            sqlCount = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE table_schema = DATABASE() AND TABLE_NAME = 'udi_udi_sc' AND COLUMN_NAME = 'udi_udi_sc_mjrq'";
            rowCount = db.Ado.GetInt(sqlCount);
            if (rowCount == 0)
            {
                // A DATE column, unlike the VARCHAR columns next to it.
                string sql = "ALTER TABLE udi_udi_sc ADD udi_udi_sc_mjrq date ";
                db.Ado.ExecuteCommand(sql);
            }
            sqlCount = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE table_schema = DATABASE() AND TABLE_NAME = 'udi_udi_sc' AND COLUMN_NAME = 'udi_udi_sc_mjph'";
            rowCount = db.Ado.GetInt(sqlCount);
            if (rowCount == 0)
            {
                string sql = "ALTER TABLE udi_udi_sc ADD udi_udi_sc_mjph VARCHAR(20) ";
                db.Ado.ExecuteCommand(sql);
            }
            sqlCount = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE table_schema = DATABASE() AND TABLE_NAME = 'udi_udi_sc' AND COLUMN_NAME = 'udi_udi_sc_sh_stus'";
            rowCount = db.Ado.GetInt(sqlCount);
            if (rowCount == 0)
            {
                // Review status column. btnReview_Click writes "已审核" or an empty string to it, the
                // order-import handler writes "未审核", and the double-click and selection handlers
                // branch on its value.
                string sql = "ALTER TABLE udi_udi_sc ADD udi_udi_sc_sh_stus VARCHAR(20)";
                db.Ado.ExecuteCommand(sql);
            }
            sqlCount = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE table_schema = DATABASE() AND TABLE_NAME = 'udi_udi_sc' AND COLUMN_NAME = 'udi_udi_sc_sh_shr'";
            rowCount = db.Ado.GetInt(sqlCount);
            if (rowCount == 0)
            {
                // Reviewer name. btnReview_Click fills it with the logged-in user's name when it
                // marks an order as reviewed.
                string sql = "ALTER TABLE udi_udi_sc ADD udi_udi_sc_sh_shr VARCHAR(20)";
                db.Ado.ExecuteCommand(sql);
            }
            sqlCount = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE table_schema = DATABASE() AND TABLE_NAME = 'udi_udi_sc' AND COLUMN_NAME = 'udi_udi_sc_sh_shsj'";
            rowCount = db.Ado.GetInt(sqlCount);
            if (rowCount == 0)
            {
                // Review time, stored as text. btnReview_Click writes it as "yyyy-MM-dd HH:mm:ss".
                string sql = "ALTER TABLE udi_udi_sc ADD udi_udi_sc_sh_shsj VARCHAR(20)";
                db.Ado.ExecuteCommand(sql);
            }
            sqlCount = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE table_schema = DATABASE() AND TABLE_NAME = 'dtemplate' AND COLUMN_NAME = 'shuser'";
            rowCount = db.Ado.GetInt(sqlCount);
            if (rowCount == 0)
            {
                // Adds a review column to dtemplate as well; the three dtemplate blocks follow the
                // same check-then-alter pattern.
                string sql = "ALTER TABLE dtemplate ADD shuser varchar(20) NULL DEFAULT NULL";
                db.Ado.ExecuteCommand(sql);
            }
            sqlCount = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE table_schema = DATABASE() AND TABLE_NAME = 'dtemplate' AND COLUMN_NAME = 'shtime'";
            rowCount = db.Ado.GetInt(sqlCount);
            if (rowCount == 0)
            {
                string sql = "ALTER TABLE dtemplate ADD shtime datetime NULL DEFAULT NULL";
                db.Ado.ExecuteCommand(sql);
            }
            sqlCount = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE table_schema = DATABASE() AND TABLE_NAME = 'dtemplate' AND COLUMN_NAME = 'shstus'";
            rowCount = db.Ado.GetInt(sqlCount);
            if (rowCount == 0)
            {
                string sql = "ALTER TABLE dtemplate ADD shstus varchar(20) NULL DEFAULT NULL";
                db.Ado.ExecuteCommand(sql);
            }
            sqlCount = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE table_schema = DATABASE() AND TABLE_NAME = 'udi_download_di' AND COLUMN_NAME = 'unit'";
            rowCount = db.Ado.GetInt(sqlCount);
            if (rowCount == 0)
            {
                // Nullable unit column for the downloaded DI table, added only if the column is
                // missing.
                string sql = "ALTER TABLE udi_download_di ADD unit varchar(20) NULL DEFAULT NULL";
                db.Ado.ExecuteCommand(sql);
            }
            // Hooked in code rather than in the designer, so both handlers exist only on pages
            // built through this constructor.
            this.Load += UDI_UDISC_Load;
            this.Paint += UDI_UDISC_Paint;
        }

        /// <summary>
        /// Runs on every repaint of the page. If the shared static scanner port is open, it closes
        /// the port, disposes it and swaps in a new ScannerUtility. Once the port is closed, later
        /// repaints skip this block until other code opens the port again.
        /// </summary>
        private void UDI_UDISC_Paint(object sender, PaintEventArgs e)
        {
            //自动释放串口
            if (Main.scannerUtilityStatic.IsOpen)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
                // A fresh instance replaces the disposed one, so later users of
                // Main.scannerUtilityStatic never touch a disposed serialPort.
                Main.scannerUtilityStatic = new ScannerUtility();
            }
        }

        /// <summary>
        /// The order matters. The flags are read first, because they decide which columns are added
        /// and how they are sized. Columns are added before Init, and button visibility is set
        /// before RefreshForm runs the first query.
        /// </summary>
        private void UDI_UDISC_Load(object sender, EventArgs e)
        {
            //审核员开关
            check_flag = AttributeModule.GetCompanyAttrValue("功能权限", "审核首检") == "Y" ? true : false;
            // Turns on the customised layout: an extra package-spec column, wider columns, a
            // hidden serial column, and double-height rows in a larger bold font.
            sp_flag = AttributeModule.GetCompanyAttrValue("功能权限", "定制UDI生成界面") == "Y" ? true : false;
            op_flag = AttributeModule.GetUserAttrValue("特殊权限", "操作员账号") == "Y" ? true : false;
            if (check_flag)
                btnReview.Visible = true;

            // The first argument is the header and also the column name that other handlers use,
            // such as Cells["单号"] and Cells["DI"]. The second argument is the property of
            // udi_udi_sc that the column binds to.
            uiDataGridView1.AddColumn("单号", "udi_udi_sc_code", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("DI", "udi_udi_sc_01", 100, DataGridViewContentAlignment.MiddleCenter);
            if (sp_flag)
            {
                // Bound to a property named "desc", so the column is present only in the
                // customised layout.
                uiDataGridView1.AddColumn("包装规格", "desc", 100, DataGridViewContentAlignment.MiddleCenter);
            }
            // Has no bound property, so binding leaves it blank; PageChanged fills it row by row
            // from the DI lookup chain.
            uiDataGridView1.AddColumn("产品名称", "", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("规格型号", "", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("生产日期", "udi_udi_sc_11", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("失效日期", "udi_udi_sc_17", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("批号", "udi_udi_sc_10", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("序列号", "udi_udi_sc_21", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("标签数量", "udi_udi_sc_count", 100, DataGridViewContentAlignment.MiddleCenter);
            uiDataGridView1.AddColumn("审核状态", "udi_udi_sc_sh_stus", 100, DataGridViewContentAlignment.MiddleCenter);
            // The column is hidden but not removed, so rows still carry the status value and the
            // column stays addressable by name.
            if(!check_flag)
                uiDataGridView1.Columns["审核状态"].Visible = false;
            uiDataGridView1.Init();
            GcmtbldatModule.GCM_Init();
            // Assignment mode: supplier accounts see only the orders assigned to them and lose
            // add, delete and review; all other users get the assign button instead.
            if(AttributeModule.GetCompanyAttrValue("功能权限", "指派生产单") == "Y")
            {
                String userName = ConfigurationManager.AppSettings["UserName"].ToString();
                if (AttributeModule.GetUserAttrValue("特殊权限", "供应商账号") == "Y")
                {
                    // PageChanged reads this flag to limit the query to the order codes assigned
                    // to the configured UserName.
                    assign_flag = true;
                    uiSymbolButton1.Visible = false;
                    uiSymbolButton3.Visible = false;
                    btnReview.Visible = false;
                }
                else
                {
                    btnAssign.Visible = true;
                }
            }
            // Each optional button appears only when its company function flag equals "Y"; the
            // designer creates all of them hidden.
            if (AttributeModule.GetCompanyAttrValue("功能权限", "金发SAP") == "Y")
            {
                btnOrder.Visible = true;
            }
            if (AttributeModule.GetCompanyAttrValue("功能权限", "相机喷码") == "Y")
            {
                btnCsvToCam.Visible = true;
            }
            if (sp_flag)
            {
                uiDataGridView1.Columns["DI"].Width = 160;
                uiDataGridView1.Columns["序列号"].Visible = false;
                uiDataGridView1.Columns["产品名称"].Width = 200;
                uiDataGridView1.Columns["规格型号"].Width = 200;
            }
            if (sp_flag)
            {
                int normalHeight = uiDataGridView1.RowTemplate.Height;
                uiDataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                currentFont = uiDataGridView1.DefaultCellStyle.Font ?? uiDataGridView1.Font;
                // Doubles the template height (23 to 46 with the designer value) so rows fit the
                // enlarged font. It is set before RefreshForm, so the rows created by the first
                // binding already use it.
                uiDataGridView1.RowTemplate.Height = normalHeight * 2;
                // CellFormatting fires for each cell as it is drawn; the guard skips header cells,
                // whose row or column index is -1.
                uiDataGridView1.CellFormatting += (sender2, e2) =>
                {
                    if (e2.RowIndex >= 0 && e2.ColumnIndex >= 0)
                    {
                        // For the designer's 12pt grid font this gives 12 × 1.3 = 15.6pt bold. A
                        // new Font object is built on each formatting call.
                        e2.CellStyle.Font = new Font(currentFont.FontFamily, currentFont.Size*1.3f, FontStyle.Bold);
                    }
                };

            }
                  
            // Starts the first query by moving the pager to page 1; nothing is shown until it
            // runs.
            RefreshForm();
        }

        /// <summary>
        /// Opens the dialog for creating an order. Its Refresh event is tied to RefreshForm, so the
        /// grid reloads when the dialog signals a change.
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            UDI_SCForm m_UDI_SCForm = new UDI_SCFormEx();
            // The cast always succeeds, because the object was created as UDI_SCFormEx on the line
            // above.
            UDI_SCFormEx m_UDI_SCFormEx = (UDI_SCFormEx)m_UDI_SCForm;
            //订阅刷新事件
            m_UDI_SCFormEx.Refresh += RefreshForm;
            // Modal: this handler blocks until the dialog closes, but the refresh subscription can
            // fire while the dialog is still open.
            m_UDI_SCFormEx.ShowDialog();
        }

        
        //刷新当前显示的表格
        private void RefreshForm() {
            uiDataGridView1.Refresh();
            uiPagination1.ActivePage = 1;
        }

        //分页加载生产单，按批号或生产日期片段过滤；供应商账号只看指派给自己的单
        private void uiPagination1_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            var db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            var query = db.Queryable<Entitys.udi_udi_sc>();
            string filter = txtFilterData.Text.Trim();
            // A blank or whitespace-only filter applies no condition, so every order is listed.
            if (filter != "")
                query = query.Where(it => it.udi_udi_sc_10.Contains(filter) || SqlFunc.ToString(it.udi_udi_sc_11).Contains(filter));
            if (assign_flag)
            {
                // Lookup in the assignment table by the configured UserName. The codes it returns
                // become an IN condition on udi_udi_sc_code.
                var codes = GcmtbldatModule.GCM_InquiryList_1In1out("生产单指派表", "key_2", ConfigurationManager.AppSettings["UserName"].ToString(), "key_1");
                query = query.Where(it => codes.Contains(it.udi_udi_sc_code));
            }
            // Counted on the same filtered query before paging, so the number of pages matches the
            // filtered rows and not the whole table.
            uiPagination1.TotalCount = query.Count();
            // Highest id first. Skip is (pageIndex − 1) × PageSize; with a page size of 20, page 3
            // skips 40 rows and takes the next 20.
            udi_Udi_ScList = query.OrderBy(it => it.udi_udi_sc_id, OrderByType.Desc).Skip((pageIndex - 1) * uiPagination1.PageSize).Take(uiPagination1.PageSize).ToList();
            uiDataGridView1.DataSource = udi_Udi_ScList;
            // row.Index lines up with udi_Udi_ScList, because the grid was just bound to that list
            // in the same order.
            foreach (DataGridViewRow row in uiDataGridView1.Rows)
            {
                string di = udi_Udi_ScList[row.Index].udi_udi_sc_01;
                // Three attempts, each used only if the one before returned null. First the DI
                // itself is tried, then the innermost DI reached through udi_di_devicepackage,
                // then the innermost DI reached through udi_download_di_devicepackage. dynamic
                // lets the code read the anonymous type's properties from the returned object.
                dynamic product = selectDi(di) ?? selectDi(selectDiPackage(di)) ?? selectDi(selectDownloadDiPackage(di));
                // When no attempt finds a product, both cells get null and show empty.
                row.Cells["产品名称"].Value = product?.CPMCTYMC;
                row.Cells["规格型号"].Value = product?.GGXH;
            }
        }

        /// <summary>
        /// Finds a product whose ZXXSDYCPBS, SYDYCPBS or BTCPBS equals x, first in udi_di and then
        /// in udi_download_di. It returns an anonymous object with CPMCTYMC and GGXH, or null when
        /// neither table matches.
        /// </summary>
        private object selectDi(string x)
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            var query = db.Queryable<Entitys.udi_di>().Where(it => it.ZXXSDYCPBS == x || it.SYDYCPBS == x || it.BTCPBS == x)
                .Select(it => new { it.CPMCTYMC, it.GGXH }).ToList().FirstOrDefault();
            if (query == null)
            {
                var query2 = db.Queryable<Entitys.udi_download_di>().Where(it => it.ZXXSDYCPBS == x || it.SYDYCPBS == x || it.BTCPBS == x)
                .Select(it => new { it.CPMCTYMC, it.GGXH }).ToList().FirstOrDefault();
                if (query2 != null)
                {
                    // Rebuilding the object with the same property names and types gives the
                    // compiler's same anonymous type, which is why it can be assigned to query.
                    query = new { query2.CPMCTYMC, query2.GGXH };
                }
                else
                {
                    query = null;
                }
            } else
            {
                query = new { query.CPMCTYMC, query.GGXH };
            }
            return query;
        }

        /// <summary>
        /// Walks down the package hierarchy. While a udi_di_devicepackage row has BZCPBS equal to
        /// x, it recurses with that row's BZNHXYJBZCPBS. For example, an outer carton A points to
        /// box B, B points to C, and C has no row, so the result is C. An input with no row comes
        /// back unchanged.
        /// </summary>
        private string selectDiPackage(string x)
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            var query = db.Queryable<Entitys.udi_di_devicepackage>().Where(it => it.BZCPBS == x).First();
            if(query != null)
            {
                return this.selectDiPackage(query.BZNHXYJBZCPBS);
            }
            return x;
        }

        /// <summary>
        /// Same walk as selectDiPackage, but over the downloaded package table; an input with no
        /// row is returned as it was.
        /// </summary>
        private string selectDownloadDiPackage(string x)
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            var query = db.Queryable<Entitys.udi_download_di_devicepackage>().Where(it => it.BZCPBS == x).First();
            if (query != null)
            {
                return this.selectDownloadDiPackage(query.BZNHXYJBZCPBS);
            }
            return x;
        }

        /// <summary>
        /// Opens the detail dialog for the row that was double-clicked; row index -1 (the header)
        /// is ignored.
        /// </summary>
        private void uiDataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                var udi_udi_sc_model = udi_Udi_ScList[e.RowIndex];
                // 0 is the normal mode. In review mode an unreviewed order (status null or "未审核")
                // opens in mode 1, and a reviewed order is refused. Any other status, such as an
                // empty string, keeps mode 0.
                int open_mode = 0;
                if (check_flag)
                {
                    if (udi_udi_sc_model.udi_udi_sc_sh_stus == null || udi_udi_sc_model.udi_udi_sc_sh_stus.Equals("未审核"))
                    {
                        open_mode = 1;
                    }
                    else if(udi_udi_sc_model.udi_udi_sc_sh_stus.Equals("已审核"))
                    {
                        // The message says the review has passed and the user should go on to the
                        // first inspection.
                        ShowErrorDialog("审核已通过，请前往首检", true);
                        return;
                    }
                }
                UDI_SCDYForm m_UDI_SCDYForm = new UDI_SCDYForm(udi_udi_sc_model);
                m_UDI_SCDYForm.TranslateValueEvent += (string text) =>
                {
                };
                // Set before ShowDialog, which blocks until the dialog closes.
                m_UDI_SCDYForm.open_mode = open_mode;
                m_UDI_SCDYForm.ShowDialog();
            }


        }

        /// <summary>
        /// Deletes the selected order in stages. It first refuses if any of its UDI codes has a
        /// stock movement in the ERP database, then asks for the approval password and a
        /// confirmation, then deletes the header and detail rows and records a history row and a
        /// log entry.
        /// </summary>
        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {

            if (uiDataGridView1.SelectedRows.Count > 0)
            {
                // Uses CurrentRow, the row with the focus cell, as the index into the page list,
                // while the guard above checks SelectedRows.
                Entitys.udi_udi_sc model = udi_Udi_ScList[(uiDataGridView1.CurrentRow.Index)];
                // Any exception during the ERP check is caught and ignored, for example a missing
                // connection setting or an unreachable database. Deletion then goes on to the
                // password step.
                try
                {
                    var db2 = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
                    // Collects every UDI code generated under this order, to look for them in the
                    // ERP stock detail table.
                    var udi_list = db2.Queryable<Entitys.udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_code == model.udi_udi_sc_code).Select(it => it.udi_udi_sc_detail_udi).ToList();
                    var db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
                    // The membership search below runs only if the ERP table holds at least one
                    // row.
                    if (db.Queryable<Entitys.CK_STORE_SCK_DetailModel>().First() != null)
                    {
                        // The list becomes an IN condition; one matching stock record is enough to
                        // block deletion.
                        if (db.Queryable<Entitys.CK_STORE_SCK_DetailModel>().Where(it => udi_list.Contains(it.HY_CK_STORE_SCK_DETAIL_UDI)).First() != null)
                        {
                            ShowErrorDialog("该生产单下UDI存在出入库记录，禁止删除！", true);
                            return;
                        }
                    }
                }
                catch (Exception)
                {
                    
                }
                UIEditOption editOption = new UIEditOption();
                editOption.AutoLabelWidth = true;
                editOption.Text = "审批密码";
                // Accepted if the dialog is confirmed and the text equals either the password in
                // app settings or the value stored in the approval password table under "序号生成界面".
                editOption.AddPassword("PWD", "请输入审批密码" ,null,true,true);
                UIEditForm editFrom = new UIEditForm(editOption);
                editFrom.Render();
                editFrom.ShowDialog();
                if (editFrom.IsOK
                    && (
                    ConfigurationManager.AppSettings["udi_cer_company_pwd_sp"].ToString().Equals(editOption.Dictionary["PWD"].Value.ToString())
                    || GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "序号生成界面", "data_1").Equals(editOption.Dictionary["PWD"].Value.ToString())
                    )
                    )
                {
                    if (ShowAskDialog(string.Format("是否确认删除：{0}", model.udi_udi_sc_code), false))
                    {
                        var db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
                        // The detail rows, the history record and the log entry are written only
                        // when the header delete affected at least one row.
                        if (db.Deleteable<Entitys.udi_udi_sc>().Where(it => it.udi_udi_sc_code == model.udi_udi_sc_code).ExecuteCommand() > 0) {
                            db.Deleteable<Entitys.udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_code == model.udi_udi_sc_code).ExecuteCommand();
                            // Archives the deleted order in the deletion history table. Dates are
                            // written as yyyy-MM-dd and null fields become empty strings.
                            GcmtbldatModule.GCM_Insert("生成单删除履历表", model.udi_udi_sc_code, model.udi_udi_sc_01,
                                model.udi_udi_sc_11 == null ? "" : ((DateTime)model.udi_udi_sc_11).ToString("yyyy-MM-dd"),
                                model.udi_udi_sc_17 == null ? "" : ((DateTime)model.udi_udi_sc_17).ToString("yyyy-MM-dd"),
                                model.udi_udi_sc_10 ==  null ? "" : model.udi_udi_sc_10, 
                                model.udi_udi_sc_21 == null ? "" : model.udi_udi_sc_21.ToString(),
                                model.udi_udi_sc_count == null ? "" : model.create_time.ToString("yyyy-MM-dd HH:mm:ss"), model.create_user_id ?? "",
                                model.udi_udi_sc_id.ToString(), "");
                            string details = "删除" + "单号" + model.udi_udi_sc_code;
                            // The disk id is stored with every log row written on this page,
                            // together with the user, the time and the page title.
                            String diskId = AttributeModule.getDiskId();
                            db.Insertable<Entitys.udi_log>(new Entitys.udi_log { op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(), op_time = System.DateTime.Now, page_name = Text, disk_id = diskId, detail = details }).ExecuteCommand();

                            ShowSuccessTip("删除成功");
                        } else
                        {
                            ShowErrorTip("删除失败"); 
                        }
                        // Reloads page 1 whether or not the delete worked, so a row deleted by
                        // someone else also disappears.
                        RefreshForm();
                    }
                }
                else
                {
                    ShowErrorDialog("授权密码错误！", true);
                }
            }
        }

        /// <summary>
        /// Exports every order in the table, not only the current page.
        /// </summary>
        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("单号", typeof(string));
            dt.Columns.Add("DI", typeof(string));
            dt.Columns.Add("生产日期", typeof(string));
            dt.Columns.Add("失效日期", typeof(string));
            dt.Columns.Add("批号", typeof(string));
            dt.Columns.Add("序列号", typeof(string));
            dt.Columns.Add("标签数量", typeof(string));
            dt.Columns.Add("产品名称", typeof(string));
            dt.Columns.Add("规格型号", typeof(string));
            var db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            // A local variable with the same name as the field. The export reads all orders and
            // leaves the current page list unchanged.
            var udi_Udi_ScList = db.Queryable<Entitys.udi_udi_sc>().ToList();
            foreach (var udi_Udi_Sc in udi_Udi_ScList)
            {
                // Dates are exported as 8-digit yyyyMMdd text; a null date gives an empty cell.
                string _11 = udi_Udi_Sc.udi_udi_sc_11 == null ? "" : ((DateTime)udi_Udi_Sc.udi_udi_sc_11).ToString("yyyyMMdd");
                string _17 = udi_Udi_Sc.udi_udi_sc_17 == null ? "" : ((DateTime)udi_Udi_Sc.udi_udi_sc_17).ToString("yyyyMMdd");

                // Product name and spec come from the columns stored on the order, not from the DI
                // lookup chain the grid uses, so they can be empty here where the grid shows
                // names.
                dt.Rows.Add(udi_Udi_Sc.udi_udi_sc_code, udi_Udi_Sc.udi_udi_sc_01, _11, _17, udi_Udi_Sc.udi_udi_sc_10, udi_Udi_Sc.udi_udi_sc_21, udi_Udi_Sc.udi_udi_sc_count,
                    udi_Udi_Sc.udi_udi_sc_CPMCTYMC, udi_Udi_Sc.udi_udi_sc_GGXH);
            }

            // Starts Excel through COM interop, so Excel must be installed. The workbook is left
            // open and visible for the user to save.
            Excel.Application excelApp = new Excel.Application();
            excelApp.SheetsInNewWorkbook = 1;
            Excel.Workbook excelBook = excelApp.Workbooks.Add(Type.Missing);
            Excel.Worksheet excelSheet = (Excel.Worksheet)excelApp.ActiveWorkbook.Worksheets[1];
            excelSheet.Name = "信息表";
            // Writes the column names into row 1; data rows start at row 2.
            for (int i = 0; i < dt.Columns.Count; i++)//填充表头
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    excelSheet.Cells[1, j + 1] = ((DataColumn)(dt.Columns[j])).ColumnName;
                }
            }
            for (int i = 0; i < dt.Rows.Count; i++)//填充数据
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // The leading apostrophe makes Excel store each value as text. DIs keep their
                    // leading zeros and long codes are not turned into numbers or scientific
                    // notation.
                    excelSheet.Cells[i + 2, j + 1] = "'" + dt.Rows[i][j].ToString();
                }
            }
            excelApp.Visible = true;

        }

        /// <summary>
        /// Runs the query for page 1 with the current filter text. The direct call reloads the data
        /// whether or not setting ActivePage raised PageChanged.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            uiPagination1.ActivePage = 1;
            this.uiPagination1_PageChanged(sender, null, 1, 0);
        }

        /// <summary>
        /// Toggles the review state of exactly one selected order. It reloads the record from the
        /// database, checks that the state still matches the button label, shows the detail dialog,
        /// asks for the password, flips the state and logs the change.
        /// </summary>
        private void btnReview_Click(object sender, EventArgs e)
        {
            if (uiDataGridView1.SelectedRows.Count == 1)
            {
                var db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });

                int selectIndex = uiDataGridView1.SelectedRows[0].Index;
                string hege = uiDataGridView1.SelectedRows[0].Cells["单号"].Value.ToString();
                string di = uiDataGridView1.SelectedRows[0].Cells["DI"].Value.ToString();

                // Fetched again by code and DI, so the toggle works on the stored state rather
                // than on the page list loaded earlier.
                Entitys.udi_udi_sc model = db.Queryable<Entitys.udi_udi_sc>().Where(it => it.udi_udi_sc_code == hege && it.udi_udi_sc_01 == di).First();

                // Refuses when the grid is out of date: the button says "审核" but the database
                // already says reviewed, or it says "反审" but the database does not.
                if ((btnReview.Text == "审核" && model.udi_udi_sc_sh_stus == "已审核") ||
                    (btnReview.Text == "反审" && model.udi_udi_sc_sh_stus != "已审核"))
                {
                    ShowWarningTip("当前状态不匹配，请先刷新");
                    return;
                }
                // Shown for inspection before the password prompt. open_mode is not set, so the
                // dialog keeps its default mode.
                UDI_SCDYForm m_UDI_SCDYForm = new UDI_SCDYForm(model);
                m_UDI_SCDYForm.ShowDialog();

                
                UIEditOption editOption = new UIEditOption();
                editOption.AutoLabelWidth = true;
                editOption.Text = "输入审核密码";
                editOption.AddPassword("PWD", "打印任务审核密码", null, true, true);
                UIEditForm editFrom = new UIEditForm(editOption);
                editFrom.Render();
                editFrom.ShowDialog();
                if (editFrom.IsOK && (
                    ConfigurationManager.AppSettings["udi_cer_company_pwd_sp"].ToString().Equals(editOption.Dictionary["PWD"].Value.ToString())
                    || GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "序号生成界面", "data_1").Equals(editOption.Dictionary["PWD"].Value.ToString())
                    )
                )
                {
                    // A reviewed order is reset: status, reviewer and time all become empty
                    // strings, not NULL. Any other order becomes "已审核" with the current user's
                    // name and the current time.
                    if (model.udi_udi_sc_sh_stus != null && model.udi_udi_sc_sh_stus.Equals("已审核"))
                    {
                        model.udi_udi_sc_sh_stus = "";
                        model.udi_udi_sc_sh_shr = "";
                        model.udi_udi_sc_sh_shsj = "";
                    }
                    else
                     {
                        model.udi_udi_sc_sh_stus = "已审核";
                        model.udi_udi_sc_sh_shr = Main.udi_user.udi_cer_userinfo_username;
                        model.udi_udi_sc_sh_shsj = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }  
                
                    // Updates the whole row by primary key from the reloaded model; a result of 0
                    // counts as failure.
                    int flag = db.Updateable<Entitys.udi_udi_sc>(model).ExecuteCommand();
                    if (flag > 0) {
                        string details = model.udi_udi_sc_sh_stus == "已审核" ? "审核" + "单号" + model.udi_udi_sc_code : "反审" + "单号" + model.udi_udi_sc_code;
                        String diskId = AttributeModule.getDiskId();
                        db.Insertable<Entitys.udi_log>(new Entitys.udi_log { op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(), op_time = System.DateTime.Now, page_name = Text, disk_id = diskId, detail = details }).ExecuteCommand();
                        // btnReview.Text still holds the label from before the toggle, so the
                        // message names the action that was just carried out.
                        ShowSuccessDialog(btnReview.Text + "成功", true);
                        uiPagination1.ActivePage = 1;
                        this.uiPagination1_PageChanged(sender, null, 1, 0);
                        // Selects the same index on the reloaded page 1; after reordering it may
                        // point at a different order.
                        uiDataGridView1.SelectedIndex = selectIndex;
                    }
                      
                    else
                        ShowErrorDialog(btnReview.Text + "失败！", true);
                }
                else
                {
                    ShowErrorDialog("审核密码错误！", true);
                }
            }

        }

        /// <summary>
        /// Opens the assignment dialog. The grid is not reloaded when it closes.
        /// </summary>
        private void btnAssign_Click(object sender, EventArgs e)
        {
            UDI_SHEET_ASSIGN uDI_SHEET_ASSIGN = new UDI_SHEET_ASSIGN();
            uDI_SHEET_ASSIGN.ShowDialog();
        }

        /// <summary>
        /// Keeps the review button in step with the selected row. "已首检" disables it, "已审核" relabels
        /// it "反审", and any other status gives an enabled "审核". Nothing happens when the button is
        /// hidden or the selection is not exactly one row.
        /// </summary>
        private void uiDataGridView1_SelectIndexChange(object sender, int index)
        {
            if (uiDataGridView1.SelectedRows.Count == 1)
            {
                if (!btnReview.Visible)
                    return;
                // Convert.ToString turns a null cell into an empty string, so the Equals calls
                // below cannot hit a null.
                String text = Convert.ToString(uiDataGridView1.SelectedRows[0].Cells["审核状态"].Value);
                btnReview.Text = "审核";
                btnReview.Enabled = true;
                if (text.Equals("已首检"))
                {
                    btnReview.Enabled = false;
                }
                if (text.Equals("已审核"))
                {
                    btnReview.Text = "反审";
                }
            }
        }

        /// <summary>
        /// Opens the recall settings dialog, modal.
        /// </summary>
        private void btnCallBack_Click(object sender, EventArgs e)
        {
            UDI_CALL_BACK mUDI_CALL_BACK = new UDI_CALL_BACK();
            mUDI_CALL_BACK.ShowDialog();
        }


        /// <summary>
        /// Pulls one production order from the external order service and turns it into two orders,
        /// one for the inner box and one for the outer carton. Each gets one detail row with a
        /// GS1-style UDI. All database writes share one transaction, so a duplicate UDI or any
        /// error leaves nothing behind.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            string order_id = "";
            UIEditOption editOption = new UIEditOption();
            editOption.AutoLabelWidth = true;
            editOption.Text = "请输入生产订单号";
            editOption.AddText("order_id", "生产订单号","",true,true);
            UIEditForm editFrom = new UIEditForm(editOption);
            editFrom.Render();
            editFrom.ShowDialog();
            if (editFrom.IsOK)
            {
                order_id = editOption.Dictionary["order_id"].Value.ToString();
            }
            // A cancelled dialog also leaves order_id empty, so cancelling shows the same error.
            if (order_id == "")
            {
                ShowErrorDialog("生产订单号不能为空！", false);
                return;
            }
            try
            {

                // The endpoint comes from the sap_order_url setting when present; otherwise the
                // built-in address is used.
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings["sap_order_url"] ?? "https://po.erp-partner.example/RESTAdapter/ZUDI_RFC_ECC_PMXX_GET_SIO_MH2ERP002");
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json;charset=UTF-8";
                string auth_str = "MH_CONNECT:YOUR_PASSWORD"; //授权
                // HTTP Basic scheme: Base64 of the UTF-8 bytes of the "user:password" string, sent
                // in the Authorization header.
                string authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(auth_str));//添加鉴权
                httpWebRequest.Headers["Authorization"] = authorization;
                var postBytes = Encoding.UTF8.GetBytes("{\"IV_AUFNR\": \"" + order_id + "\"}");

                // ContentLength must be set before the request stream is opened; it is the length
                // in UTF-8 bytes, not in characters.
                httpWebRequest.ContentLength = postBytes.Length;

                var requestStream = httpWebRequest.GetRequestStream();

                requestStream.Write(postBytes, 0, postBytes.Length);

                requestStream.Close();

                // GetResponse throws WebException for error status codes and network failures; the
                // outer catch shows these as a connection failure.
                var response = (HttpWebResponse)httpWebRequest.GetResponse();

                var responseStream = response.GetResponseStream();
                var streamReader = new StreamReader(responseStream, Encoding.UTF8);
                string responseResult = streamReader.ReadToEnd();
                streamReader.Close();

                responseStream.Close();
                response.Close();
                // ET_ITEM is a top-level field whose value is returned as JSON text. If it is
                // missing, or the response does not parse, the result is "" and the "order not
                // found" error is shown.
                string order_str = GetValue(responseResult, "ET_ITEM");
                if (order_str.Length > 0)
                {
                    // If ET_ITEM is not a JSON array, the cast throws and the outer catch reports
                    // it.
                    JArray json_array = (JArray)JsonConvert.DeserializeObject(order_str);
                    // Exactly two entries are accepted: one for the inner box and one for the
                    // outer carton.
                    if (json_array.Count != 2)
                    {
                        ShowErrorDialog("订单信息非约定格式的两组数据！", false);
                        return;
                    }
                    string inbox_di = "";
                    int inbox_index = 0;
                    string outbox_di = "";
                    int outbox_index = 0;
                    DataTable dt = new DataTable();
                    dt.Columns.Add("order_id", typeof(string));
                    dt.Columns.Add("box_type", typeof(string));
                    dt.Columns.Add("di", typeof(string));
                    dt.Columns.Add("udi_11", typeof(string));
                    dt.Columns.Add("udi_17", typeof(string));
                    dt.Columns.Add("udi_10", typeof(string));
                    dt.Columns.Add("udi_qty", typeof(string));
                    dt.Columns.Add("udi_code", typeof(string));
                    dt.Columns.Add("sale_barcode", typeof(string));
                    for (int i=0;i< json_array.Count;i++)
                    {
                        string order = json_array[i].ToString();
                        // Each field is read by name from the top level of that element's JSON; a
                        // missing field becomes "".
                        string box_type = GetValue(order, "ZPMBZCJ");
                        string di = GetValue(order, "ZDI");
                        string udi_11 = GetValue(order, "ZBMSCRQ");
                        string udi_17 = GetValue(order, "ZBMSXRQ");
                        string udi_10 = GetValue(order, "ZBMPC");
                        string udi_qty = GetValue(order, "ZPMSL");
                        string udi_code = GetValue(order, "ZDUIBS");
                        string sale_barcode = GetValue(order, "ZSPTMBM");
                        DataRow dr = dt.NewRow();
                        dr["order_id"] = order_id;
                        dr["box_type"] = box_type;
                        dr["di"] = di;
                        dr["udi_11"] = udi_11;
                        dr["udi_17"] = udi_17;
                        dr["udi_10"] = udi_10;
                        dr["udi_qty"] = udi_qty;
                        dr["udi_code"] = udi_code;
                        dr["sale_barcode"] = sale_barcode;
                        dt.Rows.Add(dr);
                        // Only the labels "内盒" (inner box) and "外箱" (outer carton) set the DIs
                        // used for the package link. If both entries carry the same label, the
                        // other DI stays "".
                        if (box_type == "内盒")
                        {
                            inbox_di = di;
                            inbox_index = i;
                        }
                        else if (box_type == "外箱")
                        {
                            outbox_di = di;
                            outbox_index = i;
                        }
                    }
                    // The two entries must share production date, expiry date and batch, because
                    // both orders and their UDIs are built from the first entry's values.
                    if (dt.Rows[0]["udi_11"].ToString()!= dt.Rows[1]["udi_11"].ToString())
                    {
                        ShowErrorDialog("内盒和外箱的生产日期不一致！", false);
                        return;
                    }
                    if (dt.Rows[0]["udi_17"].ToString() != dt.Rows[1]["udi_17"].ToString())
                    {
                        ShowErrorDialog("内盒和外箱的失效日期不一致！", false);
                        return;
                    }
                    if (dt.Rows[0]["udi_10"].ToString() != dt.Rows[1]["udi_10"].ToString())
                    {
                        ShowErrorDialog("内盒和外箱的批次号不一致！", false);
                        return;
                    }
                    var db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
                    try
                    {
                        // Everything from here to CommitTran is one transaction. Both return paths
                        // on a duplicate, and the catch, roll back every insert made so far, the
                        // log rows included.
                        db.Ado.BeginTran();
                        string create_user_id = ConfigurationManager.AppSettings["UserName"].ToString();
                        // The first ET_ITEM entry supplies the first order and the first log row,
                        // whatever its box type.
                        DataRow inbox_dr = dt.Rows[0];
                        // 写入订单ETL日志
                        db.Insertable(new UDI_SCFormEx.SAP_TRAN_LOG { order_id = order_id,box_type = inbox_dr["box_type"].ToString(),di= inbox_dr["di"].ToString(),
                            udi_11= inbox_dr["udi_11"].ToString(),udi_17 = inbox_dr["udi_17"].ToString(), udi_10 = inbox_dr["udi_10"].ToString(),
                            udi_qty = inbox_dr["udi_qty"].ToString(),udi_code = inbox_dr["udi_code"].ToString(),sale_barcode = inbox_dr["sale_barcode"].ToString(),
                            create_user_id = create_user_id,create_time = System.DateTime.Now
                        }).ExecuteCommand();
                        db.Insertable(new UDI_SCFormEx.SAP_TRAN_LOG
                        {
                            order_id = order_id,
                            box_type = dt.Rows[1]["box_type"].ToString(),
                            di = dt.Rows[1]["di"].ToString(),
                            udi_11 = dt.Rows[1]["udi_11"].ToString(),
                            udi_17 = dt.Rows[1]["udi_17"].ToString(),
                            udi_10 = dt.Rows[1]["udi_10"].ToString(),
                            udi_qty = dt.Rows[1]["udi_qty"].ToString(),
                            udi_code = dt.Rows[1]["udi_code"].ToString(),
                            sale_barcode = dt.Rows[1]["sale_barcode"].ToString(),
                            create_user_id = create_user_id,
                            create_time = System.DateTime.Now
                        }).ExecuteCommand();

                        // Looks for the inner DI in the downloaded DI table and then in the local
                        // one. Only if neither has it is a placeholder udi_di row inserted, with
                        // empty name and spec and fixed default fields.
                        var query = db.Queryable<Entitys.udi_download_di>().Where(it => it.ZXXSDYCPBS == inbox_di).Select(it => it.ZXXSDYCPBS).Single();
                        if (query == null)
                            query = db.Queryable<Entitys.udi_di>().Where(it => it.ZXXSDYCPBS == inbox_di).Select(it => it.ZXXSDYCPBS).Single();
                        if (query == null)
                        {
                            db.Insertable<Entitys.udi_di>(new Entitys.udi_di
                            {
                                ZXXSDYCPBS = inbox_di,
                                BGSM = "SAP导入",
                                BSZT = "1,2,3,4",
                                CPMCTYMC = "",
                                GGXH = "",
                                CPMS = "",
                                SFYBTZJBS = 0,
                                BTCPBSYZXXSDYCPBSSFYZ = 1,
                                SFYZCBAYZ = 1,
                                CPBSFBRQ = DateTime.Today,
                                SFWBLZTLCP = 0,
                                CPLX = 1,
                                FLBM = "01-00-00",
                                YLQXZCRBARMC = "1",
                                TYSHXYDM = "1",
                                ZCZBHHZBAPZBH = "1",
                            }).ExecuteCommand();
                        }
                        // Makes sure a package link exists with the inner DI as the contained
                        // level and the outer DI as the package. If neither package table has one,
                        // a link with quantity 1 and level "盒" is inserted.
                        query = db.Queryable<Entitys.udi_download_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == inbox_di && it.BZCPBS == outbox_di).Select(it => it.BZCPBS).Single();
                        if (query == null)
                            query = db.Queryable<Entitys.udi_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == inbox_di && it.BZCPBS == outbox_di).Select(it => it.BZCPBS).Single();
                        if (query == null)
                        {
                            db.Insertable<Entitys.udi_di_devicepackage>(new Entitys.udi_di_devicepackage
                            {
                                di = inbox_di,
                                BZCPBS = outbox_di,
                                BZNHXYJBZCPBS = inbox_di,
                                BZNHXYJCPBSSL = 1,
                                CPBZJB = "盒"
                            }).ExecuteCommand();
                        }
                        Entitys.udi_udi_sc obj = new Entitys.udi_udi_sc();
                        // New order number from GenSerialCodeUtility, called with "401"; the
                        // second order below gets its own number from the same call.
                        obj.udi_udi_sc_code = Utilities.GenSerialCodeUtility.GenSerialCode("401");
                        obj.udi_udi_sc_01 = inbox_dr["di"].ToString();
                        // ToDateTime parses the 8-digit yyyyMMdd text; an empty field gives a null
                        // date, and the matching UDI segment is then left out.
                        obj.udi_udi_sc_11 = string.IsNullOrEmpty(inbox_dr["udi_11"].ToString()) ? (DateTime?)null : inbox_dr["udi_11"].ToString().ToDateTime("yyyyMMdd");
                        obj.udi_udi_sc_17 = string.IsNullOrEmpty(inbox_dr["udi_17"].ToString()) ? (DateTime?)null : inbox_dr["udi_17"].ToString().ToDateTime("yyyyMMdd");
                        obj.udi_udi_sc_10 = inbox_dr["udi_10"].ToString();
                        obj.udi_udi_sc_count = 1;
                        obj.udi_udi_sc_sh_stus = "未审核";
                        obj.create_user_id = ConfigurationManager.AppSettings["UserName"].ToString();
                        obj.create_time = System.DateTime.Now;
                        // Storageable decides between insert and update by primary key.
                        db.Storageable<Entitys.udi_udi_sc>(obj).ExecuteCommand();
                        string details = obj.udi_udi_sc_code;
                        String diskId = AttributeModule.getDiskId();
                        db.Insertable<Entitys.udi_log>(new Entitys.udi_log { op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(), op_time = System.DateTime.Now, page_name = Text, disk_id = diskId, detail = details }).ExecuteCommand();
                        List<Entitys.udi_udi_sc_detail> udi_Udi_ScList = new List<Entitys.udi_udi_sc_detail> { };
                        // GS1-style text: "01" and the DI, then "11" and the production date as
                        // yyMMdd, "17" and the expiry as yyMMdd, and "10" and the batch. A batch
                        // read from the DataTable is never null, so the "10" segment is always
                        // appended. With batch "A1" the code ends in "10A1"; with an empty batch
                        // it ends in "10".
                        string code_1 = "01" + obj.udi_udi_sc_01;
                        if (obj.udi_udi_sc_11 != null)
                        {
                            code_1 += "11" + System.Convert.ToDateTime(obj.udi_udi_sc_11).ToString("yyMMdd");
                        }
                        if (obj.udi_udi_sc_17 != null)
                        {
                            code_1 += "17" + System.Convert.ToDateTime(obj.udi_udi_sc_17).ToString("yyMMdd");
                        }
                        if (obj.udi_udi_sc_10 != null)
                        {
                            code_1 += "10" + obj.udi_udi_sc_10;
                        }
                        udi_Udi_ScList.Add(new Entitys.udi_udi_sc_detail
                        {
                            udi_udi_sc_detail_code = obj.udi_udi_sc_code,
                            udi_udi_sc_detail_01 = obj.udi_udi_sc_01,
                            udi_udi_sc_detail_11 = obj.udi_udi_sc_11,
                            udi_udi_sc_detail_17 = obj.udi_udi_sc_17,
                            udi_udi_sc_detail_10 = obj.udi_udi_sc_10,
                            udi_udi_sc_detail_21 = null,
                            udi_udi_sc_detail_udi = code_1,
                            udi_udi_sc_detail_print_count = 0,
                            exdata_1 = inbox_dr["sale_barcode"].ToString()
                        });
                        // Looks for an identical UDI in any earlier order. If found, the dialog
                        // shows that order's number and its serial, which is empty when the serial
                        // is null, and the transaction is rolled back.
                        var udi_Udi_ScDetailList = db.Queryable<Entitys.udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == code_1).First();
                        if (udi_Udi_ScDetailList != null)
                        {
                            string msg = "存在相同的UDI号，请检查已生成单并重新规划序列号！" + "\n" + "历史单号：" + udi_Udi_ScDetailList.udi_udi_sc_detail_code + "\n" + "序列号：    " + udi_Udi_ScDetailList.udi_udi_sc_detail_21;
                            ShowErrorDialog("重复检测报警", msg, UIStyle.Red, false);
                            db.Ado.RollbackTran();
                            return;
                        }
                        db.Storageable<Entitys.udi_udi_sc_detail>(udi_Udi_ScList).ExecuteCommand();

                        // The second order is for the second ET_ITEM entry. It copies dates,
                        // batch, status, creator and creation time from the first, so only the DI
                        // and the order number differ.
                        Entitys.udi_udi_sc obj2 = new Entitys.udi_udi_sc();
                        obj2.udi_udi_sc_code = Utilities.GenSerialCodeUtility.GenSerialCode("401");
                        obj2.udi_udi_sc_01 = dt.Rows[1]["di"].ToString();
                        obj2.udi_udi_sc_11 = obj.udi_udi_sc_11;
                        obj2.udi_udi_sc_17 = obj.udi_udi_sc_17;
                        obj2.udi_udi_sc_10 = obj.udi_udi_sc_10;
                        obj2.udi_udi_sc_count = 1;
                        obj2.udi_udi_sc_sh_stus = obj.udi_udi_sc_sh_stus;
                        obj2.create_user_id = obj.create_user_id;
                        obj2.create_time = obj.create_time;
                        db.Storageable<Entitys.udi_udi_sc>(obj2).ExecuteCommand();
                        string details2 = obj2.udi_udi_sc_code;
                        String diskId2 = AttributeModule.getDiskId();
                        db.Insertable<Entitys.udi_log>(new Entitys.udi_log { op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(), op_time = System.DateTime.Now, page_name = Text, disk_id = diskId2, detail = details2 }).ExecuteCommand();

                        List<Entitys.udi_udi_sc_detail> udi_Udi_ScList2 = new List<Entitys.udi_udi_sc_detail> { };
                        string code_2 = code_1;
                        // udi_udi_sc_count is 1, so this runs once and adds one detail row whose
                        // UDI has the same layout as code_1 but starts with the second DI.
                        for (int i = 0; i < obj2.udi_udi_sc_count; i++)
                        {
                            code_2 = "01" + obj2.udi_udi_sc_01;
                            if (obj.udi_udi_sc_11 != null)
                            {
                                code_2 += "11" + System.Convert.ToDateTime(obj.udi_udi_sc_11).ToString("yyMMdd");
                            }
                            if (obj.udi_udi_sc_17 != null)
                            {
                                code_2 += "17" + System.Convert.ToDateTime(obj.udi_udi_sc_17).ToString("yyMMdd");
                            }
                            if (obj.udi_udi_sc_10 != null)
                            {
                                code_2 += "10" + obj.udi_udi_sc_10;
                            }
                            udi_Udi_ScList2.Add(new Entitys.udi_udi_sc_detail
                            {
                                udi_udi_sc_detail_code = obj2.udi_udi_sc_code,
                                udi_udi_sc_detail_01 = obj2.udi_udi_sc_01,
                                udi_udi_sc_detail_11 = obj.udi_udi_sc_11,
                                udi_udi_sc_detail_17 = obj.udi_udi_sc_17,
                                udi_udi_sc_detail_10 = obj.udi_udi_sc_10,
                                udi_udi_sc_detail_21 = null,
                                udi_udi_sc_detail_udi = code_2,
                                udi_udi_sc_detail_print_count = 0,
                                exdata_1 = dt.Rows[1]["sale_barcode"].ToString()
                            });
                        }
                        // The same duplicate check for the second UDI; a hit also undoes the first
                        // order, which was written earlier in this transaction.
                        var udi_Udi_ScDetailList2 = db.Queryable<Entitys.udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == code_2).First();
                        if (udi_Udi_ScDetailList2 != null)
                        {
                            string msg = "存在相同的UDI号，请检查已生成单并重新规划序列号！" + "\n" + "历史单号：" + udi_Udi_ScDetailList2.udi_udi_sc_detail_code + "\n" + "序列号：    " + udi_Udi_ScDetailList2.udi_udi_sc_detail_21;
                            ShowErrorDialog("重复检测报警", msg, UIStyle.Red, false);
                            db.Ado.RollbackTran();
                            return;
                        }
                        db.Storageable<Entitys.udi_udi_sc_detail>(udi_Udi_ScList2).ExecuteCommand();
                        // Commits both orders, their details, the log rows and any DI or package
                        // rows inserted above, all together.
                        db.Ado.CommitTran();
                        ShowSuccessTip("生产单创建成功");
                        uiPagination1.ActivePage = 1;
                        this.uiPagination1_PageChanged(sender, null, 1, 0);
                        // Reloads page 1 and selects index 1, the second row of that page.
                        uiDataGridView1.SelectedIndex = 1;
                    }
                    catch (Exception ex)
                    {
                        // Any exception inside the transaction undoes all of its writes; the
                        // message includes the full exception text.
                        db.Ado.RollbackTran();
                        ShowErrorDialog("网络连接异常，请稍后重试！"+ex, false);
                        return;
                    }
                }
                else
                {
                    ShowErrorDialog("未找到订单信息！", false);
                }
            }
            catch (Exception ex)
            {
                ShowErrorDialog("连接远拓SAP失败！", ex.Message);
            }
        }

        /// <summary>
        /// Parses query as a JSON object and returns the ToString of the value under the top-level
        /// key key1. A string value comes back without quotes, and an array or object comes back as
        /// JSON text. An empty input, a missing key, a non-object document or a parse error all
        /// give "".
        /// </summary>
        public string GetValue(String query, String key1)
        {
            try
            {
                // A null query throws here; the catch below turns that into "".
                if (query.Length > 0)
                {
                    var dict = JsonConvert.DeserializeObject<JObject>(query);
                    foreach (var item in dict)
                    {
                        String key = item.Key;
                        JToken value = item.Value;
                        //循环外层节点
                        if (key.Equals(key1))
                        {
                            return value.ToString();
                        }
                    }
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Opens the dialog for importing barcodes for camera coding, modal.
        /// </summary>
        private void btnCsvToCam_Click(object sender, EventArgs e)
        {
            IMPORT_BARCODE_FOR_CAMERA_PAGE imp_db = new IMPORT_BARCODE_FOR_CAMERA_PAGE();
            imp_db.ShowDialog();
        }

        /// <summary>
        /// Moves the selected order to a new production date. The expiry is derived from the shelf
        /// life in years stored in di_ex.diex2 for the row's DI. The header dates, each detail's
        /// dates and each detail's UDI text are then rewritten in one transaction.
        /// </summary>
        private void btnUpdateInfo_Click(object sender, EventArgs e)
        {
            if (uiDataGridView1.SelectedRows.Count == 0)
                return;
            UIEditOption editOption = new UIEditOption();
            editOption.AutoLabelWidth = true;
            editOption.Text = "选择生产日期";
            editOption.AddDate("date", "生产日期", System.DateTime.Now, true, true);
            editOption.LabelWidth = 300;
            editOption.ValueWidth = 400;
            UIEditForm editFrom = new UIEditForm(editOption);
            editFrom.Render();
            editFrom.ShowDialog();
            if (editFrom.IsOK)
            {
                // ObjToDate converts the picker value to a DateTime.
                DateTime date = editOption.Dictionary["date"].Value.ObjToDate();
                string sheet_id = uiDataGridView1.SelectedRows[0].Cells["单号"].Value.ToString();
                // "11" followed by the date as yyMMdd, which gives an 8-character segment.
                string udi_11_code = "11" + date.ToString("yyMMdd");
                var db = new SqlSugarClient(new ConnectionConfig() { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
                try
                {
                    string di = uiDataGridView1.SelectedRows[0].Cells["DI"].Value.ToString();
                    var query = db.Queryable<Entitys.di_ex>().Where(it => it.di == di).First();
                    // Without a di_ex row, or with a null diex2, the expiry cannot be derived, so
                    // the change is refused before any write.
                    if (query == null ||query.diex2 == null)
                    {
                        ShowErrorDialog("保质期未维护！", false);
                        return;
                    }
                    // Expiry is the production date plus diex2 whole years, minus one day. With
                    // diex2 "3" it is the day before the third anniversary of the production date.
                    // A diex2 value that is not a number throws in int.Parse and lands in the
                    // catch.
                    var new_date = date.AddYears(int.Parse(query.diex2)).AddDays(-1);
                    string udi_17_code = "17" + new_date.ToString("yyMMdd");

                    db.Ado.BeginTran();
                    // Changes only the two date columns of the header, selected by order number.
                    db.Updateable<Entitys.udi_udi_sc>()
                    .SetColumns(it => new Entitys.udi_udi_sc { udi_udi_sc_11 = date, udi_udi_sc_17 = new_date })
                    .Where(it => it.udi_udi_sc_code == sheet_id).ExecuteCommand();
                    var updateList = db.Queryable<Entitys.udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_code == sheet_id).ToList();
                    foreach (var item in updateList)
                    {
                        item.udi_udi_sc_detail_11 = date;
                        item.udi_udi_sc_detail_17 = new_date;
                        // Each UDI is assumed to start with "01" plus a 14-digit DI, which is 16
                        // characters. The new 11 and 17 segments replace the old ones right after
                        // the DI, and the rest of the stored code is kept as it was. A code shorter
                        // than 16 characters throws and rolls back all changes.
                        string rest = item.udi_udi_sc_detail_udi.Substring(16);
                        // Both the 11 and 17 segments are 8 characters long: the two AI digits
                        // plus six date digits. For example, the rest "11aaaaaa17bbbbbb10X"
                        // becomes "10X", and the rebuilt code is the first 16 characters, then the
                        // new 11 segment, the new 17 segment and "10X". A missing segment is
                        // simply not removed.
                        if (rest.StartsWith("11")) rest = rest.Substring(8);
                        if (rest.StartsWith("17")) rest = rest.Substring(8);
                        item.udi_udi_sc_detail_udi = item.udi_udi_sc_detail_udi.Substring(0, 16) + udi_11_code + udi_17_code + rest;
                    }
                    // Writes back the changed detail rows by primary key, inside the same
                    // transaction as the header update.
                    db.Updateable<Entitys.udi_udi_sc_detail>(updateList).ExecuteCommand();
                    db.Ado.CommitTran();
                    ShowSuccessTip("生产日期修改成功");
                    // Returns the grid to page 1 after the commit so the new dates appear.
                    RefreshForm();
                }
                catch (Exception ex)
                {
                    // Undoes the header and detail updates whenever any step throws, including a
                    // short UDI code or a failed write.
                    db.Ado.RollbackTran();
                    ShowErrorDialog("网络连接异常，请稍后重试！" + ex.Message, false);
                }
            }
        }
    }
}
