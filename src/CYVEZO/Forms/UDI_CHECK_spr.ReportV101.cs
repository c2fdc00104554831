/*
 * Builds a UDI-code quality-inspection report as a Word file from the scanned rows in dt_sheet,
 * together with the check flags and form fields the rest of the page sets beforehand.
 * ExportReport101 first assembles the document in memory with NPOI: a title, a summary table with
 * the conclusion text, then one block per scanned row with a status line, an optional barcode
 * image and a detail table. It writes the .docx, reopens it through Word interop to fix column
 * widths, turn "&^&" markers into line breaks, trim trailing empty paragraphs and add a
 * page-number footer through setFooter, then saves it and opens it with the shell. ClearData,
 * AddTable and ChangeVoice stand apart: they blank result labels, prepare the udi_check_his table
 * and pick a speech voice.
 */
using Entitys;
using CYVEZO.Utilities;
using log4net;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Speech.Synthesis;
using System.Web;
using System.Windows.Forms;
using Sunny.UI;
using NPOI.XWPF.UserModel;

namespace CYVEZO.Forms
{
    public partial class UDI_CHECK_spr : UIPage
    {
        #region 生成Word部分
        /// <summary>
        /// Reads dt_sheet.Rows[0] for several summary values, so at least one scanned row must
        /// exist; any exception in either the NPOI or the interop phase is caught below and shown
        /// as a single error dialog.
        /// </summary>
        private void ExportReport101(string report_version1)
        {
            // The Db client built here is not read again in this method; the lookup further down
            // uses its own client, Dbl.
            SqlSugarClient Db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            try
            {
                XWPFDocument doc = new XWPFDocument();
                // The empty paragraphs above and below the title only add vertical space before
                // the summary table.
                XWPFParagraph paragraphTemp = doc.CreateParagraph();
                paragraphTemp = doc.CreateParagraph();
                XWPFParagraph paragraph = doc.CreateParagraph();
                paragraph.Alignment = ParagraphAlignment.CENTER;
                XWPFRun run = paragraph.CreateRun();
                run.FontSize = 22;
                run.IsBold = true;
                run.SetText("UDI码质量检测报告");
                paragraphTemp = doc.CreateParagraph();
                paragraphTemp = doc.CreateParagraph();
                paragraphTemp = doc.CreateParagraph();
                paragraphTemp = doc.CreateParagraph();


                // rows must cover every label/value pair written below, and the Word pass later
                // bolds column 1 for Word rows 1 through rows, so both places depend on this one
                // count.
                int rows = 19;
                int cols = 2;
                XWPFTable table = doc.CreateTable(rows, cols);

                int i = 0;
                table.GetRow(i).GetCell(0).SetText("报告编号");
                // R, P and T are not DateTime format specifiers, so they pass through as literal
                // letters ahead of a 14-digit local timestamp.
                table.GetRow(i++).GetCell(1).SetText(DateTime.Now.ToString("RPTyyyyMMddHHmmss"));
                //获取本地时间和标准时间的差值
                table.GetRow(i).GetCell(0).SetText("时间时区");
                // BaseUtcOffset ignores daylight saving, and only whole hours are printed: +8
                // gives "UTC+8", -5 gives "UTC-5" because the minus sign comes from the number
                // itself, and +5:30 prints as "UTC+5".
                TimeSpan timeZoneDifference = TimeZoneInfo.Local.BaseUtcOffset;
                string zoneString = $"UTC{(timeZoneDifference.Hours >= 0 ? "+" : "")}{timeZoneDifference.Hours}";
                table.GetRow(i++).GetCell(1).SetText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " (" + zoneString + ")");
                table.GetRow(i).GetCell(0).SetText("软件版本号");
                table.GetRow(i++).GetCell(1).SetText("brivadex-UDI应用系统软件 - V" + Assembly.GetExecutingAssembly().GetName().Version.ToString());
                table.GetRow(i).GetCell(0).SetText("报告版本号");
                table.GetRow(i++).GetCell(1).SetText(report_version1);
                table.GetRow(i).GetCell(0).SetText("质检依据法规");
                // "&^&" is a line-break marker; NPOI writes it as literal text, and the Word
                // interop pass swaps it for "\n" in the first table.
                table.GetRow(i++).GetCell(1).SetText("《GS1通用规范》&^&《GS1医疗产品全球贸易项目代码(GTIN)分配规则标准》&^&国家药品监督管理局行业标准《医疗器械唯一标识的形式和内容》");
                table.GetRow(i).GetCell(0).SetText("质检数据分析源");
                table.GetRow(i++).GetCell(1).SetText("国家药监局唯一标识数据库" + (validFlag == 0 ? "未" : "已") + "审批通过DI数据");
                table.GetRow(i).GetCell(0).SetText("生产单位名称");
                table.GetRow(i++).GetCell(1).SetText(dt_sheet.Rows[0]["注册人 / 备案人"].ToString());
                table.GetRow(i).GetCell(0).SetText("法规服务单位");
                SqlSugarClient Dbl = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ServerInfo.GetAddress(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });
                string currentUserName = System.Configuration.ConfigurationManager.AppSettings["UserName"].ToString();
                // Finds the company id of the user named by the UserName app setting, then that
                // company's service-provider text from the same server.
                int? udi_cer_userinfo_companyid = Dbl.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == currentUserName)
                  .Select(it => it.udi_cer_userinfo_companyid)
                  .First();
                string sercmy = Dbl.Queryable<udi_cer_company>()
                    .Where(it => it.udi_cer_company_id == udi_cer_userinfo_companyid)
                    .Select(it => it.udi_cer_company_sercmy)
                    .First();

                // A null or empty value falls back to a fixed text that uses the same "&^&"
                // separators, so it gets split into lines the same way.
                if(sercmy == null||sercmy=="")
                {
                    sercmy = "示例法规服务有限公司&^&手机：13800000000&^&微信：13800000000";
                }
                table.GetRow(i++).GetCell(1).SetText(sercmy);
                table.GetRow(i).GetCell(0).SetText("产品名称");
                table.GetRow(i++).GetCell(1).SetText(dt_sheet.Rows[0]["产品名称"].ToString());
                table.GetRow(i).GetCell(0).SetText("生产单单号");
                table.GetRow(i++).GetCell(1).SetText(SS3.Text == "" ? "/" : SS3.Text);
                table.GetRow(i).GetCell(0).SetText("生产批次");
                table.GetRow(i++).GetCell(1).SetText(dt_sheet.Rows[0]["生产批号（10）"].ToString());
                table.GetRow(i).GetCell(0).SetText("本批次总产量");
                table.GetRow(i++).GetCell(1).SetText(numTotal.Value.ToString());
                table.GetRow(i).GetCell(0).SetText("质检人工号");
                table.GetRow(i++).GetCell(1).SetText(check_user);
                table.GetRow(i).GetCell(0).SetText("质检时日期");
                table.GetRow(i++).GetCell(1).SetText(DateTime.Now.ToString("yyyy年MM月dd日"));
                table.GetRow(i).GetCell(0).SetText("计划抽检数量");
                // The planned sample count is percent × total / 100, rounded to the nearest
                // integer with ties going to even: 5% of 250 is 12.5, which gives 12.
                table.GetRow(i++).GetCell(1).SetText(Math.Round(numPercent.Value * numTotal.Value / 100.0).ToString());
                table.GetRow(i).GetCell(0).SetText("实际抽检数量");
                table.GetRow(i++).GetCell(1).SetText(dt_sheet.Rows.Count.ToString());
                table.GetRow(i).GetCell(0).SetText("抽检合格率");
                int successNum = 0;
                foreach (DataRow dr in dt_sheet.Rows)
                {
                    if (dr["解析结果"].ToString() == "合格") successNum++;
                }
                // The pass rate counts rows whose 解析结果 is exactly 合格; for example, 7 of 8 gives
                // 87.50%.
                table.GetRow(i++).GetCell(1).SetText((successNum * 1.0 / dt_sheet.Rows.Count * 100).ToString("0.00") + "%");
                table.GetRow(i).GetCell(0).SetText("经检测本次结论");
                // Item one is positive only when sucrow equals the row count, meaning every
                // sampled code was read.
                string conclusion = sucrow == dt_sheet.Rows.Count ? "第一项。经检测所有UDI码可以被识读；&^&" : "第一项。经检测部分UDI码无法被识读；&^&";
                // Only the first row's DI is compared with the DI typed into SS4.
                conclusion += "第二项。本UDI与生产单DI相比对，内容" + (dt_sheet.Rows[0]["产品标识（01）"].ToString() == SS4.Text ? "相符；&^&" : "不相符；&^&");
                string codemode = dt_sheet.Rows[0]["码制"].ToString();
                // The issuer check reads the symbology of the first row only and accepts exactly
                // these five strings as GS1.
                conclusion += codemode == "DM-GS1" || codemode == "Data Matrix ECC 200" || codemode == "GS1 128" || codemode == "GS1-128" || codemode == "Code 128" ? "第三项。经检测UDI码的发码机构为GS1，为药监局指定的发码机构之一，符合药监法规要求；&^&" : "第三项。经检测UDI码的发码机构非GS1，不合规；&^&";
                // Throughout the conclusion, "F" marks a failed check; any other value, including
                // null or empty, selects the passing sentence.
                conclusion += diCode != "F" ? "第四项。经检测DI校验位正确，符合GS1通用规范要求；&^&" : "第四项。经检测DI校验位错误，不符合GS1通用规范要求；&^&";
                conclusion += spCode != "F" ? "第五项。经检测UDI码的分隔符设置符合GS1通用规范要求；&^&" : "第五项。经检测UDI码的分隔符设置不符合GS1通用规范要求；&^&";
                // Only validFlag == 1 produces the matching-database sentence; every other value
                // selects the mismatch wording.
                conclusion += validFlag == 1 ? "第六项。UDI解析结果联网药监局数据库进行数据比对，所有数据相一致；本DI已在药监局备案；&^&" : "第六项。UDI解析结果联网药监局数据库进行数据比对，部分数据不一致；本DI未在药监局备案；&^&";
                string pistr = "第七项。解析UDI码PI部分进行分析，PI的应用标识符项目符合GS1通用规范要求，符合药监局数据库要求；PI应用标识符的每个单项符合GS1通规范要求；PI的应用标识符与药监数据库数量一致；&^&";
                // When the PI check fails, each of piCode1 to piCode4 that equals "F" adds its own
                // sentence, in the order production date, expiry, batch, serial.
                if (piCode == "F")
                {
                    pistr = "第七项。解析UDI码PI部分进行分析，PI的应用标识符项目不符合GS1通用规范要求，不符合药监局数据库要求；";
                    pistr += piCode1 != "F" ? "" : "PI应用标识符的生产日期不符合GS1通规范要求；";
                    pistr += piCode2 != "F" ? "" : "PI应用标识符的失效日期不符合GS1通规范要求；";
                    pistr += piCode3 != "F" ? "" : "PI应用标识符的批号不符合GS1通规范要求；";
                    pistr += piCode4 != "F" ? "" : "PI应用标识符的序列号不符合GS1通规范要求；";
                    pistr += "PI的应用标识符与药监数据库数量不一致；&^&";
                }
                conclusion += pistr;
                string packagestr = "第八项。解析包装指示符显示UDI码所属产品属于";
                // packFlag == 1 treats the scanned code as a second-level package; a non-empty
                // up_di adds one level above, so the total is three levels here or two in the else
                // branch.
                if (packFlag == 1)
                {
                    packagestr += "2级码，为包装单元，下级为最小销售单元，";
                    packagestr += up_di != "" ? "上级为包装单元；本产品一共三级码；&^&" : "本产品一共二级码；&^&";
                }
                else
                {
                    packagestr += "1级码，为" + di_type + "，";
                    packagestr += up_di != "" ? "上级为包装单元；本产品一共二级码；&^&" : "本产品一共一级码；&^&";
                }
                conclusion += packagestr;
                conclusion += "第九项。本次质检结果：生产数量" + numTotal.Value.ToString() + "，质检合格" + successNum.ToString() + "次，实际抽检数量" + dt_sheet.Rows.Count.ToString() + " 次，抽检合格率" + (successNum * 1.0 / dt_sheet.Rows.Count * 100).ToString("0.00") + "%。";
                table.GetRow(i++).GetCell(1).SetText(conclusion);

                XWPFParagraph paragraph2 = doc.CreateParagraph();
                run = paragraph2.CreateRun();
                run.AddBreak(BreakType.PAGE);

                // Each scanned row gets its own block of paragraphs and table; the first of these
                // becomes Word table 2 and the rest tables 3 onward, which the width pass below
                // relies on.
                for (int j = 0; j < dt_sheet.Rows.Count; j++)
                {
                    XWPFParagraph paragraph1 = doc.CreateParagraph();// 创建段落
                    paragraph1.IsPageBreak = true;// 设置段落的结束使用分页符
                    XWPFParagraph paragraph3 = doc.CreateParagraph();
                    XWPFRun run2 = paragraph3.CreateRun();
                    string textToAdd = "";
                    bool isRecalled = StringEx.ToBoolean(dt_sheet.Rows[j]["召回状态"].ToString(), false);
                    if (isRecalled)
                        textToAdd += "该产品为召回产品。";
                    // 超期判断
                    string expiryDateStr = dt_sheet.Rows[j]["失效日期（17）"].ToString();
                    if (expiryDateStr != "")
                    {
                        // The expiry date must be in yyMMdd form, where day 00 means the last day
                        // of the month; any other non-empty value throws, and the error is
                        // reported for the whole report.
                        DateTime expiryDate = AnalysisUDI.ParseUdiDate(expiryDateStr);
                        // The comparison includes the current time of day, and a parsed expiry
                        // that lies in the past adds the overdue note.
                        if (expiryDate < DateTime.Now)
                            textToAdd += "该产品为超期产品。";
                    }
                    // UDI码长度判断
                    if (dt_sheet.Rows[j]["码制"].ToString() == "GS1 128" || codemode == "GS1-128" || codemode == "Code 128")
                    {
                        // The length check removes the parentheses around application identifiers
                        // and adds one for the FNC1 start character: 40 remaining characters give
                        // 41 and pass, while 48 give 49 and fail the 48 limit.
                        string result = dt_sheet.Rows[j]["UDI码"].ToString();
                        result = result.Replace("(", "");
                        result = result.Replace(")", "");

                        // 加一位字符（功能符FNC1）
                        textToAdd += result.Length + 1 <= 48 ? " UDI码长度为" + (result.Length + 1).ToString() + "位，符合GS1-128标准" : " UDI码长度为" + (result.Length + 1).ToString() + "位，不符合GS1-128标准";
                    }
                    // The label is the 1-based index padded to four digits, so row 0 becomes
                    // UDI0001.
                    run2.SetText("UDI" + (j + 1).ToString("0000") + textToAdd);



                    // 插入UDI条码图片
                    if (SS5.Text != "")
                    {
                        // With SS5 non-empty, imagePathList must hold one readable file per
                        // dt_sheet row, in the same order, because it is indexed by j.
                        using (FileStream fs = new FileStream(imagePathList[j], FileMode.Open))
                        {
                            byte[] buffer = new byte[fs.Length];
                            fs.Read(buffer, 0, buffer.Length);
                            XWPFParagraph paragraph4 = doc.CreateParagraph();
                            XWPFRun run4 = paragraph4.CreateRun();
                            // The picture is always added as JPEG at 5,300,000 × 2,500,000 EMU,
                            // which at 914,400 EMU per inch is about 5.8 × 2.7 inches.
                            run4.AddPicture(new MemoryStream(buffer), (int)PictureType.JPEG, imagePathList[j], 5300000, 2500000);
                        }
                    }


                    paragraphTemp = doc.CreateParagraph();


                    // 20 rows fit the fixed fields, 22 when packFlag adds the two packaging rows,
                    // plus one per visible C25 to C28 field; this must match the SetText pairs
                    // that follow.
                    int rows1 = 20;
                    if (packFlag == 1) rows1 = 22;
                    if (C25.Visible) rows1++;
                    if (C26.Visible) rows1++;
                    if (C27.Visible) rows1++;
                    if (C28.Visible) rows1++;
                    int cols1 = 2;
                    int ii = 0;
                    DataRow record = dt_sheet.Rows[j];
                    XWPFTable table1 = doc.CreateTable(rows1, cols1);
                    table1.GetRow(ii).GetCell(0).SetText("UDI码");
                    table1.GetRow(ii++).GetCell(1).SetText(record["UDI码"].ToString());
                    table1.GetRow(ii).GetCell(0).SetText("码制");
                    table1.GetRow(ii++).GetCell(1).SetText(record["码制"].ToString());
                    table1.GetRow(ii).GetCell(0).SetText("编码体系");
                    table1.GetRow(ii++).GetCell(1).SetText(record["编码体系"].ToString());
                    table1.GetRow(ii).GetCell(0).SetText("产品标识（01）");
                    table1.GetRow(ii++).GetCell(1).SetText(record["产品标识（01）"].ToString());
                    table1.GetRow(ii).GetCell(0).SetText("生产日期（11）");
                    table1.GetRow(ii++).GetCell(1).SetText(record["生产日期（11）"].ToString());
                    table1.GetRow(ii).GetCell(0).SetText("失效日期（17）");
                    table1.GetRow(ii++).GetCell(1).SetText(record["失效日期（17）"].ToString());
                    table1.GetRow(ii).GetCell(0).SetText("生产批号（10）");
                    table1.GetRow(ii++).GetCell(1).SetText(record["生产批号（10）"].ToString());
                    table1.GetRow(ii).GetCell(0).SetText("序列号（21）");
                    table1.GetRow(ii++).GetCell(1).SetText(record["序列号（21）"].ToString() == "" ? "/" : record["序列号（21）"].ToString());
                    // The optional AI rows use the on-screen values of C25 to C28 rather than the
                    // row, so every record shows the same values for them.
                    if (C25.Visible)
                    {
                        table1.GetRow(ii).GetCell(0).SetText("项目数量(30)");
                        table1.GetRow(ii++).GetCell(1).SetText(C25.Text);
                    }
                    if (C26.Visible)
                    {
                        table1.GetRow(ii).GetCell(0).SetText("软件版本号(8012)");
                        table1.GetRow(ii++).GetCell(1).SetText(C26.Text);
                    }
                    if (C27.Visible)
                    {
                        table1.GetRow(ii).GetCell(0).SetText("公司内部信息(91)");
                        table1.GetRow(ii++).GetCell(1).SetText(C27.Text);
                    }
                    if (C28.Visible)
                    {
                        table1.GetRow(ii).GetCell(0).SetText("公司内部信息(92)");
                        table1.GetRow(ii++).GetCell(1).SetText(C28.Text);
                    }
                    table1.GetRow(ii).GetCell(0).SetText("产品名称");
                    table1.GetRow(ii++).GetCell(1).SetText(record["产品名称"].ToString());
                    table1.GetRow(ii).GetCell(0).SetText("规格型号");
                    table1.GetRow(ii++).GetCell(1).SetText(record["规格型号"].ToString());
                    if (packFlag == 1)
                    {
                        table1.GetRow(ii).GetCell(0).SetText("产品包装级别");
                        table1.GetRow(ii++).GetCell(1).SetText(C22.Text);
                        table1.GetRow(ii).GetCell(0).SetText("包装内含小一级产品详情");
                        table1.GetRow(ii++).GetCell(1).SetText(C23.Text + "/" + C24.Text);
                    }
                    table1.GetRow(ii).GetCell(0).SetText("生产批号");
                    table1.GetRow(ii++).GetCell(1).SetText(record["生产批号"].ToString());
                    table1.GetRow(ii).GetCell(0).SetText("生产日期");
                    table1.GetRow(ii++).GetCell(1).SetText(record["生产日期"].ToString());
                    table1.GetRow(ii).GetCell(0).SetText("失效日期");
                    table1.GetRow(ii++).GetCell(1).SetText(record["失效日期"].ToString());
                    table1.GetRow(ii).GetCell(0).SetText("产品类别");
                    table1.GetRow(ii++).GetCell(1).SetText(record["产品类别"].ToString());
                    table1.GetRow(ii).GetCell(0).SetText("器械类别");
                    table1.GetRow(ii++).GetCell(1).SetText(record["器械类别"].ToString());
                    table1.GetRow(ii).GetCell(0).SetText("分类编码");
                    table1.GetRow(ii++).GetCell(1).SetText(record["分类编码"].ToString());
                    table1.GetRow(ii).GetCell(0).SetText("产品描述");
                    table1.GetRow(ii++).GetCell(1).SetText(record["产品描述"].ToString());
                    table1.GetRow(ii).GetCell(0).SetText("注册 / 备案证号");
                    table1.GetRow(ii++).GetCell(1).SetText(record["注册 / 备案证号"].ToString());
                    table1.GetRow(ii).GetCell(0).SetText("注册人 / 备案人");
                    table1.GetRow(ii++).GetCell(1).SetText(record["注册人 / 备案人"].ToString());
                    table1.GetRow(ii).GetCell(0).SetText("统一社会信用代码");
                    table1.GetRow(ii++).GetCell(1).SetText(record["统一社会信用代码"].ToString());
                    // Each record ends with a page break, so the next record starts on a fresh
                    // page; after the last record this leaves empty trailing paragraphs, which the
                    // Word pass deletes.
                    XWPFParagraph paragraph2222 = doc.CreateParagraph();
                    run = paragraph2222.CreateRun();
                    run.AddBreak(BreakType.PAGE);



                }

                // 指定目标目录
                string targetDirectory = AppDomain.CurrentDomain.BaseDirectory; ;
                // Reports go to a 质检报告 folder under the application base directory;
                // CreateDirectory does nothing if the folder already exists.
                string outputDirectory = Path.Combine(targetDirectory, "质检报告");

                // 确保报告目录存在
                Directory.CreateDirectory(outputDirectory);

                // 构建文档的完整路径
                string wordFilePath = Path.Combine(outputDirectory, DateTime.Now.ToString("yyyyMMddHHmmss") + "_质检报告" + ".docx");

                using (FileStream fileStream = new FileStream(wordFilePath, FileMode.Create))
                {
                    doc.Write(fileStream);
                }



                // XWPFDocument转换为Word文档
                Microsoft.Office.Interop.Word.Application wordApp = new Microsoft.Office.Interop.Word.Application();
                Microsoft.Office.Interop.Word.Documents docs = wordApp.Documents;
                Microsoft.Office.Interop.Word.Document doc1 = docs.Open(wordFilePath);
                int tableN = 1;
                // Word tables are counted from 1 in document order: table 1 is the summary, table
                // 2 the first record, and every later table another record.
                foreach (Microsoft.Office.Interop.Word.Table wordTable in doc1.Tables)
                {
                    wordTable.AllowAutoFit = false;
                    wordTable.PreferredWidthType = Microsoft.Office.Interop.Word.WdPreferredWidthType.wdPreferredWidthPoints;
                    if (tableN == 1)
                    {
                        // Summary columns are fixed at 140 and 280 points, 420 in total, matching
                        // the 210 + 210 used for the record tables.
                        wordTable.Columns[1].SetWidth(140, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustProportional);
                        wordTable.Columns[2].SetWidth(280, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustProportional);
                        var lastRowIndex = 1;
                        for (var r = lastRowIndex; r <= rows; r++)
                        {
                            wordTable.Rows[r].Cells[1].Range.Font.Bold = 1;
                            // Each cell range ends with "\r\a"; folding that to "\a" and trimming
                            // keeps the end-of-cell mark while removing the extra empty line
                            // before it, after "&^&" has become a line break.
                            wordTable.Rows[r].Cells[2].Range.Text = wordTable.Rows[r].Cells[2].Range.Text.Replace("&^&", "\n").Replace("\r\a", "\a").TrimEnd();
                        }

                    }
                    else if (tableN == 2)
                    {
                        wordTable.Columns[1].SetWidth(210, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustSameWidth);
                        wordTable.Columns[2].SetWidth(210, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustSameWidth);
                    }
                    else
                    {
                        wordTable.Columns[1].SetWidth(210, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustNone);
                        wordTable.Columns[2].SetWidth(210, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustNone);
                    }
                    tableN++;
                }

                bool end = false;
                // Deletes empty or whitespace-only paragraphs from the end of the document,
                // including the one left by the last page break, and stops at the first paragraph
                // with text or once the tableN count runs out.
                while (!end && tableN > 0)
                {
                    if (doc1.Paragraphs.Last.Range.Text.Trim() == "")
                    {
                        doc1.Paragraphs.Last.Range.Delete();
                        tableN--;
                    }
                    else
                    {
                        end = true;
                    }
                }

                // setFooter works on the active window, which here is the document just opened, so
                // it must run before the document is closed.
                setFooter(ref wordApp);

                doc1.SaveAs2(wordFilePath);
                // Close(false) skips the save prompt because SaveAs2 has already written to the
                // same path; Word then quits before the file is opened.
                doc1.Close(false);
                wordApp.Quit();
                var process = new Process();
                // UseShellExecute opens the .docx in whichever program is registered for the
                // extension instead of starting it as an executable.
                process.StartInfo = new ProcessStartInfo(wordFilePath){UseShellExecute = true};
                process.Start();
            }
            catch (Exception ex)//未知错误
            {
                ShowErrorDialog("生成Word文件时出错：" + ex.Message, true);
            }
        }

        /// <summary>
        /// Moves the active pane into the current page footer, writes a centred "第 {PAGE} 页 共
        /// {NUMPAGES} 页" line using live field codes so the numbers update per page, then returns
        /// to the main document view.
        /// </summary>
        private void setFooter(ref Microsoft.Office.Interop.Word.Application app)
        {
            // Missing.Value fills the optional text and PreserveFormatting arguments of
            // Fields.Add, so Word uses its defaults for them.
            object Unite = System.Reflection.Missing.Value;
            app.ActiveWindow.ActivePane.View.SeekView = Microsoft.Office.Interop.Word.WdSeekView.wdSeekCurrentPageFooter;
            app.ActiveWindow.ActivePane.Selection.Paragraphs.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
            app.ActiveWindow.Selection.TypeText("第");
            object type = Microsoft.Office.Interop.Word.WdFieldType.wdFieldPage;
            app.ActiveWindow.Selection.Fields.Add(app.ActiveWindow.Selection.Range, ref type, ref Unite, ref Unite);
            app.ActiveWindow.Selection.TypeText("页 共");
            object type1 = Microsoft.Office.Interop.Word.WdFieldType.wdFieldNumPages;
            app.ActiveWindow.Selection.Fields.Add(app.ActiveWindow.Selection.Range, ref type1, ref Unite, ref Unite);

            app.ActiveWindow.Selection.TypeText("页\n");
            app.ActiveWindow.View.SeekView = Microsoft.Office.Interop.Word.WdSeekView.wdSeekMainDocument;
        }
        #endregion

        #region 变量
        /// <summary>
        /// Blanks the result labels C1 to C28 by field, then finds R32 to R40 with their matching
        /// C32 to C40, and R41 to R49, by name anywhere in the control tree.
        /// </summary>
        private void ClearData()
        {
            C1.Text = "";
            C2.Text = "";
            C3.Text = "";
            C4.Text = "";
            C5.Text = "";
            C6.Text = "";
            C7.Text = "";
            C8.Text = "";
            C9.Text = "";
            C10.Text = "";
            C11.Text = "";
            C12.Text = "";
            C13.Text = "";
            C14.Text = "";
            C15.Text = "";
            C16.Text = "";
            C17.Text = "";
            C18.Text = "";
            C19.Text = "";
            C20.Text = "";
            C21.Text = "";
            C22.Text = "";
            C23.Text = "";
            C24.Text = "";
            C25.Text = "";
            C26.Text = "";
            C27.Text = "";
            C28.Text = "";
            for (int i = 0; i < 9; i++)
            {
                int num = 32 + i;
                string labelName = $"R{num}";
                string labelNameSucceed = $"C{num}";
                // Each looked-up name must exist as a UILabel; a missing or differently typed
                // control gives null here, and the assignment below throws.
                UILabel label = base.Controls.Find(labelName, true).FirstOrDefault() as UILabel;
                UILabel label2 = base.Controls.Find(labelNameSucceed, true).FirstOrDefault() as UILabel;
                label.Text = "";
                label2.Text = "";
            }
            for (int i = 0; i < 9; i++)
            {
                int num = 41 + i;
                string labelName = $"R{num}";
                UILabel label = base.Controls.Find(labelName, true).FirstOrDefault() as UILabel;
                label.Text = "";
            }
        }
        #endregion

        #region 增加历史记录
        /// <summary>
        /// Makes sure the udi_check_his table exists with the layout in the CREATE statement, and
        /// brings a table that still has a udi_rule_result column into line with it.
        /// </summary>
        private void AddTable()
        {
            using (MySqlConnection conn = new MySqlConnection(System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString()))
            {
                conn.Open();

                // IF NOT EXISTS leaves an existing table untouched, which is why the column check
                // below is still needed.
                string createTableQueryNew = "CREATE TABLE IF NOT EXISTS udi_check_his (id INT NOT NULL AUTO_INCREMENT, mode INT NOT NULL, sheet VARCHAR(100) NOT NULL, udi0 VARCHAR(100) NOT NULL,udi VARCHAR(100) NULL, udi_rule VARCHAR(20) NULL, udi_result VARCHAR(10) NOT NULL, check_user VARCHAR(20) NOT NULL, check_time DATETIME NOT NULL, PRIMARY KEY (id))";
                using (MySqlCommand myCommand = new MySqlCommand(createTableQueryNew, conn))
                {
                    myCommand.ExecuteNonQuery();
                }

                MySqlCommand cmd = new MySqlCommand();
                // DATABASE() limits the column lookup to the schema named in the connection
                // string.
                cmd.CommandText = $"SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE table_schema = DATABASE() AND table_name = 'udi_check_his'";
                cmd.Connection = conn;
                List<string> existingColumns = new List<string>();
                MySqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    existingColumns.Add(reader.GetString(0));
                }
                reader.Close();
                // The rename removes udi_rule_result, so after one successful run this block is
                // skipped on later calls; if only some of the ALTERs succeed, the next run repeats
                // the ADD COLUMN statements.
                if (existingColumns.Contains("udi_rule_result"))
                {
                    cmd.CommandText = $"ALTER TABLE udi_check_his ADD COLUMN sheet VARCHAR(100) NOT NULL AFTER mode";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = $"ALTER TABLE udi_check_his ADD COLUMN udi0 VARCHAR(100) NOT NULL AFTER sheet";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = $"ALTER TABLE udi_check_his CHANGE COLUMN udi_rule_result udi_result VARCHAR(10) NOT NULL";
                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion

        #region 新增功能
        /// <summary>
        /// The name must match an installed voice's VoiceInfo.Name exactly; otherwise the current
        /// voice of synth is kept and a message box is shown.
        /// </summary>
        private void ChangeVoice(string voiceName)
        {
            if (synth.GetInstalledVoices().Any(v => v.VoiceInfo.Name == voiceName))
            {
                // 设置选择的语音引擎
                synth.SelectVoice(voiceName);
            }
            else
            {
                MessageBox.Show("该语音不可用");
            }
        }
        #endregion

    }
}
