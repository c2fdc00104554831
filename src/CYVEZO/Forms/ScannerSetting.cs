/*
 * Lets the user pick a serial port and baud rate for the scanner, saves them to the exe
 * configuration's appSettings, and offers two tests. One test opens ScannerTest. The other builds
 * a small dialog at run time whose button flashes each time data arrives on a port opened from the
 * saved settings. Port events arrive on another thread and are sent back to the UI thread with
 * BeginInvoke before the button is touched. Form1, B1, flashTimer and scannerUtility1 are shared
 * by those handlers and are created anew each time the second test link is clicked.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace CYVEZO.Forms
{
    public partial class ScannerSetting : Sunny.UI.UIForm
    {
        /// <summary>
        /// Used here only to list the port names offered in the combo box.
        /// </summary>
        private ScannerUtility scannerUtility;

        private Sunny.UI.UIForm Form1;

        private Sunny.UI.UIButton B1;

        private System.Windows.Forms.Timer flashTimer;

        /// <summary>
        /// Number of timer ticks per flash run; with the 500 ms interval, one run lasts 5 seconds.
        /// </summary>
        private const int TotalFlashTimes = 10;

        private int flashCount = 0;

        /// <summary>
        /// Separate instance owned by the runtime test dialog, opened on its Load and closed on its
        /// FormClosing.
        /// </summary>
        private ScannerUtility scannerUtility1;

        public ScannerSetting()
        {
            InitializeComponent();
            scannerUtility = new ScannerUtility();
            Load += ScannerSetting_Load;
        }

        private void ScannerSetting_Load(object sender, EventArgs e)
        {
            // Index 0 is always a blank entry, so SelectedIndex 0 means no port is chosen, and the
            // confirm handler rejects it.
            uiComboBox_PortName.Items.Clear();
            uiComboBox_PortName.Items.Add("");
            string[] portNames = scannerUtility.GetComName();
            for (int i = 0; i < portNames.Length; i++)
            {
                uiComboBox_PortName.Items.Add(portNames[i]);
            }
            uiComboBox_PortName.SelectedIndex = 0;
            // The ScannerBaudRate setting must exist and hold an integer, or this line throws.
            uiTextBox_BaudRate.IntValue = Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString());
        }

        /// <summary>
        /// 确认
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            // Saves only when a real port is chosen and the baud rate is non-zero; both setting
            // keys must already exist in the config file, since they are indexed directly.
            if (uiComboBox_PortName.SelectedIndex != 0 && int.Parse(uiTextBox_BaudRate.Text) != 0)
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                config.AppSettings.Settings["ScannerPortName"].Value = uiComboBox_PortName.Text;
                config.AppSettings.Settings["ScannerBaudRate"].Value = uiTextBox_BaudRate.Text;
                config.Save(ConfigurationSaveMode.Modified);
                // Without this refresh, later AppSettings reads in this process would still see
                // the old values; Refresh then notifies subscribers before the form closes.
                ConfigurationManager.RefreshSection("appSettings");
                Refresh?.Invoke();
                ShowSuccessTip("配置成功", 1000, true);
                Close();
            }
            else
            {
                ShowErrorTip("配置失败", 1000, true);
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void uiLinkLabel1_Click(object sender, EventArgs e)
        {
            ScannerTest scannerTest = new ScannerTest();
            scannerTest.ShowDialog();
        }

        private void uiLinkLabel2_Click(object sender, EventArgs e)
        {
            // The timer ticks every 500 ms but is only started by B1_Click.
            Form1 = new Sunny.UI.UIForm();
            Form1.Width = 200;
            Form1.Height = 235;
            Form1.Text = "          扫描枪测试";
            Form1.MaximizeBox = false;
            Form1.MinimizeBox = false;
            Form1.Load += Form1_Load;
            Form1.FormClosing += Form1_FormClosing;

            B1 = new Sunny.UI.UIButton();
            B1.Name = "B1";
            B1.Text = "扫码";
            B1.Size = new Size(120, 120);
            B1.Location = new Point(40, 75);
            B1.Click += B1_Click;
            Form1.Controls.Add(B1);

            flashTimer = new System.Windows.Forms.Timer();
            flashTimer.Interval = 500;
            flashTimer.Tick += FlashTimer_Tick;

            Form1.ShowDialog();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            B1.ForeColor = Color.Black;
            scannerUtility1 = new ScannerUtility();
            string portName = ConfigurationManager.AppSettings["ScannerPortName"].ToString();
            scannerUtility1.SerialPortValue(portName, Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
            // The data handler is attached only if Open reports success; otherwise the dialog
            // shows but never reacts to scans.
            if (scannerUtility1.Open())
            {
                scannerUtility1.serialPort.DataReceived += serialPort_DataReceived;
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            scannerUtility1.Close();
        }

        private void B1_Click(object sender, EventArgs e)
        {
            Console.WriteLine("播放默认蜂鸣声");
            Console.Beep();
            flashCount = 0;
            flashTimer.Start();
        }

        private void FlashTimer_Tick(object sender, EventArgs e)
        {
            B1.ForeColor = Color.Black;
            // Even counts show red and one dot, odd counts show yellow and two dots. After the
            // tenth tick, flashCount reaches 10, the timer stops and the button returns to its
            // idle blue and text.
            B1.FillColor = flashCount % 2 == 0 ? Color.Red : Color.Yellow;
            B1.Text = flashCount % 2 == 0 ? "正在扫码." : "正在扫码..";
            flashCount++;
            if (flashCount >= TotalFlashTimes)
            {
                flashTimer.Stop();
                B1.FillColor = Color.FromArgb(80, 160, 255);
                B1.Text = "扫码";
            }
        }

        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived is raised off the UI thread, so the work is queued to this form's
            // thread.
            BeginInvoke(new EventHandler(Sp_Receiving));
        }

        private void Sp_Receiving(object sender, EventArgs e)
        {
            try
            {
                // Any pending input counts as a scan and replays the button click. The bytes are
                // left in the buffer, and any exception is ignored.
                if (scannerUtility1.serialPort.BytesToRead > 0)
                {
                    B1_Click(null, null);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
