/*
 * Tests the scanner by reopening the shared Main.scannerUtilityStatic with the saved settings and
 * showing each decoded scan in a label. The data handler in the designer part reads the bytes as
 * ASCII into Code and calls ScannerTest_Update on the UI thread. Load and FormClosing both close,
 * dispose and replace the shared instance if it is open, so closing leaves a fresh, unopened
 * instance behind.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace CYVEZO.Forms
{
    public partial class ScannerTest : Sunny.UI.UIForm
    {
        public ScannerTest()
        {
            InitializeComponent();
            Load += ScannerTest_Load;
        }

        private void ScannerTest_Load(object sender, EventArgs e)
        {
            // A port already open elsewhere is closed and replaced, so SerialPortValue and Open
            // act on a new instance with the current settings.
            if (Main.scannerUtilityStatic.IsOpen)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
                Main.scannerUtilityStatic = new ScannerUtility();
            }

            Main.scannerUtilityStatic.SerialPortValue(ConfigurationManager.AppSettings["ScannerPortName"].ToString(), Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));
            if (Main.scannerUtilityStatic.Open())
            {
                Main.scannerUtilityStatic.serialPort.DataReceived += serialPort_DataReceived;
            }
            else
            {
                ShowErrorDialog("扫描功能打开失败，请先设置扫描枪！", true);
            }
        }

        private void ScannerTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Main.scannerUtilityStatic.IsOpen)
            {
                Main.scannerUtilityStatic.Close();
                Main.scannerUtilityStatic.serialPort.Dispose();
                Main.scannerUtilityStatic = new ScannerUtility();
            }
        }

        /// <summary>
        /// 显示扫码解析结果
        /// </summary>
        private void ScannerTest_Update(ScannerUtility scannerUtility)
        {
            // When parsing gives null, the raw code is shown. Otherwise each non-null field adds
            // one line, always in the order 01, 11, 17, 10, 21; with only UID_01 and UID_10 set,
            // the label holds two lines, (01) then (10).
            Entitys.UDIModel model = CYVEZO.Utilities.AnalysisUDI.AnalysisUDIString(scannerUtility.Code);
            if (model == null)
            {
                uiLabel1.Text = scannerUtility.Code;
                return;
            }

            uiLabel1.Text = string.Empty;
            if (model.UID_01 != null)
            {
                uiLabel1.Text += "(01)" + model.UID_01 + "\n";
            }
            if (model.UID_11 != null)
            {
                uiLabel1.Text += "(11)" + model.UID_11 + "\n";
            }
            if (model.UID_17 != null)
            {
                uiLabel1.Text += "(17)" + model.UID_17 + "\n";
            }
            if (model.UID_10 != null)
            {
                uiLabel1.Text += "(10)" + model.UID_10 + "\n";
            }
            if (model.UID_21 != null)
            {
                uiLabel1.Text += "(21)" + model.UID_21 + "\n";
            }
        }
    }
}
