/*
 * Builds a Word quality-inspection report from the scanned codes held in dt_sheet and records each
 * check into two history tables. It also handles the form's closing, sounds, test input, row
 * deletion and camera image folder. The report is first built with NPOI: a summary table, then one
 * page per scanned row with an optional photo and a detail table. The saved file is then reopened
 * through Word interop to set widths, bold labels and line breaks, and finally opened for the
 * user. dt_sheet, lbBarcode, sucrowList and imagePathList are kept row-aligned by index, and both
 * the report and the delete handler rely on that.
 */
#pragma warning disable IDE0044
#pragma warning disable IDE1006
using Newtonsoft.Json;
using NPOI.XWPF.UserModel;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Speech.Synthesis;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class UDI_CHECK_2 : UIForm
    {
        /// <summary>
        /// Any exception in the steps below ends in the error dialog at the bottom instead of
        /// propagating. That includes reading dt_sheet.Rows[0] when no code has been scanned.
        /// </summary>
        private void ExportReport101(string report_version1)
        {
            SqlSugarClient Db0 = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),//必填, 连接符字符串
                DbType = SqlSugar.DbType.MySql,//必填, 数据库类型
                IsAutoCloseConnection = true//默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
            });
            try
            {
                XWPFDocument document = new XWPFDocument();

                // Empty paragraphs push the title down the first page; the four after the title
                // separate it from the summary table.
                document.CreateParagraph();
                document.CreateParagraph();

                XWPFParagraph p0 = document.CreateParagraph();
                p0.Alignment = ParagraphAlignment.CENTER; // 水平居中
                XWPFRun r0 = p0.CreateRun();
                r0.FontSize = 22;
                r0.IsBold = true;
                r0.SetText("UDI码质量检测报告");

                document.CreateParagraph();
                document.CreateParagraph();
                document.CreateParagraph();
                document.CreateParagraph();

                // rows also bounds the Word loop that bolds labels and expands the &^& markers in
                // the first table, so it must not exceed that table's row count.
                int rows = 19;
                int cows = 2;

                XWPFTable table = document.CreateTable(rows, cows);
                // point is the row cursor. Each label is written at point, and the value line uses
                // point++, so the cursor moves only after both cells of a row are filled.
                int point = 0;

                table.GetRow(point).GetCell(0).SetText("报告编号");
                table.GetRow(point++).GetCell(1).SetText(DateTime.Now.ToString("RPTyyyyMMddHHmmss"));

                table.GetRow(point).GetCell(0).SetText("时间时区");
                // BaseUtcOffset is the standard offset without daylight saving, and only whole
                // hours are printed. +8:00 gives "UTC+8"; −5:00 gives "UTC-5", because the minus
                // comes from the number itself; +5:30 prints as "UTC+5".
                TimeSpan timeSpan = TimeZoneInfo.Local.BaseUtcOffset;
                string timeZoneString = string.Format("UTC{0}{1}", timeSpan.Hours >= 0 ? "+" : "", timeSpan.Hours);

                table.GetRow(point++).GetCell(1).SetText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " (" + timeZoneString + ")");

                table.GetRow(point).GetCell(0).SetText("软件版本号");
                table.GetRow(point++).GetCell(1).SetText("星河-UDI应用系统软件 - V" + Assembly.GetExecutingAssembly().GetName().Version.ToString());

                table.GetRow(point).GetCell(0).SetText("报告版本号");
                table.GetRow(point++).GetCell(1).SetText(report_version1);

                table.GetRow(point).GetCell(0).SetText("质检依据法规");
                // "&^&" is the in-text line-break marker. The Word pass later replaces it with a
                // newline in the value cells of the first table.
                table.GetRow(point++).GetCell(1).SetText("《GS1通用规范》&^&《GS1医疗产品全球贸易项目代码(GTIN)分配规则标准》&^&国家药品监督管理局行业标准《医疗器械唯一标识的形式和内容》");

                table.GetRow(point).GetCell(0).SetText("质检数据分析源");
                // validFlag 0 writes the "not approved" wording; any other value writes the
                // "approved" wording.
                table.GetRow(point++).GetCell(1).SetText("国家药监局唯一标识数据库" + (validFlag == 0 ? "未" : "已") + "审批通过DI数据");

                table.GetRow(point).GetCell(0).SetText("生产单位名称");
                // The company name comes from the first scanned row only; later rows are not
                // consulted here.
                table.GetRow(point++).GetCell(1).SetText(dt_sheet.Rows[0]["注册人 / 备案人"].ToString());

                table.GetRow(point).GetCell(0).SetText("法规服务单位");

                SqlSugarClient Db = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ServerInfo.GetAddress(),//必填, 连接符字符串
                    DbType = SqlSugar.DbType.MySql,//必填, 数据库类型
                    IsAutoCloseConnection = true//默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
                });
                string currentUserName = ConfigurationManager.AppSettings["UserName"].ToString();
                // The service-company text is looked up in two steps: the configured user name
                // gives a company id, and that id gives the company's service text.
                int? userid = Db.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == currentUserName).Select(it => it.udi_cer_userinfo_companyid).First();
                string sercmylink = Db.Queryable<udi_cer_company>().Where(it => it.udi_cer_company_id == userid).Select(it => it.udi_cer_company_sercmy).First();
                // A null or empty service text falls back to the fixed multi-line text below.
                if (sercmylink == null || sercmylink == "")
                {
                    sercmylink = "示例服务有限公司&^&手机：00000000000&^&微信：example-service";
                }
                table.GetRow(point++).GetCell(1).SetText(sercmylink);

                table.GetRow(point).GetCell(0).SetText("产品名称");
                table.GetRow(point++).GetCell(1).SetText(dt_sheet.Rows[0]["产品名称"].ToString());

                table.GetRow(point).GetCell(0).SetText("生产单单号");
                // An empty production order number is shown as "/".
                table.GetRow(point++).GetCell(1).SetText(SS3.Text == "" ? "/" : SS3.Text);

                table.GetRow(point).GetCell(0).SetText("生产批次");
                table.GetRow(point++).GetCell(1).SetText(dt_sheet.Rows[0]["生产批号（10）"].ToString());

                table.GetRow(point).GetCell(0).SetText("本批次总产量");
                table.GetRow(point++).GetCell(1).SetText(numTotal.Value.ToString());

                table.GetRow(point).GetCell(0).SetText("质检人工号");
                table.GetRow(point++).GetCell(1).SetText(check_user);

                table.GetRow(point).GetCell(0).SetText("质检时日期");
                table.GetRow(point++).GetCell(1).SetText(DateTime.Now.ToString("yyyy年MM月dd日"));

                table.GetRow(point).GetCell(0).SetText("计划抽检数量");
                // The planned sample size is percent of total, rounded with Math.Round's default
                // to-even mode. Total 1000 at 3% gives 30, while total 50 at 5% gives 2.5, which
                // rounds to 2.
                table.GetRow(point++).GetCell(1).SetText(Math.Round(numPercent.Value * numTotal.Value / 100.0).ToString());

                table.GetRow(point).GetCell(0).SetText("实际抽检数量");
                table.GetRow(point++).GetCell(1).SetText(dt_sheet.Rows.Count.ToString());

                table.GetRow(point).GetCell(0).SetText("抽检合格率");
                // okCount counts rows whose parse-result column is exactly "合格". It feeds both the
                // pass-rate row and item nine of the conclusion.
                int okCount = 0;
                foreach (DataRow dr in dt_sheet.Rows)
                {
                    if (dr["解析结果"].ToString() == "合格") okCount++;
                }
                // Pass rate is okCount divided by the row count, times 100, with two decimals: 29
                // of 30 gives "96.67%".
                table.GetRow(point++).GetCell(1).SetText((okCount * 1.0 / dt_sheet.Rows.Count * 100.0).ToString("0.00") + "%");

                table.GetRow(point).GetCell(0).SetText("经检测本次结论");
                // The conclusion is nine numbered items joined with &^&, so each becomes its own
                // line after the Word pass. Item one reports all codes readable only when sucrow
                // equals the number of rows.
                string conclusion = sucrow == dt_sheet.Rows.Count ? "第一项。经检测所有UDI码可以被识读；&^&" : "第一项。经检测部分UDI码无法被识读；&^&";
                // Item two compares only the first row's DI (AI 01) with the DI held in SS4.
                conclusion += "第二项。本UDI与生产单DI相比对，内容" + (dt_sheet.Rows[0]["产品标识（01）"].ToString() == SS4.Text ? "相符；&^&" : "不相符；&^&");

                string typeCheck = dt_sheet.Rows[0]["码制"].ToString();
                conclusion += typeCheck == "DM-GS1" || typeCheck == "GS1-128" ? "第三项。经检测UDI码的发码机构为GS1，为药监局指定的发码机构之一，符合药监法规要求；&^&" : "第三项。经检测UDI码的发码机构非GS1，不合规；&^&";

                // diCode, spCode and piCode use "F" for failure; any other value, including empty,
                // yields the passing sentence.
                conclusion += diCode != "F" ? "第四项。经检测DI校验位正确，符合GS1通用规范要求；&^&" : "第四项。经检测DI校验位错误，不符合GS1通用规范要求；&^&";

                conclusion += spCode != "F" ? "第五项。经检测UDI码的分隔符设置符合GS1通用规范要求；&^&" : "第五项。经检测UDI码的分隔符设置不符合GS1通用规范要求；&^&";

                conclusion += (validFlag == 1 ? "第六项。UDI解析结果联网药监局数据库进行数据比对，所有数据相一致；本DI已在药监局备案；&^&" : "第六项。UDI解析结果联网药监局数据库进行数据比对，部分数据不一致；本DI未在药监局备案；&^&");

                string piconclusion = "第七项。解析UDI码PI部分进行分析，PI的应用标识符项目符合GS1通用规范要求，符合药监局数据库要求；PI应用标识符的每个单项符合GS1通规范要求；PI的应用标识符与药监数据库数量一致；&^&";
                // When piCode is "F", the text lists each of the four PI sub-checks (production
                // date, expiry date, batch, serial) whose own flag is also "F".
                if (piCode == "F")
                {
                    piconclusion = "第七项。解析UDI码PI部分进行分析，PI的应用标识符项目不符合GS1通用规范要求，不符合药监局数据库要求；";
                    piconclusion += piCode1 == "F" ? "PI应用标识符的生产日期不符合GS1通规范要求；" : "";
                    piconclusion += piCode2 == "F" ? "PI应用标识符的失效日期不符合GS1通规范要求；" : "";
                    piconclusion += piCode3 == "F" ? "PI应用标识符的批号不符合GS1通规范要求；" : "";
                    piconclusion += piCode4 == "F" ? "PI应用标识符的序列号不符合GS1通规范要求；" : "";
                    piconclusion += "PI的应用标识符与药监数据库数量不一致；&^&";
                }
                conclusion += piconclusion;

                string packconclusion = "第八项。解析包装指示符显示UDI码所属产品属于";
                // packFlag 1 marks the code as a packaging level, and a non-empty up_di adds one
                // more level above. So packFlag 1 with an upper DI reports three levels, and
                // packFlag 0 without one reports a single level.
                if (packFlag == 1)
                {
                    packconclusion += "2级码，为包装单元，下级为最小销售单元，";
                    packconclusion += up_di != "" ? "上级为包装单元；本产品一共三级码；&^&" : "本产品一共二级码；&^&";
                }
                else
                {
                    packconclusion += "1级码，为" + di_type + "，";
                    packconclusion += up_di != "" ? "上级为包装单元；本产品一共二级码；&^&" : "本产品一共一级码；&^&";
                }
                conclusion += packconclusion;

                conclusion += "第九项。本次质检结果：生产数量" + numTotal.Value.ToString() + "，质检合格" + okCount.ToString() + "次，实际抽检数量" + dt_sheet.Rows.Count.ToString() + " 次，抽检合格率" + (okCount * 1.0 / dt_sheet.Rows.Count * 100.0).ToString("0.00") + "%。";

                table.GetRow(point++).GetCell(1).SetText(conclusion);

                // This page break closes the summary page; each scanned row then gets its own
                // page.
                XWPFParagraph p1 = document.CreateParagraph();
                XWPFRun e1 = p1.CreateRun();
                e1.AddBreak(BreakType.PAGE);

                for (int ii = 0; ii < dt_sheet.Rows.Count; ii++)
                {
                    XWPFParagraph pii = document.CreateParagraph();
                    // IsPageBreak sets page-break-before on this empty paragraph, so the row
                    // heading starts on a new page.
                    pii.IsPageBreak = true;
                    XWPFParagraph pi = document.CreateParagraph();
                    XWPFRun ri = pi.CreateRun();

                    string piii = "";
                    // A true recall status adds the recalled-product note to the row heading.
                    bool recall = dt_sheet.Rows[ii]["召回状态"].ToString().ToBoolean();
                    if (recall) piii += "该产品为召回产品。";

                    string validtime = dt_sheet.Rows[ii]["失效日期（17）"].ToString();//格式yyMMdd
                    if (validtime != "")
                    {
                        // The expiry date from AI 17 has the form yyMMdd, for example "280621"
                        // becomes 2028-06-21. A malformed value throws and aborts the whole
                        // export.
                        // Day 00 stands for the last day of the month.
                        DateTime vali = AnalysisUDI.ParseUdiDate(validtime);
                        // The expiry is compared with the current local time, so an expiry earlier
                        // than now appends the expired-product note.
                        if (vali < DateTime.Now) piii += "该产品为超期产品。";
                    }

                    // Only GS1-128 codes get a length check: parentheses are stripped and one is
                    // added before comparing with 48. Example: "(01)16937813540021(10)BWT1" strips
                    // to 22 characters, counts as 23 and passes.
                    if (dt_sheet.Rows[ii]["码制"].ToString() == "GS1-128")
                    {
                        string udi12 = dt_sheet.Rows[ii]["UDI码"].ToString().Replace("(", "").Replace(")", "");
                        piii += (udi12.Length + 1 <= 48 ? " UDI码长度为" + (udi12.Length + 1).ToString() + "位，符合GS1-128标准" : " UDI码长度为" + (udi12.Length + 1).ToString() + "位，不符合GS1-128标准");
                    }

                    // The heading is "UDI" plus the 1-based row number padded to four digits
                    // (index 0 becomes UDI0001), followed by any notes.
                    ri.SetText("UDI" + (ii + 1).ToString("0000") + piii);

                    // With an image folder set, imagePathList[ii] must exist for every row. A
                    // shorter list throws, and the export stops at the error dialog.
                    if (SS5.Text != "")
                    {
                        using (FileStream fe = new FileStream(imagePathList[ii], FileMode.Open))
                        {
                            // The whole file is read into a byte array and handed to NPOI as a
                            // MemoryStream. The size arguments are in EMU: 5300000 by 2500000 is
                            // about 14.7 cm by 6.9 cm.
                            byte[] bt = new byte[fe.Length];
                            fe.Read(bt, 0, bt.Length);
                            XWPFParagraph ip = document.CreateParagraph();
                            XWPFRun ir = ip.CreateRun();
                            ir.AddPicture(new MemoryStream(bt), (int)PictureType.JPEG, imagePathList[ii], 5300000, 2500000);
                        }
                    }

                    document.CreateParagraph();
                    // The row count must match the rows written below: 20 fixed rows, 2 more for
                    // the packaging rows when packFlag is 1, and one per visible optional field
                    // C25–C28. Example: packFlag 1 with C25 and C27 visible gives 24.
                    int rows1 = 20;
                    if (packFlag == 1) rows1 = 22;

                    if (C25.Visible) rows1++;
                    if (C26.Visible) rows1++;
                    if (C27.Visible) rows1++;
                    if (C28.Visible) rows1++;

                    int point1 = 0;
                    DataRow f1 = dt_sheet.Rows[ii];
                    XWPFTable table1 = document.CreateTable(rows1, 2);

                    table1.GetRow(point1).GetCell(0).SetText("UDI码");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["UDI码"].ToString());
                    table1.GetRow(point1).GetCell(0).SetText("码制");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["码制"].ToString());
                    table1.GetRow(point1).GetCell(0).SetText("编码体系");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["编码体系"].ToString());
                    table1.GetRow(point1).GetCell(0).SetText("产品标识（01）");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["产品标识（01）"].ToString());
                    table1.GetRow(point1).GetCell(0).SetText("生产日期（11）");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["生产日期（11）"].ToString());
                    table1.GetRow(point1).GetCell(0).SetText("失效日期（17）");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["失效日期（17）"].ToString());
                    table1.GetRow(point1).GetCell(0).SetText("生产批号（10）");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["生产批号（10）"].ToString());
                    table1.GetRow(point1).GetCell(0).SetText("序列号（21）");
                    // An empty serial number is shown as "/".
                    table1.GetRow(point1++).GetCell(1).SetText(f1["序列号（21）"].ToString() == "" ? "/" : f1["序列号（21）"].ToString());

                    // The optional AI rows take their values from form fields, not from f1, so
                    // every row's table shows the same values for them.
                    if (C25.Visible)
                    {
                        table1.GetRow(point1).GetCell(0).SetText("项目数量(30)");
                        table1.GetRow(point1++).GetCell(1).SetText(C25.Text);
                    }
                    if (C26.Visible)
                    {
                        table1.GetRow(point1).GetCell(0).SetText("软件版本号(8012)");
                        table1.GetRow(point1++).GetCell(1).SetText(C26.Text);
                    }
                    if (C27.Visible)
                    {
                        table1.GetRow(point1).GetCell(0).SetText("公司内部信息(91)");
                        table1.GetRow(point1++).GetCell(1).SetText(C27.Text);
                    }
                    if (C28.Visible)
                    {
                        table1.GetRow(point1).GetCell(0).SetText("公司内部信息(92)");
                        table1.GetRow(point1++).GetCell(1).SetText(C28.Text);
                    }

                    table1.GetRow(point1).GetCell(0).SetText("产品名称");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["产品名称"].ToString());
                    table1.GetRow(point1).GetCell(0).SetText("规格型号");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["规格型号"].ToString());

                    if (packFlag == 1)
                    {
                        table1.GetRow(point1).GetCell(0).SetText("产品包装级别");
                        table1.GetRow(point1++).GetCell(1).SetText(C22.Text);
                        table1.GetRow(point1).GetCell(0).SetText("包装内含小一级产品详情");
                        table1.GetRow(point1++).GetCell(1).SetText(C23.Text + "/" + C24.Text);
                    }
                    table1.GetRow(point1).GetCell(0).SetText("生产批号");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["生产批号"].ToString());
                    table1.GetRow(point1).GetCell(0).SetText("生产日期");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["生产日期"].ToString());
                    table1.GetRow(point1).GetCell(0).SetText("失效日期");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["失效日期"].ToString());
                    table1.GetRow(point1).GetCell(0).SetText("产品类别");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["产品类别"].ToString());
                    table1.GetRow(point1).GetCell(0).SetText("器械类别");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["器械类别"].ToString());
                    table1.GetRow(point1).GetCell(0).SetText("分类编码");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["分类编码"].ToString());
                    table1.GetRow(point1).GetCell(0).SetText("产品描述");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["产品描述"].ToString());
                    table1.GetRow(point1).GetCell(0).SetText("注册 / 备案证号");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["注册 / 备案证号"].ToString());
                    table1.GetRow(point1).GetCell(0).SetText("注册人 / 备案人");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["注册人 / 备案人"].ToString());
                    table1.GetRow(point1).GetCell(0).SetText("统一社会信用代码");
                    table1.GetRow(point1++).GetCell(1).SetText(f1["统一社会信用代码"].ToString());

                    // Each detail table is followed by a page break; the empty paragraphs this
                    // leaves at the end are removed in the Word pass.
                    XWPFParagraph p5 = document.CreateParagraph();
                    XWPFRun e5 = p5.CreateRun();
                    e5.AddBreak(BreakType.PAGE);
                }

                string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                string folderPath = Path.Combine(baseDirectory, "质检报告");
                Directory.CreateDirectory(folderPath);
                // The file name is the timestamp to the second, and FileMode.Create overwrites, so
                // two exports in the same second write one file.
                string outputPath = Path.Combine(folderPath, DateTime.Now.ToString("yyyyMMddHHmmss") + "_质检报告.docx");
                using (FileStream fout = new FileStream(outputPath, FileMode.Create))
                {
                    document.Write(fout);
                }
                Microsoft.Office.Interop.Word.Application oWord;
                Microsoft.Office.Interop.Word._Document oDoc;
                // Word is started through COM to reopen the saved file. Column widths, bold labels
                // and the &^& line breaks are applied there, and the result is saved over the same
                // path.
                oWord = new Microsoft.Office.Interop.Word.Application();
                Microsoft.Office.Interop.Word.Documents oDocs = oWord.Documents;
                object filePath = (object)outputPath;
                object oMissing = System.Reflection.Missing.Value;
                object CSVFormatMe = false;
                oDoc = oDocs.Open(ref filePath, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                int tableCounter = 1;
                // Word tables are 1-based and iterated in document order: table 1 is the summary,
                // table 2 the first row's detail table, and later ones the rest. All are 420
                // points wide: 140+280 for the summary and 210+210 for detail tables.
                foreach (Microsoft.Office.Interop.Word.Table t in oDoc.Tables)
                {
                    t.AllowAutoFit = false;
                    t.PreferredWidthType = Microsoft.Office.Interop.Word.WdPreferredWidthType.wdPreferredWidthPoints;
                    if (tableCounter == 1)
                    {
                        t.Columns[1].SetWidth(140, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustProportional);
                        t.Columns[2].SetWidth(280, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustProportional);
                        for (int i = 1; i <= rows; i++)
                        {
                            t.Rows[i].Cells[1].Range.Font.Bold = 1;
                            // Cell text read from Word ends with "\r\a" (paragraph mark and
                            // end-of-cell mark). The \r is dropped and each &^& turned into a
                            // newline before the text is written back.
                            t.Rows[i].Cells[2].Range.Text = t.Rows[i].Cells[2].Range.Text.Replace("&^&", "\n").Replace("\r\a", "\a").TrimEnd();
                        }
                    }
                    else if (tableCounter == 2)
                    {
                        t.Columns[1].SetWidth(210, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustSameWidth);
                        t.Columns[2].SetWidth(210, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustSameWidth);
                    }
                    else
                    {
                        t.Columns[1].SetWidth(210, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustNone);
                        t.Columns[2].SetWidth(210, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustNone);
                    }
                    tableCounter++;
                }

                // Trailing blank paragraphs are deleted one at a time until a non-blank one is
                // last. tableCounter, one more than the table count after the loop above, caps the
                // deletions: 3 tables allow up to 4.
                var pg = false;
                while (!pg && tableCounter > 0)
                {
                    if (oDoc.Paragraphs.Last.Range.Text.Trim() == "")
                    {
                        oDoc.Paragraphs.Last.Range.Delete(ref oMissing, ref oMissing);
                        tableCounter--;
                    }
                    else pg = true;
                }
                setFooter(ref oWord);
                oDoc.SaveAs2(ref filePath, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing);
                // Close is called with SaveChanges false because SaveAs2 above has already written
                // the file.
                oDoc.Close(ref CSVFormatMe, ref oMissing, ref oMissing);
                ((Microsoft.Office.Interop.Word._Application)oWord).Quit(ref oMissing, ref oMissing, ref oMissing);
                // UseShellExecute opens the .docx with the program associated with that file type.
                Process.Start(new ProcessStartInfo(outputPath) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                ShowErrorDialog("生成Word文件时出错：" + ex.Message, true);
            }
        }

        /// <summary>
        /// Closes the serial port only if it is open, then disposes the speech synthesizer and
        /// calls StopServer.
        /// </summary>
        private void UDI_CHECK_2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (scannerUtility.IsOpen)
            {
                scannerUtility.Close();
                scannerUtility.serialPort.Dispose();
            }
            synth.Dispose();

            StopServer();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void PlayOkSound()
        {
            var player = new SoundPlayer();

            // Load reads the wav synchronously and throws if the file is missing; Play then plays
            // it on another thread without waiting.
            player.SoundLocation = Application.StartupPath + "\\Prompt speech\\检验合格.wav";
            player.Load();
            player.Play();
        }

        private void PlayErrorSound()
        {
            var player = new SoundPlayer();

            player.SoundLocation = Application.StartupPath + "\\Prompt speech\\检验不合格.wav";
            player.Load();
            player.Play();
        }

        /// <summary>
        /// Writes one record per scan into two tables: the general check history with mode 2, and
        /// the per-code history. In the per-code history, seq is the highest existing seq for the
        /// raw code plus one, so an existing seq of 3 gives 4.
        /// </summary>
        public void RecordResult(bool success)
        {
            if (SS5.Text != "")
            {
                // When an image folder is set, the newest image path is collected for this scan.
                AddNewestImagePath();
            }

            int mode = 2;
            string sheet = SS3.Text;
            string udi0 = tempCode;
            string udi = C1.Text;
            string udi_rule = C2.Text;
            // udi_result starts empty, and each rule below runs only while it is still empty, so
            // the first matching rule wins. A code rule other than DM-GS1 or GS1-128 gives 码制错误
            // even when success is true.
            string udi_result = "";

            //完全不识别
            if (udi_result == "") udi_result = (udi_rule == "DM-GS1" || udi_rule == "GS1-128") ? "" : "码制错误";

            // If the parsed text equals the raw scan, nothing was split into fields, so the result
            // is recorded as a parse error. A parsed code whose DI has no record or whose lookup
            // failed is recorded as 检验失败.
            if (udi_result == "") udi_result = udi0 == udi ? "解析错误" : success ? "检验成功" : "检验失败";

            // This local check_user is read from the UserName setting for each record.
            string check_user = ConfigurationManager.AppSettings["UserName"].ToString();
            DateTime check_time = DateTime.Now;

            SqlSugarClient Db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),//必填, 连接符字符串
                DbType = SqlSugar.DbType.MySql,//必填, 数据库类型
                IsAutoCloseConnection = true//默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
            });

            UDI_CHECK_1.UDI_CHECK_HIS udi_check_his = new UDI_CHECK_1.UDI_CHECK_HIS()
            {
                mode = mode,
                sheet = sheet,
                udi0 = udi0,
                udi = udi,
                udi_rule = udi_rule,
                udi_result = udi_result,
                check_user = check_user,
                check_time = check_time
            };
            // The raw scan udi0, not the parsed text, keys the per-code history lookups and insert
            // below.
            Db.Insertable(udi_check_his).ExecuteCommand();
            //增加质检历史表
            int seq = Db.Queryable<CHECK_HIS.UDI_SC_CHECK_HIS>().Where(it => it.udi == udi0).Max(it => it.seq);
            string sc_code = Db.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == udi0).Select(it => it.udi_udi_sc_detail_code).First();//可能空值
            Db.Insertable(new CHECK_HIS.UDI_SC_CHECK_HIS
            {
                udi = udi0,
                seq = seq + 1,
                sc_code = sc_code,
                check_type = "质检",
                result = udi_result,
                create_user_id= check_user,
                create_time = check_time
            }).ExecuteCommand();
        }

        private void btnStopVoice_Click(object sender, EventArgs e)
        {
            // The button caption holds the pause state: "停止播放" pauses the synthesizer and swaps
            // the caption, and any other caption resumes.
            if (btnStopVoice.Text == "停止播放")
            {
                btnStopVoice.Text = "继续播放";
                synth.Pause();
            }
            else
            {
                btnStopVoice.Text = "停止播放";
                synth.Resume();
            }
        }

        private void btnSS4_Click(object sender, EventArgs e)
        {
            DI_CHOOSE frm = new DI_CHOOSE();
            frm.ShowDialog();
            // SS4 changes only when the dialog reports isSet; closing the dialog otherwise keeps
            // the old DI.
            if (frm.isSet)
            {
                SS4.Text = frm.DI;
            }
        }

        private void txtTest_Click(object sender, EventArgs e)
        {
            // A click with a zero total seeds the total as 1000, the percentage as 3% and two text
            // fields; any later click generates test scans.
            if (numTotal.Value == 0)
            {
                numTotal.Value = 1000;
                numPercent.Value = 3;
                SS3.Text = "111";
                SS4.Text = "222";
            }
            else
            {
                // This is integer division: 1000 × 3 / 100 gives 30 codes with serials 00001 to
                // 00030. One more code with a longer serial is appended after the loop.
                int num = numTotal.Value * numPercent.Value / 100;
                List<string> test = new List<string>();

                for (int i = 1; i <= num;i++)
                {
                    test.Add("12345,800.1234,600.8976,GS1-128:0116937813540021112506221728062110BWT1" + "\x1d" + "21" + i.ToString("00000"));
                }
                test.Add("GS1-128:0116937813540021112506221728062110BWT1" + "\x1d" + "21123456789");
                foreach (var item in test)
                {
                    string strIncoming1 = item;
                    if (strIncoming1.Trim().Replace("\r", "").Replace("\n", "") == "")
                    {
                        continue;
                    }
                    // Sleep runs on the UI thread, so 31 codes block the form for about 3.1 s.
                    // Each ResultAll call then runs on the thread pool, and calls may overlap.
                    Thread.Sleep(100);
                    Task.Run(() =>
                    {
                        ResultAll(strIncoming1);
                    });
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lbBarcode.SelectedItem == null) return;
            int row = lbBarcode.SelectedIndex;
            if (numScan.Value > 1)
            {
                if (!ShowAskDialog("是否确认删除同标签全部条码记录？")) return;
                int scanNum = numScan.Value;
                // With several scans per label, deletion covers the whole group containing the
                // selected row. scanNum 3 and row 7 give begRow 6 and endRow 8, clamped to the
                // last item.
                int begRow = row / scanNum * scanNum;
                int endRow = Math.Min(begRow + scanNum - 1, lbBarcode.Items.Count - 1);
                // Rows are removed from the highest index down, so lower indices in the parallel
                // lists stay valid. sucrow drops by one for each removed row flagged successful.
                for (int i = endRow; i >= begRow; i--)
                { // 从大到小删除掉列表或表格中选中的行
                    if (sucrowList[i]) sucrow--;
                    sucrowList.RemoveAt(i);
                    dt_sheet.Rows.RemoveAt(i);
                    lbBarcode.Items.RemoveAt(i);
                    if(imagePathList.Count>0) imagePathList.RemoveAt(i);
                }
                ShowSuccessTip("删除成功");
            }
            else
            {
                if (sucrowList[row]) sucrow--;
                sucrowList.RemoveAt(row);
                dt_sheet.Rows.RemoveAt(row);
                lbBarcode.Items.RemoveAt(row);
                if (imagePathList.Count > 0) imagePathList.RemoveAt(row);
                ShowSuccessTip("删除成功");
            }
        }

        private void btnSetImagePath_Click(object sender, EventArgs e)
        {
            //文件夹选择器
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择相机当前保存图片的目录，没有或者导出时不需要图片则取消";
            // Choosing a folder also stamps setImageTime, so only images created after this moment
            // count. Cancelling clears SS5, which turns image collection and embedding off.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                SS5.Text = dialog.SelectedPath;
                setImageTime = DateTime.Now;
            }
            else
            {
                SS5.Text = "";
            }
        }

        /// <summary>
        /// Fills imagePathList once: it returns immediately when no folder is set or the list
        /// already has entries.
        /// </summary>
        private void GetNewRowImagePath()
        {
            if (SS5.Text == "") return;
            if (imagePathList.Count > 0) return;

            //先进行排序，取到相关的文件
            DirectoryInfo folder = new DirectoryInfo(SS5.Text);
            FileInfo[] fileInfos = folder.GetFiles();
            List<FileInfo> fileInfoList = new List<FileInfo>();
            foreach (FileInfo file in fileInfos)
            {
                // Only files created after setImageTime are kept, then sorted oldest first. List
                // position i is therefore the i-th image taken since the folder was chosen, which
                // the report pairs with row i.
                if (file.CreationTime > setImageTime)
                {
                    fileInfoList.Add(file);
                }
            }
            fileInfoList.Sort((a, b) => a.CreationTime.CompareTo(b.CreationTime));
            foreach (FileInfo file in fileInfoList)
            {
                imagePathList.Add(file.FullName);
            }
        }
    }
}
