/*
 * Looks up trace log entries (udi_actionlog rows) for a product identifier, which comes either
 * from a drop-down grid of udi_di records or from a serial barcode scanner. On load, the page
 * fills the drop-down from the MySQL database named in app settings. The query button and the scan
 * handler each build a SqlSugar client, filter the log on that identifier and rebind the result
 * grid. The scanner is the ScannerUtility held in the static Main.scannerUtilityStatic, and the
 * switch, the Paint handler and RefreshScannerSetting close, dispose, replace and reopen it before
 * attaching serialPort_DataReceived. Scans arrive on the port's thread and reach the grid through
 * Invoke, and a password-gated button opens the scanner settings dialog.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Forms;

namespace CYVEZO
{
    /// <summary>
    /// ToolboxItem(false) keeps this page out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class UDI_ZS : UIPage
    {
        /// <summary>
        /// Entries are logged under the Program type's logger name, not this page's.
        /// </summary>
        private static readonly log4net.ILog log =
    log4net.LogManager.GetLogger(typeof(Program)); 

        private Sunny.UI.UIComboDataGridView uiComboDataGridView1;
        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UISymbolButton uiSymbolButton2;
        private Sunny.UI.UIDataGridView uiDataGridView1;
        private Sunny.UI.UISwitch uiSwitch1;
        private Sunny.UI.UILabel uiLabel1;
        /// <summary>
        /// Data source of the drop-down grid, assigned once in Load.
        /// </summary>
        private DataTable dt = new DataTable();
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first so the controls exist before the Load and Paint
        /// handlers can touch them.
        /// </summary>
        public UDI_ZS()
        {
            InitializeComponent();
            Load += UDI_ZS_Load;

            this.Paint += new PaintEventHandler(UDI_ZS_Paint);
        }
        #region 扫描枪事件
        private void UDI_ZS_Paint(object sender, PaintEventArgs e)
        {
            // Paint fires on every repaint, so this body can run many times. It returns at once
            // while isCheckedOpen is set.
            if (Main.scannerUtilityStatic.isCheckedOpen)
            {
                return;
            }
            // With the switch on, every repaint reconfigures the port and opens it again.
            if (uiSwitch1.Active)
            {
                // A disposed SerialPort cannot be reopened, so the shared instance is replaced
                // after closing.
                if (Main.scannerUtilityStatic.IsOpen)
                {
                    Main.scannerUtilityStatic.Close();
                    Main.scannerUtilityStatic.serialPort.Dispose();
                    Main.scannerUtilityStatic = new ScannerUtility();
                }
                // Throws if either setting is missing, or if ScannerBaudRate is not an integer.
                Main.scannerUtilityStatic.SerialPortValue(System.Configuration.ConfigurationManager.AppSettings["ScannerPortName"].ToString(), Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));




                // If Open fails, the instance stays configured but serialPort_DataReceived is not
                // attached, so scans go unread.
                if (Main.scannerUtilityStatic.Open())
                {
                    // The handler is attached to the serialPort of the instance just opened, so
                    // this has to come after the replacement above and not before it.
                    Main.scannerUtilityStatic.serialPort.DataReceived += serialPort_DataReceived;
                }
            }
        }

        #endregion
        private void UDI_ZS_Load(object sender, EventArgs e)
        {
            // The client is built on each load from the udi_cer_company_sqlconnection setting, and
            // a missing setting throws at ToString.
            var queryDI = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),//连接符字串   
                DbType = SqlSugar.DbType.MySql,                   //数据库类型
                IsAutoCloseConnection = true                                 //不设成true要手动close             
            });

         
            #region 下拉列表数据初始化
            dt.Columns.Add("ZXXSDYCPBS", typeof(string));
            dt.Columns.Add("SPMC", typeof(string));
            dt.Columns.Add("GGXH", typeof(string));
            dt.Columns.Add("FLBM", typeof(string));

            // This replaces the table built above. The projected member names become the column
            // names the combo grid binds to below.
            dt = queryDI.Queryable<udi_di>().Select(it => new { ZXXSDYCPBS = it.ZXXSDYCPBS, SPMC = it.SPMC, GGXH = it.GGXH, FLBM = it.FLBM }).ToDataTable();

            // Init runs before the columns are added. The second argument of each AddColumn must
            // match a member name projected in the query above, or that column stays empty.
            uiComboDataGridView1.DataGridView.Init();
            uiComboDataGridView1.ItemSize = new Size(500, 250);
            uiComboDataGridView1.DataGridView. AddColumn("最小销售单元产品标识", "ZXXSDYCPBS", 100);
            uiComboDataGridView1.DataGridView. AddColumn("商品名称", "SPMC", 100);
            uiComboDataGridView1.DataGridView. AddColumn("规格型号", "GGXH", 100);
            uiComboDataGridView1.DataGridView. AddColumn("分类编码", "FLBM", 100);
            uiComboDataGridView1.DataGridView.ReadOnly = true;
            // ShowFilter lets the user narrow the drop-down list by typing.
            uiComboDataGridView1.ShowFilter = true;
            uiComboDataGridView1.DataGridView.DataSource = dt;
            #endregion

            // Each second argument must name a property of the udi_actionlog objects bound later
            // by the query button and by ZS_DetailDataGrid.
            uiDataGridView1.AddColumn("DI编码", "di", 100);
            uiDataGridView1.AddColumn("用户名", "username", 100);

            uiDataGridView1.AddColumn("操作", "action", 100);
            uiDataGridView1.AddColumn("时间", "datetime", 100);

            uiDataGridView1.Init();
        }

        /// <summary>
        /// Runs when a drop-down row is picked and copies its identifier into the box text, which
        /// is what the query button reads.
        /// </summary>
        private void uiComboDataGridView1_ValueChanged(object sender, object value)
        {
            // Cleared first so that a value that is not a row leaves the box empty.
            uiComboDataGridView1.Text = string.Empty;
            if (value != null && value is DataGridViewRow row)
            {
                // The cell is looked up by the same text passed as the first AddColumn argument
                // for this column, so the two must change together. A null cell value throws here.
                uiComboDataGridView1.Text = row.Cells["最小销售单元产品标识"].Value.ToString();


            }
        }

        /// <summary>
        /// Queries the action log for whatever identifier the box currently shows, whether it came
        /// from a row pick or from a scan.
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            // Nothing is queried while no identifier is selected or scanned.
            if (uiComboDataGridView1.Text.ToString().IsNullOrEmpty())
            {
                return;
            }
            var queryLOG = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),//连接符字串   
                DbType = SqlSugar.DbType.MySql,                   //数据库类型
                IsAutoCloseConnection = true                                 //不设成true要手动close             
            });


            // The box text is used whole as an exact match on di, unlike the scan path, which cuts
            // out a 14-character slice first.
            var lst_LOG = queryLOG.Queryable<udi_actionlog>().Where(it => it.di == uiComboDataGridView1.Text.ToString()).ToList();


            // Detaching first makes the grid drop the previous binding before the new list is
            // attached.
            uiDataGridView1.DataSource = null;
            uiDataGridView1.DataSource = lst_LOG;

            if (lst_LOG == null || lst_LOG.Count == 0)
            {
                ShowWarningTip("无对应追溯信息.");
            }
        }

        /// <summary>
        /// Prompts for a password and opens the ScannerSetting dialog only if the entry matches the
        /// udi_cer_company_pwd_smpz setting.
        /// </summary>
        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            Sunny.UI.UIEditOption option = new Sunny.UI.UIEditOption
            {
                AutoLabelWidth = true,
                Text = "扫描枪配置授权-联系示例科技技术人员安装-电话:000-0000-0000(微信同号)"
            };
            option.AddPassword("PWD", "请输入授权管理密码");
            Sunny.UI.UIEditForm editForm = new Sunny.UI.UIEditForm(option);
            editForm.Render();
            editForm.ShowDialog();
            // IsOK is false when the dialog is cancelled, and then nothing else happens.
            if (editForm.IsOK)
            {
                // This is an exact, case-sensitive match against the config value. It throws if
                // the setting is missing.
                if (ConfigurationManager.AppSettings["udi_cer_company_pwd_smpz"].ToString()
                .Equals(option.Dictionary["PWD"].Value.ToString()))
                {
                    CYVEZO.Forms.ScannerSetting scannerSetting = new ScannerSetting();
                    // ShowDialog blocks until the settings form closes.
                    scannerSetting.ShowDialog();
                }
                else
                {
                    ShowErrorDialog("授权密码错误！");
                }
            }
        }

        /// <summary>
        /// Reopens the shared scanner with the current port name and baud rate from config.
        /// </summary>
        private void RefreshScannerSetting()
        {
            if (Main.scannerUtilityStatic.IsOpen)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
                Main.scannerUtilityStatic = new ScannerUtility();
            }
            Main.scannerUtilityStatic.SerialPortValue(System.Configuration.ConfigurationManager.AppSettings["ScannerPortName"].ToString(), Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
            // Open's result decides the subscription here just as it does in the Paint handler.
            if (Main.scannerUtilityStatic.Open())
            {
                Main.scannerUtilityStatic.serialPort.DataReceived += serialPort_DataReceived;
            }
        }

        /// <summary>
        /// value is the switch's new state, with true meaning scanning is turned on.
        /// </summary>
        private void uiSwitch1_ValueChanged(object sender, bool value)
        {
            if (value)
            {
                // The port is shared through Main, so another page may already hold it open. In
                // that case the handler is not subscribed again.
                if (Main.scannerUtilityStatic.IsOpen)
                {
                    ShowErrorTip("扫描功能已打开，请进行扫码验证");
                    return;
                }
                //扫描方式打开DI追溯
                Main.scannerUtilityStatic.SerialPortValue(ConfigurationManager.AppSettings["ScannerPortName"].ToString(), Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
                if (Main.scannerUtilityStatic.Open())
                {
                    //订阅--关联
                    Main.scannerUtilityStatic.serialPort.DataReceived += serialPort_DataReceived;
                }
            }
            else
            {
                // Turning the switch off releases the port and leaves a fresh, unopened instance
                // for the next open.
                if (Main.scannerUtilityStatic.IsOpen)
                {
                    Main.scannerUtilityStatic.Close();
                    Main.scannerUtilityStatic.serialPort.Dispose();
                    Main.scannerUtilityStatic = new ScannerUtility();
                }
            }

        }
        /// <summary>
        /// This signature lets Invoke pass the shared scanner to ZS_DetailDataGrid on the UI
        /// thread.
        /// </summary>
        private delegate void SMYZ_DetailDataGridDelegate(ScannerUtility scannerUtility);

        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on the serial port's worker thread. The pause lets more bytes of a scan arrive
            // before BytesToRead is sampled, so one scan is more likely to be read in a single
            // piece.
            Thread.Sleep(100);
            // The buffer is sized from BytesToRead, which is sampled after the pause, so bytes
            // that arrive later stay in the port until the DiscardInBuffer below.
            byte[] byte_data = new byte[Main.scannerUtilityStatic.serialPort.BytesToRead];
            int readCount = Main.scannerUtilityStatic.serialPort.Read(byte_data, 0, byte_data.Length);
            if (readCount > 0)
            {
                // The whole array is decoded, so the string has one character per byte read, and
                // any non-ASCII byte becomes '?'.
                Main.scannerUtilityStatic.Code = System.Text.Encoding.ASCII.GetString(byte_data, 0, byte_data.Length);
                // Invoke marshals to the UI thread because the grid and combo may only be touched
                // there. It blocks until ZS_DetailDataGrid returns.
                Invoke(new SMYZ_DetailDataGridDelegate(ZS_DetailDataGrid), Main.scannerUtilityStatic);
                // Any bytes that arrived during the query are dropped here, so a second scan made
                // meanwhile is lost.
                Main.scannerUtilityStatic.serialPort.DiscardInBuffer();
            }
        }

        /// <summary>
        /// 扫描后-获取对应追溯信息
        /// </summary>
        /// <param name="scannerUtility"></param>
        private void ZS_DetailDataGrid(ScannerUtility scannerUtility)
        {
            // A new client is built on every scan, using the same connection setting as Load and
            // the query button.
            var queryLOG = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),//连接符字串   
                DbType = SqlSugar.DbType.MySql,                   //数据库类型
                IsAutoCloseConnection = true                           //不设成true要手动close             
            });
            // Keeps the 14 characters after the first two. A 20-character read keeps characters 3
            // to 16. Reads shorter than 16 characters are ignored.
            if (scannerUtility.Code.Length < 16)
            {
                return;
            }
            var code = scannerUtility.Code.Substring(2, 14);

            // This is the same exact match on di that the query button uses, but on the sliced
            // code.
            var lst_LOG = queryLOG.Queryable<udi_actionlog>().Where(it => it.di == code).ToList();

            uiDataGridView1.DataSource = null;
            uiDataGridView1.DataSource = lst_LOG;

            if (lst_LOG == null || lst_LOG.Count == 0)
            {
                ShowWarningTip("无对应追溯信息.");
                // On a miss, the combo is cleared so it never shows a code that has no log
                // entries.
                uiComboDataGridView1.Text = String.Empty;
            }
            else
            {
                // Writing the code into the box lets the query button repeat the search for the
                // last scan.
                uiComboDataGridView1.Text = code;
            }


        }

        /// <summary>
        /// Releases the designer components only; the shared scanner in Main is not closed or
        /// disposed here.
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
        /// Builds and lays out the six controls and hooks the ValueChanged events of the combo and
        /// switch and the Click events of both buttons.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.uiComboDataGridView1 = new Sunny.UI.UIComboDataGridView();
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            this.uiDataGridView1 = new Sunny.UI.UIDataGridView();
            this.uiSwitch1 = new Sunny.UI.UISwitch();
            this.uiLabel1 = new Sunny.UI.UILabel();
            ((ISupportInitialize)(this.uiDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // uiComboDataGridView1
            // 
            this.uiComboDataGridView1.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.uiComboDataGridView1.FillColor = Color.White;
            this.uiComboDataGridView1.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiComboDataGridView1.Location = new Point(4, 10);
            this.uiComboDataGridView1.Margin = new Padding(4, 5, 4, 5);
            this.uiComboDataGridView1.MinimumSize = new Size(63, 0);
            this.uiComboDataGridView1.Name = "uiComboDataGridView1";
            this.uiComboDataGridView1.Padding = new Padding(0, 0, 30, 2);
            this.uiComboDataGridView1.Size = new Size(466, 29);
            this.uiComboDataGridView1.TabIndex = 21;
            this.uiComboDataGridView1.TextAlignment = ContentAlignment.MiddleLeft;
            this.uiComboDataGridView1.Watermark = "";
            this.uiComboDataGridView1.ValueChanged += new Sunny.UI.UIComboDataGridView.OnValueChanged(this.uiComboDataGridView1_ValueChanged);
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Cursor = Cursors.Hand;
            this.uiSymbolButton1.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Location = new Point(477, 10);
            this.uiSymbolButton1.MinimumSize = new Size(1, 1);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new Size(100, 29);
            this.uiSymbolButton1.Symbol = 61442;
            this.uiSymbolButton1.TabIndex = 22;
            this.uiSymbolButton1.Text = "查询";
            this.uiSymbolButton1.TipsFont = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiSymbolButton2
            // 
            this.uiSymbolButton2.Cursor = Cursors.Hand;
            this.uiSymbolButton2.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Location = new Point(743, 9);
            this.uiSymbolButton2.MinimumSize = new Size(1, 1);
            this.uiSymbolButton2.Name = "uiSymbolButton2";
            this.uiSymbolButton2.Size = new Size(119, 29);
            this.uiSymbolButton2.Symbol = 61573;
            this.uiSymbolButton2.TabIndex = 24;
            this.uiSymbolButton2.Text = "配置扫描枪";
            this.uiSymbolButton2.TipsFont = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Click += new EventHandler(this.uiSymbolButton2_Click);
            // 
            // uiDataGridView1
            // 
            dataGridViewCellStyle1.BackColor = Color.FromArgb(243, 249, 255);
            this.uiDataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.uiDataGridView1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.uiDataGridView1.BackgroundColor = Color.FromArgb(243, 249, 255);
            this.uiDataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.uiDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.uiDataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.uiDataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.uiDataGridView1.EnableHeadersVisualStyles = false;
            this.uiDataGridView1.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiDataGridView1.GridColor = Color.FromArgb(104, 173, 255);
            this.uiDataGridView1.Location = new Point(4, 47);
            this.uiDataGridView1.Name = "uiDataGridView1";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle4.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.uiDataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.BackColor = Color.White;
            dataGridViewCellStyle5.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle5.SelectionForeColor = Color.FromArgb(48, 48, 48);
            this.uiDataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.uiDataGridView1.RowTemplate.Height = 23;
            this.uiDataGridView1.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            this.uiDataGridView1.SelectedIndex = -1;
            this.uiDataGridView1.Size = new Size(959, 391);
            this.uiDataGridView1.TabIndex = 23;
            // 
            // uiSwitch1
            // 
            this.uiSwitch1.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiSwitch1.Location = new Point(667, 9);
            this.uiSwitch1.MinimumSize = new Size(1, 1);
            this.uiSwitch1.Name = "uiSwitch1";
            this.uiSwitch1.Size = new Size(70, 29);
            this.uiSwitch1.TabIndex = 26;
            this.uiSwitch1.Text = "扫码功能";
            this.uiSwitch1.ValueChanged += new Sunny.UI.UISwitch.OnValueChanged(this.uiSwitch1_ValueChanged);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new Point(583, 9);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new Size(78, 30);
            this.uiLabel1.TabIndex = 27;
            this.uiLabel1.Text = "扫码功能";
            this.uiLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UDI_ZS
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(964, 450);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.uiSwitch1);
            this.Controls.Add(this.uiSymbolButton2);
            this.Controls.Add(this.uiDataGridView1);
            this.Controls.Add(this.uiSymbolButton1);
            this.Controls.Add(this.uiComboDataGridView1);
            this.Name = "UDI_ZS";
            this.Text = "DI追溯";
            ((ISupportInitialize)(this.uiDataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
