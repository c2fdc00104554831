/*
 * Reads a scanned code from a serial scanner, splits it into product code, batch, production date,
 * expiry and serial count, and looks up the matching DI in a MySQL table. Load opens the port and
 * binds DataReceived. That handler hands off to the UI thread, where Sp_Receiving reads the port
 * and ProcessReceivedData fills the read-only text boxes. btnConfirm_Click validates those boxes,
 * copies them into the public properties, sets isSet and closes the form. FormClosing releases the
 * port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SqlSugar;
using System.Configuration;
using Entitys;
using System.IO.Ports;
using System.Threading;
using System.Globalization;

namespace CYVEZO.Forms
{
    public partial class DI_INFO_GET2 : Sunny.UI.UIForm
    {
        /// <summary>
        /// Created in Load and released in FormClosing; it stays null if Load never ran, which
        /// FormClosing checks.
        /// </summary>
        private ScannerUtility scannerUtility;
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = DbType.MySql,
            IsAutoCloseConnection = true
        });

        /// <summary>
        /// The string properties keep the text as shown, and the dt/int ones keep the parsed
        /// values; all are filled only by a successful confirm.
        /// </summary>
        public string DI { get; set; } = "";
        public string 批号 { get; set; } = "";
        public string 生产日期 { get; set; } = "";
        public DateTime 生产日期dt { get; set; }
        public string 效期 { get; set; } = "";
        public DateTime 效期dt { get; set; }
        public string 序列号数量 { get; set; } = "";
        public int 序列号数量int { get; set; } = 0;
        /// <summary>
        /// Stays false unless btnConfirm_Click passes every check, so closing the form any other
        /// way leaves it false.
        /// </summary>
        public bool isSet { get; set; } = false;
        public DI_INFO_GET2()
        {
            InitializeComponent();
            this.Load += DI_INFO_GET_Load;
        }

        private void DI_INFO_GET_Load(object sender, EventArgs e)
        {
            scannerUtility = new ScannerUtility();
            // Convert.ToInt32 throws if the baud-rate setting is not a whole number.
            scannerUtility.SerialPortValue(ConfigurationManager.AppSettings["ScannerPortName"].ToString(), Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));

            if (scannerUtility.Open())
            {
                scannerUtility.serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);//绑定DataReceived事件
            }

        }
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived fires on a non-UI thread, so BeginInvoke queues the read on the UI
            // thread without blocking the port's thread.
            this.BeginInvoke(new EventHandler(Sp_Receiving));
        }
        private void Sp_Receiving(object sender, EventArgs e)
        {
            try
            {
                if (scannerUtility.serialPort.BytesToRead > 0)
                {
                    string strIncoming = "";

                    // The pause lets the rest of a scan arrive so that one ReadExisting gets the
                    // whole code; it runs on the UI thread, so the form stalls briefly.
                    Thread.Sleep(100);
                    strIncoming = scannerUtility.serialPort.ReadExisting(); // 读取并清空串口数据
                    scannerUtility.serialPort.DiscardInBuffer(); // 防止部分数据被遗漏

                    // This already runs on the UI thread, so Invoke runs the processing
                    // synchronously.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        ProcessReceivedData(strIncoming);
                    }));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("接收数据时出错: " + ex.Message);
            }
        }
        private void ProcessReceivedData(string strIncoming)
        {
            // Removes the line terminators so they don't end up inside the last field.
            strIncoming = strIncoming.Replace("\r", "").Replace("\n", "");

            string[] strs = strIncoming.Split(';');

            // "A;B;C;D;E" gives 5 parts; an extra ';' gives 6 and is rejected. In that case the
            // boxes keep whatever the previous scan put there.
            if (strs.Length != 5)
            {
                this.ShowErrorDialog("扫描码需要按照“产品编码;批号;生产日期(yyyy-MM-dd);效期(yyyy-MM-dd);序列号数量”的规则进行拼接", false);
            }
            else
            {
                txt产品编码.Text = strs[0].ToString();
                txt批号.Text = strs[1].ToString();
                txt生产日期.Text = strs[2].ToString();
                txt效期.Text = strs[3].ToString();
                txt序列号数量.Text = strs[4].ToString();

                // This is a substring match, so a short product code can match several records;
                // an exact match among them is preferred, otherwise they are reported as an error.
                txtDI.Text = "";
                List<udi_di_others> list = db.Queryable<udi_di_others>().Where(it => it.productCode.Contains(txt产品编码.Text.Trim())).ToList();
                // The exact filter applies only when there are several matches. If searching "P1"
                // finds only "P10", that single match is accepted as is.
                if (list != null && list.Count > 1 && list.Any(it => it.productCode == txt产品编码.Text.Trim()))
                    list = list.Where(it => it.productCode == txt产品编码.Text.Trim()).ToList();
                if (list == null || list.Count == 0)
                {
                    this.ShowErrorDialog("未找到与产品编码对应的DI码！", false);
                }
                else if (list.Count > 1)
                {
                    this.ShowErrorDialog("存在多个DI码与产品编码对应,请检查维护信息！", false);
                }
                else
                {
                    udi_di_others udi_di = list[0];
                    txtDI.Text = udi_di.di;
                }
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // txtDI is cleared before each lookup, so a failed lookup also lands here.
            if (txt产品编码.Text == "" || txtDI.Text == "" || txt批号.Text == "" || txt生产日期.Text == "" || txt效期.Text == "" || txt序列号数量.Text == "")
            {
                this.ShowErrorDialog("扫描码需要按照“产品编码;批号;生产日期(yyyy-MM-dd);效期(yyyy-MM-dd);序列号数量”的规则进行拼接！", false);
                return;
            }
            // Parsing is exact with the invariant culture, so an unpadded month or day, or any
            // other separator, is rejected.
            if (!DateTime.TryParseExact(txt生产日期.Text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime 生产DT))
            {
                this.ShowErrorDialog("生产日期格式错误！", false);
                return;
            }
            if (!DateTime.TryParseExact(txt效期.Text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime 效期DT))
            {
                this.ShowErrorDialog("效期格式错误！", false);
                return;
            }
            // Zero is accepted; negative and non-integer text are rejected.
            if (int.TryParse(txt序列号数量.Text, out int count))
            {
                if (count < 0)
                {
                    this.ShowErrorDialog("序列号数量格式错误！", false);
                    return;
                }
            }
            else
            {
                this.ShowErrorDialog("序列号数量格式错误！", false);
                return;
            }
            // The properties are written only after every check has passed, then isSet marks them
            // as valid.
            DI = txtDI.Text;
            批号 = txt批号.Text;
            生产日期 = txt生产日期.Text;
            生产日期dt = 生产DT;
            效期 = txt效期.Text;
            效期dt = 效期DT;
            序列号数量 = txt序列号数量.Text;
            序列号数量int = count;
            isSet = true;
            this.Close();
        }

        private void DI_INFO_GET_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the one triggered by a successful confirm.
            if (scannerUtility != null && scannerUtility.Open())
            {
                scannerUtility.Close();
                scannerUtility.serialPort.Dispose();
            }
        }
    }
}
