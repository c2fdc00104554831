/*
 * Reads a barcode from a serial scanner, lists the records whose parent field equals that code,
 * and on the split button clears those records' parent link and writes a log row. Load opens the
 * port and subscribes to DataReceived. Each scan is moved to the UI thread, cleaned, put in the
 * read-only text box and looked up by GetBatchList. btnSplit_Click uses the same text box value as
 * its update parameter and only proceeds while the list holds entries. Closing the form closes the
 * port.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

using MySql.Data.MySqlClient;

using SqlSugar;

using Sunny.UI;

using Entitys;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public class PACK_SPLIT : UIForm
    {
        /// <summary>
        /// Created in Load, not in the constructor; its serialPort is read in Sp_Receiving and
        /// closed in PACK_SPLIT_FormClosed.
        /// </summary>
        private ScannerUtility scannerUtility;
        private UILabel lblBarcode;
        private UISymbolButton btnSplit;
        private UIListBox lbBarcodeList;
        private UILabel lblBarcodeList;
        /// <summary>
        /// Read-only, so only a scan sets it; both the lookup and the update use its Text as the
        /// parent value.
        /// </summary>
        private UITextBox txtBarcode;
        private IContainer components = null;

        public PACK_SPLIT()
        {
            InitializeComponent();
            this.Load += PACK_SPLIT_Load;
        }

        private void PACK_SPLIT_Load(object sender, EventArgs e)
        {
            scannerUtility = new ScannerUtility();
            // Port name and baud rate come from app settings; a non-numeric baud rate makes
            // Convert.ToInt32 throw here.
            scannerUtility.SerialPortValue(ConfigurationManager.AppSettings["ScannerPortName"].ToString(),
              Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
            // If Open returns false, no handler is attached and scans go unread without any
            // message.
            if (scannerUtility.Open())
            {
                scannerUtility.serialPort.DataReceived += serialPort_DataReceived;
            }
        }

        /// <summary>
        /// Fills the list with the codes of rows whose parent is the scanned code, sorted by their
        /// own code; any failure shows one generic network error dialog.
        /// </summary>
        private void GetBatchList()
        {
            try
            {
                //1.初始化web连接客户端
                SqlSugarClient webClient = new SqlSugarClient(new ConnectionConfig
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });

                //2.查询一级码
                var parentudi = webClient.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi_parent == txtBarcode.Text).OrderBy(it => it.udi_udi_sc_detail_udi).ToList();
                // The previous list is cleared before the result is checked, so an empty result
                // leaves the list empty.
                lbBarcodeList.Items.Clear();
                // With no children the list stays empty, which makes btnSplit_Click return at its
                // first check.
                if (parentudi.Count == 0)
                {
                    ShowErrorTip("该条码不存在包装关系！", 2000);
                    return;
                }
                foreach (var item in parentudi)
                {
                    if (item != null)
                        lbBarcodeList.Items.Add(item.udi_udi_sc_detail_udi);
                }
            }
            catch (Exception)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！");
            }
        }

        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived fires on a worker thread, so the read is queued onto the UI thread
            // without waiting for it.
            BeginInvoke(new EventHandler(Sp_Receiving));
        }


        private void Sp_Receiving(object sender, EventArgs e)
        {
            try
            {
                // 检查是否有可用的数据
                if (scannerUtility.serialPort.BytesToRead > 0)
                {
                    string strIncoming = "";
                    // The pause lets the rest of a scan arrive so ReadExisting gets the whole
                    // code; it runs on the UI thread and stalls it for that time.
                    System.Threading.Thread.Sleep(100);
                    // 接收数据
                    strIncoming = scannerUtility.serialPort.ReadExisting().ToString();
                    // Spaces and line breaks are removed, e.g. "AB 12\r\n" becomes "AB12".
                    strIncoming = strIncoming.Replace(" ", "").Replace("\n", "").Replace("\r", "");
                    // Bytes received after the read are dropped; a later queued call for the same
                    // scan then sees BytesToRead at 0 and does nothing.
                    scannerUtility.serialPort.DiscardInBuffer();
                    //使用Invoke调用方法，触发事件（窗体中的方法）
                    this.Invoke(new Action(() =>
                    {
                        txtBarcode.Text = strIncoming;
                        GetBatchList();
                    }));
                }
            }
            catch (Exception ex)
            {
                // Errors go only to the console; the user sees nothing.
                Console.WriteLine($"接收数据时出错: {ex.Message}");
            }
        }

        private void btnSplit_Click(object sender, EventArgs e)
        {
            if (lbBarcodeList.Items.Count == 0)
                return;
            try
            {
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                conn.Open();

                // One statement unlinks every child of the scanned parent at once, clearing its
                // link date and user fields too.
                string updateParam = "update udi_udi_sc_detail set udi_udi_sc_detail_glrq = null, udi_udi_sc_detail_glr = null, udi_udi_sc_detail_udi_parent = null where udi_udi_sc_detail_udi_parent = @parent";
                using (MySqlCommand cmd = new MySqlCommand(updateParam, conn))
                {
                    cmd.CommandText = updateParam;
                    cmd.Parameters.AddWithValue("@parent", txtBarcode.Text);
                    // The returned value is ignored, so the success tip shows however many rows
                    // changed.
                    cmd.ExecuteScalar();
                    ShowSuccessTip("解除包装关联成功！", 2000);
                    // The log detail is the code with a "UDI" prefix, e.g. "UDI123".
                    string diskinfo = "UDI" + txtBarcode.Text;
                    string diskId = AttributeModule.getDiskId();//取硬盘序列号
                                                                //日志写入
                    SqlSugarClient webClient = new SqlSugarClient(new ConnectionConfig
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true
                    });
                    // The log is written after the update has run; if this insert throws, the
                    // unlink stays in place and the error dialog still appears.
                    var log = webClient.Insertable<udi_log>(new udi_log()
                    {
                        op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                        op_time = DateTime.Now,
                        page_name = this.Text,
                        disk_id = diskId,
                        detail = diskinfo
                    }).ExecuteCommand();
                    // Clearing both makes a second click return at the empty-list check.
                    txtBarcode.Text = "";
                    lbBarcodeList.Items.Clear();
                }
            }
            }
            catch (Exception)
            {
                ShowErrorDialog("网络连接异常，请稍后重试！");
            }
        }
        private void PACK_SPLIT_FormClosed(object sender, FormClosedEventArgs e)
        {
            scannerUtility.serialPort.Close();
            this.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the split button and FormClosed; Load is wired in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBarcode = new UILabel();
            this.btnSplit = new UISymbolButton();
            this.lbBarcodeList = new UIListBox();
            this.lblBarcodeList = new UILabel();
            this.txtBarcode = new UITextBox();
            this.SuspendLayout();
            // 
            // lblBarcode
            // 
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarcode.Location = new System.Drawing.Point(20, 60);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(58, 21);
            this.lblBarcode.TabIndex = 7;
            this.lblBarcode.Text = "二级码";
            this.lblBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSplit
            // 
            this.btnSplit.Cursor = Cursors.Hand;
            this.btnSplit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSplit.Location = new System.Drawing.Point(500, 60);
            this.btnSplit.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSplit.Name = "btnSplit";
            this.btnSplit.Size = new System.Drawing.Size(70, 30);
            this.btnSplit.Symbol = 61453;
            this.btnSplit.TabIndex = 345;
            this.btnSplit.Text = "拆包";
            this.btnSplit.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSplit.Click += new EventHandler(this.btnSplit_Click);
            // 
            // lbBarcodeList
            // 
            this.lbBarcodeList.FillColor = System.Drawing.Color.White;
            this.lbBarcodeList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBarcodeList.Location = new System.Drawing.Point(20, 180);
            this.lbBarcodeList.Margin = new Padding(4, 5, 4, 5);
            this.lbBarcodeList.MinimumSize = new System.Drawing.Size(1, 1);
            this.lbBarcodeList.Name = "lbBarcodeList";
            this.lbBarcodeList.Padding = new Padding(2);
            this.lbBarcodeList.ShowText = false;
            this.lbBarcodeList.Size = new System.Drawing.Size(550, 300);
            this.lbBarcodeList.TabIndex = 368;
            this.lbBarcodeList.Text = "lblHis";
            // 
            // lblBarcodeList
            // 
            this.lblBarcodeList.AutoSize = true;
            this.lblBarcodeList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarcodeList.Location = new System.Drawing.Point(20, 140);
            this.lblBarcodeList.Name = "lblBarcodeList";
            this.lblBarcodeList.Size = new System.Drawing.Size(122, 21);
            this.lblBarcodeList.TabIndex = 369;
            this.lblBarcodeList.Text = "一级码清单预览";
            this.lblBarcodeList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBarcode
            // 
            this.txtBarcode.Cursor = Cursors.IBeam;
            this.txtBarcode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarcode.Location = new System.Drawing.Point(20, 100);
            this.txtBarcode.Margin = new Padding(4, 5, 4, 5);
            this.txtBarcode.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.ReadOnly = true;
            this.txtBarcode.ShowText = false;
            this.txtBarcode.Size = new System.Drawing.Size(550, 30);
            this.txtBarcode.TabIndex = 370;
            this.txtBarcode.TagString = "";
            this.txtBarcode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtBarcode.Watermark = "";
            // 
            // PACK_SPLIT
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(584, 496);
            this.Controls.Add(this.txtBarcode);
            this.Controls.Add(this.lblBarcodeList);
            this.Controls.Add(this.lbBarcodeList);
            this.Controls.Add(this.btnSplit);
            this.Controls.Add(this.lblBarcode);
            this.Name = "PACK_SPLIT";
            this.Text = "解除包装关系";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.FormClosed += new FormClosedEventHandler(this.PACK_SPLIT_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
