/*
 * Looks up the full trace history of one scanned or typed UDI code and shows it in a modal
 * _UDI_HIS_NEW1 dialog. A code arrives either from a serial scanner or from the search button, and
 * both paths end in ProcessReceivedData. The scanner path runs DataReceived, then BeginInvoke onto
 * the UI thread, then Sp_Receiving, then ProcessReceivedData. ProcessReceivedData reads the
 * generation record and the log, check and template tables from db, reads stock in and out records
 * from db2, and resolves product details through a chain of fallback lookups. It joins all of this
 * into text and passes it to UdiData. The serial port in scannerUtility is opened on Load and
 * closed on FormClosing.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Forms;
using CYVEZO.Forms.CHECK_HIS;
using CYVEZO.Utilities;
using static CYVEZO.Utilities.GcmtbldatModule;
using static CYVEZO.iPad._UDI_HIS_NEW1;

namespace CYVEZO.iPad
{
    public partial class _UDI_HIS_NEW : UIForm
    {
        /// <summary>
        /// Serial scanner wrapper shared by Load, the receive handlers and FormClosing; its
        /// serialPort is only used after Open has succeeded.
        /// </summary>
        private ScannerUtility scannerUtility = new ScannerUtility();
        /// <summary>
        /// The scanner is not touched here; it is set up in the Load handler, once the form's
        /// handle exists for BeginInvoke.
        /// </summary>
        public _UDI_HIS_NEW()
        {
            // Builds the designer controls, including txtUDI and the btnSearch click hookup,
            // before any handler can use them.
            InitializeComponent();
            // Centers the form on the screen, set after InitializeComponent.
            StartPosition = FormStartPosition.CenterScreen;
            // Opening the scanner is deferred to Load, so a form that is built but never shown
            // does not claim the serial port.
            Load += _UDI_HIS_NEW_Load; ;
        }
        // 连接数据库
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });
        // 连接ERP数据库
        SqlSugarClient db2 = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });
        /// <summary>
        /// Reads the port name and baud rate from app settings, configures the scanner, and
        /// subscribes to data only if the port opened.
        /// </summary>
        private void _UDI_HIS_NEW_Load(object sender, EventArgs e)
        {
            // 初始化扫码枪
            string portName = System.Configuration.ConfigurationManager.AppSettings["ScannerPortName"].ToString();
            // Convert.ToInt32 throws if ScannerBaudRate is not an integer, so the form's Load
            // fails before the port is opened.
            scannerUtility.SerialPortValue(portName, Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["ScannerBaudRate"].ToString()));

            // If Open returns false, no receive handler is attached; manual lookup through txtUDI
            // and btnSearch still works.
            if (scannerUtility.Open())
            {
                // Subscribed only after a successful Open, so DataReceived never fires for a port
                // that failed to open.
                scannerUtility.serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
            }
        }
        /// <summary>
        /// SerialPort raises DataReceived on a worker thread, so nothing here touches controls or
        /// reads the port.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // BeginInvoke queues Sp_Receiving on the UI thread and returns at once, so the serial
            // thread is not held up by the database work that follows.
            this.BeginInvoke(new EventHandler(Sp_Receiving));
        }
        /// <summary>
        /// Runs on the UI thread after a receive event; reads whatever bytes have arrived and hands
        /// the text to ProcessReceivedData.
        /// </summary>
        private void Sp_Receiving(object sender, EventArgs e)
        {
            // Any exception from reading the port or from ProcessReceivedData, including failed
            // lookups, is written to the console; the scanner path shows no dialog, unlike
            // btnSearch_Click.
            try
            {
                // 确保串口中有数据
                if (scannerUtility.serialPort.BytesToRead > 0)
                {
                    // Stays empty unless the port has bytes waiting; when BytesToRead is 0 (for
                    // example after an earlier event already drained the buffer), nothing is
                    // processed.
                    string strIncoming = "";
                    // Waits 100 ms so the rest of a scan can arrive before ReadExisting, which
                    // reduces the chance of processing half a code; this pause blocks the UI
                    // thread.
                    System.Threading.Thread.Sleep(100);
                    // 读取数据
                    strIncoming = scannerUtility.serialPort.ReadExisting().ToString();
                    // 丢弃缓冲区数据
                    scannerUtility.serialPort.DiscardInBuffer();

                    // 确保在 UI 线程上更新控件
                    this.Invoke(new Action(() =>
                    {
                        // 处理接收到的数据
                        ProcessReceivedData(strIncoming);
                    }));
                }
            }
            catch (Exception ex)
            {
                // Errors go only to the console, so on the scanner path a failed lookup leaves
                // just the code shown in txtUDI.
                Console.WriteLine("接收数据时出错: " + ex.Message);
            }
        }
        /// <summary>
        /// Strips line breaks from the code, finds its generation row and its stock records,
        /// resolves the product DI record, builds history text from logs, checks and stock rows,
        /// then opens the detail dialog. When no DI record is found it returns without a dialog;
        /// later steps use result[0] and udiList[0].
        /// </summary>
        private void ProcessReceivedData(string strIncoming)
        {
            // Cleared first so the box never keeps a previous code while the new one is written.
            txtUDI.Text = "";
            // 去掉回车换行
            string udi = strIncoming.Replace("\r", "").Replace("\n", "");
            // Shows the cleaned code, so a scan of "ABC\r\n" appears as "ABC", the same value used
            // in every query below.
            txtUDI.Text = udi;
            // 关联生成单和码流水
            var result = db.Queryable<udi_udi_sc_detail>()
                .InnerJoin<udi_udi_sc>((a, b) => a.udi_udi_sc_detail_code == b.udi_udi_sc_code)
                .Where((a, b) => a.udi_udi_sc_detail_udi == udi)
                .Select((a, b) => new
                {
                    udi_udi_sc_detail_code = a.udi_udi_sc_detail_code,
                    udi_udi_sc_detail_udi = a.udi_udi_sc_detail_udi,
                    udi_udi_sc_detail_01 = a.udi_udi_sc_detail_01,
                    udi_udi_sc_detail_11 = a.udi_udi_sc_detail_11,
                    udi_udi_sc_detail_17 = a.udi_udi_sc_detail_17,
                    udi_udi_sc_detail_10 = a.udi_udi_sc_detail_10,
                    udi_udi_sc_detail_21 = a.udi_udi_sc_detail_21,
                    udi_udi_sc_CPMCTYMC = b.udi_udi_sc_CPMCTYMC,
                    udi_udi_sc_GGXH = b.udi_udi_sc_GGXH,
                    udi_udi_sc_count = b.udi_udi_sc_count,
                    udi_udi_sc_detail_reprint_count = a.udi_udi_sc_detail_reprint_count,
                }).ToList();

            // 入库
            var InData = db2.Queryable<CK_STORE_SCK_DetailModel>().Where(it => it.HY_CK_STORE_SCK_DETAIL_UDI == udi && it.HY_CK_STORE_SCK_DETAIL_INOUT == 1).Select<ViewCK_Store_SCK_Detail>().ToList();
            // 出库
            var OutData = db2.Queryable<CK_STORE_SCK_DetailModel>().Where(a => a.HY_CK_STORE_SCK_DETAIL_UDI == udi && a.HY_CK_STORE_SCK_DETAIL_INOUT == -1).Select<ViewCK_Store_SCK_Detail>().ToList();
            // Adds customer details to each outbound record; inbound records are left as read.
            foreach (var item in OutData)
            {
                // Records with an empty customer name skip the lookup and keep their data fields
                // unset.
                if (item.HY_CK_STORE_SCK_DETAIL_KHMC != "")
                {
                    // Looks up the customer by name in key_1 of the "仓库客户信息表" table.
                    var kh = GcmtbldatModule.GCM_InquiryList_1In("仓库客户信息表", "key_1", item.HY_CK_STORE_SCK_DETAIL_KHMC);
                    // When several rows match, only the first is used; with no match the record is
                    // left unchanged.
                    if (kh.Count > 0)
                    {
                        // Copies only data_1, data_3 and data_4 from the customer row onto the
                        // view record; other fields stay as read.
                        item.data_1 = kh.First().data_1;
                        item.data_3 = kh.First().data_3;
                        item.data_4 = kh.First().data_4;
                    }
                }
            }

            // UDI医药器械产品唯一标识
            // DI医药器械产品标识
            List<udi_di> udiList = new List<udi_di>();
            // DI resolution depends on a generation row; if result is empty, udiList stays empty.
            if (result.Count > 0)
            {
                // The DI is the first row's detail_01 value; if several rows share the code, only
                // the first is used.
                var DiUdi = result[0].udi_udi_sc_detail_01.ToString();
                // model carries the DI into every lookup in the chain below.
                UDIModel model = new UDIModel();
                model.UID_01 = DiUdi;
                // Starts as null so each fallback step runs only while no earlier step has found a
                // record.
                udi_di diInfo = null;
                // Tries ten sources in a fixed order and keeps the first hit. It first checks
                // three identifier columns of udi_di, then udi_di packages, then the same three
                // columns of udi_download_di, then the download packages. Reordering changes which
                // record wins when a DI appears in more than one place.
                try
                {
                    // Always true on entry; the check keeps the steps uniform.
                    if (diInfo == null)
                    {
                        // First match on ZXXSDYCPBS of the local DI table.
                        diInfo = db.Queryable<udi_di>().First(it => it.ZXXSDYCPBS == model.UID_01);
                    }
                    // Next tries the SYDYCPBS column of the same table.
                    if (diInfo == null)
                    {
                        // Queries udi_di by SYDYCPBS.
                        diInfo = db.Queryable<udi_di>().First(it => it.SYDYCPBS == model.UID_01);
                    }
                    // Next tries the BTCPBS column.
                    if (diInfo == null)
                    {
                        // Queries udi_di by BTCPBS.
                        diInfo = db.Queryable<udi_di>().First(it => it.BTCPBS == model.UID_01);
                    }
                    // Treats the DI as a package code: joins udi_di_devicepackage on BZCPBS and
                    // projects the parent's fields into a new udi_di.
                    if (diInfo == null)
                    {
                        // 包装
                        diInfo = db.Queryable<udi_di, udi_di_devicepackage>((a, b) => a.ZXXSDYCPBS == b.di && b.BZCPBS == model.UID_01).Select((a, b) => new udi_di
                        {
                            ZXXSDYCPBS = a.ZXXSDYCPBS
                            ,
                            CPBSBMTXMC = a.CPBSBMTXMC
                            ,
                            CPMCTYMC = a.CPMCTYMC
                            ,
                            GGXH = a.GGXH
                            ,
                            HCHZSB = a.HCHZSB
                            ,
                            CPLX = a.CPLX
                            ,
                            FLBM = a.FLBM
                            ,
                            CPMS = a.CPMS
                            ,
                            ZCZBHHZBAPZBH = a.ZCZBHHZBAPZBH
                            ,
                            YLQXZCRBARMC = a.YLQXZCRBARMC
                            ,
                            TYSHXYDM = a.TYSHXYDM
                            ,
                            SCBSSFBHPH = a.SCBSSFBHPH
                            ,
                            SCBSSFBHXLH = a.SCBSSFBHXLH
                            ,
                            SCBSSFBHSCRQ = a.SCBSSFBHSCRQ
                            ,
                            SCBSSFBHSXRQ = a.SCBSSFBHSXRQ
                            ,
                            TSRQ = a.TSRQ
                        }).First();
                    }
                    // Falls back to the downloaded DI table, matched by ZXXSDYCPBS.
                    if (diInfo == null)
                    {
                        // 从DI下载表获取
                        var info = db.Queryable<udi_download_di>().First(it => it.ZXXSDYCPBS == model.UID_01);
                        // The projection runs only when a downloaded row was found, since it reads
                        // values from info.
                        if (info != null)
                        {
                            // Copies the fields of the already loaded info into a udi_di through a
                            // second query filtered to the same ZXXSDYCPBS.
                            diInfo = db.Queryable<udi_download_di>().Select(it => new udi_di
                            {
                                ZXXSDYCPBS = info.ZXXSDYCPBS
                                ,
                                CPBSBMTXMC = info.CPBSBMTXMC
                                ,
                                CPMCTYMC = info.CPMCTYMC
                                ,
                                GGXH = info.GGXH
                                ,
                                HCHZSB = info.HCHZSB
                                ,
                                CPLX = info.CPLX
                                ,
                                FLBM = info.FLBM
                                ,
                                CPMS = info.CPMS
                                ,
                                ZCZBHHZBAPZBH = info.ZCZBHHZBAPZBH
                                ,
                                YLQXZCRBARMC = info.YLQXZCRBARMC
                                ,
                                TYSHXYDM = info.TYSHXYDM
                                ,
                                SCBSSFBHPH = info.SCBSSFBHPH
                                ,
                                SCBSSFBHXLH = info.SCBSSFBHXLH
                                ,
                                SCBSSFBHSCRQ = info.SCBSSFBHSCRQ
                                ,
                                SCBSSFBHSXRQ = info.SCBSSFBHSXRQ
                                ,
                                TSRQ = info.TSRQ
                            }).First(it => it.ZXXSDYCPBS == model.UID_01);
                        }
                    }
                    // Downloaded table by SYDYCPBS. The copy step then filters on info.ZXXSDYCPBS,
                    // because the DI matched SYDYCPBS, not the ZXXSDYCPBS column.
                    if (diInfo == null)
                    {
                        // SYDYCPBS
                        var info = db.Queryable<udi_download_di>().First(it => it.SYDYCPBS == model.UID_01);
                        // Copied only when a downloaded row matched.
                        if (info != null)
                        {
                            // Same projection of info as above, keyed on the found row's own
                            // ZXXSDYCPBS.
                            diInfo = db.Queryable<udi_download_di>().Select(it => new udi_di
                            {
                                ZXXSDYCPBS = info.ZXXSDYCPBS
                                ,
                                CPBSBMTXMC = info.CPBSBMTXMC
                                ,
                                CPMCTYMC = info.CPMCTYMC
                                ,
                                GGXH = info.GGXH
                                ,
                                HCHZSB = info.HCHZSB
                                ,
                                CPLX = info.CPLX
                                ,
                                FLBM = info.FLBM
                                ,
                                CPMS = info.CPMS
                                ,
                                ZCZBHHZBAPZBH = info.ZCZBHHZBAPZBH
                                ,
                                YLQXZCRBARMC = info.YLQXZCRBARMC
                                ,
                                TYSHXYDM = info.TYSHXYDM
                                ,
                                SCBSSFBHPH = info.SCBSSFBHPH
                                ,
                                SCBSSFBHXLH = info.SCBSSFBHXLH
                                ,
                                SCBSSFBHSCRQ = info.SCBSSFBHSCRQ
                                ,
                                SCBSSFBHSXRQ = info.SCBSSFBHSXRQ
                                ,
                                TSRQ = info.TSRQ
                            }).First(it => it.ZXXSDYCPBS == info.ZXXSDYCPBS);
                        }
                    }
                    // Downloaded table by BTCPBS, with the same two-step copy.
                    if (diInfo == null)
                    {
                        // BTCPBS
                        var info = db.Queryable<udi_download_di>().First(it => it.BTCPBS == model.UID_01);
                        // Copied only when a downloaded row matched.
                        if (info != null)
                        {
                            // Projects info into a udi_di, filtered on info.ZXXSDYCPBS.
                            diInfo = db.Queryable<udi_download_di>().Select(it => new udi_di
                            {
                                ZXXSDYCPBS = info.ZXXSDYCPBS
                                ,
                                CPBSBMTXMC = info.CPBSBMTXMC
                                ,
                                CPMCTYMC = info.CPMCTYMC
                                ,
                                GGXH = info.GGXH
                                ,
                                HCHZSB = info.HCHZSB
                                ,
                                CPLX = info.CPLX
                                ,
                                FLBM = info.FLBM
                                ,
                                CPMS = info.CPMS
                                ,
                                ZCZBHHZBAPZBH = info.ZCZBHHZBAPZBH
                                ,
                                YLQXZCRBARMC = info.YLQXZCRBARMC
                                ,
                                TYSHXYDM = info.TYSHXYDM
                                ,
                                SCBSSFBHPH = info.SCBSSFBHPH
                                ,
                                SCBSSFBHXLH = info.SCBSSFBHXLH
                                ,
                                SCBSSFBHSCRQ = info.SCBSSFBHSCRQ
                                ,
                                SCBSSFBHSXRQ = info.SCBSSFBHSXRQ
                                ,
                                TSRQ = info.TSRQ
                            }).First(it => it.ZXXSDYCPBS == info.ZXXSDYCPBS);
                        }
                    }
                    // Last source: downloaded package codes; ToList().FirstOrDefault() yields null
                    // when the join is empty.
                    if (diInfo == null)
                    {
                        // 从DI下载表的包装获取
                        diInfo = db.Queryable<udi_download_di, udi_download_di_devicepackage>((a, b) => a.ZXXSDYCPBS == b.di && b.BZCPBS == model.UID_01).Select((a, b) => new udi_di
                        {
                            ZXXSDYCPBS = a.ZXXSDYCPBS
                            ,
                            CPBSBMTXMC = a.CPBSBMTXMC
                            ,
                            CPMCTYMC = a.CPMCTYMC
                            ,
                            GGXH = a.GGXH
                            ,
                            HCHZSB = a.HCHZSB
                            ,
                            CPLX = a.CPLX
                            ,
                            FLBM = a.FLBM
                            ,
                            CPMS = a.CPMS
                            ,
                            ZCZBHHZBAPZBH = a.ZCZBHHZBAPZBH
                            ,
                            YLQXZCRBARMC = a.YLQXZCRBARMC
                            ,
                            TYSHXYDM = a.TYSHXYDM
                            ,
                            SCBSSFBHPH = a.SCBSSFBHPH
                            ,
                            SCBSSFBHXLH = a.SCBSSFBHXLH
                            ,
                            SCBSSFBHSCRQ = a.SCBSSFBHSCRQ
                            ,
                            SCBSSFBHSXRQ = a.SCBSSFBHSXRQ
                            ,
                            TSRQ = a.TSRQ
                        }).ToList().FirstOrDefault();
                    }
                    // No source matched, so the method ends here: no dialog opens and txtUDI keeps
                    // the code.
                    if (diInfo == null)
                    {
                        // Returns without feedback to the user.
                        return;
                    }
                }
                catch (Exception e1)
                {
                    // Any database error in the lookup chain ends processing without a dialog or a
                    // message.
                    return;
                }
                // udiList holds at most this one record; later code reads udiList[0].
                udiList.Add(diInfo);
            }

            // 最小销售单元产品标识
            var zxdi = udiList[0].ZXXSDYCPBS;

            // 法规依据
            mgcmtbldat mgcmtbldat = new mgcmtbldat();
            // Empty defaults keep LawBase and PackRule at "" and let DiDbPos fall back to "中国"
            // when no extension row exists.
            mgcmtbldat.data_2 = "";
            // Same default for data_3, used as PackRule.
            mgcmtbldat.data_3 = "";
            // Same default for data_4, which decides DiDbPos.
            mgcmtbldat.data_4 = "";
            // Loads the whole "DI拓展信息表" table and filters in memory.
            List<mgcmtbldat> mgcmtbldat2 = GCM_InquiryList("DI拓展信息表");
            // An empty table keeps the defaults above.
            if (mgcmtbldat2.Count > 0)
            {
                // Rows match when key_1 equals the resolved ZXXSDYCPBS, not the scanned DI.
                var list = mgcmtbldat2.Where(it => it.key_1 == zxdi).ToList();
                // With no match the defaults stay.
                if (list.Count > 0)
                {
                    // With duplicates, the first matching row wins.
                    mgcmtbldat = mgcmtbldat2.Where(it => it.key_1 == zxdi).First();
                }
            }

            // 日志
            List<udi_log> logList = db.Queryable<udi_log>().ToList();
            // DI生成
            string strDiGenerate = "";
            // The whole udi_log table was loaded once above, and each step filters it in memory. A
            // DI generation entry matches when its detail text contains the DI, and the first
            // match is used.
            var logDi = logList.Where(it => it.page_name == "DI生成填报" && it.detail.Contains(zxdi)).FirstOrDefault();
            // With no matching log, this part stays empty.
            if (logDi != null)
            {
                // Example: user u1 at 2024-01-02 03:04:05 gives "生成人员：u1，生成时间：2024-01-02
                // 03:04:05".
                strDiGenerate = strDiGenerate + "生成人员：" + logDi.op_user_id + "，生成时间：" + logDi.op_time.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // 审核DI生成
            var logDiS = logList.Where(it => it.page_name == "DI生成填报(审核)" && it.detail.Contains(zxdi)).FirstOrDefault();
            // The review entry is appended after a "；" separator.
            if (logDiS != null)
            {
                // Adds the reviewer and review time.
                strDiGenerate = strDiGenerate + "；审核人员：" + logDiS.op_user_id + "，审核时间：" + logDiS.op_time.ToString("yyyy-MM-dd HH:mm:ss");
            }

            // DI上传
            string strDiUpload = "";
            // First "DI上传" log whose detail contains the DI.
            var logDiUpload = logList.Where(it => it.page_name == "DI上传" && it.detail.Contains(zxdi)).FirstOrDefault();
            // Without one, strDiUpload stays empty until the publish step.
            if (logDiUpload != null)
            {
                // Upload user and time.
                strDiUpload = strDiUpload + "上传人员：" + logDiUpload.op_user_id + "，上传时间：" + logDiUpload.op_time.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // DI上传(药监局发布时间)
            var logDiUploadEd = logList.Where(it => it.page_name == "DI发布" && it.detail.Contains(zxdi)).FirstOrDefault();
            // Adds only the publish time from the "DI发布" log, with no user.
            if (logDiUploadEd != null)
            {
                // Appended with a leading "，".
                strDiUpload = strDiUpload + "，药监局发布时间（同步本地）：" + logDiUploadEd.op_time.ToString("yyyy-MM-dd HH:mm:ss");
            }

            // DI下载
            string strDiDownload = "";
            // Download entries are told apart from import entries by the "下载DI" prefix in detail,
            // though both share page_name "DI下载".
            var logDiDownload = logList.Where(it => it.page_name == "DI下载" && it.detail.Contains("下载DI" + zxdi)).FirstOrDefault();
            if (logDiDownload != null)
            {
                // Download user and time.
                strDiDownload = strDiDownload + "下载人员：" + logDiDownload.op_user_id + "，下载时间：" + logDiDownload.op_time.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // DI导入
            var logDiDownload1 = logList.Where(it => it.page_name == "DI下载" && it.detail.Contains("导入DI" + zxdi)).FirstOrDefault();
            // Import entries carry the "导入DI" prefix.
            if (logDiDownload1 != null)
            {
                // Appended directly after any download text.
                strDiDownload = strDiDownload + "导入人员：" + logDiDownload1.op_user_id + "，导入时间：" + logDiDownload1.op_time.ToString("yyyy-MM-dd HH:mm:ss");
            }

            // UDI码生成
            string strUdiCreate = "";
            // Unlike the DI steps, UDI generation logs must match exactly: "单号" followed by the
            // generation order code from the first result row.
            var logUdiC = logList.Where(it => it.page_name == "UDI码生成" && it.detail == "单号" + result[0].udi_udi_sc_detail_code).FirstOrDefault();
            if (logUdiC != null)
            {
                // Creation user and time.
                strUdiCreate = strUdiCreate + "生成人员：" + logUdiC.op_user_id + "，生成时间：" + logUdiC.op_time.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // The review log uses the exact form "审核单号" followed by the order code.
            var logUdiCS = logList.Where(it => it.page_name == "UDI码生成" && it.detail == "审核单号" + result[0].udi_udi_sc_detail_code).FirstOrDefault();
            if (logUdiCS != null)
            {
                // Appended after "；".
                strUdiCreate = strUdiCreate + "；审核人员：" + logUdiCS.op_user_id + "，审核时间：" + logUdiCS.op_time.ToString("yyyy-MM-dd HH:mm:ss");
            }

            // UDI打印
            string strUdiPrint = "";
            // Every print log whose detail contains "打印UDI" plus the scanned code, kept in log
            // order.
            var logPrints = logList.Where(it => it.page_name == "UDI码打印" && it.detail.Contains("打印UDI" + udi)).ToList();
            // Collects each template name once, for the template section below.
            List<string> strList = new List<string>();
            // One line per print, joined with "\n".
            foreach (var item in logPrints)
            {
                if (strUdiPrint != "")
                {
                    strUdiPrint = strUdiPrint + "\n";
                }
                // The template name is the second piece after splitting detail on "标签模版"; for a
                // detail ending "标签模版Box" it is "Box". If the marker is absent, indexing [1]
                // throws and processing stops.
                var module = item.detail.Split("标签模版", false)[1];
                // A template used for several prints is listed once.
                if (!strList.Contains(module)) strList.Add(module);
                strUdiPrint = strUdiPrint + "打印人员：" + item.op_user_id + "，打印时间：" + item.op_time.ToString("yyyy-MM-dd HH:mm:ss") + "，使用模版名称：" + module;
            }
            // Templates are listed in sorted name order, not print order.
            strList.Sort();

            // 标签模板
            string StrModule = "";
            // All templates are loaded once and matched in memory by DName.
            var dtemplateLs = db.Queryable<Entitys.dtemplate>().ToList();
            // One line per distinct template used in printing.
            foreach (var module in strList)
            {
                if (StrModule != "")
                {
                    StrModule = StrModule + "\n";
                }
                // LINQ First throws if no template has that name, which ends processing.
                var dtemplate = dtemplateLs.First(it => it.DName == module);
                // The design log must match "新建模版。模板名" plus the name exactly.
                var log = logList.Where(it => it.page_name == "bar_template" && it.detail == "新建模版。模板名" + module).FirstOrDefault();
                // A missing review time shows as an empty string.
                var str = dtemplate.shtime.HasValue ? dtemplate.shtime.Value.ToString("yyyy-MM-dd HH:mm:ss") : "";
                // With a design log, the designer and design time are filled in; otherwise those
                // fields stay blank but the review fields remain.
                if (log != null) StrModule = StrModule + "模版名称：" + module + "，模版设计人员：" + log.op_user_id + "，模版设计时间：" + log.op_time.ToString("yyyy-MM-dd HH:mm:ss") + "，模版审核人员：" + dtemplate.shuser + "，模版审核时间：" + str;
                else StrModule = StrModule + "模版名称：" + module + "，模版设计人员：，模版设计时间：，模版审核人员：" + dtemplate.shuser + "，模版审核时间：" + str;
            }

            // 质检
            var sck_check = db.Queryable<UDI_SC_CHECK_HIS>().Where(it => it.udi == udi).ToList();

            // 首检
            string strSCheck = "";
            // Only the first "首检" record is shown, even if several exist.
            var scheck = sck_check.Where(it => it.check_type == "首检").FirstOrDefault();
            if (scheck != null)
            {
                // First-check user and time.
                strSCheck = strSCheck + "首检人员：" + scheck.create_user_id + "，首检时间：" + scheck.create_time.ToString("yyyy-MM-dd HH:mm:ss");
            }

            // 抽检
            string strADCheck = "";
            // Every "抽检" record is listed, one per line.
            var ADCheckLs = sck_check.Where(it => it.check_type == "抽检").ToList();
            foreach (var acheck in ADCheckLs)
            {
                if (strADCheck != "")
                {
                    strADCheck = strADCheck + "\n";
                }
                // Spot-check user and time.
                strADCheck = strADCheck + "抽检人员：" + acheck.create_user_id + "，抽检时间：" + acheck.create_time.ToString("yyyy-MM-dd HH:mm:ss");
            }

            // 重打印
            string strPrintRecord = "";
            // Reprint logs must match exactly "UDI" plus the code.
            var logRecord = logList.Where(it => it.page_name == "UDI码重打印" && it.detail == "UDI" + udi).ToList();
            foreach (var item in logRecord)
            {
                // Lines after the first start with "\n".
                if (strPrintRecord != "")
                {
                    strPrintRecord = strPrintRecord + "\n";
                }
                // Reprint user and time.
                strPrintRecord = strPrintRecord + "重打印人员：" + item.op_user_id + "，重打印时间：" + item.op_time.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // The stored reprint count always heads this section; with logs it is followed by "\n"
            // and the log lines.
            if (strPrintRecord != "")
            {
                // Example: count 2 with two logs gives three lines.
                strPrintRecord = "重打印次数：" + result[0].udi_udi_sc_detail_reprint_count + "\n" + strPrintRecord;
            }
            else
            {
                // With no reprint logs only the count line remains, for example "重打印次数：0".
                strPrintRecord = "重打印次数：" + result[0].udi_udi_sc_detail_reprint_count;
            }

            // 质量检查
            string strQCheck = "";
            // All "质检" records, with their result.
            var checks = sck_check.Where(it => it.check_type == "质检").ToList();
            foreach (var check in checks)
            {
                if (strQCheck != "")
                {
                    strQCheck = strQCheck + "\n";
                }
                // Adds user, time and result.
                strQCheck = strQCheck + "质检人员：" + check.create_user_id + "，质检时间：" + check.create_time.ToString("yyyy-MM-dd HH:mm:ss") + "，质检结果：" + check.result;
            }

            // 入库信息
            List<ViewCK_Store_SCK_Detail> oryDataIn = InData.Where(it => it.HY_CK_STORE_SCK_DETAIL_Type == null || it.HY_CK_STORE_SCK_DETAIL_Type != "退货入库").ToList<ViewCK_Store_SCK_Detail>();
            // The same list object as OutData, so sorting OutData below also orders this list.
            List<ViewCK_Store_SCK_Detail> oryDataOut = OutData;
            // Only "退货入库" inbound rows count as returns.
            List<ViewCK_Store_SCK_Detail> oryDatainOut = InData.Where(it => it.HY_CK_STORE_SCK_DETAIL_Type != null && it.HY_CK_STORE_SCK_DETAIL_Type == "退货入库").ToList<ViewCK_Store_SCK_Detail>();

            // Comparing y to x sorts newest first.
            oryDataIn.Sort((x, y) => y.HY_CK_STORE_SCK_DETAIL_Time.CompareTo(x.HY_CK_STORE_SCK_DETAIL_Time));
            string strInStock = "";
            foreach (var item in oryDataIn)
            {
                if (strInStock != "")
                {
                    strInStock = strInStock + "\n";
                }
                // Times use the type's default ToString, not the yyyy-MM-dd format used above.
                strInStock = strInStock + "入库单号：" + item.HY_CK_STORE_SCK_DETAIL_RWD + "，入库人员：" + item.UserNameCRK + "，入库时间：" + item.HY_CK_STORE_SCK_DETAIL_Time.ToString();
            }

            // 出库信息
            OutData.Sort((x, y) => y.HY_CK_STORE_SCK_DETAIL_Time.CompareTo(x.HY_CK_STORE_SCK_DETAIL_Time));
            string strOutStock = "";
            // Iterates in the newest-first order set by sorting OutData.
            foreach (var item in oryDataOut)
            {
                if (strOutStock != "")
                {
                    strOutStock = strOutStock + "\n";
                }
                // Outbound order, user and time.
                strOutStock = strOutStock + "出库单号：" + item.HY_CK_STORE_SCK_DETAIL_RWD + "，出库人员：" + item.UserNameCRK + "，出库时间：" + item.HY_CK_STORE_SCK_DETAIL_Time.ToString();
            }

            // 退货信息
            oryDatainOut.Sort((x, y) => y.HY_CK_STORE_SCK_DETAIL_Time.CompareTo(x.HY_CK_STORE_SCK_DETAIL_Time));
            // Return lines follow the same newest-first order.
            string strReStock = "";
            foreach (var item in oryDatainOut)
            {
                if (strReStock != "")
                {
                    strReStock = strReStock + "\n";
                }
                // Return order, user and time.
                strReStock = strReStock + "退货单号：" + item.HY_CK_STORE_SCK_DETAIL_RWD + "，退货入库人员：" + item.UserNameCRK + "，退货入库时间：" + item.HY_CK_STORE_SCK_DETAIL_Time.ToString();
            }

            // 数据整合
            UdiData udiData = new UdiData()
            {
                UdiCode = udi,
                DI = result[0].udi_udi_sc_detail_01,
                ProductName = result[0].udi_udi_sc_CPMCTYMC,
                SpecModel = result[0].udi_udi_sc_GGXH,
                ProduceDate = result[0].udi_udi_sc_detail_11.HasValue ? result[0].udi_udi_sc_detail_11.Value.ToString("yyyyMMdd") : "",
                ExpiryDate = result[0].udi_udi_sc_detail_17.HasValue ? result[0].udi_udi_sc_detail_17.Value.ToString("yyyyMMdd") : "",
                BatchNo = result[0].udi_udi_sc_detail_10,
                SerialNo = result[0].udi_udi_sc_detail_21,
                LawBase = mgcmtbldat.data_2,
                PackRule = mgcmtbldat.data_3,
                DiCreate = strDiGenerate,
                DiUpload = strDiUpload,
                DiDownload = strDiDownload,
                DiWithdraw = udiList[0].TSRQ.IsNullOrEmpty() ? "未退市" : udiList[0].TSRQ,
                DiDbPos = mgcmtbldat.data_4 == "" ? "中国" : mgcmtbldat.data_4,
                UdiCreate = strUdiCreate,
                UdiTemplate = StrModule,
                UdiPrint = strUdiPrint,
                FirstCheck = strSCheck,
                RandomCheck = strADCheck,
                UdiReprint = strPrintRecord,
                QualityCheck = strQCheck,
                // 库房信息
                InStock = strInStock,
                OutStock = strOutStock,
                ReturnStock = strReStock
            };
            // Product fields come from result[0], DiWithdraw shows "未退市" when TSRQ is empty, and
            // the dialog is modal, so this method and the UI thread wait until it closes.
            new _UDI_HIS_NEW1
            {
                // Assigned before ShowDialog so the dialog has its data when it opens.
                data = udiData
            }.ShowDialog();
        }
        /// <summary>
        /// Releases the serial port when the form closes so the scanner is free for other forms.
        /// </summary>
        private void _UDI_HIS_NEW_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 释放资源
            if (scannerUtility.IsOpen)
            {
                // Close runs before Dispose; skipped when the port never opened.
                scannerUtility.Close();
                // Disposes the port, so this form's scanner cannot be reused after closing.
                scannerUtility.serialPort.Dispose();
            }
        }

        /// <summary>
        /// Manual path: looks up whatever is in txtUDI through the same ProcessReceivedData as the
        /// scanner.
        /// </summary>
        public void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Line breaks in typed or pasted text are stripped inside ProcessReceivedData.
                ProcessReceivedData(txtUDI.Text);
            }
            catch (Exception ex)
            {
                // Any exception shows the same fixed message, whatever its cause; a lookup that
                // finds no DI returns without throwing, so no dialog appears.
                ShowErrorDialog("UDI查询失败！系统不存在该UDI！", false);
            }
        }
    }
}
