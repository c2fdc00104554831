/*
 * Reads UDI barcodes from a serial scanner and shows the matching device records, with their
 * packaging levels, in a tree grid. The page shares one ScannerUtility through
 * Main.scannerUtilityStatic. Load, Paint (while isCheckedOpen is not true) and
 * RefreshScannerSetting each close any open port and replace the instance, configure it from the
 * ScannerPortName and ScannerBaudRate app settings, open it and attach serialPort_DataReceived.
 * FormClosing closes the port and replaces the instance. Each scan is read on the port's event
 * thread, stored in Code and passed to the UI thread with Invoke, where SMYZ_DetailDataGrid looks
 * it up in the MySQL table chosen by the two check boxes and builds child rows through recursive
 * package queries.
 */
using Entitys;
using CYVEZO.Forms;
using HZH_Controls.Controls;
using log4net;
using Newtonsoft.Json;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace CYVEZO
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class UDI_SMYZ : UIPage
    { 
        private static readonly ILog log = LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// Load is hooked to set up the grid and open the scanner port, Paint to reopen the port
        /// when needed, and FormClosing to release it.
        /// </summary>
        public UDI_SMYZ()
        {
            InitializeComponent();

            this.Load += new EventHandler(UDI_SMYZ_Load);
            this.FormClosing += new FormClosingEventHandler(UDI_SMYZ_FormClosing);
            this.Paint += new PaintEventHandler(UDI_SMYZ_Paint);
        }

        /// <summary>
        /// When isCheckedOpen is true, a repaint does nothing. Otherwise every repaint of the page
        /// runs the same close, replace and reopen sequence as Load and attaches the data handler
        /// to the newly opened port.
        /// </summary>
        private void UDI_SMYZ_Paint(object sender, PaintEventArgs e)
        {
            if (Main.scannerUtilityStatic.isCheckedOpen == true)//是否检验扫描枪通信成功
            {

            }
            else
            {
                if (Main.scannerUtilityStatic.IsOpen == true)//端口已经打开
                {
                    //关闭端口
                    Main.scannerUtilityStatic.Close();
                    // Disposing the old port and swapping in a new ScannerUtility leaves the
                    // handler attached to the old serialPort behind, so the handler registered
                    // below is attached to the fresh port.
                    Main.scannerUtilityStatic.serialPort.Dispose();
                    Main.scannerUtilityStatic = new ScannerUtility();
                }

                //赋值串口信息
                Main.scannerUtilityStatic.SerialPortValue(ConfigurationManager.AppSettings["ScannerPortName"].ToString(), Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));

                //打开串口
                if (Main.scannerUtilityStatic.Open() == true)//是否成功打开端口，注册事件
                {
                    //注册数据接收事件
                    Main.scannerUtilityStatic.serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
                }
            }
        }

        /// <summary>
        /// The port is closed and disposed only if it is open. The shared instance is then
        /// replaced, so the next page that uses the scanner starts from a new, unconfigured
        /// ScannerUtility.
        /// </summary>
        private void UDI_SMYZ_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Main.scannerUtilityStatic.IsOpen == true)//端口已经打开
            {
                //关闭端口
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
                Main.scannerUtilityStatic = new ScannerUtility();
            }
        }

        private void UDI_SMYZ_Load(object sender, EventArgs e)
        {
            // Uses tree rows so that each row can show the Childrens list that the package queries
            // build beneath it.
            ucDataGridView1.RowType = typeof(UCDataGridViewTreeRow);


            // Each DataField names a property of the bound row objects. Package rows built by the
            // recursive queries fill only the first two columns: the identifier and the quantity.
            List<DataGridViewColumnEntity> dataGridViewColumnEntities = new List<DataGridViewColumnEntity>();
            dataGridViewColumnEntities.Add(new DataGridViewColumnEntity() { DataField = "ZXXSDYCPBS", HeadText = "最小销售单元产品标识", Width = 200, WidthType = SizeType.Absolute });
            dataGridViewColumnEntities.Add(new DataGridViewColumnEntity() { DataField = "ZXXSDYZSYDYDSL", HeadText = "数量", Width = 200, WidthType = SizeType.Absolute });
            dataGridViewColumnEntities.Add(new DataGridViewColumnEntity() { DataField = "CPMCTYMC", HeadText = "产品名称", Width = 200, WidthType = SizeType.Absolute });
            dataGridViewColumnEntities.Add(new DataGridViewColumnEntity() { DataField = "GGXH", HeadText = "规格型号", Width = 200, WidthType = SizeType.Absolute });
            dataGridViewColumnEntities.Add(new DataGridViewColumnEntity() { DataField = "FLBM", HeadText = "器械目录分类代码", Width = 200, WidthType = SizeType.Absolute });
            ucDataGridView1.Columns = dataGridViewColumnEntities;
            ucDataGridView1.IsShowCheckBox = false;

            // An open port is closed and replaced before the settings are applied, so this open
            // uses the port name and baud rate read from app settings.
            if (Main.scannerUtilityStatic.IsOpen == true)//端口已经打开
            {
                //关闭端口
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
                Main.scannerUtilityStatic = new ScannerUtility();
            }

            //赋值串口信息
            Main.scannerUtilityStatic.SerialPortValue(ConfigurationManager.AppSettings["ScannerPortName"].ToString(), Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));

            //打开串口
            if (Main.scannerUtilityStatic.Open() == true)//是否成功打开端口，注册事件
            {
                //注册数据接收事件
                Main.scannerUtilityStatic.serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
            }
        }
        /// <summary>
        /// 数据接收
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            //必须等扫码后保证所有数据都传过来后才可以处理
            Thread.Sleep(100);
            // The buffer is sized to BytesToRead after the 100 ms wait. Bytes that arrive after
            // this read are dropped by DiscardInBuffer at the end of the handler.
            byte[] ReDatas = new byte[Main.scannerUtilityStatic.serialPort.BytesToRead];
            int rc = Main.scannerUtilityStatic.serialPort.Read(ReDatas, 0, ReDatas.Length);
            // When nothing was read, no lookup is done.
            if (rc <= 0) return;
            // The whole buffer is decoded as ASCII, trailing characters included. Only positions 2
            // to 15 are used later, so anything the scanner appends after the identifier is
            // ignored.
            Main.scannerUtilityStatic.Code = System.Text.Encoding.ASCII.GetString(ReDatas, 0, ReDatas.Length);
            // DataReceived is raised off the UI thread, so the lookup is marshalled with Invoke.
            // The call waits until SMYZ_DetailDataGrid returns, including any modal dialogs it
            // opens, before the buffer is discarded.
            this.Invoke(new SMYZ_DetailDataGridDelegate(SMYZ_DetailDataGrid), new object[] { Main.scannerUtilityStatic });
            //清空缓冲区内容
            Main.scannerUtilityStatic.serialPort.DiscardInBuffer();
        }

        private delegate void SMYZ_DetailDataGridDelegate(ScannerUtility scannerUtility);
        /// <summary>
        /// Takes the identifier from the scanned code, queries the system table or the download
        /// table according to the check boxes, and binds the result to the grid. An empty result
        /// shows the error dialog.
        /// </summary>
        public void SMYZ_DetailDataGrid(ScannerUtility scannerUtility)
        {
            // Auto-close is on because this client only runs single queries. The package helpers
            // manage their own connections instead.
            var dbUDI = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });

            // Takes 14 characters starting at index 2 as the product identifier. For example, "01"
            // followed by 14 digits gives those 14 digits. A scan shorter than 16 characters (a
            // partial read) holds no product identifier and is reported like an unknown one.
            if (scannerUtility.Code.Length < 16)
            {
                this.ShowErrorDialog("未查询到有效数据。", true);
                return;
            }
            string udi = scannerUtility.Code.Substring(2, 14);


            List<View_udi_di> list = new List<View_udi_di>();

            List<udi_di> udi_dis = new List<udi_di>();
            // The check box handlers keep one of the two boxes checked at a time, so normally only
            // one of the two blocks below runs and binds the grid.
            if (uiCheckBox1.Checked == true)
            {
                udi_dis = dbUDI.Queryable<udi_di>().Where(a => a.ZXXSDYCPBS == udi).ToList();
            }
            if (uiCheckBox1.Checked == true)
            {
                for (int i = 0; i < udi_dis.Count; i++)
                {
                    // A modal DI_SMYZFrom opens for each match before its row is built. The flag
                    // passed is true in this branch and false in the download branch.
                    CYVEZO.Forms.DI_SMYZFrom testFrom1 = new Forms.DI_SMYZFrom(udi_dis[i].ZXXSDYCPBS, true);
                    testFrom1.ShowDialog();

                    View_udi_di view_udi_di = new View_udi_di();
                    // Copies every public property declared on udi_di into the view row by
                    // reflection. SetValue accepts view_udi_di here because the view row is itself
                    // a udi_di.
                    Type testType = typeof(udi_di);
                    PropertyInfo[] pi = testType.GetProperties();
                    foreach (var item in pi)
                    {
                        item.SetValue(view_udi_di, item.GetValue(udi_dis[i]));
                    }
                    // The view row gets its Childrens from the package table, or null when the
                    // identifier has no packages.
                    view_udi_di.Childrens = queryBZUnder(view_udi_di.ZXXSDYCPBS);

                    list.Add(view_udi_di);
                }
                // The grid is cleared before the new list is assigned, so a scan with no matches
                // leaves an empty grid behind the error dialog.
                ucDataGridView1.DataSource = null;
                ucDataGridView1.DataSource = list;


                if (list == null || list.Count <= 0)
                {
                    this.ShowErrorDialog("未查询到有效数据。", true);
                }
            }

            List<View_udi_download_di> list1 = new List<View_udi_download_di>();

            List<udi_download_di> udi_dis1 = new List<udi_download_di>();
            if (uiCheckBox2.Checked == true)
            {
                // Same lookup on the downloaded table, filtered by the same 14-character
                // identifier.
                udi_dis1 = dbUDI.Queryable<udi_download_di>().Where(a => a.ZXXSDYCPBS == udi).ToList();
            }

            if (uiCheckBox2.Checked == true)
            {
                for (int i = 0; i < udi_dis1.Count; i++)
                {
                    CYVEZO.Forms.DI_SMYZFrom testFrom1 = new Forms.DI_SMYZFrom(udi_dis1[i].ZXXSDYCPBS, false);
                    testFrom1.ShowDialog();

                    View_udi_download_di view_udi_download_di = new View_udi_download_di();
                    Type testType = typeof(udi_download_di);
                    PropertyInfo[] pi = testType.GetProperties();
                    foreach (var item in pi)
                    {
                        item.SetValue(view_udi_download_di, item.GetValue(udi_dis1[i]));
                    }
                    // Child rows come from the download package table, through
                    // queryBZUnderDownload.
                    view_udi_download_di.Childrens = queryBZUnderDownload(view_udi_download_di.ZXXSDYCPBS);

                    list1.Add(view_udi_download_di);
                }
                ucDataGridView1.DataSource = null;
                ucDataGridView1.DataSource = list1;

                if (list1 == null || list1.Count <= 0)
                {
                    this.ShowErrorDialog("未查询到有效数据。", true);
                }
            }

        }

        /// <summary>
        /// Builds the package tree below an identifier by recursion. Each package row found for di
        /// becomes a child, whose own children are looked up by its package identifier. The
        /// recursion stops when no rows are found.
        /// </summary>
        private List<View_udi_di> queryBZUnder(string di)
        {
            List<View_udi_di> list = null;
            var dbUDI = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = false
            });
            // The connection is opened here and disposed at the end. Nested calls open their own
            // connections while this one is still open, so the chain DI→P1→P2 has three
            // connections open at the deepest call.
            dbUDI.Open();


            List<udi_di_devicepackage> udi_di_devicepackages = dbUDI.Queryable<udi_di_devicepackage>().Where(it => it.di == di).ToList();
            if (udi_di_devicepackages != null && udi_di_devicepackages.Count > 0)
            {
                list = new List<View_udi_di>();
                foreach (var item in udi_di_devicepackages)
                {
                    // BZCPBS becomes the child's identifier and BZNHXYJCPBSSL its quantity. A DI
                    // packed ten to a box P1 therefore gives a child row P1 with quantity 10.
                    View_udi_di view_udi_di = new View_udi_di
                    {
                        ZXXSDYCPBS = item.BZCPBS,
                        ZXXSDYZSYDYDSL = item.BZNHXYJCPBSSL.Value
                    };
                    view_udi_di.Childrens = queryBZUnder(view_udi_di.ZXXSDYCPBS);

                    list.Add(view_udi_di);
                }
            }
            dbUDI.Dispose();
            // Returns null rather than an empty list when there are no package rows, so leaf rows
            // have null Childrens.
            return list;
        }

        /// <summary>
        /// Works like queryBZUnder but reads udi_download_di_devicepackage, using the same
        /// connection string, and builds View_udi_download_di rows.
        /// </summary>
        private List<View_udi_download_di> queryBZUnderDownload(string di)
        {
            List<View_udi_download_di> list = null;
            var dbUDI = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = false
            });
            dbUDI.Open();


            List<udi_download_di_devicepackage> udi_di_devicepackages = dbUDI.Queryable<udi_download_di_devicepackage>().Where(it => it.di == di).ToList();
            if (udi_di_devicepackages != null && udi_di_devicepackages.Count > 0)
            {
                list = new List<View_udi_download_di>();
                foreach (var item in udi_di_devicepackages)
                {
                    View_udi_download_di view_udi_download_di = new View_udi_download_di
                    {
                        ZXXSDYCPBS = item.BZCPBS,
                        ZXXSDYZSYDYDSL = item.BZNHXYJCPBSSL.Value
                    };
                    view_udi_download_di.Childrens = queryBZUnderDownload(view_udi_download_di.ZXXSDYCPBS);

                    list.Add(view_udi_download_di);
                }
            }
            dbUDI.Dispose();
            return list;
        }


        /// <summary>
        /// Asks for a password in a modal edit form. ScannerSetting opens only when the form is
        /// confirmed and the entry equals the udi_cer_company_pwd_smpz app setting.
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            UIEditOption option = new UIEditOption();
            option.AutoLabelWidth = true;
            option.Text = "扫描枪配置授权-联系示例技术人员安装-电话:000-0000-0000(微信同号)";
            option.AddPassword("PWD", "请输入授权管理密码", null, true, true);
            UIEditForm form = new UIEditForm(option);
            form.Render();
            form.ShowDialog();
            if (form.IsOK)
            {
                // The comparison is an exact, case-sensitive string match. Cancelling the form
                // skips the check entirely.
                if (ConfigurationManager.AppSettings["udi_cer_company_pwd_smpz"].ToString().Equals(option.Dictionary["PWD"].Value.ToString()))
                {
                    Forms.ScannerSetting scannerSetting = new Forms.ScannerSetting();
                    scannerSetting.ShowDialog();
                }
                else
                {
                    this.ShowErrorDialog("授权密码错误！", true);
                }
            }
        }
        /// <summary>
        /// 刷新选择扫码枪配置
        /// </summary>
        private void RefreshScannerSetting()
        {
            // Runs the same close, replace and reopen sequence as Load. It reads ScannerPortName
            // and ScannerBaudRate from app settings again and attaches the data handler to the new
            // port.
            if (Main.scannerUtilityStatic.IsOpen == true)//端口已经打开
            {
                //关闭端口
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
                Main.scannerUtilityStatic = new ScannerUtility();
            }

            //赋值串口信息
            Main.scannerUtilityStatic.SerialPortValue(ConfigurationManager.AppSettings["ScannerPortName"].ToString(), Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));

            //打开串口
            if (Main.scannerUtilityStatic.Open() == true)//是否成功打开端口，注册事件
            {
                //注册数据接收事件
                Main.scannerUtilityStatic.serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
            }
        }

        /// <summary>
        /// Sets the other box to the opposite state. Its handler then writes back a state that this
        /// box already has, so the two settle with exactly one checked.
        /// </summary>
        private void uiCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (uiCheckBox1.Checked == true)
            {
                uiCheckBox2.Checked = false;
            }
            else
            {
                uiCheckBox2.Checked = true;
            }
        }

        /// <summary>
        /// Mirror of the first box's handler, so unchecking either box checks the other.
        /// </summary>
        private void uiCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (uiCheckBox2.Checked == true)
            {
                uiCheckBox1.Checked = false;
            }
            else
            {
                uiCheckBox1.Checked = true;
            }
        }
    }
}
