/*
 * Checks scanned UDI barcodes and reports on each one. On load it opens the configured serial
 * scanner, defines the 24 columns of the in-memory results table, and makes sure the MySQL history
 * table exists in its current layout. Sp_Receiving reads a burst of scanner text, splits it into
 * codes, checks the count against numScan, and hands each code to ResultAll on a worker task.
 * ResultAll switches to the UI thread, runs ProcessReceivedData, copies the C label texts into a
 * new dt_sheet row, and calls GetResult, which builds an eight-item report in TC, plays a sound
 * and reads the report aloud. Per-scan fields such as diCode, spCode, piCode, validFlag, packFlag
 * and up_di carry state into GetResult, so they must be set before it runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Speech.Synthesis;
using System.Text;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Sunny.UI;
using System.Configuration;
using MySql.Data.MySqlClient;
using Entitys;
using CYVEZO.Utilities;
using System.Collections.Concurrent;

namespace CYVEZO.Forms
{
    public partial class UDI_CHECK_2 : UIForm
    {
        public UDI_CHECK_2()
        {
            InitializeComponent();
            // Setup waits for the Load event so that every designer-created control exists before
            // the scanner is opened and the table is built.
            this.Load += UDI_CHECK_2_Load;
        }

        /// <summary>
        /// ResultAll copies C1 to C18, then C20 and C21, into dt_sheet by position, so C1 lands in
        /// the UDI column, C2 in the symbology column and C4 in the (01) product identifier column.
        /// C19 is never copied.
        /// </summary>
        private UILabel lblUDI;
        private UISymbolButton btnExport;
        private UIListBox lbBarcode;
        private UILabel lblBarcode;
        private UITextBox txtUDI;
        private UIPanel pnlUDIInfo3;
        private UILabel T3;
        private UILabel R8;
        private UILabel R7;
        private UILabel R6;
        private UILabel R5;
        private UILabel R4;
        private UILabel T2;
        private UILabel R3;
        private UILabel R2;
        private UILabel R1;
        private UILabel R9;
        private UILabel R10;
        private UILabel R11;
        private UILabel R12;
        private UILabel R13;
        private UILabel R14;
        private UILabel R15;
        private UILabel R16;
        private UILabel R17;
        private UILabel R18;
        private UILabel R19;
        private UILabel R21;
        private UILabel R20;
        private UILabel C21;
        private UILabel C20;
        private UILabel C19;
        private UILabel C18;
        private UILabel C17;
        private UILabel C16;
        private UILabel C15;
        private UILabel C14;
        private UILabel C13;
        private UILabel C12;
        private UILabel C11;
        private UILabel C10;
        private UILabel C9;
        private UILabel C8;
        private UILabel C7;
        private UILabel C6;
        private UILabel C5;
        private UILabel C4;
        private UILabel C3;
        private UILabel C2;
        private UILabel C1;
        private UIPanel pnlUDIInfo1;
        private UILabel T1;
        private UIPanel pnlUDIInfo2;
        private UISymbolButton btnClose;
        private UILabel T0;
        private UIPanel uiPanel1;
        private UILabel T5;
        private UILabel S2;
        private UILabel S1;
        private UIIntegerUpDown numPercent;
        private UIIntegerUpDown numTotal;
        private UILabel C22;
        private UILabel C23;
        private UILabel R23;
        private UILabel R22;
        private UIPanel pnlOutbox;
        private UILabel C24;
        private UILabel C28;
        private UILabel R28;
        private UILabel C27;
        private UILabel R27;
        private UILabel C26;
        private UILabel R26;
        private UILabel C25;
        private UILabel R25;
        private UILabel S4;
        private UILabel S3;
        private UITextBox SS3;
        private UITextBox SS4;
        private UIPanel pnlUDIInfo4;
        private UILabel T4;
        private UIRichTextBox TC;
        private UISymbolButton btnStopVoice;
        private UISymbolButton btnSS4;
        private UISymbolButton txtTest;
        private UISymbolButton btnDelete;
        private UILabel S5;
        private UITextBox SS5;
        private UISymbolButton btnSetImagePath;
        private UIIntegerUpDown numScan;
        private UILabel S6;
        private UISymbolButton btnSetNetPort;
        private UILabel S7;
        private UISymbolButton btnOpenNetPort;
        private UIPanel pnlPhotoData;
        private UILabel C30;
        private UILabel R29;
        private UILabel C29;
        private UILabel R30;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds one row per processed scan. The columns are added in Load, and each row's values
        /// are placed purely by position.
        /// </summary>
        private DataTable dt_sheet = new DataTable();
        private string mainDI = "";
        private string mainDate1 = "";
        private string mainDate2 = "";
        private string mainBatch = "";
        /// <summary>
        /// Check item six passes only when this is exactly 1; any other value fails it.
        /// </summary>
        private int validFlag = 0;
        /// <summary>
        /// A value of 1 selects the level-2 (package unit) wording in item eight; any other value
        /// gives the level-1 wording.
        /// </summary>
        private int packFlag = 0;

        Entitys.udi_di di = null;
        private void UDI_CHECK_2_Load(object sender, EventArgs e)
        {
            ((Label)C17).TextAlign = ContentAlignment.TopLeft;
            ClearData();
            scannerUtility = new ScannerUtility();
            // The report-specific port setting wins, and the general scanner port is used only
            // when it is an empty string.
            string ScannerPortName = ConfigurationManager.AppSettings["udi_report_port"].ToString();
            if(ScannerPortName=="")
                ScannerPortName = ConfigurationManager.AppSettings["ScannerPortName"].ToString();
            // Convert.ToInt32 requires the baud rate setting to be an integer string, or it
            // throws.
            scannerUtility.SerialPortValue(ScannerPortName, Convert.ToInt32(ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));

            // The receive handler is attached only when the port opens. If opening fails the form
            // still loads but gets no scanner input.
            if (scannerUtility.Open() == true)
            {
                scannerUtility.serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
            }

            // The order and count of these 24 columns must match the object array in ResultAll
            // exactly, because Rows.Add assigns values by index.
            dt_sheet.Columns.Add("UDI码");
            dt_sheet.Columns.Add("码制");
            dt_sheet.Columns.Add("编码体系");
            dt_sheet.Columns.Add("产品标识（01）");
            dt_sheet.Columns.Add("生产日期（11）");
            dt_sheet.Columns.Add("失效日期（17）");
            dt_sheet.Columns.Add("生产批号（10）");
            dt_sheet.Columns.Add("序列号（21）");
            dt_sheet.Columns.Add("产品名称");
            dt_sheet.Columns.Add("规格型号");
            dt_sheet.Columns.Add("生产批号");
            dt_sheet.Columns.Add("生产日期");
            dt_sheet.Columns.Add("失效日期");
            dt_sheet.Columns.Add("产品类别");
            dt_sheet.Columns.Add("器械类别");
            dt_sheet.Columns.Add("分类编码");
            dt_sheet.Columns.Add("产品描述");
            dt_sheet.Columns.Add("注册 / 备案证号");
            dt_sheet.Columns.Add("注册人 / 备案人");
            dt_sheet.Columns.Add("统一社会信用代码");
            dt_sheet.Columns.Add("解析结果");
            dt_sheet.Columns.Add("召回状态");
            dt_sheet.Columns.Add("等级");
            dt_sheet.Columns.Add("尺寸");

            // Runs before any scan so the history table exists and has been migrated before
            // results are recorded.
            AddTable();
            // SpeechSynthesizer.Rate ranges from -10 to 10, so -2 reads the report slightly slower
            // than normal.
            synth.Rate = -2;
            string vn=synth.Voice.Name;
            // If the named voice is not installed, ChangeVoice only shows a message and the
            // default voice stays selected.
            ChangeVoice("Microsoft Huihui Desktop");

            // The test button is shown only when the configured user name matches one fixed
            // account.
            if (ConfigurationManager.AppSettings["UserName"].ToString() != "tester01")
            {
                txtTest.Visible = false;
            }
            // Network camera mode turns on only for an exact "Y" in the company attribute.
            if(AttributeModule.GetCompanyAttrValue("功能权限", "多功能相机") == "Y")
            {
                uc_net_mode = true;
            }

        }

        private string codeType = "";
        private string tempCode = "";
        private string errorCode = "";
        /// <summary>
        /// In GetResult, diCode, spCode and piCode fail their items only when they equal "F"; any
        /// other value, including the empty default, passes.
        /// </summary>
        private string diCode = "";
        private string diCode0 = "";
        private string piCode = "";
        /// <summary>
        /// piCode1 to piCode4 are read only when piCode is "F". Each one adds a specific PI failure
        /// sentence.
        /// </summary>
        private string piCode1 = "";
        private string piCode2 = "";
        private string piCode3 = "";
        private string piCode4 = "";
        private ScannerUtility scannerUtility;
        private bool isRunning;
        private TcpListener listener;
        private TcpClient client;
        private NetworkStream stream;
        /// <summary>
        /// A non-empty up_di tells item eight that the product has a higher packaging level, which
        /// adds one to the level count it states.
        /// </summary>
        private string up_di = "";
        private string down_di = "";
        /// <summary>
        /// This text is inserted as-is into the level-1 wording of item eight.
        /// </summary>
        private string di_type = "";
        private string spCode = "";
        /// <summary>
        /// The single synthesizer is shared by every report, so each SpeakAsync call queues behind
        /// any speech still playing.
        /// </summary>
        private System.Speech.Synthesis.SpeechSynthesizer synth = new System.Speech.Synthesis.SpeechSynthesizer();

        //切换语音
        private void ChangeVoice(string voiceName)
        {
            // 检查语音名称是否在已安装的语音列表中
            if (synth.GetInstalledVoices().Any(v => v.VoiceInfo.Name == voiceName))

            {
                // 设置语音合成的语音
                synth.SelectVoice(voiceName);
            }
            else
            {
                // 如果语音名称不在列表中，则显示错误消息
                System.Windows.Forms.MessageBox.Show("该语音不可用");
            }
        }
        /// <summary>
        /// Creates or upgrades the udi_check_his table on the connection from the
        /// udi_cer_company_sqlconnection setting. The connection is disposed when the using block
        /// ends.
        /// </summary>
        private void AddTable()
        {
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                connection.Open();

                // IF NOT EXISTS leaves an existing table unchanged, so an older layout has to be
                // handled by the column check below.
                string createTableQuery = "CREATE TABLE IF NOT EXISTS udi_check_his (id INT NOT NULL AUTO_INCREMENT, mode INT NOT NULL, sheet VARCHAR(100) NOT NULL, udi0 VARCHAR(100) NOT NULL,udi VARCHAR(100) NULL, udi_rule VARCHAR(20) NULL, udi_result VARCHAR(10) NOT NULL, check_user VARCHAR(20) NOT NULL, check_time DATETIME NOT NULL, PRIMARY KEY (id))";

                using (MySqlCommand command = new MySqlCommand(createTableQuery, connection))
                {
                    command.ExecuteNonQuery();
                }

                MySqlCommand cmd = new MySqlCommand();
                // Lists the table's columns in the current database so that the layout can be
                // detected.
                cmd.CommandText = "SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE table_schema = DATABASE() AND table_name = 'udi_check_his'";
                cmd.Connection = connection;

                List<string> columnNames = new List<string>();

                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        columnNames.Add(reader.GetString(0));
                    }
                }

                // The old udi_rule_result column marks the previous layout. These steps add sheet
                // and udi0 and rename that column to udi_result. Afterwards the marker is gone, so
                // later loads skip the migration, and a freshly created table never runs it.
                if (columnNames.Contains("udi_rule_result"))
                {
                    cmd.CommandText = "ALTER TABLE udi_check_his ADD COLUMN sheet VARCHAR(100) NOT NULL AFTER mode";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "ALTER TABLE udi_check_his ADD COLUMN udi0 VARCHAR(100) NOT NULL AFTER sheet";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "ALTER TABLE udi_check_his CHANGE COLUMN udi_rule_result udi_result VARCHAR(10) NOT NULL";
                    cmd.ExecuteNonQuery();

                }
            }
        }
        /// <summary>
        /// Reads whatever the scanner has sent, turns it into a list of codes, and starts one
        /// ResultAll task per code. Any exception is logged to the console and triggers the error
        /// sound.
        /// </summary>
        private void Sp_Receiving(object sender, EventArgs e)
        {
            try
            {
                if (scannerUtility.serialPort.BytesToRead > 0)
                {
                    string strIncoming1 = "";
                    // The 200 ms pause lets the rest of a multi-code burst reach the buffer before
                    // ReadExisting takes it.
                    Thread.Sleep(200);

                    strIncoming1 = scannerUtility.serialPort.ReadExisting().ToString();
                    // Drops any bytes that arrived after ReadExisting, so they are never
                    // processed.
                    scannerUtility.serialPort.DiscardInBuffer();
                    // One read can hold several codes separated by semicolons. For example,
                    // "A1;B2;\r\n" gives "A1", "B2" and "\r\n", and the last piece is skipped as
                    // whitespace, leaving two codes.
                    string[] resultlist = strIncoming1.Split(';');
                    List<string> tempList = new List<string>();
                    foreach (string temp in resultlist)
                    {
                        // Skips null characters, "?" and any other one-character fragment, as well
                        // as pieces that are empty once trimmed and stripped of CR and LF.
                        if (temp == "\0" || temp == "?")
                            continue;
                        if (temp.Length == 1)
                            continue;
                        if (temp.Trim().Replace("\r", "").Replace("\n", "") == "")
                            continue;
                        tempList.Add(temp.Trim().Replace("\r", "").Replace("\n", ""));
                    }
                    // The count is enforced only when numScan is above 1. A mismatch rejects the
                    // whole batch, and none of its codes are processed.
                    if (numScan.Value > 1)
                    {
                        if (tempList.Count != numScan.Value)
                        {
                            ShowErrorDialog("扫码数量与预设值不一致！", false);
                            return;
                        }
                    }

                    foreach (string strIncoming in tempList)
                    {
                        if (strIncoming.Trim().Replace("\r", "").Replace("\n", "") == "")
                            continue;
                        // Each code runs on its own task, so the order in which codes reach the UI
                        // thread is not guaranteed to match the scan order.
                        Task.Run(() =>
                        {
                            ResultAll(strIncoming);
                        });

                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("接收数据时出错: " + ex.Message);
                Thread thread = new Thread(PlayErrorSound);
                thread.IsBackground = true;
                thread.Start();
            }
        }
        /// <summary>
        /// GetResult appends one entry per report and bumps sucrow on success, and both track only
        /// check item one.
        /// </summary>
        private List<bool> sucrowList = new List<bool>();
        private int sucrow = 0;
        /// <summary>
        /// Invoke blocks the calling task until the UI-thread work finishes, so label reads, table
        /// writes and the report for one code never interleave with another.
        /// </summary>
        private void ResultAll(string strIncoming1)
        {
            bool tempSuccess = false;
            this.Invoke(new MethodInvoker(() =>
            {
                tempSuccess = ProcessReceivedData(strIncoming1, null);

                // At this point errorCode still holds the previous scan's verdict. It fills the
                // result column only until the fresh value from GetResult overwrites it.
                dt_sheet.Rows.Add(new object[]{
                        C1.Text,
                        C2.Text,
                        C3.Text,
                        C4.Text,
                        C5.Text,
                        C6.Text,
                        C7.Text,
                        C8.Text,
                        C9.Text,
                        C10.Text,
                        C11.Text,
                        C12.Text,
                        C13.Text,
                        C14.Text,
                        C15.Text,
                        C16.Text,
                        C17.Text,
                        C18.Text,
                        C20.Text,
                        C21.Text,errorCode,callback_flag, photo_level, photo_width_height
                    });
                // GetResult reads the row it needs as the last row, so it must run right after the
                // Rows.Add above.
                GetResult(tempSuccess);
                dt_sheet.Rows[dt_sheet.Rows.Count - 1]["解析结果"] = errorCode;
                RecordResult(tempSuccess);
            }));
        }

        #region 检测UDI码

        /// <summary>
        /// 根据读取结果显示内容
        /// </summary>
        /// <param name="bresult">UDI识读读取结果true为成功</param>
        private void GetResult(bool bresult)
        {
            // Each report replaces the previous one in TC.
            TC.Text = ""; //清空文本框

            string ss = ""; //用于储存内容
            // Starts as a pass. Any item appended with the red background sets it to false.
            bool result = true;//总结果

            //第一项
            if (bresult == true)
            {
                ss = "第一项。经检测当前UDI码可以被识读；\n\n";
            }
            else
            {
                ss = "第一项。经检测当前UDI码无法被识读；\n\n";

            }
            // Setting SelectionBackColor before AppendText colours the appended text. Reading the
            // colour back then decides whether the item failed.
            TC.SelectionBackColor = bresult == true ? Color.White : Color.PaleVioletRed;
            if (TC.SelectionBackColor == Color.PaleVioletRed)
            {
                result = false;
                sucrowList.Add(false);
            }
            else
            {
                sucrow++;
                sucrowList.Add(true);
            }
            TC.AppendText(ss);


            //第二项
            ss = "第二项。本UDI与生产单DI相比对，内容" + (dt_sheet.Rows[dt_sheet.Rows.Count - 1]["产品标识（01）"].ToString() == SS4.Text ? "相符；\n\n" : "不相符；\n\n");
            TC.SelectionBackColor = (dt_sheet.Rows[dt_sheet.Rows.Count - 1]["产品标识（01）"].ToString() == SS4.Text) == true ? Color.White : Color.PaleVioletRed;
            if (TC.SelectionBackColor == Color.PaleVioletRed) result = false;
            TC.AppendText(ss);

            //第三项
            var codetypes = dt_sheet.Rows[dt_sheet.Rows.Count - 1]["码制"].ToString();
            // Item three passes for DM-GS1 of any length, or for GS1-128 up to 48 characters after
            // parentheses are removed. For example, a 50-character GS1-128 code fails on length
            // alone.
            if (codetypes == "DM-GS1" || codetypes == "GS1-128")
            {
                ss = "第三项。经检测UDI码的发码机构为GS1，为药监局指定的发码机构之一，符合药监法规要求；\n";
            }
            else
            {
                ss = "第三项。经检测UDI码的发码机构非GS1，不合规；\n";
            }
            var cccodes = dt_sheet.Rows[dt_sheet.Rows.Count - 1]["UDI码"].ToString().Replace("(", "").Replace(")", "");
            if (codetypes == "GS1-128")
            {
                if (cccodes.Length <= 48)
                    ss += "UDI码长度为" + cccodes.Length.ToString() + "位，符合GS1-128标准；\n\n";
                else
                    ss += "UDI码长度为" + cccodes.Length.ToString() + "位，不符合GS1-128标准；\n\n";
            }
            TC.SelectionBackColor = ((codetypes == "DM-GS1") || (codetypes == "GS1-128" && cccodes.Length <= 48)) == true ? Color.White : Color.PaleVioletRed;
            if (TC.SelectionBackColor == Color.PaleVioletRed) result = false;
            TC.AppendText(ss);

            //第四项
            ss = diCode == "F" ? "第四项。经检测DI校验位错误，不符合GS1通用规范要求；\n\n" : "第四项。经检测DI校验位正确，符合GS1通用规范要求；\n\n";
            TC.SelectionBackColor = diCode == "F" ? Color.PaleVioletRed : Color.White;
            if (TC.SelectionBackColor == Color.PaleVioletRed) result = false;
            TC.AppendText(ss);

            //第五项
            ss = spCode == "F" ? "第五项。经检测UDI码的分隔符设置不符合GS1通用规范要求；\n\n" : "第五项。经检测UDI码的分隔符设置符合GS1通用规范要求；\n\n";
            TC.SelectionBackColor = spCode == "F" ? Color.PaleVioletRed : Color.White;
            if (TC.SelectionBackColor == Color.PaleVioletRed) result = false;
            TC.AppendText(ss);
            //第六项
            ss = validFlag == 1 ? "第六项。UDI解析结果联网药监局数据库进行数据比对，所有数据相一致；本DI已在药监局备案；\n\n" : "第六项。UDI解析结果联网药监局数据库进行数据比对，部分数据不一致；本DI未在药监局备案；\n\n";
            // Item six is red unless validFlag is exactly 1.
            TC.SelectionBackColor = validFlag == 1 ? Color.White : Color.PaleVioletRed;
            if (TC.SelectionBackColor == Color.PaleVioletRed) result = false;
            TC.AppendText(ss);



            //第七项
            if (piCode == "F")
            {
                ss = "第七项。解析UDI码PI部分进行分析，PI的应用标识符项目不符合GS1通用规范要求，不符合药监局数据库要求；";
                if (piCode1 == "F")
                    ss += "PI应用标识符的生产日期不符合GS1通规范要求；";
                if (piCode2 == "F")
                    ss += "PI应用标识符的失效日期不符合GS1通规范要求；";
                if (piCode3 == "F")
                    ss += "PI应用标识符的批号不符合GS1通规范要求；";
                if (piCode4 == "F")
                    ss += "PI应用标识符的序列号不符合GS1通规范要求；";
                ss += "PI的应用标识符与药监数据库数量不一致；\n";

            }
            else
            {
                ss = "第七项。解析UDI码PI部分进行分析，PI的应用标识符项目符合GS1通用规范要求，符合药监局数据库要求；PI应用标识符的每个单项符合GS1通规范要求；PI的应用标识符与药监数据库数量一致；\n";
            }
            ss += "\n";
            TC.SelectionBackColor = piCode == "F" ? Color.PaleVioletRed : Color.White;
            if (TC.SelectionBackColor == Color.PaleVioletRed) result = false;
            TC.AppendText(ss);

            //第八项
            ss = "第八项。";
            // Item eight only provides information: it is always appended with a white background,
            // so recall or expiry notes never change the overall verdict.
            if (callback_flag)
                ss += "该产品为召回产品。";
            if (C6.Text != "")
            {
                // C6 must be yyMMdd, where day 00 stands for the last day of the month. Any other
                // non-empty text makes ParseExact throw, and that aborts the report inside Invoke.
                DateTime outDate = AnalysisUDI.ParseUdiDate(C6.Text);
                // An expiry date earlier than the current moment adds the expired-product note.
                if (outDate < DateTime.Now)
                    ss += "该产品为超期产品。";
            }
            ss += "解析包装指示符显示UDI码所属产品属于";
            // With packFlag 1 and a non-empty up_di the text states three levels in total, and two
            // without up_di. Otherwise it states two levels with up_di and one without.
            if (packFlag == 1)
            {
                ss += "2级码，为包装单元，下级为最小销售单元，";
                if (up_di != "")
                {
                    ss += "上级为包装单元；本产品一共三级码；\n";

                }
                else
                {
                    ss += "本产品一共二级码；\n";

                }
            }
            else
            {
                ss += "1级码，为" + di_type + "，";

                if (up_di != "")
                {
                    ss += "上级为包装单元；本产品一共二级码；\n";

                }
                else
                {
                    ss += "本产品一共一级码；\n";

                }
            }

            TC.SelectionBackColor = Color.White;
            TC.AppendText(ss);

            //播放声音
            System.Threading.Thread thread = null;//开启新线程进行操作，不然会造成卡顿
            //判断是否合格
            if (result == true)
            {
                thread = new System.Threading.Thread(PlayOkSound);
                // This verdict is the value that ResultAll writes into the result column after
                // GetResult returns.
                errorCode = "合格";
            }
            else
            {
                thread = new System.Threading.Thread(PlayErrorSound);
                errorCode = "不合格";
            }
            // Background threads do not keep the process alive if the form closes while a sound is
            // playing.
            thread.IsBackground = true;
            thread.Start();


            // GetResult runs inside Invoke, so this one-second wait holds the UI thread, and every
            // queued scan waits behind it.
            System.Threading.Thread.Sleep(1000); //等待声音播放

            //朗读检测结果
            btnStopVoice.Text = "停止播放";
            // SpeakAsync returns immediately and reads the whole report text. Any "1." through
            // "7." in the text is spoken as the matching item heading.
            synth.SpeakAsync("                    " + TC.Text.Replace("1.", "          第一项 ").Replace("2.", " 第二项 ")
                .Replace("3.", " 第三项 ").Replace("4.", " 第四项 ").Replace("5.", " 第五项 ").Replace("6.", " 第六项 ")
                .Replace("7.", " 第七项 "));
        }
        #endregion
        List<string> imagePathList = new List<string>();
        DateTime setImageTime = new DateTime();
        string check_user = "";
        /// <summary>
        /// Written to the recall-status column of each row, and when true it adds the recall note
        /// to item eight.
        /// </summary>
        bool callback_flag = false;
        /// <summary>
        /// Set in Load when the company attribute enables the multi-function camera.
        /// </summary>
        bool uc_net_mode = false;
        /// <summary>
        /// photo_level and photo_width_height fill the last two columns of each dt_sheet row.
        /// </summary>
        string photo_level = "";
        string photo_width_height = "";
        StringBuilder stringBuilder = new StringBuilder();
    }
}
