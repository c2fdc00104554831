/*
 * Shows the traceability record for one UDI code inside an embedded WebView2 page and opens a
 * details page when the user asks for it. On Load the form starts WebView2 and renders `data`; if
 * no UdiCode was set, it renders built-in sample data instead. Rendering reads an HTML template,
 * replaces its `{NAME}` placeholders with HTML-encoded values, writes the result to a timestamped
 * file and points the browser control at that file. Buttons in the page post string messages back
 * to the form, which either closes the form, prints, or builds the details page. The details page
 * copies values out of a hidden DI_Origin_View form's controls and fills a second template the
 * same way.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using SqlSugar;
using Sunny.UI;
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYVEZO.Forms;

namespace CYVEZO.iPad
{
    public partial class _UDI_HIS_NEW1 : UIForm
    {
        /// <summary>
        /// Docked to fill the form below its 40-pixel top padding; it is the only surface the UDI
        /// record is drawn on.
        /// </summary>
        private WebView2 webView;
        /// <summary>
        /// Both clients are built when the form is constructed from the named appSettings keys; if
        /// a key is missing, AppSettings returns null and the ToString call throws before the form
        /// exists.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = DbType.MySql,
            IsAutoCloseConnection = true
        });
        /// <summary>
        /// Same construction as db but reads the `_erp` connection string key, so both keys must be
        /// present for the form to be created.
        /// </summary>
        SqlSugarClient db2 = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection_erp"].ToString(),
            DbType = DbType.MySql,
            IsAutoCloseConnection = true
        });
        /// <summary>
        /// Callers assign this before the form loads; Load checks its UdiCode and replaces the
        /// whole object with sample data when that code is null or empty.
        /// </summary>
        public UdiData data = new UdiData();

        /// <summary>
        /// Removes the border after InitializeComponent so the designer's form settings are applied
        /// first, then centers the form and hooks Load.
        /// </summary>
        public _UDI_HIS_NEW1()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.None;

            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += _UDI_HIS_NEW1_Load;
        }

        /// <summary>
        /// Order matters here: WebView2 initialization is started first, then the record is
        /// rendered into the page.
        /// </summary>
        private void _UDI_HIS_NEW1_Load(object sender, EventArgs e)
        {
            // The async void call is not awaited, so Load moves on to LoadUdiData while the
            // WebView2 core may still be initializing.
            InitWebView2();
            // A non-empty UdiCode means the caller supplied a record; otherwise the sample record
            // from GetTestUdiData is shown after a short info tip.
            if (!string.IsNullOrEmpty(data.UdiCode))
            {
                LoadUdiData(data);


            }
            else
            {
                // The sample object is stored back into `data`, so the later trace and print
                // actions act on its DI as well.
                ShowInfoTip("正在读取演示数据",1000);
                data = GetTestUdiData();
                LoadUdiData(data);
            }

        }

        /// <summary>
        /// Prepares the WebView2 runtime and wires the page-to-form message channel once the core
        /// is ready.
        /// </summary>
        private async void InitWebView2()
        {
            // The handler is attached before EnsureCoreWebView2Async starts, so the completion
            // event cannot fire before anyone is listening.
            webView.CoreWebView2InitializationCompleted += async (s, e) =>
            {
                // If initialization fails, no message handler is attached, so buttons in the page
                // post messages that the form never receives.
                if (e.IsSuccess)
                {
                    // 监听来自HTML页面的消息
                    webView.CoreWebView2.WebMessageReceived += CoreWebView2_WebMessageReceived;
                }
            };
            // Creates or reuses the CoreWebView2; after this completes, webView.CoreWebView2 is
            // non-null on success.
            await webView.EnsureCoreWebView2Async();
        }
        /// <summary>
        /// 加载并渲染UDI数据到HTML页面
        /// </summary>
        /// <param name="udiData">UDI数据对象</param>
        public void LoadUdiData(UdiData udiData)
        {
            // Any failure while reading, filling or writing the template ends in a message box
            // rather than an exception leaving the form.
            try
            {
                // 1. 拼接HTML模板路径（兼容所有系统）
                string templatePath = Path.Combine(Application.StartupPath, "web", "000udi_template.html");
                // A missing template stops the method after a message, leaving the browser on
                // whatever page it already showed.
                if (!File.Exists(templatePath))
                {
                    MessageBox.Show("HTML模板文件不存在！");
                    return;
                }

                // 2. 读取模板内容
                string htmlContent = File.ReadAllText(templatePath, Encoding.UTF8);

                // 3. 替换占位符（逐一填充真实数据）
                htmlContent = htmlContent.Replace("{UDI_CODE}", HtmlText(udiData.UdiCode))
                    .Replace("{DI}", HtmlText(udiData.DI))
                    .Replace("{PRODUCT_NAME}", HtmlText(udiData.ProductName))
                    .Replace("{SPEC_MODEL}", HtmlText(udiData.SpecModel))
                    .Replace("{PRODUCE_DATE}", HtmlText(udiData.ProduceDate))
                    .Replace("{EXPIRY_DATE}", HtmlText(udiData.ExpiryDate))
                    .Replace("{BATCH_NO}", HtmlText(udiData.BatchNo))
                    .Replace("{SERIAL_NO}", HtmlText(udiData.SerialNo))
                    .Replace("{LAW_BASE}", HtmlText(udiData.LawBase))
                    .Replace("{PACK_RULE}", HtmlText(udiData.PackRule))
                    .Replace("{DI_CREATE}", HtmlText(udiData.DiCreate))
                    .Replace("{DI_UPLOAD}", HtmlText(udiData.DiUpload))
                    .Replace("{DI_DOWNLOAD}", HtmlText(udiData.DiDownload))
                    .Replace("{DI_WITHDRAW}", HtmlText(udiData.DiWithdraw))
                    .Replace("{DI_DB_POS}", HtmlText(udiData.DiDbPos))
                    .Replace("{UDI_CREATE}", HtmlText(udiData.UdiCreate))
                    .Replace("{UDI_TEMPLATE}", HtmlText(udiData.UdiTemplate))
                    .Replace("{UDI_PRINT}", HtmlText(udiData.UdiPrint))
                    .Replace("{FIRST_CHECK}", HtmlText(udiData.FirstCheck))
                    .Replace("{RANDOM_CHECK}", HtmlText(udiData.RandomCheck))
                    .Replace("{UDI_REPRINT}", HtmlText(udiData.UdiReprint))
                    .Replace("{QUALITY_CHECK}", HtmlText(udiData.QualityCheck))
                    .Replace("{IN_STOCK}", HtmlText(udiData.InStock))
                    .Replace("{OUT_STOCK}", HtmlText(udiData.OutStock))
                    .Replace("{RETURN_STOCK}", HtmlText(udiData.ReturnStock));
                // 4. 生成HTML文件
                string outputHtmlPath = Path.Combine(Application.StartupPath, "web", "000udi_trace " + DateTime.Now.ToString("yyyyMMddHHmmss") + ".html");
                // The file name carries a timestamp down to the second, so two renders within the
                // same second write to the same file and the second overwrites the first. Each
                // render otherwise leaves a new file in the web folder, and the Uri built from
                // this absolute path is a file URI.
                File.WriteAllText(outputHtmlPath, htmlContent, Encoding.UTF8);

                // 5. 加载到WebView2控件显示
                webView.Source = new Uri(outputHtmlPath);

            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the WebView keeps its previous page.
                MessageBox.Show("加载UDI数据失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Escapes &lt;, &gt;, &amp; and quotes so field text is shown literally instead of being
        /// parsed as markup, e.g. "A&lt;B &amp; C" becomes "A&amp;lt;B &amp;amp; C". For a null
        /// field WebUtility.HtmlEncode returns null, and string.Replace with a null replacement
        /// removes the placeholder, so the page shows an empty cell. Braces pass through unchanged,
        /// so a value that contains a later placeholder such as {DI} is itself substituted by the
        /// later Replace in the chain.
        /// </summary>
        private static string HtmlText(string value)
        {
            return WebUtility.HtmlEncode(value);
        }

        /// <summary>
        /// 监听HTML页面发送的消息
        /// </summary>
        private void CoreWebView2_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            // A string posted from the page arrives as JSON with surrounding quotes, e.g.
            // "\"print\"", and trimming the quote characters leaves print for the switch. Objects
            // or other JSON values do not match any case.
            string message = e.WebMessageAsJson.Trim('"'); // 对应HTML的button.value
            // Messages that match no case are ignored.
            switch (message)
            {
                // Builds the details page from a hidden DI_Origin_View and opens it in a new
                // browser window.
                case "trace_udi":
                    // 打开追溯详情页面
                    OpenTraceDetailTab1();
                    break;
                // Closing the form also tears down the WebView2 control it hosts.
                case "close_udi":
                    // 关闭追溯窗口
                    this.Close();
                    break;
                // Runs the page's own print dialog inside WebView2; the returned task is not
                // awaited, so the handler returns immediately.
                case "print":
                    // 唤起浏览器打印
                    webView.CoreWebView2.ExecuteScriptAsync("window.print()"); ;
                    break;
            }
        }
        /// <summary>
        /// 异步打开药监局查询页面
        /// </summary>
        private Task OpenPage()
        {
            // The work runs on a thread-pool thread, waits 100 ms, then marshals onto the UI
            // thread because forms may only be created and shown there.
            Task.Run(async () =>
            {
                // 短暂等待，让UI加载完成
                await Task.Delay(100);
                // 跨线程操作UI控件必须用Invoke
                this.Invoke(new Action(() =>
                {
                    // Opens a visible DI_Origin_View for the current record's DI, which is read
                    // when the invoked delegate runs, not when OpenPage was called.
                    DI_Origin_View view = new DI_Origin_View();
                    view.di = data.DI;
                    view.Show();
                }));
            });
            // The returned task is already complete and does not track the background work above,
            // so awaiting it does not wait for the view to appear.
            return Task.CompletedTask;
        }
        /// <summary>
        /// 生成临时HTML打开追溯详情页面
        /// </summary>
        private async void OpenTraceDetailTab()
        {
            // Fills the details template from the fixed sample in GetTestTraceDetailData rather
            // than from the current record.
            try
            {
                // 1. 获取测试数据
                TraceDetailData traceData = GetTestTraceDetailData();
                // 2. 获取HTML模板路径
                string templatePath = Path.Combine(Application.StartupPath, "web", "000udi_trace_detail.html");
                // Without the template the method stops after a message and opens nothing.
                if (!File.Exists(templatePath))
                {
                    MessageBox.Show("追溯详情HTML模板文件不存在！");
                    return;
                }

                // 3. 读取模板并替换占位符
                string htmlContent = File.ReadAllText(templatePath, Encoding.UTF8);
                // Each property of TraceDetailData is placed into the placeholder of the same
                // name, HTML-encoded by HtmlText.
                htmlContent = htmlContent
                    .Replace("{MinSaleUnitId}", HtmlText(traceData.MinSaleUnitId))
                    .Replace("{IdCodeSystem}", HtmlText(traceData.IdCodeSystem))
                    .Replace("{IdPublishDate}", HtmlText(traceData.IdPublishDate))
                    .Replace("{MinSaleUnitCount}", HtmlText(traceData.MinSaleUnitCount))
                    .Replace("{UseUnitId}", HtmlText(traceData.UseUnitId))
                    .Replace("{IdCarrier}", HtmlText(traceData.IdCarrier))
                    .Replace("{IsConsistentWithRegId}", HtmlText(traceData.IsConsistentWithRegId))
                    .Replace("{RegRecordId}", HtmlText(traceData.RegRecordId))
                    .Replace("{IsContainBodyId}", HtmlText(traceData.IsContainBodyId))
                    .Replace("{IsBodyIdConsistent}", HtmlText(traceData.IsBodyIdConsistent))
                    .Replace("{BodyProductId}", HtmlText(traceData.BodyProductId))
                    .Replace("{RegCertNo}", HtmlText(traceData.RegCertNo))
                    .Replace("{ProductName}", HtmlText(traceData.ProductName))
                    .Replace("{CommodityName}", HtmlText(traceData.CommodityName))
                    .Replace("{SpecModel}", HtmlText(traceData.SpecModel))
                    .Replace("{ProductDesc}", HtmlText(traceData.ProductDesc))
                    .Replace("{IsPackageSetProduct}", HtmlText(traceData.IsPackageSetProduct))
                    .Replace("{OriginalDeviceCode}", HtmlText(traceData.OriginalDeviceCode))
                    .Replace("{DeviceCategory}", HtmlText(traceData.DeviceCategory))
                    .Replace("{DeviceClassCode}", HtmlText(traceData.DeviceClassCode))
                    .Replace("{RegistrantName}", HtmlText(traceData.RegistrantName))
                    .Replace("{RegistrantEnName}", HtmlText(traceData.RegistrantEnName))
                    .Replace("{MedicalInsuranceCode}", HtmlText(traceData.MedicalInsuranceCode))
                    .Replace("{MrSafetyInfo}", HtmlText(traceData.MrSafetyInfo))
                    .Replace("{ProductType}", HtmlText(traceData.ProductType))
                    .Replace("{IsDisposable}", HtmlText(traceData.IsDisposable))
                    .Replace("{MaxReuseTimes}", HtmlText(traceData.MaxReuseTimes))
                    .Replace("{IsSterilePackage}", HtmlText(traceData.IsSterilePackage))
                    .Replace("{NeedSterilizeBeforeUse}", HtmlText(traceData.NeedSterilizeBeforeUse))
                    .Replace("{SterilizationMethod}", HtmlText(traceData.SterilizationMethod))
                    .Replace("{ProductItemNo}", HtmlText(traceData.ProductItemNo))
                    .Replace("{OtherInfoUrl}", HtmlText(traceData.OtherInfoUrl))
                    .Replace("{DelistingDate}", HtmlText(traceData.DelistingDate))
                    .Replace("{ProdIdContainBatch}", HtmlText(traceData.ProdIdContainBatch))
                    .Replace("{ProdIdContainSerial}", HtmlText(traceData.ProdIdContainSerial))
                    .Replace("{ProdIdContainProduceDate}", HtmlText(traceData.ProdIdContainProduceDate))
                    .Replace("{ProdIdContainExpiryDate}", HtmlText(traceData.ProdIdContainExpiryDate))
                    .Replace("{PackageInfo}", HtmlText(traceData.PackageInfo))
                    .Replace("{StorageCondition}", HtmlText(traceData.StorageCondition))
                    .Replace("{SpecialStorageCondition}", HtmlText(traceData.SpecialStorageCondition))
                    .Replace("{ClinicalSizeInfo}", HtmlText(traceData.ClinicalSizeInfo))
                    .Replace("{SpecialSizeDesc}", HtmlText(traceData.SpecialSizeDesc));

                // 4. 生成临时HTML文件（跟随程序运行目录，无需绝对路径）
                string outputHtmlPath = Path.Combine(Application.StartupPath, "web", $"000udi_trace_detail_{DateTime.Now:yyyyMMddHHmmss}.html");
                // Writes to the web folder with a second-resolution timestamp, so repeat clicks
                // within one second reuse the same file.
                File.WriteAllText(outputHtmlPath, htmlContent, Encoding.UTF8);

                // 5. 在新窗口打开生成的HTML
                string url = outputHtmlPath.Replace("\\", "/");
                // Backslashes become forward slashes so the local path can sit inside the script's
                // string literal, where a backslash would otherwise start an escape sequence.
                // window.open is then asked to show the page in a new window.
                await webView.CoreWebView2.ExecuteScriptAsync($"window.open('{url}', '_blank')");
            }
            catch (Exception ex)
            {
                // Covers template reading, file writing and the script call, since the script call
                // is awaited here.
                MessageBox.Show("打开追溯详情失败：" + ex.Message);
            }
        }
        /// <summary>
        /// 生成临时HTML打开追溯详情页面
        /// </summary>
        private void OpenTraceDetailTab1()
        {
            // The wait form is hidden on both the success path and the catch path, so every exit
            // after ShowWaitForm dismisses it.
            try
            {

                 // Shown first, so it stays up while the hidden view loads and the file is
                 // generated.
                 ShowWaitForm("正在加载信息");
                 // The DI is assigned before Show, so the view already has it when its load and
                 // show logic runs.
                 DI_Origin_View di_Origin_View = new DI_Origin_View();
    di_Origin_View.di = data.DI;
               
                // 关键设置1：不显示在任务栏
                di_Origin_View.ShowInTaskbar = false;
                // 关键设置2：设置为透明窗口（核心）
                di_Origin_View.Opacity = 0;
                // 关键设置3：无边框样式
                di_Origin_View.FormBorderStyle = FormBorderStyle.None;
                // 关键设置4：设置尺寸为0
                di_Origin_View.Size = new System.Drawing.Size(0, 0);
                // 关键设置5：手动设置初始位置
                di_Origin_View.StartPosition = FormStartPosition.Manual;
                // 关键设置6：定位到屏幕外
                di_Origin_View.Location = new System.Drawing.Point(-10000, -10000);
                // The view is shown invisibly: zero opacity, no taskbar entry, zero size, placed
                // far off screen. This lets its load logic fill its controls without the user
                // seeing a window.
                di_Origin_View.Show();
                // 必须显示窗口
                di_Origin_View.Refresh(); // 强制刷新
                // Refresh repaints the view and DoEvents runs any queued window messages, so work
                // triggered by showing it has run before its controls are read below.
                Application.DoEvents();

                // 读取控件内容
                string id1_text1 = di_Origin_View.uiTextBox_ZXXSDYCPBS.Text;
                string id1_text2 = di_Origin_View.uiTextBox_CPBSBMTXMC.Text;
                string id1_text3 = di_Origin_View.uiDatePicker_CPBSFBRQ.Text;
                string id1_text4 = di_Origin_View.uiTextBox_ZXXSDYZSYDYDSL.Text;
                string id1_text5 = di_Origin_View.uiTextBox_SYDYCPBS.Text;
                string id1_text6 = "";
                // The carrier text is built from the first four check boxes in the group by index,
                // joined with full-width commas. For example, if boxes 0 and 2 are checked the
                // result is "一维码，RFID", and if none are checked it stays empty. The group must
                // hold at least four check boxes in this order, or the cast or index throws and
                // the catch reports it.
                if (((Sunny.UI.UICheckBox)di_Origin_View.uiCheckBoxGroup_BSZT.Controls[0]).Checked) { id1_text6 += "一维码"; }
                // The comma is added only after an earlier item, so the joined text never starts
                // with a separator.
                if (((Sunny.UI.UICheckBox)di_Origin_View.uiCheckBoxGroup_BSZT.Controls[1]).Checked) { if (id1_text6 != "") { id1_text6 += "，"; } id1_text6 += "二维码"; }
                if (((Sunny.UI.UICheckBox)di_Origin_View.uiCheckBoxGroup_BSZT.Controls[2]).Checked) { if (id1_text6 != "") { id1_text6 += "，"; } id1_text6 += "RFID"; }
                if (((Sunny.UI.UICheckBox)di_Origin_View.uiCheckBoxGroup_BSZT.Controls[3]).Checked) { if (id1_text6 != "") { id1_text6 += "，"; } id1_text6 += "其它"; }
                // Combo boxes contribute their current display text, not an index or value.
                string id1_text7 = di_Origin_View.uiComboBox_SFYZCBAYZ.Text;
                string id1_text8 = di_Origin_View.uiTextBox_ZCBACPBS.Text;
                string id1_text9 = di_Origin_View.uiComboBox_SFYBTZJBS.Text;
                string id1_text10 = di_Origin_View.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Text;
                string id1_text11 = di_Origin_View.uiTextBox_BTCPBS.Text;
                string id1_text12 = di_Origin_View.uiTextBox_ZCZBHHZBAPZBH.Text;
                string id1_text13 = di_Origin_View.uiTextBox_CPMCTYMC.Text;
                string id1_text14 = di_Origin_View.uiTextBox_SPMC.Text;
                string id1_text15 = di_Origin_View.uiTextBox_GGXH.Text;
                string id1_text16 = di_Origin_View.uiTextBox_CPMS.Text;
                string id1_text17 = di_Origin_View.uiComboBox_SFWBLZTLCP.Text;
                string id1_text18 = di_Origin_View.uiTextBox_YFLBM.Text;
                string id1_text19 = di_Origin_View.uiComboBox_CPLX.Text;
                string id1_text20 = di_Origin_View.uiComboDataGridView_FLBM.Text;
                string id1_text21 = di_Origin_View.uiTextBox_YLQXZCRBARMC.Text;
                string id1_text22 = di_Origin_View.uiTextBox_YLQXZCRBARYWMC.Text;
                string id1_text23 = di_Origin_View.uiTextBox_YBBM.Text;
                string id1_text24 = di_Origin_View.uiComboBox_CGZMRAQXGXX.Text;
                string id1_text25 = di_Origin_View.uiComboBox_HCHZSB.Text;
                string id1_text26 = di_Origin_View.uiComboBox_SFBJWYCXSY.Text;
                string id1_text27 = di_Origin_View.uiTextBox_ZDCFSYCS.Text;
                string id1_text28 = di_Origin_View.uiComboBox_SFWWJBZ.Text;
                string id1_text29 = di_Origin_View.uiComboBox_SYQSFXYJXMJ.Text;
                string id1_text30 = di_Origin_View.uiTextBox_MJFS.Text;
                string id1_text31 = di_Origin_View.uiTextBox_CPHHHBH.Text;
                string id1_text32 = di_Origin_View.uiTextBox_QTXXDWZLJ.Text;
                string id1_text33 = di_Origin_View.uiDatePicker_TSRQ.Text;
                string id1_text34 = di_Origin_View.uiTextBox_TYSHXYDM.Text;
                string id1_text35 = di_Origin_View.uiComboBox_SCBSSFBHPH.Text;
                string id1_text36 = di_Origin_View.uiComboBox_SCBSSFBHXLH.Text;
                string id1_text37 = di_Origin_View.uiComboBox_SCBSSFBHSCRQ.Text;
                string id1_text38 = di_Origin_View.uiComboBox_SCBSSFBHSXRQ.Text;
                string id1_text39 = "";
                // Up to three packaging rows are described, and a row is included only when its
                // first box (PKGn1) is non-empty. Each line reads identifier, package level, count
                // of the next smaller package and that package's identifier, e.g.
                // "包装产品标识A，产品包装级别1，…".
                if (di_Origin_View.PKG11.Text != "" ) { id1_text39 += "包装产品标识" + di_Origin_View.PKG11.Text + "，产品包装级别" + di_Origin_View.PKG12.Text + "，本级包装内包含小一级相同产品标识的包装数量" + di_Origin_View.PKG13.Text + "，包装内含小一级包装产品标识" + di_Origin_View.PKG14.Text; }
                // Rows two and three always start with "\n", even if row one was skipped, so the
                // text may begin with a newline. The encoder keeps the newline as a raw character,
                // and the page decides whether it shows as a line break.
                if (di_Origin_View.PKG21.Text != "") { id1_text39 += "\n包装产品标识" + di_Origin_View.PKG21.Text + "，产品包装级别" + di_Origin_View.PKG22.Text + "，本级包装内包含小一级相同产品标识的包装数量" + di_Origin_View.PKG23.Text + "，包装内含小一级包装产品标识" + di_Origin_View.PKG24.Text; }
                if (di_Origin_View.PKG31.Text != "") { id1_text39 += "\n包装产品标识" + di_Origin_View.PKG31.Text + "，产品包装级别" + di_Origin_View.PKG32.Text + "，本级包装内包含小一级相同产品标识的包装数量" + di_Origin_View.PKG33.Text + "，包装内含小一级包装产品标识" + di_Origin_View.PKG34.Text; }
                string id1_text40 = "";
                // Storage rows follow the same rule; the value range is written as low-high, e.g.
                // STR12 "0" and STR13 "30" give "值范围0-30".
                if (di_Origin_View.STR11.Text != "") { id1_text40 += "储存或操作条件" + di_Origin_View.STR11.Text + "，值范围" + di_Origin_View.STR12.Text + "-" + di_Origin_View.STR13.Text + "，计量单位" + di_Origin_View.STR14.Text; }
                if (di_Origin_View.STR21.Text != "") { id1_text40 += "\n储存或操作条件" + di_Origin_View.STR21.Text + "，值范围" + di_Origin_View.STR22.Text + "-" + di_Origin_View.STR23.Text + "，计量单位" + di_Origin_View.STR24.Text; }
                if (di_Origin_View.STR31.Text != "") { id1_text40 += "\n储存或操作条件" + di_Origin_View.STR31.Text + "，值范围" + di_Origin_View.STR32.Text + "-" + di_Origin_View.STR33.Text + "，计量单位" + di_Origin_View.STR34.Text; }
                string id1_text41 = di_Origin_View.uiTextBox_TSCCHCZTJ.Text;
                string id1_text42 = "";
                // Clinical-size rows have three fields (type, value, unit) and use the same
                // include-if-first-box-filled rule.
                if (di_Origin_View.DCL11.Text != "") { id1_text42 += "临床使用尺寸类型" + di_Origin_View.DCL11.Text + "，尺寸值" + di_Origin_View.DCL12.Text + "，尺寸单位" + di_Origin_View.DCL13.Text ; }
                if (di_Origin_View.DCL21.Text != "") { id1_text42 += "\n临床使用尺寸类型" + di_Origin_View.DCL21.Text + "，尺寸值" + di_Origin_View.DCL22.Text + "，尺寸单位" + di_Origin_View.DCL23.Text; }
                if (di_Origin_View.DCL31.Text != "") { id1_text42 += "\n临床使用尺寸类型" + di_Origin_View.DCL31.Text + "，尺寸值" + di_Origin_View.DCL32.Text + "，尺寸单位" + di_Origin_View.DCL33.Text ; }
                string id1_text43 = di_Origin_View.uiTextBox_TSCCSM.Text;

                // All values have been copied into local strings, so the hidden view can be closed
                // and disposed before the page is built.
                di_Origin_View.Close();
                di_Origin_View.Dispose();
                // 2. 获取HTML模板路径
                string templatePath = Path.Combine(Application.StartupPath, "web", "000udi_trace_detail.html");
                // 3. 读取模板并替换占位符
                string htmlContent = File.ReadAllText(templatePath, Encoding.UTF8);
                // Same placeholders as OpenTraceDetailTab, plus {TYSHXYDM}, all taken from the
                // strings read above. This method does not check that the template exists first,
                // so a missing template throws FileNotFoundException and ends in the catch block.
                htmlContent = htmlContent
                    .Replace("{MinSaleUnitId}", HtmlText(id1_text1))
                    .Replace("{IdCodeSystem}", HtmlText(id1_text2))
                    .Replace("{IdPublishDate}", HtmlText(id1_text3))
                    .Replace("{MinSaleUnitCount}", HtmlText(id1_text4))
                    .Replace("{UseUnitId}", HtmlText(id1_text5))
                    .Replace("{IdCarrier}", HtmlText(id1_text6))
                    .Replace("{IsConsistentWithRegId}", HtmlText(id1_text7))
                    .Replace("{RegRecordId}", HtmlText(id1_text8))
                    .Replace("{IsContainBodyId}", HtmlText(id1_text9))
                    .Replace("{IsBodyIdConsistent}", HtmlText(id1_text10))
                    .Replace("{BodyProductId}", HtmlText(id1_text11))
                    .Replace("{RegCertNo}", HtmlText(id1_text12))
                    .Replace("{ProductName}", HtmlText(id1_text13))
                    .Replace("{CommodityName}", HtmlText(id1_text14))
                    .Replace("{SpecModel}", HtmlText(id1_text15))
                    .Replace("{ProductDesc}", HtmlText(id1_text16))
                    .Replace("{IsPackageSetProduct}", HtmlText(id1_text17))
                    .Replace("{OriginalDeviceCode}", HtmlText(id1_text18))
                    .Replace("{DeviceCategory}", HtmlText(id1_text19))
                    .Replace("{DeviceClassCode}", HtmlText(id1_text20))
                    .Replace("{RegistrantName}", HtmlText(id1_text21))
                    .Replace("{RegistrantEnName}", HtmlText(id1_text22))
                    .Replace("{MedicalInsuranceCode}", HtmlText(id1_text23))
                    .Replace("{MrSafetyInfo}", HtmlText(id1_text24))
                    .Replace("{ProductType}", HtmlText(id1_text25))
                    .Replace("{IsDisposable}", HtmlText(id1_text26))
                    .Replace("{MaxReuseTimes}", HtmlText(id1_text27))
                    .Replace("{IsSterilePackage}", HtmlText(id1_text28))
                    .Replace("{NeedSterilizeBeforeUse}", HtmlText(id1_text29))
                    .Replace("{SterilizationMethod}", HtmlText(id1_text30))
                    .Replace("{ProductItemNo}", HtmlText(id1_text31))
                    .Replace("{OtherInfoUrl}", HtmlText(id1_text32))
                    .Replace("{DelistingDate}", HtmlText(id1_text33))
                    .Replace("{TYSHXYDM}", HtmlText(id1_text34))
                    .Replace("{ProdIdContainBatch}", HtmlText(id1_text35))
                    .Replace("{ProdIdContainSerial}", HtmlText(id1_text36))
                    .Replace("{ProdIdContainProduceDate}", HtmlText(id1_text37))
                    .Replace("{ProdIdContainExpiryDate}", HtmlText(id1_text38))
                    .Replace("{PackageInfo}", HtmlText(id1_text39))
                    .Replace("{StorageCondition}", HtmlText(id1_text40))
                    .Replace("{SpecialStorageCondition}", HtmlText(id1_text41))
                    .Replace("{ClinicalSizeInfo}", HtmlText(id1_text42))
                    .Replace("{SpecialSizeDesc}", HtmlText(id1_text43));

                // 4. 生成临时HTML文件
                string outputHtmlPath = Path.Combine(Application.StartupPath, $"udi_trace_{DateTime.Now:yyyyMMddHHmmss}.html");
                // Unlike the other two writers, this file goes directly into the startup folder,
                // not its web subfolder.
                File.WriteAllText(outputHtmlPath, htmlContent, Encoding.UTF8);
                // 5. 隐藏等待窗体
                HideWaitForm();
                // 6. 打开新HTML
                string url = outputHtmlPath.Replace("\\", "/");
                // The script call is not awaited, so the method ends before the window opens and
                // the catch block does not see failures raised by the script itself.
                webView.CoreWebView2.ExecuteScriptAsync($"window.open('{url}', '_blank')");
            }
            catch (Exception ex)
            {
                // Hides the wait form before the error box so the message is not hidden behind it.
                HideWaitForm();
                MessageBox.Show($"错误：{ex.Message}");
            }
        }

        /// <summary>
        /// 测试用追溯详情数据
        /// </summary>
        private TraceDetailData GetTestTraceDetailData()
        {
            // Returns a fixed sample with every property set except TYSHXYDM, which stays null and
            // would render as empty.
            return new TraceDetailData
            {
                MinSaleUnitId = "861234567890123456",
                IdCodeSystem = "GS1",
                IdPublishDate = "2026-02-28",
                MinSaleUnitCount = "1",
                UseUnitId = "861234567890123456",
                IdCarrier = "不干胶标签",
                IsConsistentWithRegId = "是",
                RegRecordId = "861234567890123456",
                IsContainBodyId = "是",
                IsBodyIdConsistent = "是",
                BodyProductId = "861234567890123456",
                RegCertNo = "豫械注准20262140001",
                ProductName = "一次性使用医用口罩",
                CommodityName = "防护盾",
                SpecModel = "175mm×95mm",
                ProductDesc = "由无纺布、熔喷布等制成，用于普通医疗环境下的呼吸道防护",
                IsPackageSetProduct = "否",
                OriginalDeviceCode = "6864",
                DeviceCategory = "第二类",
                DeviceClassCode = "686401",
                RegistrantName = "河南XX医疗科技有限公司",
                RegistrantEnName = "Henan XX Medical Technology Co., Ltd.",
                MedicalInsuranceCode = "14140200100",
                MrSafetyInfo = "无MR安全风险",
                ProductType = "医用防护用品",
                IsDisposable = "是",
                MaxReuseTimes = "0",
                IsSterilePackage = "是",
                NeedSterilizeBeforeUse = "否",
                SterilizationMethod = "环氧乙烷灭菌",
                ProductItemNo = "YKZ-20260301",
                OtherInfoUrl = "https://www.xxx.com/product/123456",
                DelistingDate = "——（未退市）",
                ProdIdContainBatch = "是",
                ProdIdContainSerial = "是",
                ProdIdContainProduceDate = "是",
                ProdIdContainExpiryDate = "是",
                PackageInfo = "包装产品标识：861234567890123456；产品包装级别：一级（最小销售单元）；本级包装内包含小一级相同产品标识的包装数量：0；包装内含小一级包装产品标识：无",
                StorageCondition = "储存条件：常温干燥；值范围：0-30℃；计量单位：摄氏度（℃）",
                SpecialStorageCondition = "避免阳光直射、远离火源",
                ClinicalSizeInfo = "临床使用尺寸类型：外形尺寸；尺寸值：175×95；尺寸单位：毫米（mm）",
                SpecialSizeDesc = "适用于成人面部尺寸，无特殊使用限制"
            };
        }
        /// <summary>
        /// 获取演示用UDI数据（可替换为从数据库/文件读取）
        /// </summary>
        private UdiData GetTestUdiData()
        {
            // Returns a fixed sample whose non-empty UdiCode and DI let LoadUdiData and the trace
            // actions run without real input.
            return new UdiData
            {
                UdiCode = "861234567890123456",
                DI = "12345678901234",
                ProductName = "一次性使用医用口罩",
                SpecModel = "175mm×95mm",
                ProduceDate = "2026-03-01",
                ExpiryDate = "2028-02-28",
                BatchNo = "260301001",
                SerialNo = "SN2603010010001",
                LawBase = "《医疗器械唯一标识系统规则》",
                PackRule = "一级包装（最小销售单元）",

                DiCreate = "生成人员：张三；生成时间：2026-02-28 10:00；审核人员：李四；审核时间：2026-02-28 14:00",
                DiUpload = "上传人员：王五；上传时间：2026-02-29 09:00；药监局发布时间：2026-03-01 08:00",
                DiDownload = "下载人员：赵六；下载时间：2026-03-01 10:00",
                DiWithdraw = "——（未退市）",
                DiDbPos = "DB_UDI_01/2026",

                UdiCreate = "生成人员：赵六；生成时间：2026-03-01 09:00；审核人员：钱七；审核时间：2026-03-01 11:00",
                UdiTemplate = "模版名称：UDI_口罩_V1.0；设计人员：孙八；设计时间：2026-02-20；审核人员：周九；审核时间：2026-02-25",
                UdiPrint = "打印人员：吴十；打印时间：2026-03-01 14:00；使用模版名称：UDI_口罩_V1.0",
                FirstCheck = "首检人员：郑十一；首检时间：2026-03-01 16:00",
                RandomCheck = "抽检人员：王十二；抽检时间：2026-03-02 10:00",
                UdiReprint = "重打印人员：冯十三；重打印时间：2026-03-02 11:00；重打印次数：1次",
                QualityCheck = "质检人员：陈十四；质检时间：2026-03-02 11:00；质检结果：合格",

                InStock = "入库人员：楚十五；入库时间：2026-03-02 14:00；入库单号：RK260302001",
                OutStock = "出库人员：魏十六；出库时间：2026-03-03 09:00；出库单号：CK260303001",
                ReturnStock = "——（无退货）"
            };
        }

        /// <summary>
        /// 追溯UDI数据实体（对应HTML表格内容）
        /// </summary>
        public class UdiData
        {
            /// <summary>
            /// The only field Load tests: when it is empty, the whole object is replaced by sample
            /// data.
            /// </summary>
            public string UdiCode { get; set; }
            /// <summary>
            /// Passed to DI_Origin_View as its di, which determines the record the details page is
            /// built from.
            /// </summary>
            public string DI { get; set; }
            public string ProductName { get; set; }
            public string SpecModel { get; set; }
            public string ProduceDate { get; set; }
            public string ExpiryDate { get; set; }
            public string BatchNo { get; set; }
            public string SerialNo { get; set; }
            public string LawBase { get; set; }
            public string PackRule { get; set; }
            public string DiCreate { get; set; }
            public string DiUpload { get; set; }
            public string DiDownload { get; set; }
            public string DiWithdraw { get; set; }
            public string DiDbPos { get; set; }
            public string UdiCreate { get; set; }
            public string UdiTemplate { get; set; }
            public string UdiPrint { get; set; }
            public string FirstCheck { get; set; }
            public string RandomCheck { get; set; }
            public string UdiReprint { get; set; }
            public string QualityCheck { get; set; }
            public string InStock { get; set; }
            public string OutStock { get; set; }
            public string ReturnStock { get; set; }
        }


        /// <summary>
        /// 测试窗口类
        /// </summary>
        public class TraceForm : Form
        {
            /// <summary>
            /// Stand-alone window that shows a fixed label text and does not read the form's data
            /// or the databases.
            /// </summary>
            public TraceForm()
            {
                this.Text = "药监局数据库单追溯";
                this.Size = new Size(800, 600);

                // Filling the client area and centering the text keep the two-line message in the
                // middle at any window size.
                Label lbl = new Label
                {
                    Text = "UDI码：861234567890123456\n追溯结果：该UDI码已备案，信息有效！",
                    Dock = DockStyle.Fill,
                    Font = new Font("Microsoft Yahei", 12),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                this.Controls.Add(lbl);
            }
        }

        /// <summary>
        /// 追溯详情数据实体（对应所有HTML占位符）
        /// </summary>
        public class TraceDetailData
        {
            /// <summary>
            /// Each property is substituted into the details template's placeholder of the same
            /// name by OpenTraceDetailTab.
            /// </summary>
            public string MinSaleUnitId { get; set; }
            public string IdCodeSystem { get; set; }
            public string IdPublishDate { get; set; }
            public string MinSaleUnitCount { get; set; }
            public string UseUnitId { get; set; }
            public string IdCarrier { get; set; }
            public string IsConsistentWithRegId { get; set; }
            public string RegRecordId { get; set; }
            public string IsContainBodyId { get; set; }
            public string IsBodyIdConsistent { get; set; }
            public string BodyProductId { get; set; }
            public string RegCertNo { get; set; }
            public string ProductName { get; set; }
            public string CommodityName { get; set; }
            public string SpecModel { get; set; }
            public string ProductDesc { get; set; }
            public string IsPackageSetProduct { get; set; }
            public string OriginalDeviceCode { get; set; }
            public string DeviceCategory { get; set; }
            public string DeviceClassCode { get; set; }
            public string RegistrantName { get; set; }
            public string RegistrantEnName { get; set; }
            public string MedicalInsuranceCode { get; set; }
            public string MrSafetyInfo { get; set; }
            public string ProductType { get; set; }
            public string IsDisposable { get; set; }
            public string MaxReuseTimes { get; set; }
            public string IsSterilePackage { get; set; }
            public string NeedSterilizeBeforeUse { get; set; }
            public string SterilizationMethod { get; set; }
            public string ProductItemNo { get; set; }
            public string OtherInfoUrl { get; set; }
            public string DelistingDate { get; set; }
            /// <summary>
            /// Filled under the {TYSHXYDM} placeholder only by the control-reading path, which
            /// supplies it from a text box rather than from this class.
            /// </summary>
            public string TYSHXYDM { get; set; }
            public string ProdIdContainBatch { get; set; }
            public string ProdIdContainSerial { get; set; }
            public string ProdIdContainProduceDate { get; set; }
            public string ProdIdContainExpiryDate { get; set; }
            public string PackageInfo { get; set; }
            public string StorageCondition { get; set; }
            public string SpecialStorageCondition { get; set; }
            public string ClinicalSizeInfo { get; set; }
            public string SpecialSizeDesc { get; set; }
        }
    }

}
