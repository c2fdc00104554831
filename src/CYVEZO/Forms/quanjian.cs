/*
 * Checks scanned UDI codes against one print order's expected values and records each result. Load
 * shows the order named by the constructor's code and opens the camera and alarm ports. Frames
 * come from the camera port via DataReceived and BeginInvoke, or from a TCP socket polled on a
 * background thread that Invokes; on the UI thread both paths split a frame on ';', check the code
 * count and call check per code. check sets the status member, drives alarm and printer pause and
 * stores history and log rows for parsed codes; the caller then bumps x and adds code and status
 * to dt.
 */
using Newtonsoft.Json;
using Renci.SshNet;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Speech.Synthesis;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;
using CYVEZO.Forms.CHECK_HIS;
using static CYVEZO.Forms.UDI_SCDYForm;

namespace CYVEZO.Forms
{
    public class quanjian : UIForm
    {
        public string serialPortName;
        /// <summary>
        /// Code selects the print order that the load handler looks up by udi_udi_sc_code, so it
        /// must be set here before Load runs.
        /// </summary>
        public quanjian(string Code)
        {
            InitializeComponent();
            code = Code;
        }

        /// <summary>
        /// The print button only raises this event; any printing is done by whatever handler is
        /// attached from outside.
        /// </summary>
        public delegate void PrintEventHandler(object sender, EventArgs e);

        public event PrintEventHandler PrintRequested;

        /// <summary>
        /// Inside check and the network loop, local variables named code shadow this property and
        /// hold a DI or a scanned code, not the order code.
        /// </summary>
        private string code { get; set; }
        /// <summary>
        /// This holds the UDI and result rows that are exported to Excel. It only grows while the
        /// form is open.
        /// </summary>
        private DataTable dt = new DataTable();

        //是否加载警报
        bool isAlarm = true;

        /// <summary>
        /// Keys are read from and written to this in-memory copy, and reach the config file only
        /// when Save is called on it.
        /// </summary>
        System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

        /// <summary>
        /// CameraPort must exist as a key, because its Value is read before any try block. Every
        /// other setup step below catches its own failures, so the form still opens with some ports
        /// unusable.
        /// </summary>
        private void quanjian_Load(object sender, EventArgs e)
        {
            //初始化表格
            dt.Columns.Add("UDI", typeof(string));
            // addRows fills these two columns by position, UDI first and status second, so their
            // order must stay as it is.
            dt.Columns.Add("状态", typeof(string));

            //检测是否已设置端口
            if (config.AppSettings.Settings["CameraPort"].Value == "")
            {
                // Only an empty camera port gives a message. An empty AlarmLightPort with a camera
                // port set is not reported here; it makes the alarm setup below throw, which turns
                // isAlarm off.
                if (config.AppSettings.Settings["AlarmLightPort"].Value == "")
                {
                    UIMessageBox.Show("相机和报警灯端口未设置", true);
                }
                else
                {
                    UIMessageBox.Show("相机端口未设置", true);
                }
            }

            // Missing IP and port keys are added as empty values, so the connect handler can
            // assign them without a null check.
            if (config.AppSettings.Settings["txt_ip"] == null)
            {
                config.AppSettings.Settings.Add("txt_ip", "");
            }
            else
            {
                txt_ip.Text = System.Configuration.ConfigurationManager.AppSettings["txt_ip"].ToString();
            }

            if (config.AppSettings.Settings["txt_端口号"] == null)
            {
                config.AppSettings.Settings.Add("txt_端口号", "");
            }
            else
            {
                txt_端口号.Text = System.Configuration.ConfigurationManager.AppSettings["txt_端口号"].ToString();
            }

            // Full: Mono writes an unchanged appSettings section empty under Modified.
            config.Save(ConfigurationSaveMode.Full);
            // RefreshSection drops the cached appSettings so later
            // ConfigurationManager.AppSettings reads see what was just saved rather than the
            // values loaded at startup.
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");

            //加载打印单信息
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            // First returns null when no order matches, leaving every expected box blank. Then the
            // DI box is empty while the extracted DI is either null or 14 characters, so every
            // parsed read is marked 异常.
            udi_udi_sc udi_Udi_Sc = db.Queryable<udi_udi_sc>().Where(it => it.udi_udi_sc_code == code).First();
            if (udi_Udi_Sc != null)
            {
                uiTextBox_pre_udi_udi_sc_code.Text = udi_Udi_Sc.udi_udi_sc_code;
                uiTextBox_pre_udi_udi_sc_01.Text = udi_Udi_Sc.udi_udi_sc_01;
                // This produces yyMMdd so it can be compared as text with the six-digit dates in
                // the scan.
                uiTextBox_pre_udi_udi_sc_11.Text = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_11).ToString("yyMMdd");
                // For example, a stored date of 1 January 2024 is shown as 240101.
                uiTextBox_pre_udi_udi_sc_17.Text = Convert.ToDateTime(udi_Udi_Sc.udi_udi_sc_17).ToString("yyMMdd");
                uiTextBox_pre_udi_udi_sc_10.Text = udi_Udi_Sc.udi_udi_sc_10;
                // A null serial shows as blank; the box is for display only.
                uiTextBox_pre_udi_udi_sc_21.Text = udi_Udi_Sc.udi_udi_sc_21.HasValue ? udi_Udi_Sc.udi_udi_sc_21.Value.ToString() : string.Empty;
                //产品名称，查不到时视为包装材料
                var di = db.Queryable<udi_di>().Where(it => it.ZXXSDYCPBS == udi_Udi_Sc.udi_udi_sc_01).First();
                // When no DI record is found, the product is shown as packaging material.
                uiTextBox_pre_name.Text = di == null ? "包装材料" : di.CPMCTYMC;
            }

            // If the camera port fails to open, that failure is swallowed, and scanning then works
            // only through the network switch.
            try
            {
                // 从配置文件中读取串口配置
                cameraSerialPort2.PortName = config.AppSettings.Settings["CameraPort"].Value;
                // Convert.ToInt32 throws on a blank or non-numeric value, and the catch below
                // leaves the camera port closed.
                cameraSerialPort2.BaudRate = Convert.ToInt32(config.AppSettings.Settings["CameraBaudRate"].Value);
                cameraSerialPort2.DataBits = Convert.ToInt32(config.AppSettings.Settings["CameraDataBits"].Value);
                // The number is cast straight to the StopBits enum, so 1 means One, 2 Two and 3
                // OnePointFive.
                cameraSerialPort2.StopBits = (StopBits)Convert.ToInt32(config.AppSettings.Settings["CameraStopBits"].Value);
                //转换Parity枚举
                switch (config.AppSettings.Settings["CameraParity"].Value.ToLower())
                {
                    // Only odd, even and none are accepted, in any letter case. Mark, Space or a
                    // typo reach the default and throw before Open, so the port stays closed.
                    case "odd":
                        cameraSerialPort2.Parity = Parity.Odd;
                        break;
                    case "even":
                        cameraSerialPort2.Parity = Parity.Even;
                        break;
                    case "none":
                        cameraSerialPort2.Parity = Parity.None;
                        break;
                    default:
                        throw new ArgumentException("Invalid CameraParity value in the configuration file.");
                }
                // ReadTimeout affects only blocking reads; the receive path uses ReadExisting,
                // which returns whatever is already buffered.
                cameraSerialPort2.ReadTimeout = 100;//单位毫秒
                                                    //打开端口
                cameraSerialPort2.Open();
                // A return from here would also skip the alarm port setup and the printer port
                // list below.
                if (!cameraSerialPort2.IsOpen)
                {
                    MessageBox.Show("相机端口打开失败");
                    return;
                }


            }
            catch (Exception ex)
            {
            }


            // This block runs even when the camera setup failed, since that failure was caught
            // above.
            try
            {
                alarmSerialPort3.PortName = config.AppSettings.Settings["AlarmLightPort"].Value;
                alarmSerialPort3.BaudRate = Convert.ToInt32(config.AppSettings.Settings["AlarmLightBaudRate"].Value);
                alarmSerialPort3.DataBits = Convert.ToInt32(config.AppSettings.Settings["AlarmLightDataBits"].Value);
                alarmSerialPort3.StopBits = (StopBits)Convert.ToInt32(config.AppSettings.Settings["AlarmLightStopBits"].Value);
                // 转换Parity枚举
                switch (config.AppSettings.Settings["AlarmLightParity"].Value.ToLower())
                {
                    case "odd":
                        alarmSerialPort3.Parity = Parity.Odd;
                        break;
                    case "even":
                        alarmSerialPort3.Parity = Parity.Even;
                        break;
                    case "none":
                        alarmSerialPort3.Parity = Parity.None;
                        break;
                    default:
                        throw new ArgumentException("Invalid AlarmLightParity value in the configuration file.");
                }
                alarmSerialPort3.ReadTimeout = 100;//单位毫秒
                                                   //打开端口
                alarmSerialPort3.Open();
                // As with the camera, a return here would leave the printer port list unfilled.
                if (!alarmSerialPort3.IsOpen)
                {
                    MessageBox.Show("报警灯端口打开失败");
                    return;
                }
            }
            catch (Exception ex)
            {
                // When the alarm port failed, check neither opens nor writes to it, for no-read
                // and mismatched codes alike.
                isAlarm = false;
            }

            //初始化串口选择下拉框
            uiComboBox1.Items.Clear();
            // The combo is filled only here, with the ports present when the form loads.
            string[] dr = SerialPort.GetPortNames();
            foreach (var item in dr)
            {
                uiComboBox1.Items.Add(item);
            }
        }

        /// <summary>
        /// Turning the switch on opens the port chosen in the combo at fixed 9600 baud, 8 data
        /// bits, no parity and one stop bit. An empty choice makes the PortName setter throw into
        /// the catch.
        /// </summary>
        private void uiSwitch1_ValueChanged(object sender, bool value)
        {
            if (uiSwitch1.Active)
            {
                try
                {
                    //打印机端口设置
                    printSerialPort1.BaudRate = 9600;
                    printSerialPort1.DataBits = 8;
                    printSerialPort1.PortName = uiComboBox1.Text;
                    printSerialPort1.StopBits = StopBits.One;
                    printSerialPort1.Parity = Parity.None;
                    printSerialPort1.ReadTimeout = 100;//单位毫秒
                                                       //打开端口
                    printSerialPort1.Open();
                    if (!printSerialPort1.IsOpen)
                    {
                        MessageBox.Show("打印机端口打开失败");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("打印机端口打开失败" + ex.ToString());
                    printSerialPort1.Dispose();
                }
                // The chosen printer port is set in the config object only. It reaches the file on
                // the next Save call, which is the one in the network connect handler.
                config.AppSettings.Settings["ztcom"].Value = uiComboBox1.Text;
            }
            else
            {
                // Turning the switch off closes the printer port. After that, no pause command is
                // sent on a mismatch.
                printSerialPort1.Close();
            }
        }

        /// <summary>
        /// Reopens the alarm port if it is closed, sends the clear command and hides the button.
        /// The button's visibility is the form's record that an alarm is on, which the close
        /// handler checks.
        /// </summary>
        private void uiButton1_Click(object sender, EventArgs e)//消除警报
        {
            try
            {
                if (!alarmSerialPort3.IsOpen)
                {
                    alarmSerialPort3.Open();
                }
                //清空警报--报警灯--继电器1关闭
                string strCmd9 = @"FE 05 00 00 00 00 D9 C5";
                //转换为16进制
                byte[] command = new byte[strCmd9.Length / 3 + 1];
                // The hex pairs start at positions 0, 3, 6 and on to 21 of the 23-character text,
                // so i/3 gives byte indexes 0 to 7, and the array size 23/3+1 is 8. A pair that
                // fails to parse leaves a zero byte.
                for (int i = 0; i < strCmd9.Length;)
                {
                    try
                    {
                        command[i / 3] = Convert.ToByte(strCmd9.Substring(i, 2), 16);
                    }
                    catch { }
                    i = i + 3;
                }
                alarmSerialPort3.Write(command, 0, command.Length);
                uiButton1.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// DataReceived runs on a thread-pool thread. BeginInvoke posts the work to the UI thread
        /// without waiting, so several events can queue several calls; a later one finds nothing to
        /// read unless new bytes came in after the discard.
        /// </summary>
        private void scanSerialPort2_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

            //禁止跨线程操作  要调用this.btnA.Invoke()
            this.BeginInvoke(new EventHandler(CameraPort2_Receiving)); //通知SP_Receiving 进行消息的处理

        }

        /// <summary>
        /// Runs on the UI thread, so the 300 ms sleep below freezes the window while the camera
        /// finishes sending a frame.
        /// </summary>
        private void CameraPort2_Receiving(object sender, EventArgs e)
        {
            string incomingData = "";
            string strIncoming = "";

            // Zero bytes here means an earlier queued call has already drained this burst.
            if (cameraSerialPort2.BytesToRead > 0)
            {
                //延迟300ms
                Thread.Sleep(300);
                incomingData = cameraSerialPort2.ReadExisting().ToString();
                // Any bytes that arrive after the read are dropped rather than kept for the next
                // frame.
                cameraSerialPort2.DiscardInBuffer();
                // Whitespace and line breaks are stripped everywhere, even inside a code, before
                // splitting. For example, "X;NoRead\r\n" becomes the two entries "X" and "NoRead".
                incomingData = incomingData.Replace(" ", "").Replace("\n", "").Replace("\r", "");
                // 使用Split方法按分号分割字符串
                var s3 = incomingData.Split(';');

                List<string> codeList = new List<string>();
                foreach (var s in s3)
                {
                    // 去除空白行（包括空白字符）
                    if (s.Trim().Replace("\r", "").Replace("\n", "") == string.Empty) continue;
                    if (AnalysisUDI.HasScanPrefix(s))
                    {
                        // Only the text after the first colon is kept. For "A:123:x", that is
                        // "123:x". A colon that opens "://" (a link in AI 91) is part of the code.
                        codeList.Add(s.Split(new[] { ':' }, 2)[1]);
                    }
                    else
                    {
                        codeList.Add(s);
                    }
                }

                // When the count box is empty, any number of codes is accepted. On a mismatch, the
                // whole frame is rejected and nothing is checked or logged.
                if (uiTextBox2.Text != "" && codeList.Count != uiTextBox2.Text.ToInt())
                {
                    ShowErrorDialog("扫码数量与预设值不一致！");
                    return;
                }
                // This catch covers only the queuing; an error inside a task reaches the
                // OnlyOnFaulted continuation instead.
                try
                {
                    foreach (var strIncoming1 in codeList)
                    {
                        // Each code is queued on its own task and then marshalled back by Invoke,
                        // so checks run one at a time on the UI thread. Their order is not
                        // guaranteed to follow the order of the scan. A check that throws faults
                        // its task, and the continuation shows the error.
                        Task.Run(() =>
                        {
                            // Invoke holds the pool thread until the UI thread has run the whole
                            // block.
                            this.Invoke(new MethodInvoker(() =>
                            {
                                // The status member is written by check and read by addRows inside
                                // the same Invoke call, so each row gets its own result.
                                check(strIncoming1, isAlarm);
                                x++;
                                // The count box can be edited, but each code overwrites its text,
                                // and x is not reset while the form is open.
                                uiTextBox1.Text = x.ToString();
                                addRows(strIncoming1, status);
                            }));
                        }).ContinueWith(t => this.Invoke(new MethodInvoker(() => ShowErrorDialog("扫码处理失败：" + t.Exception.GetBaseException().Message))), TaskContinuationOptions.OnlyOnFaulted);
                    }

                }
                catch { }
            }
        }

        /// <summary>
        /// This counts all processed codes, whatever their result.
        /// </summary>
        int x = 0;
        /// <summary>
        /// status holds the result of the last check call and is read right after it.
        /// </summary>
        string status = null;//设置成员变量 考虑多线程问题

        /// <summary>
        /// Classifies one code as no-read, match or mismatch and stores the result in status; b is
        /// the caller's isAlarm. Only the parsed branch saves to the database, so a no-read adds a
        /// row to dt but writes no history or log row.
        /// </summary>
        private void check(string strIncoming, bool b)
        {
            string strIncoming1 = strIncoming;
            // strIncoming is the copy without separators, used for display, the history key and
            // the log. strIncoming1 keeps them for parsing.
            strIncoming = strIncoming.Replace("\x1d", "");
            // These three replies are the camera's no-read markers. Any other text is treated as a
            // code and parsed.
            if (strIncoming1 == "ERROR" | strIncoming1 == "NoRead" | strIncoming1 == "NG")
            {
                status = "未能读取条码";
                #region 显示
                uiRichTextBox1.AppendText("未能 读取条码_异常" + "\n\r");
                // Moving the caret to the end and scrolling keeps the newest line in view; Refresh
                // repaints at once because the UI thread stays busy with the scan.
                uiRichTextBox1.SelectionStart = this.uiRichTextBox1.Text.Length; //设置光标的位置到文本尾
                uiRichTextBox1.ScrollToCaret();//滚动到控件光标处
                uiRichTextBox1.Refresh(); //刷新tbScan内容
                #endregion
                // With b true the port was opened at load; this reopens it if it has been closed
                // since.
                if (b && !alarmSerialPort3.IsOpen)
                {
                    alarmSerialPort3.Open();
                }
                //报警灯--声光报警--继电器1打开
                string strCmd = @"FE 05 00 00 FF 00 98 35";
                //转换为16进制
                byte[] command = new byte[strCmd.Length / 3 + 1];
                // Same hex-text conversion as the clear button: 23 characters give 8 bytes.
                for (int i = 0; i < strCmd.Length;)
                {
                    try
                    {
                        command[i / 3] = Convert.ToByte(strCmd.Substring(i, 2), 16);
                    }
                    catch { }
                    i = i + 3;
                }
                // b gates the alarm open and write, here and in the mismatch branch below.
                if (b)
                {
                    alarmSerialPort3.Write(command, 0, command.Length);
                }
                // The clear button is shown even when b is false, so the operator still sees the
                // failed read.
                uiButton1.Visible = true;
                // The printer pause is sent only while the pause switch is on. The extra
                // raw-command pause is sent only when the 得实 box is ticked.
                if (uiSwitch1.Active)
                {
                    printSerialPort1.Write("~PP\r\n");
                    if (得实.Checked)
                    {
                        PausePrinterFeed();
                    }
                }
            }
            else
            {
                // The DI is always taken from characters 2 to 15, so a read must start with a
                // two-character prefix followed by 14 digits. A read shorter than 16 characters
                // has no DI and fails the check. For example,
                // "0106912345678901112401011725010110ABC" gives the DI "06912345678901".
                string code = strIncoming1.Length < 16 ? null : strIncoming1.Substring(2, 14);//提取产品标识码DI
                string productionDate = "";//提取生产日期
                string expirationDate = ""; //提取失效日期
                string productionBatch = "";//提取生产批次
                string serialNumber = "";//提取序列号
                //去掉前16位
                strIncoming1 = strIncoming1.Substring(Math.Min(16, strIncoming1.Length));
                // The scanned fields are only recognised in this fixed order: 11 (production
                // date), 17 (expiry date), 10 (batch), then 21 (serial). Each one consumes its
                // prefix and value before the next test, so a field out of this order is never
                // parsed. With the example above, 11 gives "240101", 17 gives "250101" and 10
                // gives "ABC".
                if (strIncoming1.Length > 1 && strIncoming1.Substring(0, 2) == "11")
                {
                    // Dates are a fixed six characters in yyMMdd form, which is why the expected
                    // values are formatted as "yyMMdd" when the form loads. A date cut short by
                    // the end of the read is kept as it is and so fails the comparison.
                    productionDate = strIncoming1.Substring(2, Math.Min(6, strIncoming1.Length - 2));
                    // Skips the two-character prefix and six date characters; Math.Min keeps
                    // Substring in range when the read ends early. With "1124010117250101" the
                    // first eight characters go and "17250101" remains.
                    strIncoming1 = strIncoming1.Substring(Math.Min(8, strIncoming1.Length));
                }

                if (strIncoming1.Length > 1 && strIncoming1.Substring(0, 2) == "17")
                {
                    expirationDate = strIncoming1.Substring(2, Math.Min(6, strIncoming1.Length - 2));
                    strIncoming1 = strIncoming1.Substring(Math.Min(8, strIncoming1.Length));
                }

                if (strIncoming1.Length > 1 && strIncoming1.Substring(0, 2) == "10")
                {
                    // The batch has variable length and ends at the group separator \x1d, or at
                    // the end of the read if there is none. This is why strIncoming1 keeps the
                    // separators that strIncoming has dropped.
                    var s = strIncoming1.Split('\x1d');
                    // s[0] still begins with the 10 prefix, so dropping two characters leaves the
                    // batch. For "10ABC\x1d21X", s[0] is "10ABC" and the batch is "ABC".
                    productionBatch = s[0].Substring(2, s[0].Length - 2);
                    // The separator is removed only after the batch is cut off, so the 21 test
                    // sees the serial prefix at position 0.
                    strIncoming1 = strIncoming1.Substring(s[0].Length).Replace("\x1d", "");
                }
                if (strIncoming1.Length > 1 && strIncoming1.Substring(0, 2) == "21")
                {
                    // With the remainder "21X", the serial is "X", running to the end of the read.
                    serialNumber = strIncoming1.Substring(2, strIncoming1.Length - 2);
                }
                // A field that is missing from the read counts as a match. Only the DI is
                // required. The serial number is parsed but never compared.
                if (uiTextBox_pre_udi_udi_sc_01.Text == code && (uiTextBox_pre_udi_udi_sc_11.Text == productionDate || productionDate.Length == 0) && (uiTextBox_pre_udi_udi_sc_17.Text == expirationDate || expirationDate.Length == 0) && (uiTextBox_pre_udi_udi_sc_10.Text == productionBatch || productionBatch.Length == 0))
                {
                    status = "正常";
                    #region 显示

                    uiRichTextBox1.AppendText(strIncoming + "_正常" + "\n\r");
                    uiRichTextBox1.SelectionStart = this.uiRichTextBox1.Text.Length; //设置光标的位置到文本尾
                    uiRichTextBox1.ScrollToCaret();//滚动到控件光标处
                    uiRichTextBox1.Refresh(); //刷新tbScan内容                                           
                    string name = config.AppSettings.Settings["UserName"].Value;
                    #endregion
                }
                else
                {
                    status = "异常";
                    #region 显示
                    uiRichTextBox1.AppendText(strIncoming + "_异常" + "\n\r");
                    uiRichTextBox1.SelectionStart = this.uiRichTextBox1.Text.Length; //设置光标的位置到文本尾
                    uiRichTextBox1.ScrollToCaret();//滚动到控件光标处
                    uiRichTextBox1.Refresh(); //刷新tbScan内容
                    #endregion
                    if (b && !alarmSerialPort3.IsOpen)
                    {
                        alarmSerialPort3.Open();
                    }
                    //报警灯--声光报警--继电器1打开
                    string strCmd = @"FE 05 00 00 FF 00 98 35";
                    //转换为16进制
                    byte[] command = new byte[strCmd.Length / 3 + 1];
                    for (int i = 0; i < strCmd.Length;)
                    {
                        try
                        {
                            command[i / 3] = Convert.ToByte(strCmd.Substring(i, 2), 16);
                        }
                        catch { }
                        i = i + 3;
                    }
                    if (b)
                    {
                        alarmSerialPort3.Write(command, 0, command.Length);
                    }
                    uiButton1.Visible = true;
                    if (uiSwitch1.Active)
                    {
                        printSerialPort1.Write("~PP\r\n");
                        if (得实.Checked)
                        {
                            PausePrinterFeed();
                        }
                    }
                }
                #region 数据保存
                // A fresh client is built for each code; IsAutoCloseConnection closes the
                // connection after each command.
                SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });
                //获取该UDI已有的最大检查序号
                int seq = db.Queryable<UDI_SC_CHECK_HIS>().Where(it => it.udi == strIncoming).Max(it => it.seq);

                // seq numbers the checks of one UDI: if rows with seq 1 and 2 exist, Max gives 2
                // and this row gets 3. The key is the copy with group separators removed.
                db.Insertable(new UDI_SC_CHECK_HIS
                {
                    udi = strIncoming,
                    seq = seq + 1,
                    sc_code = uiTextBox_pre_udi_udi_sc_code.Text,
                    check_type = "全检",
                    result = status,
                    create_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                    create_time = DateTime.Now
                }).ExecuteCommand();

                // The log detail is the scanned UDI with "UDI" in front.
                string random = "UDI" + strIncoming;
                string disk_id = AttributeModule.getDiskId();
                // page_name takes the form caption, set to 全检扫描 in InitializeComponent.
                db.Insertable(new udi_log
                {
                    op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                    op_time = DateTime.Now,
                    page_name = this.Text,
                    disk_id = disk_id,
                    detail = random
                }).ExecuteCommand();
                #endregion
            }
        }

        /// <summary>
        /// The alarm is cleared first and the ports are closed last, so the clear command can still
        /// be written; the network is dropped before the ports so no more frames reach check.
        /// </summary>
        private void quanjian_FormClosed(object sender, FormClosedEventArgs e)
        {
            //关闭报警
            if (uiButton1.Visible)
            {
                // An alarm that is still on is cleared when the form closes, by reusing the clear
                // button's handler.
                uiButton1_Click(null, null);
            }

            //关闭网络
            if (isNetworkConnected)
            {
                // The handler ignores sender and e, so null arguments are enough.
                but_网口连接_Click(null, null);
            }

            //关闭串口
            printSerialPort1.Close();
            cameraSerialPort2.Close();
            alarmSerialPort3.Close();
        }

        /// <summary>
        /// 向表格中添加数据
        /// </summary>
        /// <param name="udi"></param>
        /// <param name="status"></param>
        private void addRows(string udi, string status)
        {
            // Values go in by position: udi to the UDI column and status to 状态.
            dt.Rows.Add(udi, status);
        }


        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            // With no handler attached, clicking print does nothing.
            PrintRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Starts a new Excel instance through COM interop, so Excel must be installed on the
        /// machine. The export is a snapshot of dt at the moment of the click.
        /// </summary>
        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            //导出excel
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();

            #region OAP
            excel.SheetsInNewWorkbook = 1;//新建一个Excel默认3个sheet页面,则1代表1个sheet.打开是名为sheet1的表格,修改下面sheet的值可改变
            excel.Workbooks.Add(Type.Missing);//此句代码与上句搭配
            // Excel collections are 1-based, so index 1 is the workbook's only sheet.
            Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveWorkbook.Worksheets[1];//创建名称为worksheet的工作表
            worksheet.Name = "信息表";
            //写入数据
            for (int i = 0; i < dt.Columns.Count; i++)//遍历Datagridview数据列数
            {
                for (int j = 0; j < dt.Columns.Count; j++) //遍历Datagridview列名                                                
                {
                    // Row 1 holds the column names UDI and 状态.
                    worksheet.Cells[1, j + 1] = (dt.Columns[j].ColumnName).ToString();
                }
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Row i of dt goes to Excel row i+2, below the header; the first scan lands in row
                // 2, UDI in column 1 and status in column 2.
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // The leading apostrophe makes Excel keep each value as text, so long numeric
                    // codes keep their digits and leading zeros.
                    worksheet.Cells[i + 2, j + 1] = @"'" + dt.Rows[i][j].ToString();
                }
            }
            // The workbook is shown to the user unsaved. Saving is left to Excel.
            excel.Visible = true;//Excel可见

            #endregion
        }

        /// <summary>
        /// Switches the input source. On shows the IP and port controls and closes the camera port;
        /// off hides them, drops any connection and reopens the camera port.
        /// </summary>
        private void 开启网口_ValueChanged(object sender, bool value)
        {
            if (开启网口.Active)
            {
                IP地址.Visible = true;
                txt_ip.Visible = true;
                端口号.Visible = true;
                txt_端口号.Visible = true;
                but_网口连接.Visible = true;
                // The camera serial port is closed so that only one input source feeds check.
                if (cameraSerialPort2.IsOpen)
                    cameraSerialPort2.Close();
            }
            else
            {
                IP地址.Visible = false;
                txt_ip.Visible = false;
                端口号.Visible = false;
                txt_端口号.Visible = false;
                but_网口连接.Visible = false;

                // The connection is dropped before the camera port reopens, so the two sources
                // never feed check at once.
                if (isNetworkConnected)
                    but_网口连接_Click(null, null);

                // Turning the network switch off always reopens the camera serial port. A failed
                // Open leaves it closed and is reported below.
                try { cameraSerialPort2.Open(); } catch { }
                if (!cameraSerialPort2.IsOpen)
                {
                    MessageBox.Show("相机端口打开失败");
                }
            }
        }

        /// <summary>
        /// Works as a toggle on isNetworkConnected. The button text shows the next action: 断开 while
        /// connected, 连接 while not.
        /// </summary>
        private void but_网口连接_Click(object sender, EventArgs e)
        {
            if (isNetworkConnected)
            {
                try
                {
                    // The receive thread is aborted before the stream and client are closed. Any
                    // error during teardown is ignored so that the flag and text are always reset.
                    receiveThread?.Abort();
                    networkStream?.Close();
                    tcpClient?.Close();
                }
                catch { }
                isNetworkConnected = false;
                but_网口连接.Text = "连接";
            }
            else
            {
                // The IP text is not checked here; a bad address or an out-of-range port makes
                // Connect throw into the catch below.
                string ip = txt_ip.Text.Trim();
                if (!int.TryParse(txt_端口号.Text.Trim(), out int port))
                {
                    MessageBox.Show("请输入正确的端口号");
                    return;
                }

                // These keys exist because the load handler adds them when they are missing.
                config.AppSettings.Settings["txt_ip"].Value = txt_ip.Text;
                config.AppSettings.Settings["txt_端口号"].Value = txt_端口号.Text;
                config.Save(ConfigurationSaveMode.Modified);
                System.Configuration.ConfigurationManager.RefreshSection("appSettings");

                try
                {
                    // Connect runs on the UI thread and blocks the window until it succeeds or
                    // fails.
                    tcpClient = new System.Net.Sockets.TcpClient();
                    tcpClient.Connect(ip, port);
                    networkStream = tcpClient.GetStream();
                    // The flag is set before the thread starts, because the receive loop exits at
                    // once while it is false.
                    isNetworkConnected = true;
                    but_网口连接.Text = "断开";
                    receiveThread = new Thread(NetworkReceiveProc);
                    // A background thread does not keep the process running once the forms have
                    // closed.
                    receiveThread.IsBackground = true;
                    receiveThread.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("网口连接失败：" + ex.Message);
                    isNetworkConnected = false;
                    but_网口连接.Text = "连接";
                }
            }
        }

        /// <summary>
        /// 暂停出纸
        /// </summary>
        private void PausePrinterFeed()
        {
            // The pause bytes go to the system default printer, not to the serial printer port.
            string printerName = new System.Drawing.Printing.PrinterSettings().PrinterName;  // 默认打印机名称
            // 暂停指令字节序列
            byte[] command = new byte[11];
            // The 11 bytes are sent unchanged as one RAW print job.
            command[0] = 0x1A;
            command[1] = 0x0D;
            command[2] = 0x01;
            command[3] = 0x00;
            command[4] = 0x1A;
            command[5] = 0x00;
            command[6] = 0x00;
            command[7] = 0x00;
            command[8] = 0x19;
            command[9] = 0x00;
            command[10] = 0x01;
            // The handle stays zero unless OpenPrinter succeeds, which is what the finally block
            // checks.
            IntPtr hPrinter = IntPtr.Zero;
            try
            {
                // 打开打印机
                if (OpenPrinter(printerName, out hPrinter, IntPtr.Zero) && hPrinter != IntPtr.Zero)
                {
                    DOCINFOA di;
                    di = new DOCINFOA();
                    di.pDocName = "Pause Command";
                    // RAW sends the bytes past the printer driver unchanged.
                    di.pDatatype = "RAW";
                    // 开始打印作业
                    if (StartDocPrinter(hPrinter, 1, ref di))
                    {
                        int bytesWritten;
                        // 发送字节序列
                        if (WritePrinter(hPrinter, command, command.Length, out bytesWritten))
                        {
                            uiRichTextBox1.AppendText("暂停指令发送成功" + "_暂停" + "\n\r");
                        }
                        // The job opened by StartDocPrinter is ended whether or not the write
                        // succeeded; a failed write adds no line to the log box.
                        EndDocPrinter(hPrinter);
                    }
                }
                else
                {
                    // Reached only when OpenPrinter fails; a failed StartDocPrinter is not
                    // reported.
                    uiRichTextBox1.AppendText("无法打开打印机_异常" + "\n\r");
                }
            }
            catch (Exception ex)
            {
                uiRichTextBox1.AppendText("发送失败: " + ex.Message + "\n\r");
            }
            finally
            {
                // The handle is closed even when writing fails.
                if (hPrinter != IntPtr.Zero)
                    ClosePrinter(hPrinter);
            }
        }

        #region 网口

        //网口连接
        bool isNetworkConnected = false;
        /// <summary>
        /// The connect handler creates these and the receive thread reads them.
        /// </summary>
        System.Net.Sockets.TcpClient tcpClient;
        System.Net.Sockets.NetworkStream networkStream;
        Thread receiveThread;

        /// <summary>
        /// 网口数据接收线程
        /// </summary>
        private void NetworkReceiveProc()
        {
            // One 4096-byte buffer is reused for every read in this loop.
            byte[] rxBuf = new byte[4096];
            // The loop ends when the flag is cleared by the connect button or when the socket
            // drops.
            while (isNetworkConnected && tcpClient != null && tcpClient.Connected)
            {
                try
                {
                    // DataAvailable does not block; when nothing is waiting the loop sleeps 50 ms
                    // and polls again.
                    if (networkStream.DataAvailable)
                    {
                        // As on the serial path, this short wait lets a whole frame gather before
                        // draining.
                        Thread.Sleep(300);
                        using (var ms = new System.IO.MemoryStream())
                        {
                            // Draining continues while bytes are still waiting. A frame that
                            // arrives in two bursts more than 300 ms apart is split into two
                            // frames.
                            while (networkStream.DataAvailable)
                            {
                                // Each Read returns at most 4096 bytes, so a larger frame takes
                                // several turns of this loop, all appended to ms.
                                int n = networkStream.Read(rxBuf, 0, rxBuf.Length);
                                if (n > 0) ms.Write(rxBuf, 0, n);
                            }
                            var data = ms.ToArray();
                            {
                                // An empty drain is skipped and the loop polls again.
                                if (data.Length == 0)
                                {
                                    continue;
                                }
                                // Bytes are decoded as ASCII, so any byte above 127 becomes '?'.
                                string strIncoming = System.Text.Encoding.ASCII.GetString(data);
                                strIncoming = strIncoming.Replace(" ", "").Replace("\n", "").Replace("\r", "");
                                // Invoke blocks this thread until the frame has been processed, so
                                // network frames are checked in arrival order and in sequence.
                                // This differs from the serial path.
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    // 使用Split方法按分号分割字符串
                                    var arr = strIncoming.Split(';');
                                    List<string> codeList = new List<string>();
                                    foreach (var s in arr)
                                    {
                                        // 去除空白行（包括空白字符）
                                        if (string.IsNullOrWhiteSpace(s)) continue;
                                        if (AnalysisUDI.HasScanPrefix(s))
                                            codeList.Add(s.Split(new[] { ':' }, 2)[1]);
                                        else
                                            codeList.Add(s);
                                    }
                                    // Unlike the serial path, a non-numeric count box makes
                                    // Convert.ToInt32 throw; Invoke rethrows it on this thread,
                                    // and the catch below reports it and closes the connection.
                                    if (!string.IsNullOrEmpty(uiTextBox2.Text) && codeList.Count != Convert.ToInt32(uiTextBox2.Text))
                                    {
                                        ShowErrorDialog("扫码数量与预设值不一致！");
                                        return;
                                    }
                                    foreach (var code in codeList)
                                    {
                                        check(code, isAlarm);
                                        x++;
                                        uiTextBox1.Text = x.ToString();
                                        addRows(code, status);
                                    }
                                }));
                            }
                        }
                    }
                    else
                    {
                        Thread.Sleep(50);
                    }
                }
                catch (Exception ex) when (!(ex is ThreadAbortException))
                {
                    // On a receive error, the connection is shut through the button handler and
                    // the thread exits. Reconnecting needs another click. 断开 and a closed window abort it.
                    if (IsHandleCreated) this.Invoke(new MethodInvoker(() =>
                    {
                        MessageBox.Show("网口接收错误：" + ex.Message);
                        if (isNetworkConnected)
                            but_网口连接_Click(null, null);
                    }));
                    break;
                }
            }
        }

        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the three SerialPorts created with it in InitializeComponent, so
            // disposing the form disposes them too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UIPanel uiPanel3;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UITextBox uiTextBox_pre_udi_udi_sc_code;
        private Sunny.UI.UITextBox uiTextBox_pre_name;
        private Sunny.UI.UILabel uiLabel17;
        private Sunny.UI.UITextBox uiTextBox_pre_udi_udi_sc_01;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox uiTextBox_pre_udi_udi_sc_11;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UITextBox uiTextBox_pre_udi_udi_sc_17;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UITextBox uiTextBox_pre_udi_udi_sc_10;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UITextBox uiTextBox_pre_udi_udi_sc_21;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UILabel uiLabel6;
        /// <summary>
        /// Opened by uiSwitch1 and used only to send ~PP on a no-read or mismatch.
        /// </summary>
        private System.IO.Ports.SerialPort printSerialPort1;
        /// <summary>
        /// Opened at load from the Camera settings; its DataReceived event starts the serial scan
        /// path.
        /// </summary>
        private System.IO.Ports.SerialPort cameraSerialPort2;
        /// <summary>
        /// Shown when an alarm is raised and hidden when it is cleared; the close handler reads its
        /// visibility.
        /// </summary>
        private Sunny.UI.UIButton uiButton1;
        private Sunny.UI.UIComboBox uiComboBox1;
        private Sunny.UI.UISwitch uiSwitch1;
        /// <summary>
        /// Opened at load from the AlarmLight settings; if that fails, isAlarm is false and check
        /// does not write to it.
        /// </summary>
        private System.IO.Ports.SerialPort alarmSerialPort3;
        private Sunny.UI.UILabel 已打印;
        /// <summary>
        /// Shows the running count x.
        /// </summary>
        private Sunny.UI.UITextBox uiTextBox1;
        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UISymbolButton uiSymbolButton2;
        private Sunny.UI.UIRichTextBox uiRichTextBox1;
        /// <summary>
        /// Expected number of codes per frame; when blank, no count check is made.
        /// </summary>
        private Sunny.UI.UITextBox uiTextBox2;
        private Sunny.UI.UISwitch 开启网口;
        private Sunny.UI.UITextBox txt_ip;
        private Sunny.UI.UITextBox txt_端口号;
        private Sunny.UI.UILabel IP地址;
        private Sunny.UI.UILabel 端口号;
        private Sunny.UI.UIButton but_网口连接;
        /// <summary>
        /// Read directly by check; it has no handler of its own.
        /// </summary>
        private Sunny.UI.UICheckBox 得实;

        /// <summary>
        /// Apart from layout, this wires the behaviour: DataReceived on the camera port,
        /// ValueChanged on both switches, Click on the buttons, and the Load and FormClosed
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.uiRichTextBox1 = new Sunny.UI.UIRichTextBox();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.uiTextBox_pre_udi_udi_sc_code = new Sunny.UI.UITextBox();
            this.uiTextBox_pre_name = new Sunny.UI.UITextBox();
            this.uiLabel17 = new Sunny.UI.UILabel();
            this.uiTextBox_pre_udi_udi_sc_21 = new Sunny.UI.UITextBox();
            this.uiTextBox_pre_udi_udi_sc_01 = new Sunny.UI.UITextBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.uiTextBox_pre_udi_udi_sc_11 = new Sunny.UI.UITextBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiTextBox_pre_udi_udi_sc_17 = new Sunny.UI.UITextBox();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.uiTextBox_pre_udi_udi_sc_10 = new Sunny.UI.UITextBox();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.uiButton1 = new Sunny.UI.UIButton();
            this.printSerialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.cameraSerialPort2 = new System.IO.Ports.SerialPort(this.components);
            this.uiComboBox1 = new Sunny.UI.UIComboBox();
            this.uiSwitch1 = new Sunny.UI.UISwitch();
            this.alarmSerialPort3 = new System.IO.Ports.SerialPort(this.components);
            this.已打印 = new Sunny.UI.UILabel();
            this.uiTextBox1 = new Sunny.UI.UITextBox();
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            this.uiTextBox2 = new Sunny.UI.UITextBox();
            this.开启网口 = new Sunny.UI.UISwitch();
            this.txt_ip = new Sunny.UI.UITextBox();
            this.txt_端口号 = new Sunny.UI.UITextBox();
            this.IP地址 = new Sunny.UI.UILabel();
            this.端口号 = new Sunny.UI.UILabel();
            this.but_网口连接 = new Sunny.UI.UIButton();
            this.得实 = new Sunny.UI.UICheckBox();
            this.uiPanel3.SuspendLayout();
            this.uiPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPanel3
            // 
            this.uiPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel3.Controls.Add(this.uiRichTextBox1);
            this.uiPanel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel3.Location = new System.Drawing.Point(328, 90);
            this.uiPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(1340, 501);
            this.uiPanel3.TabIndex = 81;
            this.uiPanel3.Text = "UDI码扫描采集数据";
            this.uiPanel3.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // uiRichTextBox1
            // 
            this.uiRichTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiRichTextBox1.FillColor = System.Drawing.Color.White;
            this.uiRichTextBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiRichTextBox1.Location = new System.Drawing.Point(4, 26);
            this.uiRichTextBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiRichTextBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiRichTextBox1.Name = "uiRichTextBox1";
            this.uiRichTextBox1.Padding = new System.Windows.Forms.Padding(2);
            this.uiRichTextBox1.ShowText = false;
            this.uiRichTextBox1.Size = new System.Drawing.Size(1332, 470);
            this.uiRichTextBox1.TabIndex = 0;
            this.uiRichTextBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiPanel1
            // 
            this.uiPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.uiPanel1.Controls.Add(this.uiTextBox_pre_udi_udi_sc_code);
            this.uiPanel1.Controls.Add(this.uiTextBox_pre_name);
            this.uiPanel1.Controls.Add(this.uiLabel17);
            this.uiPanel1.Controls.Add(this.uiTextBox_pre_udi_udi_sc_21);
            this.uiPanel1.Controls.Add(this.uiTextBox_pre_udi_udi_sc_01);
            this.uiPanel1.Controls.Add(this.uiLabel1);
            this.uiPanel1.Controls.Add(this.uiTextBox_pre_udi_udi_sc_11);
            this.uiPanel1.Controls.Add(this.uiLabel2);
            this.uiPanel1.Controls.Add(this.uiTextBox_pre_udi_udi_sc_17);
            this.uiPanel1.Controls.Add(this.uiLabel3);
            this.uiPanel1.Controls.Add(this.uiTextBox_pre_udi_udi_sc_10);
            this.uiPanel1.Controls.Add(this.uiLabel4);
            this.uiPanel1.Controls.Add(this.uiLabel5);
            this.uiPanel1.Controls.Add(this.uiLabel6);
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(4, 90);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(316, 501);
            this.uiPanel1.TabIndex = 80;
            this.uiPanel1.Text = "UDI原始数据";
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // uiTextBox_pre_udi_udi_sc_code
            // 
            this.uiTextBox_pre_udi_udi_sc_code.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_pre_udi_udi_sc_code.Enabled = false;
            this.uiTextBox_pre_udi_udi_sc_code.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_pre_udi_udi_sc_code.Location = new System.Drawing.Point(87, 26);
            this.uiTextBox_pre_udi_udi_sc_code.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_pre_udi_udi_sc_code.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_pre_udi_udi_sc_code.Name = "uiTextBox_pre_udi_udi_sc_code";
            this.uiTextBox_pre_udi_udi_sc_code.ShowText = false;
            this.uiTextBox_pre_udi_udi_sc_code.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_pre_udi_udi_sc_code.TabIndex = 64;
            this.uiTextBox_pre_udi_udi_sc_code.TagString = "";
            this.uiTextBox_pre_udi_udi_sc_code.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_pre_udi_udi_sc_code.Watermark = "";
            // 
            // uiTextBox_pre_name
            // 
            this.uiTextBox_pre_name.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_pre_name.Enabled = false;
            this.uiTextBox_pre_name.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_pre_name.Location = new System.Drawing.Point(87, 67);
            this.uiTextBox_pre_name.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_pre_name.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_pre_name.Name = "uiTextBox_pre_name";
            this.uiTextBox_pre_name.ShowText = false;
            this.uiTextBox_pre_name.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_pre_name.TabIndex = 65;
            this.uiTextBox_pre_name.TagString = "";
            this.uiTextBox_pre_name.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_pre_name.Watermark = "";
            // 
            // uiLabel17
            // 
            this.uiLabel17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel17.Location = new System.Drawing.Point(8, 26);
            this.uiLabel17.Name = "uiLabel17";
            this.uiLabel17.Size = new System.Drawing.Size(77, 29);
            this.uiLabel17.TabIndex = 65;
            this.uiLabel17.Text = "打印单号";
            this.uiLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_pre_udi_udi_sc_21
            // 
            this.uiTextBox_pre_udi_udi_sc_21.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_pre_udi_udi_sc_21.Enabled = false;
            this.uiTextBox_pre_udi_udi_sc_21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_pre_udi_udi_sc_21.Location = new System.Drawing.Point(87, 272);
            this.uiTextBox_pre_udi_udi_sc_21.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_pre_udi_udi_sc_21.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_pre_udi_udi_sc_21.Name = "uiTextBox_pre_udi_udi_sc_21";
            this.uiTextBox_pre_udi_udi_sc_21.ShowText = false;
            this.uiTextBox_pre_udi_udi_sc_21.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_pre_udi_udi_sc_21.TabIndex = 65;
            this.uiTextBox_pre_udi_udi_sc_21.TagString = "";
            this.uiTextBox_pre_udi_udi_sc_21.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_pre_udi_udi_sc_21.Watermark = "";
            // 
            // uiTextBox_pre_udi_udi_sc_01
            // 
            this.uiTextBox_pre_udi_udi_sc_01.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_pre_udi_udi_sc_01.Enabled = false;
            this.uiTextBox_pre_udi_udi_sc_01.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_pre_udi_udi_sc_01.Location = new System.Drawing.Point(87, 108);
            this.uiTextBox_pre_udi_udi_sc_01.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_pre_udi_udi_sc_01.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_pre_udi_udi_sc_01.Name = "uiTextBox_pre_udi_udi_sc_01";
            this.uiTextBox_pre_udi_udi_sc_01.ShowText = false;
            this.uiTextBox_pre_udi_udi_sc_01.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_pre_udi_udi_sc_01.TabIndex = 77;
            this.uiTextBox_pre_udi_udi_sc_01.TagString = "";
            this.uiTextBox_pre_udi_udi_sc_01.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_pre_udi_udi_sc_01.Watermark = "";
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new System.Drawing.Point(8, 67);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(77, 29);
            this.uiLabel1.TabIndex = 66;
            this.uiLabel1.Text = "产品名称";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_pre_udi_udi_sc_11
            // 
            this.uiTextBox_pre_udi_udi_sc_11.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_pre_udi_udi_sc_11.Enabled = false;
            this.uiTextBox_pre_udi_udi_sc_11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_pre_udi_udi_sc_11.Location = new System.Drawing.Point(87, 149);
            this.uiTextBox_pre_udi_udi_sc_11.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_pre_udi_udi_sc_11.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_pre_udi_udi_sc_11.Name = "uiTextBox_pre_udi_udi_sc_11";
            this.uiTextBox_pre_udi_udi_sc_11.ShowText = false;
            this.uiTextBox_pre_udi_udi_sc_11.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_pre_udi_udi_sc_11.TabIndex = 65;
            this.uiTextBox_pre_udi_udi_sc_11.TagString = "";
            this.uiTextBox_pre_udi_udi_sc_11.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_pre_udi_udi_sc_11.Watermark = "";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.Location = new System.Drawing.Point(8, 108);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(77, 29);
            this.uiLabel2.TabIndex = 68;
            this.uiLabel2.Text = "产品DI";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_pre_udi_udi_sc_17
            // 
            this.uiTextBox_pre_udi_udi_sc_17.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_pre_udi_udi_sc_17.Enabled = false;
            this.uiTextBox_pre_udi_udi_sc_17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_pre_udi_udi_sc_17.Location = new System.Drawing.Point(87, 190);
            this.uiTextBox_pre_udi_udi_sc_17.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_pre_udi_udi_sc_17.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_pre_udi_udi_sc_17.Name = "uiTextBox_pre_udi_udi_sc_17";
            this.uiTextBox_pre_udi_udi_sc_17.ShowText = false;
            this.uiTextBox_pre_udi_udi_sc_17.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_pre_udi_udi_sc_17.TabIndex = 65;
            this.uiTextBox_pre_udi_udi_sc_17.TagString = "";
            this.uiTextBox_pre_udi_udi_sc_17.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_pre_udi_udi_sc_17.Watermark = "";
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel3.Location = new System.Drawing.Point(8, 149);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(77, 29);
            this.uiLabel3.TabIndex = 70;
            this.uiLabel3.Text = "生产日期";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox_pre_udi_udi_sc_10
            // 
            this.uiTextBox_pre_udi_udi_sc_10.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox_pre_udi_udi_sc_10.Enabled = false;
            this.uiTextBox_pre_udi_udi_sc_10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox_pre_udi_udi_sc_10.Location = new System.Drawing.Point(87, 231);
            this.uiTextBox_pre_udi_udi_sc_10.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox_pre_udi_udi_sc_10.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox_pre_udi_udi_sc_10.Name = "uiTextBox_pre_udi_udi_sc_10";
            this.uiTextBox_pre_udi_udi_sc_10.ShowText = false;
            this.uiTextBox_pre_udi_udi_sc_10.Size = new System.Drawing.Size(221, 29);
            this.uiTextBox_pre_udi_udi_sc_10.TabIndex = 65;
            this.uiTextBox_pre_udi_udi_sc_10.TagString = "";
            this.uiTextBox_pre_udi_udi_sc_10.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox_pre_udi_udi_sc_10.Watermark = "";
            // 
            // uiLabel4
            // 
            this.uiLabel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel4.Location = new System.Drawing.Point(8, 190);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(77, 29);
            this.uiLabel4.TabIndex = 72;
            this.uiLabel4.Text = "失效日期";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel5
            // 
            this.uiLabel5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel5.Location = new System.Drawing.Point(8, 231);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(77, 29);
            this.uiLabel5.TabIndex = 74;
            this.uiLabel5.Text = "生产批次";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel6
            // 
            this.uiLabel6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel6.Location = new System.Drawing.Point(8, 272);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(77, 29);
            this.uiLabel6.TabIndex = 76;
            this.uiLabel6.Text = "序列号";
            this.uiLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiButton1
            // 
            this.uiButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton1.Location = new System.Drawing.Point(674, 49);
            this.uiButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.Size = new System.Drawing.Size(100, 35);
            this.uiButton1.TabIndex = 79;
            this.uiButton1.Text = "消除警报";
            this.uiButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton1.Visible = false;
            this.uiButton1.Click += new System.EventHandler(this.uiButton1_Click);
            // 
            // cameraSerialPort2
            // 
            this.cameraSerialPort2.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.scanSerialPort2_DataReceived);
            // 
            // uiComboBox1
            // 
            this.uiComboBox1.DataSource = null;
            this.uiComboBox1.FillColor = System.Drawing.Color.White;
            this.uiComboBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiComboBox1.Location = new System.Drawing.Point(328, 52);
            this.uiComboBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiComboBox1.MinimumSize = new System.Drawing.Size(63, 0);
            this.uiComboBox1.Name = "uiComboBox1";
            this.uiComboBox1.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.uiComboBox1.Size = new System.Drawing.Size(161, 28);
            this.uiComboBox1.TabIndex = 104;
            this.uiComboBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiComboBox1.Watermark = "";
            // 
            // uiSwitch1
            // 
            this.uiSwitch1.ActiveText = "开启打印暂停";
            this.uiSwitch1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSwitch1.InActiveText = "关闭打印暂停";
            this.uiSwitch1.Location = new System.Drawing.Point(505, 52);
            this.uiSwitch1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSwitch1.Name = "uiSwitch1";
            this.uiSwitch1.Size = new System.Drawing.Size(147, 29);
            this.uiSwitch1.TabIndex = 103;
            this.uiSwitch1.Text = "uiSwitch2";
            this.uiSwitch1.ValueChanged += new Sunny.UI.UISwitch.OnValueChanged(this.uiSwitch1_ValueChanged);
            // 
            // 已打印
            // 
            this.已打印.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.已打印.Location = new System.Drawing.Point(175, 54);
            this.已打印.Name = "已打印";
            this.已打印.Size = new System.Drawing.Size(74, 23);
            this.已打印.TabIndex = 106;
            this.已打印.Text = "已打印：";
            this.已打印.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox1.Location = new System.Drawing.Point(237, 52);
            this.uiTextBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox1.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.ShowText = false;
            this.uiTextBox1.Size = new System.Drawing.Size(83, 28);
            this.uiTextBox1.TabIndex = 107;
            this.uiTextBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox1.Watermark = "";
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Location = new System.Drawing.Point(4, 45);
            this.uiSymbolButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(80, 35);
            this.uiSymbolButton1.Symbol = 261892;
            this.uiSymbolButton1.TabIndex = 108;
            this.uiSymbolButton1.Text = "打印";
            this.uiSymbolButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiSymbolButton2
            // 
            this.uiSymbolButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Location = new System.Drawing.Point(91, 45);
            this.uiSymbolButton2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton2.Name = "uiSymbolButton2";
            this.uiSymbolButton2.Size = new System.Drawing.Size(81, 35);
            this.uiSymbolButton2.Symbol = 261891;
            this.uiSymbolButton2.TabIndex = 109;
            this.uiSymbolButton2.Text = "导出";
            this.uiSymbolButton2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton2.Click += new System.EventHandler(this.uiSymbolButton2_Click);
            // 
            // uiTextBox2
            // 
            this.uiTextBox2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox2.Location = new System.Drawing.Point(781, 52);
            this.uiTextBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox2.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox2.Name = "uiTextBox2";
            this.uiTextBox2.ShowText = false;
            this.uiTextBox2.Size = new System.Drawing.Size(156, 28);
            this.uiTextBox2.TabIndex = 110;
            this.uiTextBox2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox2.Watermark = "单次扫码数量,默认1";
            // 
            // 开启网口
            // 
            this.开启网口.ActiveText = "开启网口";
            this.开启网口.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.开启网口.InActiveText = "关闭网口";
            this.开启网口.Location = new System.Drawing.Point(945, 52);
            this.开启网口.MinimumSize = new System.Drawing.Size(1, 1);
            this.开启网口.Name = "开启网口";
            this.开启网口.Size = new System.Drawing.Size(113, 29);
            this.开启网口.TabIndex = 111;
            this.开启网口.Text = "开启网口";
            this.开启网口.ValueChanged += new Sunny.UI.UISwitch.OnValueChanged(this.开启网口_ValueChanged);
            // 
            // txt_ip
            // 
            this.txt_ip.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt_ip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_ip.Location = new System.Drawing.Point(1261, 55);
            this.txt_ip.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt_ip.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt_ip.Name = "txt_ip";
            this.txt_ip.ShowText = false;
            this.txt_ip.Size = new System.Drawing.Size(150, 29);
            this.txt_ip.TabIndex = 112;
            this.txt_ip.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt_ip.Visible = false;
            this.txt_ip.Watermark = "";
            // 
            // txt_端口号
            // 
            this.txt_端口号.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt_端口号.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_端口号.Location = new System.Drawing.Point(1490, 54);
            this.txt_端口号.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt_端口号.MinimumSize = new System.Drawing.Size(1, 16);
            this.txt_端口号.Name = "txt_端口号";
            this.txt_端口号.ShowText = false;
            this.txt_端口号.Size = new System.Drawing.Size(101, 30);
            this.txt_端口号.TabIndex = 113;
            this.txt_端口号.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt_端口号.Visible = false;
            this.txt_端口号.Watermark = "";
            // 
            // IP地址
            // 
            this.IP地址.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IP地址.Location = new System.Drawing.Point(1184, 52);
            this.IP地址.Name = "IP地址";
            this.IP地址.Size = new System.Drawing.Size(61, 32);
            this.IP地址.TabIndex = 114;
            this.IP地址.Text = "IP地址";
            this.IP地址.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.IP地址.Visible = false;
            // 
            // 端口号
            // 
            this.端口号.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.端口号.Location = new System.Drawing.Point(1418, 54);
            this.端口号.Name = "端口号";
            this.端口号.Size = new System.Drawing.Size(65, 30);
            this.端口号.TabIndex = 115;
            this.端口号.Text = "端口号";
            this.端口号.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.端口号.Visible = false;
            // 
            // but_网口连接
            // 
            this.but_网口连接.Cursor = System.Windows.Forms.Cursors.Hand;
            this.but_网口连接.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.but_网口连接.Location = new System.Drawing.Point(1598, 54);
            this.but_网口连接.MinimumSize = new System.Drawing.Size(1, 1);
            this.but_网口连接.Name = "but_网口连接";
            this.but_网口连接.Size = new System.Drawing.Size(66, 30);
            this.but_网口连接.TabIndex = 116;
            this.but_网口连接.Text = "网口连接";
            this.but_网口连接.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.but_网口连接.Visible = false;
            this.but_网口连接.Click += new System.EventHandler(this.but_网口连接_Click);
            // 
            // 得实
            // 
            this.得实.Cursor = System.Windows.Forms.Cursors.Hand;
            this.得实.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.得实.Location = new System.Drawing.Point(1065, 52);
            this.得实.MinimumSize = new System.Drawing.Size(1, 1);
            this.得实.Name = "得实";
            this.得实.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.得实.Size = new System.Drawing.Size(113, 32);
            this.得实.TabIndex = 117;
            this.得实.Text = "得实打印机";
            // 
            // quanjian
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1672, 596);
            this.Controls.Add(this.得实);
            this.Controls.Add(this.but_网口连接);
            this.Controls.Add(this.端口号);
            this.Controls.Add(this.IP地址);
            this.Controls.Add(this.txt_端口号);
            this.Controls.Add(this.txt_ip);
            this.Controls.Add(this.开启网口);
            this.Controls.Add(this.uiTextBox2);
            this.Controls.Add(this.uiSymbolButton2);
            this.Controls.Add(this.uiSymbolButton1);
            this.Controls.Add(this.uiTextBox1);
            this.Controls.Add(this.已打印);
            this.Controls.Add(this.uiButton1);
            this.Controls.Add(this.uiComboBox1);
            this.Controls.Add(this.uiSwitch1);
            this.Controls.Add(this.uiPanel3);
            this.Controls.Add(this.uiPanel1);
            this.Name = "quanjian";
            this.ShowRadius = false;
            this.ShowRect = false;
            this.Text = "全检扫描";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.quanjian_FormClosed);
            this.Load += new System.EventHandler(this.quanjian_Load);
            this.uiPanel3.ResumeLayout(false);
            this.uiPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
