/*
 * Builds a Word quality-inspection report for the sampled UDI rows held in dt_sheet, then opens
 * it. The summary table draws on dt_sheet, form controls and check flags kept on the page
 * (validFlag, sucrow, diCode, spCode, piCode, piCode1 to piCode4, packFlag, up_di, di_type). NPOI
 * builds the document first: a title, an 18-row summary table, then one page per sampled row with
 * an optional image and a detail table. The file is written to a 质检报告 folder under the application
 * base directory. Word interop then reopens that same file to set column widths, turn &^& markers
 * into line breaks, trim trailing blank paragraphs and add the footer, and saves over it. Any
 * exception on this path ends in an error dialog.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using Entitys;
using SqlSugar;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class UDI_CHECK_spr : Sunny.UI.UIPage
    {
        // 导出工作表
        private void ExportReport100(string report_version1)
        {
            #region 固定对象
            SqlSugarClient db = new(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            #endregion



            try
            {
                #region 创建Word
                NPOI.XWPF.UserModel.XWPFDocument document = new();

                // Two empty paragraphs go above the centered title and four below it, so the
                // summary table starts lower on the first page.
                document.CreateParagraph();
                document.CreateParagraph();
                NPOI.XWPF.UserModel.XWPFParagraph titleParagraph = document.CreateParagraph();
                titleParagraph.Alignment = NPOI.XWPF.UserModel.ParagraphAlignment.CENTER;
                NPOI.XWPF.UserModel.XWPFRun titleRun = titleParagraph.CreateRun();
                titleRun.FontSize = 22;
                titleRun.IsBold = true;
                titleRun.SetText("UDI码质量检测报告");
                document.CreateParagraph();
                document.CreateParagraph();
                document.CreateParagraph();
                document.CreateParagraph();



                // CreateTable takes rows first and columns second, so despite the names this is 18
                // rows of 2 columns. There are exactly 18 label rows below, and the Word pass
                // later walks cellCount rows of this first table.
                int cellCount = 18;
                int rowCount = 2;
                NPOI.XWPF.UserModel.XWPFTable table = document.CreateTable(cellCount, rowCount);
                int rowIndex = 0;

                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("报告编号");
                // Each row sets its label in column 0, then its value in column 1, and the
                // post-increment advances rowIndex to the next row.
                table.GetRow(rowIndex++).GetCell(1).SetText(DateTime.Now.ToString("RPTyyyyMMddHHmmss"));

                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("时间时区");
                //获取当前系统本地时区与UTC的偏移
                TimeSpan offset = TimeZoneInfo.Local.BaseUtcOffset;
                // Only the whole-hour part of the standard offset is printed. A "+" is added for
                // zero or positive hours, and a negative hour count brings its own minus sign, so
                // +8 gives UTC+8 and -5 gives UTC-5.
                string timeZoneString = string.Format("UTC{0}{1}", (offset.Hours >= 0) ? "+" : "", offset.Hours);
                table.GetRow(rowIndex++).GetCell(1).SetText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " (" + timeZoneString + ")");

                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("软件版本号");
                // The version comes from the running assembly's own version number.
                table.GetRow(rowIndex++).GetCell(1).SetText("brivadex-UDI应用系统软件 - V" + Assembly.GetExecutingAssembly().GetName().Version.ToString());

                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("报告版本号");
                table.GetRow(rowIndex++).GetCell(1).SetText(report_version1);

                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("质检依据法规");
                // &^& is a line-break marker. NPOI writes it as plain text, and the Word pass
                // later replaces it with newlines in the summary table's second column.
                table.GetRow(rowIndex++).GetCell(1).SetText("《GS1通用规范》&^&" +
                        "《GS1医疗产品全球贸易项目代码(GTIN)分配规则标准》&^&" +
                        "国家药品监督管理局行业标准《医疗器械唯一标识的形式和内容》");

                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("质检数据分析源");
                // A validFlag of 0 selects "未" (not approved), and any other value selects "已".
                table.GetRow(rowIndex++).GetCell(1).SetText("国家药监局唯一标识数据库" + (validFlag == 0 ? "未" : "已") + "审批通过DI数据");


                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("生产单位名称");
                // Rows[0] needs at least one sampled row. An empty dt_sheet throws here and the
                // report ends in the catch, so the later divisions by Rows.Count never see zero.
                table.GetRow(rowIndex++).GetCell(1).SetText(dt_sheet.Rows[0]["注册人 / 备案人"].ToString());

                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("法规服务单位");
                // The service unit is read from a second MySQL database at the address
                // ServerInfo.GetAddress returns, not from the report's data.
                SqlSugarClient db_service = new(new ConnectionConfig()
                {
                    ConnectionString = ServerInfo.GetAddress(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });
                // The configured user name leads to a company id, and that company's service-unit
                // text fills this cell.
                string? username1 = ConfigurationManager.AppSettings["UserName"].ToString();
                int? companyId = db_service.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == username1).Select(it => it.udi_cer_userinfo_companyid).First();
                string? Company1 = db_service.Queryable<udi_cer_company>().Where(it => it.udi_cer_company_id == companyId).Select(it => it.udi_cer_company_sercmy).First();
                // A null or empty result falls back to a fixed text that uses the same &^& line
                // markers.
                if (Company1 == null || Company1 == "")
                {
                    Company1 = "南通慧羽智能科技有限公司&^&手机：13000000000&^&微信：13000000000";
                }
                table.GetRow(rowIndex++).GetCell(1).SetText(Company1);


                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("产品名称");
                table.GetRow(rowIndex++).GetCell(1).SetText(dt_sheet.Rows[0]["产品名称"].ToString());

                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("生产单单号");
                // An empty SS3 is shown as "/".
                table.GetRow(rowIndex++).GetCell(1).SetText((SS3.Text == "") ? "/" : SS3.Text);

                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("生产批次");
                table.GetRow(rowIndex++).GetCell(1).SetText(dt_sheet.Rows[0]["生产批号（10）"].ToString());

                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("本批次总产量");
                table.GetRow(rowIndex++).GetCell(1).SetText(numTotal.Value.ToString());

                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("质检人工号");
                table.GetRow(rowIndex++).GetCell(1).SetText(check_user);

                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("质检时日期");
                table.GetRow(rowIndex++).GetCell(1).SetText(DateTime.Now.ToString("yyyy年MM月dd日"));

                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("计划抽检数量");
                // The planned sample is the percentage of the batch total, rounded with
                // Math.Round's default midpoint-to-even rule. For example, 10% of 500 gives 50,
                // and 5% of 250 gives 12.5, which rounds to 12.
                table.GetRow(rowIndex++).GetCell(1).SetText(Math.Round(numPercent.Value * numTotal.Value / 100.0).ToString());

                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("实际抽检数量");
                // The actual sample count is simply the number of rows in dt_sheet.
                table.GetRow(rowIndex++).GetCell(1).SetText(dt_sheet.Rows.Count.ToString());

                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("抽检合格率");
                int row = 0;
                foreach (DataRow r in dt_sheet.Rows)
                {
                    if (r["解析结果"].ToString() == "合格")
                        row++;
                }
                // The pass rate is the share of rows marked 合格 (pass), to two decimals. For
                // example, 45 passing rows out of 50 give "90.00%".
                table.GetRow(rowIndex++).GetCell(1).SetText((row * 1.0 / dt_sheet.Rows.Count * 100.0).ToString("0.00") + "%");

                //++++++++++++++++++++++++++++++++++++++++++++++++
                table.GetRow(rowIndex).GetCell(0).SetText("经检测本次结论");
                // The conclusion is nine numbered items joined with &^&. Item one reads as fully
                // readable only when sucrow equals the row count.
                string txt = (sucrow == dt_sheet.Rows.Count) ?
                   "第一项。经检测所有UDI码可以被识读；&^&" : "第一项。经检测部分UDI码无法被识读；&^&";
                // Item two compares the first row's product identifier with SS4 as exact text.
                txt += "第二项。本UDI与生产单DI相比对，内容" + ((dt_sheet.Rows[0]["产品标识（01）"].ToString() == SS4.Text) ? "相符；&^&" : "不相符；&^&");
                string strcode = dt_sheet.Rows[0]["码制"].ToString();
                // Only these five symbology names count as GS1. Any other value, including an
                // empty one, takes the non-compliant sentence.
                if (strcode == "DM-GS1" || strcode == "Data Matrix ECC 200" || strcode == "GS1 128" || strcode == "GS1-128" || strcode == "Code 128")
                {
                    txt += "第三项。经检测UDI码的发码机构为GS1，为药监局指定的发码机构之一，符合药监法规要求；&^&";
                }
                else
                {
                    txt += "第三项。经检测UDI码的发码机构非GS1，不合规；&^&";
                }

                // For diCode and spCode, only "F" means failed, and any other value, empty
                // included, reads as passed. Item six is stricter: it passes only when validFlag
                // equals 1.
                txt += (diCode != "F") ? "第四项。经检测DI校验位正确，符合GS1通用规范要求；&^&" : "第四项。经检测DI校验位错误，不符合GS1通用规范要求；&^&";//第四项
                txt += (spCode != "F") ? "第五项。经检测UDI码的分隔符设置符合GS1通用规范要求；&^&" : "第五项。经检测UDI码的分隔符设置不符合GS1通用规范要求；&^&";//第五项
                txt += (validFlag == 1) ? "第六项。UDI解析结果联网药监局数据库进行数据比对，所有数据相一致；本DI已在药监局备案；&^&" : "第六项。UDI解析结果联网药监局数据库进行数据比对，部分数据不一致；本DI未在药监局备案；&^&";//第六项


                string tmp = "第七项。解析UDI码PI部分进行分析，PI的应用标识符项目符合GS1通用规范要求，符合药监局数据库要求；PI应用标识符的每个单项符合GS1通规范要求；PI的应用标识符与药监数据库数量一致；&^&";
                // When piCode is "F", the pass sentence is replaced entirely. One extra sentence
                // is then appended for each of piCode1 to piCode4 (production date, expiry date,
                // batch, serial) that is also "F".
                if (piCode == "F")
                {
                    tmp = "第七项。解析UDI码PI部分进行分析，PI的应用标识符项目不符合GS1通用规范要求，不符合药监局数据库要求；";
                    tmp += (piCode1 != "F") ? "" : "PI应用标识符的生产日期不符合GS1通规范要求；";
                    tmp += (piCode2 != "F") ? "" : "PI应用标识符的失效日期不符合GS1通规范要求；";
                    tmp += (piCode3 != "F") ? "" : "PI应用标识符的批号不符合GS1通规范要求；";
                    tmp += (piCode4 != "F") ? "" : "PI应用标识符的序列号不符合GS1通规范要求；";
                    tmp += "PI的应用标识符与药监数据库数量不一致；&^&";
                }
                txt += tmp;//第七项


                string tmp1 = "第八项。解析包装指示符显示UDI码所属产品属于";
                // Levels follow from packFlag and up_di. packFlag 1 with a non-empty up_di gives
                // three levels, and packFlag 1 with an empty up_di gives two. Otherwise, the count
                // is two when up_di is non-empty and one when it is empty.
                if (packFlag == 1)
                {
                    tmp1 += "2级码，为包装单元，下级为最小销售单元，";
                    tmp1 += (up_di != "") ? "上级为包装单元；本产品一共三级码；&^&" : "本产品一共二级码；&^&";
                }
                else
                {
                    tmp1 += "1级码，为" + di_type + "，";
                    tmp1 += (up_di != "") ? "上级为包装单元；本产品一共二级码；&^&" : "本产品一共一级码；&^&";
                }
                txt += tmp1;//第八项
                // Item nine repeats the pass count and pass rate. It ends without &^&, so no
                // trailing line break is added after it.
                txt += "第九项。本次质检结果：生产数量" + numTotal.Value.ToString() + "，质检合格" + row.ToString() + "次，实际抽检数量" + dt_sheet.Rows.Count.ToString() + " 次，抽检合格率" + (row * 1.0 / dt_sheet.Rows.Count * 100.0).ToString("0.00") + "%。";//第九项
                table.GetRow(rowIndex++).GetCell(1).SetText(txt);

                NPOI.XWPF.UserModel.XWPFParagraph paragraph11 = document.CreateParagraph();
                // A page break closes the summary page before the per-item pages begin.
                paragraph11.CreateRun().AddBreak(NPOI.XWPF.UserModel.BreakType.PAGE);



                // Each sampled row gets its own block: a label line, an optional image, and a
                // two-column detail table.
                for (int j = 0; j < dt_sheet.Rows.Count; j++)
                {
                    NPOI.XWPF.UserModel.XWPFParagraph p1 = document.CreateParagraph();
                    // IsPageBreak sets page-break-before on this paragraph, so each item's block
                    // starts on a fresh page.
                    p1.IsPageBreak = true;
                    NPOI.XWPF.UserModel.XWPFParagraph pp = document.CreateParagraph();
                    NPOI.XWPF.UserModel.XWPFRun pr = pp.CreateRun();
                    string prtxt = "";
                    if (Sunny.UI.StringEx.ToBoolean(dt_sheet.Rows[j]["召回状态"].ToString(), false))
                    {
                        prtxt += "该产品为召回产品。";
                    }

                    string ss = dt_sheet.Rows[j]["失效日期（17）"].ToString();
                    if (ss != "")
                    {
                        // The expiry field is read as yyMMdd with the invariant culture, where day 00 means the
                        // last day of the month. A value that is not a valid date in that form throws, which
                        // ends the whole report in the catch. The date is compared with the current time, so an
                        // item expiring today counts as expired once midnight has passed.
                        DateTime dt = AnalysisUDI.ParseUdiDate(ss);

                        if (dt < DateTime.Now)
                            prtxt += "该产品为超期产品。";
                    }
                    // The label is a four-digit sequence plus any recall or expiry notes. For
                    // example, j = 0 gives "UDI0001", followed by the notes.
                    pr.SetText("UDI" + (j + 1).ToString("0000") + prtxt);


                    // When SS5 is non-empty, imagePathList must hold one path per dt_sheet row, in
                    // the same order. A missing file or a short list throws, and the whole report
                    // ends in the catch.
                    if (SS5.Text != "")
                    {
                        using (FileStream fs = new(imagePathList[j], FileMode.Open))
                        {
                            // The whole file is read into memory and handed to NPOI as a
                            // MemoryStream. It is always declared as JPEG, at 5300000 by 2500000
                            // EMU (914400 per inch), which is about 5.8 by 2.7 inches.
                            byte[] bytes = new byte[fs.Length];
                            fs.Read(bytes, 0, bytes.Length);
                            NPOI.XWPF.UserModel.XWPFParagraph paragraph = document.CreateParagraph();
                            NPOI.XWPF.UserModel.XWPFRun run = paragraph.CreateRun();
                            run.AddPicture(new MemoryStream(bytes), (int)NPOI.XWPF.UserModel.PictureType.JPEG, imagePathList[j], 5300000, 2500000);
                        }
                    }


                    document.CreateParagraph();



                    // rowcnt must equal the rows written below. There are 20 fixed rows, packFlag
                    // 1 adds the two packaging rows, and each visible optional control adds one.
                    // C29 and C32 share a single grade row. If rowcnt is too small, GetRow goes
                    // past the table's end; if it is too large, empty rows are left at the bottom.
                    int rowcnt = 20;
                    if (packFlag == 1)
                    {
                        rowcnt = 22;
                    }
                    if (C25.Visible)
                    {
                        rowcnt++;
                    }
                    if (C26.Visible)
                    {
                        rowcnt++;
                    }
                    if (C27.Visible)
                    {
                        rowcnt++;
                    }
                    if (C28.Visible)
                    {
                        rowcnt++;
                    }
                    if (C29.Visible || C32.Visible)
                    {
                        rowcnt++;
                    }
                    if (C30.Visible)
                    {
                        rowcnt++;
                    }

                    int i = 0;
                    DataRow ritem = dt_sheet.Rows[j];
                    NPOI.XWPF.UserModel.XWPFTable subtable = document.CreateTable(rowcnt, 2);
                    subtable.GetRow(i).GetCell(0).SetText("UDI码");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["UDI码"].ToString());


                    subtable.GetRow(i).GetCell(0).SetText("码制");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["码制"].ToString());


                    subtable.GetRow(i).GetCell(0).SetText("编码体系");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["编码体系"].ToString());

                    // The grade row always shows C29.Text, even when only C32 is visible.
                    if (C29.Visible || C32.Visible)
                    {
                        subtable.GetRow(i).GetCell(0).SetText("等级");
                        subtable.GetRow(i++).GetCell(1).SetText(C29.Text);
                    }

                    if (C30.Visible)
                    {
                        subtable.GetRow(i).GetCell(0).SetText("尺寸");
                        subtable.GetRow(i++).GetCell(1).SetText(C30.Text);
                    }


                    subtable.GetRow(i).GetCell(0).SetText("产品标识（01）");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["产品标识（01）"].ToString());


                    subtable.GetRow(i).GetCell(0).SetText("生产日期（11）");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["生产日期（11）"].ToString());

                    subtable.GetRow(i).GetCell(0).SetText("失效日期（17）");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["失效日期（17）"].ToString());

                    subtable.GetRow(i).GetCell(0).SetText("生产批号（10）");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["生产批号（10）"].ToString());

                    subtable.GetRow(i).GetCell(0).SetText("序列号（21）");
                    // An empty serial number is shown as "/".
                    subtable.GetRow(i++).GetCell(1).SetText((ritem["序列号（21）"].ToString() == "") ? "/" : ritem["序列号（21）"].ToString());


                    if (C25.Visible)
                    {
                        subtable.GetRow(i).GetCell(0).SetText("项目数量(30)");
                        subtable.GetRow(i++).GetCell(1).SetText(C25.Text);
                    }


                    if (C26.Visible)
                    {
                        subtable.GetRow(i).GetCell(0).SetText("软件版本号(8012)");
                        subtable.GetRow(i++).GetCell(1).SetText(C26.Text);
                    }

                    if (C27.Visible)
                    {
                        subtable.GetRow(i).GetCell(0).SetText("公司内部信息(91)");
                        subtable.GetRow(i++).GetCell(1).SetText(C27.Text);
                    }

                    if (C28.Visible)
                    {
                        subtable.GetRow(i).GetCell(0).SetText("公司内部信息(92)");
                        subtable.GetRow(i++).GetCell(1).SetText(C28.Text);
                    }

                    subtable.GetRow(i).GetCell(0).SetText("产品名称");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["产品名称"].ToString());

                    subtable.GetRow(i).GetCell(0).SetText("规格型号");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["规格型号"].ToString());
                    // Packaging rows appear only when packFlag is 1, which matches the two extra
                    // rows counted into rowcnt. C23 and C24 are joined with "/".
                    if (packFlag == 1)
                    {
                        subtable.GetRow(i).GetCell(0).SetText("产品包装级别");
                        subtable.GetRow(i++).GetCell(1).SetText(C22.Text);

                        subtable.GetRow(i).GetCell(0).SetText("包装内含小一级产品详情");
                        subtable.GetRow(i++).GetCell(1).SetText(C23.Text + "/" + C24.Text);
                    }
                    subtable.GetRow(i).GetCell(0).SetText("生产批号");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["生产批号"].ToString());

                    subtable.GetRow(i).GetCell(0).SetText("生产日期");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["生产日期"].ToString());

                    subtable.GetRow(i).GetCell(0).SetText("失效日期");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["失效日期"].ToString());

                    subtable.GetRow(i).GetCell(0).SetText("产品类别");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["产品类别"].ToString());


                    subtable.GetRow(i).GetCell(0).SetText("器械类别");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["器械类别"].ToString());

                    subtable.GetRow(i).GetCell(0).SetText("分类编码");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["分类编码"].ToString());



                    subtable.GetRow(i).GetCell(0).SetText("产品描述");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["产品描述"].ToString());

                    subtable.GetRow(i).GetCell(0).SetText("注册 / 备案证号");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["注册 / 备案证号"].ToString());

                    subtable.GetRow(i).GetCell(0).SetText("注册人 / 备案人");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["注册人 / 备案人"].ToString());

                    subtable.GetRow(i).GetCell(0).SetText("统一社会信用代码");
                    subtable.GetRow(i++).GetCell(1).SetText(ritem["统一社会信用代码"].ToString());




                    NPOI.XWPF.UserModel.XWPFParagraph paragraph12 = document.CreateParagraph();
                    // Each detail table is followed by a page break, including the last one. This
                    // leaves trailing paragraphs that the Word pass later trims.
                    paragraph12.CreateRun().AddBreak(NPOI.XWPF.UserModel.BreakType.PAGE);
                }




                // CreateDirectory does nothing if the folder already exists, so repeated exports
                // reuse it.
                string desktopdir = AppDomain.CurrentDomain.BaseDirectory;
                string dir = Path.Combine(desktopdir, "质检报告");
                _ = Directory.CreateDirectory(dir);
                // The name is stamped to the second. Two exports within the same second get the
                // same path, and FileMode.Create overwrites the earlier file.
                string filepath = Path.Combine(dir, DateTime.Now.ToString("yyyyMMddHHmmss") + "_质检报告.docx");
                using (FileStream fs = new(filepath, FileMode.Create))
                {
                    document.Write(fs);
                }
                #endregion




                #region 插入页脚
                //创建Application对象
                Microsoft.Office.Interop.Word.Application wordApp = new Microsoft.Office.Interop.Word.Application();
                //打开文档的路径
                //实例化document类
                Microsoft.Office.Interop.Word.Document doc = wordApp.Documents.Open(filepath);
                //定义循环变量            
                int i1 = 1;
                // Tables come in document order, and i1 counts them from 1. The first is the
                // summary, the second is the first item's detail table, and the rest belong to
                // later items.
                foreach (Microsoft.Office.Interop.Word.Table myTable in doc.Tables)
                {
                    myTable.AllowAutoFit = false;                     //禁止自动调整表格  
                    myTable.PreferredWidthType = Microsoft.Office.Interop.Word.WdPreferredWidthType.wdPreferredWidthPoints;
                    if (i1 == 1)
                    {
                        // The summary columns total 140 + 280 = 420 points, the same total as the
                        // 210 + 210 used for every detail table.
                        myTable.Columns[1].SetWidth(140, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustProportional);
                        myTable.Columns[2].SetWidth(280, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustProportional);
                        // Word rows and cells are 1-based, so this loop covers the 18 summary
                        // rows. Their labels are made bold.
                        for (int i = 1; i <= cellCount; i++)
                        {
                            myTable.Rows[i].Cells[1].Range.Font.Bold = 1;

                            // A Word cell's text ends with the end-of-cell marker (\r followed by
                            // \a). Dropping the \r before it keeps the write-back from adding an
                            // extra empty paragraph, and the &^& markers become real line breaks.
                            myTable.Rows[i].Cells[2].Range.Text = myTable.Rows[i].Cells[2].Range.Text.Replace("&^&", "\n").Replace("\r\u0007", "\u0007").TrimEnd();
                        }
                    }
                    else if (i1 == 2)
                    {
                        // The first detail table uses wdAdjustSameWidth, while later ones use
                        // wdAdjustNone. Every detail table gets 210 points per column.
                        myTable.Columns[1].SetWidth(210, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustSameWidth);
                        myTable.Columns[2].SetWidth(210, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustSameWidth);
                    }
                    else
                    {
                        myTable.Columns[1].SetWidth(210, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustNone);
                        myTable.Columns[2].SetWidth(210, Microsoft.Office.Interop.Word.WdRulerStyle.wdAdjustNone);
                    }
                    i1++;
                }
                // Trailing paragraphs whose text trims to empty are deleted from the end of the
                // document, stopping at the first non-empty one. The number of deletions is capped
                // by i1, which starts at one more than the table count.
                bool flag = false;
                while (!flag && i1 > 0)
                {
                    if (doc.Paragraphs.Last.Range.Text.Trim() == "")
                    {
                        doc.Paragraphs.Last.Range.Delete();    //只要最后一行为空行，就进行删除
                        i1--;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                // The footer is added only after trimming, then the document is saved over the
                // NPOI file at the same path, closed without a further save, and Word is quit.
                setFooter(ref wordApp);
                //设置保存文档的路径
                //另存为新的文档
                doc.SaveAs2(filepath);
                //关闭文档文件
                doc.Close(false);
                //退出Word程序
                wordApp.Quit();



                // UseShellExecute opens the finished file with whatever application the system
                // associates with .docx.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(filepath) { UseShellExecute = true });
                #endregion
            }
            catch (Exception ex)
            {
                // The dialog shows a fixed prefix followed by the exception message. A .docx
                // already written before the failure stays on disk.
                ShowErrorDialog("生成Word文件时出错：" + ex.Message, true);
            }
        }
    }
}
