/*
 * Lists outbound stock records for a date range, filtered by DI, lets the user change the unit
 * price or remark of a row, and exports either the listed rows or one order's rows to Excel.
 * GetData reads records from the MySQL ERP database (db2), fills product name, spec and unit from
 * the DI table in db, splits each row's dpi code into dates and batch, and refills the order
 * combo. Choosing an order copies that order's rows from dt into dt1 and binds the grid to dt1.
 * The delivery-note export reads its rows only from dt1, so an order must be chosen before it.
 * Price and remark edits update db2 and add a log row to db.
 */
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;
using System.Configuration;
using System.Reflection;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class OFFSHELF_HIS : UIForm
    {
        /// <summary>
        /// Connection for the DI master table and the operation log. The app settings key must
        /// exist, since ToString is called on its value while the form is being built.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            IsAutoCloseConnection = true//开启自动释放模式和EF原理一样我就不多解释了
        });
        /// <summary>
        /// Connection to the MySQL ERP database that holds the outbound records. GetData reads from
        /// it, and both modify handlers write to it.
        /// </summary>
        SqlSugarClient db2 = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true//开启自动释放模式和EF原理一样我就不多解释了
        });

        /// <summary>
        /// Full result of the latest query. GetData replaces it with a new table, so the columns
        /// added in the Load handler only shape it until the first query. The order filter copies
        /// rows out of it, and btnExport writes it to Excel.
        /// </summary>
        DataTable dt = new DataTable();

        public OFFSHELF_HIS()
        {
            InitializeComponent();
            // Grid columns, default dates and the first query are all set up in the Load handler.
            this.Load += OFFSHELF_HIS_Load;
        }

        private void OFFSHELF_HIS_Load(object sender, EventArgs e)
        {
            // This schema lasts only until GetData swaps dt for the query result. The grid binds
            // by the English property names given to AddColumn, not by these captions.
            dt.Columns.Add("seq", typeof(int));
            dt.Columns.Add("类型");
            dt.Columns.Add("订单号");
            dt.Columns.Add("名称");
            dt.Columns.Add("规格");
            dt.Columns.Add("单位");
            dt.Columns.Add("数量");
            dt.Columns.Add("单价");
            dt.Columns.Add("金额");
            dt.Columns.Add("生产批号");
            dt.Columns.Add("生产日期");
            dt.Columns.Add("失效日期");
            dt.Columns.Add("操作日期");
            dt.Columns.Add("流水单号");
            dt.Columns.Add("出库人");
            dt.Columns.Add("领用人");
            dt.Columns.Add("客户名称");
            dt.Columns.Add("收货地址");
            dt.Columns.Add("联系人");
            dt.Columns.Add("联系方式");
            dt.Columns.Add("备注");
            dt.Columns.Add("箱号");
            dt.Columns.Add("盒号");
            dt.Columns.Add("dpi");
            dt.Columns.Add("di");
            dt.Columns.Add("经营企业");
            dt.Columns.Add("生产厂家");
            dt.Columns.Add("生产企业许可证号/备案证号");
            // Replaced again in GetData with the schema of the real query result.
            dt1 = dt.Clone();

            // With AutoGenerateColumns off, only the columns added here appear. Each one binds to
            // the data column named by its second argument, so those names must match the
            // projection in GetData.
            udv1.AutoGenerateColumns = false;
            udv1.AddColumn("序号", "seq", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("类型", "type", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("订单号", "order_id", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("名称", "product_name", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("规格", "model", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("单位", "unit", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("数量", "amount", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("单价", "price", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("金额", "fee", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("生产批号", "batch", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("生产日期", "date1", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("失效日期", "date2", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("操作日期", "create_time", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("流水单号", "sheet_idex", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("出库人", "user1", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("领用人", "user2", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("客户名称", "cust_name", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("收货地址", "cust_address", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("联系人", "cust_contacter", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("联系方式", "cust_contact_tel", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("备注", "remark", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("箱号", "outbox_list", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("盒号", "inbox_list", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.AddColumn("dpi", "dpi", 100, DataGridViewContentAlignment.MiddleCenter, true);
            // dpi and di stay hidden. They must remain the last two grid columns, because
            // btnExport writes Columns.Count - 2 columns.
            udv1.Columns["dpi"].Visible = false;
            udv1.AddColumn("di", "di", 100, DataGridViewContentAlignment.MiddleCenter, true);
            udv1.Columns["di"].Visible = false;

            // This gives the first day of the current month. On day 15, AddDays(-15 + 1) goes back
            // 14 days to day 1.
            dpStartDate.Value = DateTime.Now.Date.AddDays(-DateTime.Now.Day + 1);
            // The end is today; the query uses "<" the following midnight, so today's records are
            // included.
            dpEndDate.Value = DateTime.Now.Date;


            // The first query runs as soon as the form loads.
            GetData();
        }

        /// <summary>
        /// Queries outbound records into dt and binds the grid to it. It then fills each row's
        /// product details and dpi-derived fields in place, and lists the order ids found in the
        /// combo.
        /// </summary>
        private void GetData()
        {
            // Date drops any time the picker holds before a day is added, so the upper bound is
            // always a midnight.
            var endDate = dpEndDate.Value.Date.AddDays(1);
            // Matches rows whose di contains the DI box text as a substring, newest first. The
            // empty-string members reserve columns that the loop below fills. This member order
            // also drives btnExport, which reads dt by column index.
            dt = db2.Queryable<CK_SCK_CRKFormEx.UDI_SCK_EX>()
                .Where(it => it.di.Contains(txtDI.Text) && it.create_time >= dpStartDate.Value && it.create_time < endDate)
                .OrderBy(it => it.create_time, OrderByType.Desc)
                .Select(it => new
                {
                    seq = "",
                    type = it.type,
                    it.order_id,
                    product_name = "",
                    model = "",
                    unit = "",
                    it.amount,
                    it.price,
                    it.fee,
                    batch = "",
                    date1 = "",
                    date2 = "",
                    it.create_time,
                    it.sheet_idex,
                    it.user1,
                    it.user2,
                    it.cust_name,
                    it.cust_address,
                    it.cust_contacter,
                    it.cust_contact_tel,
                    it.remark,
                    it.outbox_list,
                    it.inbox_list,
                    it.dpi,
                    it.di,
                    it.enterprise,
                    it.product_company,
                    it.product_license_id
                }).ToDataTable();
            // The grid is bound first, and the loop below then edits the same table in place.
            udv1.DataSource = dt;
            // dt1 gets dt's empty schema, so rows copied by ItemArray in
            // cbOrder_SelectedIndexChanged fit column for column.
            dt1 = dt.Clone();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The sequence number follows the newest-first order, so 1 is the latest record.
                dt.Rows[i]["seq"] = i + 1; //流水号
                // The value stays a DateTime with its time set to midnight. btnExport2 later keeps
                // the text before the first space as the shipping date.
                dt.Rows[i]["create_time"] = ((DateTime)dt.Rows[i]["create_time"]).Date;
                string sDPI = dt.Rows[i]["dpi"].ToString();
                string sDI = dt.Rows[i]["di"].ToString();
                // Name, spec and unit come from the DI table, matched on the exact di value. First
                // returns null when nothing matches.
                var model = db.Queryable<Entitys.udi_download_di>()
                    .Where(it => it.ZXXSDYCPBS == sDI)
                    .Select(it => new
                    {
                        name = it.CPMCTYMC,
                        it.GGXH,
                        it.unit
                    }).First();
                // A missing DI stops the whole loop. Later rows keep blank name, batch and date
                // cells, and the order combo is not refilled for this query.
                if (model == null)
                {
                    ShowErrorDialog("未找到对应DI信息！");
                    return;
                }
                dt.Rows[i]["product_name"] = model.name;
                dt.Rows[i]["model"] = model.GGXH;
                dt.Rows[i]["unit"] = model.unit;
                // The first 16 characters are skipped. The parsing below needs the code to be at
                // least that long, since Substring throws otherwise.
                string sDPI1 = sDPI.Substring(16);//去掉前面的一维信息
                // Made-up example: if what remains is "11AAAAAA17BBBBBB10CCC", date1 is "AAAAAA"
                // and the rest becomes "17BBBBBB10CCC". date2 is then "BBBBBB", the rest is
                // "10CCC", and the batch is "CCC".
                string date1 = sDPI1.StartsWith("11") ? sDPI1.Substring(2, 6) : "";
                // The eight characters of the "11" field are skipped only when it is present, so a
                // code without it is read from the next field on.
                sDPI1 = date1 != "" ? sDPI1.Substring(8) : sDPI1;
                string date2 = sDPI1.StartsWith("17") ? sDPI1.Substring(2, 6) : "";
                // Same step for the "17" field. The batch keeps whatever remains after this point.
                sDPI1 = date2 != "" ? sDPI1.Substring(8) : sDPI1;
                // Without a leading "10" the batch is empty, even if other characters remain.
                string batch = sDPI1.StartsWith("10") ? sDPI1.Substring(2) : "";
                dt.Rows[i]["batch"] = batch;
                dt.Rows[i]["date1"] = date1;
                dt.Rows[i]["date2"] = date2;
            }

            // Distinct order ids, sorted, fill the combo. Clearing Text leaves no order chosen, so
            // btnExport2 asks for one until the user picks.
            List<string> orderinList = dt.AsEnumerable().Select(it => it.Field<string>("order_id")).Distinct().OrderBy(it => it).ToList();
            cbOrder.Items.Clear();
            cbOrder.Items.AddRange(orderinList.ToArray());
            cbOrder.Text = "";
        }

        /// <summary>
        /// Opens the DI picker as a modal dialog. The DI box changes only if the picker reports a
        /// choice; the query itself runs from the query button.
        /// </summary>
        private void btnDI_Click(object sender, EventArgs e)
        {
            DI_CHOOSE frm = new DI_CHOOSE();
            frm.ShowDialog();
            if (frm.isSet)
            {
                txtDI.Text = frm.DI;
            }
        }

        private void btnDI1_Click(object sender, EventArgs e)
        {
            // Re-runs the query with the current DI text and dates. This also rebinds the grid to
            // the full dt.
            GetData();
        }

        /// <summary>
        /// Sets the unit price of the selected row and recomputes its amount. Both values are
        /// written to the matching ERP rows, and one log entry is added.
        /// </summary>
        private void btnModify1_Click(object sender, EventArgs e)
        {
            if (udv1.CurrentRow == null)
                return;
            if (txtPrice.Text == "")
                return;
            // The grid may be sorted by a column header, so the DataTable row is found from the
            // grid row's bound item, not from the grid row index.
            DataTable table = (DataTable)udv1.DataSource;
            int index = table.Rows.IndexOf(((DataRowView)udv1.CurrentRow.DataBoundItem).Row);
            // The edit lands in whichever table is bound at the moment: dt after a query, or dt1
            // after an order was chosen.
            table.Rows[index]["price"] = txtPrice.Text;
            // amount must parse as an int and the price box as a decimal. For example, quantity 3
            // at price 2.5 gives fee "7.5", stored as text.
            table.Rows[index]["fee"] = ((decimal)int.Parse(table.Rows[index]["amount"].ToString()) * decimal.Parse(txtPrice.Text)).ToString();

            string price = txtPrice.Text;
            string fee = table.Rows[index]["fee"].ToString();
            string sheet_idex = table.Rows[index]["sheet_idex"].ToString();
            string dpi = table.Rows[index]["dpi"].ToString();
            // sheet_idex together with dpi selects the ERP rows to update. Price and fee are
            // written as the same strings shown in the grid.
            db2.Updateable<CK_SCK_CRKFormEx.UDI_SCK_EX>()
                .SetColumns(it => new CK_SCK_CRKFormEx.UDI_SCK_EX { price = price, fee = fee })
                .Where(it => it.sheet_idex == sheet_idex && it.dpi == dpi)
                .ExecuteCommand();
            string logDetail = "流水单号" + sheet_idex + "修改单价";
            // The log records the machine's disk id, the user name from app settings and the
            // window title as the page name.
            string disk_id = AttributeModule.getDiskId();
            db.Insertable(new Entitys.udi_log()
            {
                op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                op_time = DateTime.Now,
                page_name = this.Text,
                disk_id = disk_id,
                detail = logDetail
            }).ExecuteCommand();
            // Repaints the grid so the changed cells show the new values.
            udv1.Refresh();
            txtPrice.Text = "";
        }

        /// <summary>
        /// Same steps as the price edit, but only the remark column is changed locally and in the
        /// ERP database.
        /// </summary>
        private void btnModify2_Click(object sender, EventArgs e)
        {
            if (udv1.CurrentRow == null)
                return;
            if (txtRemark.Text == "")
                return;
            DataTable table = (DataTable)udv1.DataSource;
            // Finds the bound row through the grid's data item, as in the price handler, so a
            // sorted grid still edits the right row.
            int index = table.Rows.IndexOf(((DataRowView)udv1.CurrentRow.DataBoundItem).Row);
            table.Rows[index]["remark"] = txtRemark.Text;

            string remark = txtRemark.Text;
            string sheet_idex = table.Rows[index]["sheet_idex"].ToString();
            string dpi = table.Rows[index]["dpi"].ToString();
            db2.Updateable<CK_SCK_CRKFormEx.UDI_SCK_EX>()
                .SetColumns(it => new CK_SCK_CRKFormEx.UDI_SCK_EX { remark = remark })
                .Where(it => it.sheet_idex == sheet_idex && it.dpi == dpi)
                .ExecuteCommand();
            string logDetail = "流水单号" + sheet_idex + "修改备注";
            string disk_id = AttributeModule.getDiskId();
            db.Insertable(new Entitys.udi_log()
            {
                op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                op_time = DateTime.Now,
                page_name = this.Text,
                disk_id = disk_id,
                detail = logDetail
            }).ExecuteCommand();
            udv1.Refresh();
            txtRemark.Text = "";
        }

        /// <summary>
        /// Opens a new, visible Excel workbook and copies the header texts and every row of dt into
        /// it. The button starts hidden in the designer.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // 启动Excel应用程序
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            excelApp.SheetsInNewWorkbook = 1;
            excelApp.Workbooks.Add(Type.Missing);

            // 获取第一个工作表
            Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.ActiveWorkbook.Worksheets[1];
            worksheet.Name = "信息表";

            // 复制列标题到Excel
            for (int i = 0; i < udv1.Columns.Count - 2; i++)
            {
                worksheet.Cells[1, i + 1] = udv1.Columns[i].HeaderText;
            }
            // 复制数据
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < udv1.Columns.Count - 2; j++)
                {
                    // dt column j matches grid column j only while both follow the projection
                    // order in GetData. The leading apostrophe makes Excel keep every value as
                    // text.
                    worksheet.Cells[i + 2, j + 1] = "'" + dt.Rows[i][j].ToString();
                }
            }
            // 显示Excel
            excelApp.Visible = true;
        }

        /// <summary>
        /// Builds a delivery note for the chosen order from dt1 and saves it as a time-stamped
        /// .xlsx in a folder beside the executable. It then opens the file; any Excel or file error
        /// is caught and shown.
        /// </summary>
        private void btnExport2_Click(object sender, EventArgs e)
        {
            {

                // dt1 holds rows only for the order chosen in the combo, so an empty choice stops
                // here.
                if (cbOrder.Text == "")
                {
                    ShowErrorDialog("请选择订单号！");
                    return;
                }
                // Typed int and decimal columns let Compute sum the quantity and amount further
                // down.
                DataTable dt1s = new DataTable();
                dt1s.Columns.Add("产品名称", typeof(string));
                dt1s.Columns.Add("规格", typeof(string));
                dt1s.Columns.Add("单位", typeof(string));
                dt1s.Columns.Add("数量", typeof(int));
                dt1s.Columns.Add("单价（元）", typeof(decimal));
                dt1s.Columns.Add("金额（元）", typeof(decimal));
                dt1s.Columns.Add("生产批号", typeof(string));
                dt1s.Columns.Add("生产日期", typeof(string));
                dt1s.Columns.Add("有效期至", typeof(string));
                dt1s.Columns.Add("生产厂家", typeof(string));
                dt1s.Columns.Add("医疗器械注册证/备案凭证编号", typeof(string));
                dt1s.Columns.Add("生产企业许可证号/备案证号", typeof(string));
                dt1s.Columns.Add("储运条件", typeof(string));
                // The registration number and storage conditions are looked up by DI for each row.
                // When model is null, those two cells stay empty.
                foreach (DataRow row in dt1.Rows)
                {
                    //获取ZCZBHHZBAPZBH和TSCCHCZTJ，通过DI到udi_download_di表中查询
                    var model = db.Queryable<Entitys.udi_download_di>()
                        .Where(it => it.ZXXSDYCPBS == row["di"].ToString())
                        .Select(it => new
                        {
                            it.ZCZBHHZBAPZBH,
                            it.TSCCHCZTJ
                        }).First();

                    // Quantity, price and amount are passed as strings and converted by the
                    // DataTable to the int and decimal column types.
                    dt1s.Rows.Add(new object[] { row["product_name"],
                        row["model"],
                        row["unit"],
                        row["amount"].ToString(),
                        row["price"].ToString(),
                        row["fee"].ToString(),
                        row["batch"],
                        row["date1"],
                        row["date2"],
                        row["product_company"],
                        model?.ZCZBHHZBAPZBH,
                        row["product_license_id"],
                        model?.TSCCHCZTJ
                    });
                }

                Microsoft.Office.Interop.Excel.Application excelApp = null;
                Microsoft.Office.Interop.Excel.Workbook workbook = null;
                Microsoft.Office.Interop.Excel.Worksheet worksheet = null;
                // Set once Excel has closed normally, so the catch block does not close or release
                // it a second time.
                bool quit = false;
                try
                {
                    // 启动Excel应用程序
                    excelApp = new Microsoft.Office.Interop.Excel.Application();
                    workbook = excelApp.Workbooks.Add(true);
                    worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];

                    // 设置工作表名称
                    worksheet.Name = "成品出库（随货同行）单";

                    // 设置列宽
                    worksheet.Columns[1].ColumnWidth = 11.41;
                    worksheet.Columns[2].ColumnWidth = 11.98;
                    worksheet.Columns[3].ColumnWidth = 4.16;
                    worksheet.Columns[4].ColumnWidth = 5.5;
                    worksheet.Columns[5].ColumnWidth = 8.13;
                    worksheet.Columns[6].ColumnWidth = 8.47;
                    worksheet.Columns[7].ColumnWidth = 7.5;
                    worksheet.Columns[8].ColumnWidth = 6.75;
                    worksheet.Columns[9].ColumnWidth = 7.5;
                    worksheet.Columns[10].ColumnWidth = 10.97;
                    worksheet.Columns[11].ColumnWidth = 13.07;
                    worksheet.Columns[12].ColumnWidth = 13.07;
                    worksheet.Columns[13].ColumnWidth = 12.95;

                    #region   开始写入单元格
                    // 第一行
                    worksheet.Cells[1, 12] = "表单编号： 7.5.1-19    B/1";
                    // Rows 1 to 3 keep no borders, so this form number and the title block stand
                    // outside the table outline.
                    worksheet.Range[worksheet.Cells[1, 12], worksheet.Cells[1, 13]].Merge();

                    // 第二行：出厂（公司）文件
                    worksheet.Cells[2, 1] = dt1.Rows[0]["enterprise"] + "\n成品出库（随货同行）单";

                    // 第三行：空行
                    worksheet.Range[worksheet.Cells[2, 1], worksheet.Cells[3, 13]].Merge();

                    // 第四行：发货日期、收货单位
                    worksheet.Cells[4, 1] = "发货日期";
                    // Keeps the text before the first space of create_time, which GetData had set
                    // to midnight.
                    worksheet.Cells[4, 2] = dt1.Rows[0]["create_time"].ToString().Split(' ')[0];
                    worksheet.Range[worksheet.Cells[4, 2], worksheet.Cells[4, 8]].Merge();

                    worksheet.Cells[4, 9] = "收货单位";
                    worksheet.Cells[4, 10] = dt1.Rows[0]["cust_name"];
                    worksheet.Range[worksheet.Cells[4, 10], worksheet.Cells[4, 13]].Merge();
                    // 第五行：收货地址、联系人、电话
                    worksheet.Cells[5, 1] = "收货地址";
                    worksheet.Cells[5, 2] = dt1.Rows[0]["cust_address"];
                    worksheet.Range[worksheet.Cells[5, 2], worksheet.Cells[5, 8]].Merge();
                    worksheet.Cells[5, 9] = "收货人";
                    worksheet.Cells[5, 10] = dt1.Rows[0]["cust_contacter"];
                    worksheet.Cells[5, 11] = "联系电话";
                    worksheet.Cells[5, 12] = dt1.Rows[0]["cust_contact_tel"];
                    worksheet.Range[worksheet.Cells[5, 12], worksheet.Cells[5, 13]].Merge();

                    // 第六行：产品表头
                    worksheet.Cells[6, 1] = "产品名称";
                    worksheet.Cells[6, 2] = "规格";
                    worksheet.Cells[6, 3] = "单位";
                    worksheet.Cells[6, 4] = "数量";
                    worksheet.Cells[6, 5] = "单价（元）";
                    worksheet.Cells[6, 6] = "金额（元）";
                    worksheet.Cells[6, 7] = "生产批号";
                    worksheet.Cells[6, 8] = "生产日期";
                    worksheet.Cells[6, 9] = "有效期至";
                    worksheet.Cells[6, 10] = "生产厂家";
                    worksheet.Cells[6, 11] = "医疗器械注册证/备案凭证编号";
                    worksheet.Cells[6, 12] = "生产企业许可证号/备案证号";
                    worksheet.Cells[6, 13] = "储运条件";

                    // 第七行及以后：产品数据
                    int subtotalRowIndex = 7; // 数据起始行
                    // subtotalRowIndex keeps the first data row for the manufacturer merge, while
                    // currentRow moves on past the data.
                    int currentRow = subtotalRowIndex; // 从第七行开始输入数据
                    foreach (DataRow row in dt1s.Rows)
                    {
                        worksheet.Cells[currentRow, 1] = row["产品名称"];
                        worksheet.Cells[currentRow, 2] = row["规格"];
                        worksheet.Cells[currentRow, 3] = row["单位"];
                        worksheet.Cells[currentRow, 4] = row["数量"];
                        worksheet.Cells[currentRow, 5] = row["单价（元）"];
                        worksheet.Cells[currentRow, 6] = row["金额（元）"];
                        worksheet.Cells[currentRow, 7] = row["生产批号"];
                        worksheet.Cells[currentRow, 8] = row["生产日期"];
                        worksheet.Cells[currentRow, 9] = row["有效期至"];
                        worksheet.Cells[currentRow, 10] = row["生产厂家"];
                        worksheet.Cells[currentRow, 11] = row["医疗器械注册证/备案凭证编号"];
                        worksheet.Cells[currentRow, 12] = row["生产企业许可证号/备案证号"];
                        worksheet.Cells[currentRow, 13] = row["储运条件"];
                        currentRow++;
                    }

                    // The manufacturer column is merged down all data rows, and Excel keeps only
                    // the top value. With three rows it spans rows 7 to 9.
                    worksheet.Range[worksheet.Cells[subtotalRowIndex, 10], worksheet.Cells[(currentRow - 1), 10]].Merge();

                    // 添加计数行
                    worksheet.Cells[currentRow, 1] = "总计";
                    // Quantity and amount are summed over dt1s. These are the same values written
                    // into the rows above.
                    string maleCount = dt1s.Compute("Sum(数量)", "").ToString();
                    worksheet.Cells[currentRow, 4] = maleCount;
                    string payMoney = dt1s.Compute("Sum(金额（元）)", "").ToString();
                    worksheet.Cells[currentRow, 6] = payMoney;
                    worksheet.Cells[currentRow, 4].Font.Bold = true;
                    worksheet.Cells[currentRow, 6].Font.Bold = true;

                    // The signature row follows the total row directly.
                    currentRow++;

                    // 添加签字行
                    worksheet.Cells[currentRow, 1] = "客户签名：";
                    worksheet.Cells[currentRow, 5] = "库管员：";
                    worksheet.Cells[currentRow, 11] = "复核人：";

                    #endregion

                    #region  配置单元格边框、单元格内容垂直水平居中
                    // 获取所有行总行数
                    Microsoft.Office.Interop.Excel.Range range = worksheet.UsedRange;
                    int rowCount = range.Rows.Count;
                    int colCount = range.Columns.Count;
                    // 设置背景颜色
                    range.Interior.Color = Color.FromArgb(255, 255, 255); // 一次性设置背景颜色

                    // Rows 1 to 3 get no borders. The last two rows (total and signatures) get one
                    // outline around the whole row. Every other cell, or its merged area, gets its
                    // own four edges.
                    for (int i = 1; i <= rowCount; i++)
                    {
                        if (i <= 3)
                        {
                            continue;
                        }
                        else if (i >= rowCount - 1)
                        {
                            // 一次性处理整行
                            Microsoft.Office.Interop.Excel.Range rowRange = worksheet.Range[worksheet.Cells[i, 1], worksheet.Cells[i, range.Columns.Count]];
                            rowRange.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                            rowRange.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                            rowRange.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                            rowRange.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                        }
                        else
                        {
                            for (int j = 1; j <= colCount; j++)
                            {
                                Microsoft.Office.Interop.Excel.Range cell = worksheet.Cells[i, j];
                                // For a merged area the outline goes on the whole area, so its
                                // inner cells get no edges of their own.
                                if (((bool)cell.MergeCells))
                                {
                                    // 获取合并单元格的范围
                                    Microsoft.Office.Interop.Excel.Range mergedCells = cell.MergeArea;
                                    // 一次性设置合并单元格边框
                                    mergedCells.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                                    mergedCells.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                                    mergedCells.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                                    mergedCells.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                                }
                                else
                                {
                                    // 设置边框，一次性设置四个边框
                                    cell.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                                    cell.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                                    cell.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                                    cell.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                                }
                            }
                        }


                    }
                    // 设置水平居中和自动换行
                    foreach (Microsoft.Office.Interop.Excel.Range eachRange in range.Rows)
                    {
                        foreach (Microsoft.Office.Interop.Excel.Range cell in eachRange.Cells)
                        {
                            cell.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            cell.WrapText = true;
                        }
                    }
                    #endregion

                    // 获取程序执行目录
                    string baseDir = AppDomain.CurrentDomain.BaseDirectory;

                    // 构建保存路径
                    baseDir = Path.Combine(baseDir, "成品出库");
                    // CreateDirectory does nothing if the folder already exists.
                    Directory.CreateDirectory(baseDir);

                    // 获取当前时间格式为年月日时分秒
                    string timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");

                    // 构建文件名
                    string filePath = Path.Combine(baseDir, $"成品出库单{timestamp}.xlsx");

                    // 保存工作簿
                    workbook.SaveAs(filePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    // The workbook closes without prompting, because the file was just saved.
                    workbook.Close(false);

                    // 关闭Excel应用程序
                    excelApp.Quit();
                    quit = true;

                    // 打开文件
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(filePath) { UseShellExecute = true });
                    // 清理COM对象
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(worksheet);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(workbook);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(excelApp);
                    ShowSuccessTip("导出成功");
                }
                catch (Exception ex)
                {
                    // Any Excel or IO error ends up here. Excel is closed and the COM objects are
                    // released here if it failed before Quit.
                    if (excelApp != null && !quit)
                    {
                        // Errors from Close or Quit are ignored, so the release steps below still
                        // run.
                        try
                        {
                            if (workbook != null)
                                workbook.Close(false, Type.Missing, Type.Missing);
                            excelApp.Quit();
                        }
                        catch (Exception)
                        {
                        }
                        if (worksheet != null)
                            ReleaseObject(worksheet);
                        if (workbook != null)
                            ReleaseObject(workbook);
                        ReleaseObject(excelApp);
                    }
                    ShowErrorDialog($"生成Excel文件时出错：{ex.Message}", true);
                }


            }
        }

        /// <summary>
        /// Releases one COM reference. Any error is shown in a dialog, and a garbage collection
        /// runs in every case.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                ShowErrorDialog("释放COM对象时出错：" + ex.Message, true);

            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Rows of dt for the order chosen in the combo. GetData gives it dt's schema, and
        /// btnExport2 reads it.
        /// </summary>
        DataTable dt1 = new DataTable();
        /// <summary>
        /// Copies each row of dt whose order_id equals the combo text into dt1 and binds the grid
        /// to it. dt1 is cleared first so that switching orders doesn't mix rows. The grid stays on
        /// dt1 until GetData binds dt again.
        /// </summary>
        private void cbOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            dt1.Rows.Clear();
            foreach (DataRow row in dt.Rows)
            {
                if (row["order_id"].ToString() == cbOrder.Text)
                {
                    dt1.Rows.Add(row.ItemArray);
                }
            }
            udv1.DataSource = dt1;
        }
    }
}
