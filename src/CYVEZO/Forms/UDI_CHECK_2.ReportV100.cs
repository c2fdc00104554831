/*
 * Reads scanned UDI strings into application-identifier fields and turns the form's scan rows into
 * a Word quality-inspection report. The export button validates the grid and the inputs, and picks
 * the inspector, through a password dialog when a company setting asks for it. It then lets the
 * user choose a report format version kept in the app config and calls the exporter for that
 * version. The 1.0.0 exporter builds a .docx with NPOI from dt_sheet and from check results held
 * in form fields (validFlag, sucrow, diCode, spCode, piCode and others). It then reopens the file
 * through Word automation for layout and the footer, saves it and opens it with the shell.
 */
using HslCommunication;
using HZH_Controls;
using Microsoft.Office.Interop.Word;
using NPOI.XWPF.UserModel;
using Renci.SshNet;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using thinger.DataConvertLib;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class UDI_CHECK_2 : UIForm
    {
        /// <summary>
        /// Splits a GS1-style element string into the fields of UDIModelExt. It returns null when
        /// udi is null or any step throws, such as a Substring past the end of a short fixed-length
        /// field. The fixed-length identifiers come first: 01 (14 chars), then 11 and 17 (6 chars
        /// each). The variable lot 10 follows, then the separator-led fields 21, 30, 8012, 91, 92
        /// and 240. Example: "0106912345678901" + "17250101" + "10ABC" gives UID_01
        /// "06912345678901", UID_17 "250101" and UID_10 "ABC".
        /// </summary>
        private UDI_CHECK_1.UDIModelExt SplitUDI(string udi)
        {
            UDI_CHECK_1.UDIModelExt udiModel = null;
            try
            {
                // Throwing here sends null input to the catch, so the method returns null rather
                // than a partly filled model.
                if (udi == null) throw new Exception();
                // Only one trailing carriage return is removed; otherwise it would end up inside
                // the last field's value.
                if (udi.EndsWith("\r")) udi = udi.Remove(udi.Length - 1);
                udiModel = new UDI_CHECK_1.UDIModelExt();
                // The loop also admits strings starting with 10 or 21, although the switch has no
                // case for them. For those the break check below ends the loop at once and leaves
                // udi unchanged.
                while (udi.StartsWith("01") || udi.StartsWith("11")
                    || udi.StartsWith("17") || udi.StartsWith("10")
                    || udi.StartsWith("21"))
                {
                    // Each case copies the value after the two-digit identifier and removes both
                    // identifier and value, so the next pass sees the following identifier at the
                    // front.
                    switch (udi.Substring(0, 2))
                    {
                        case "01":
                            udiModel.UID_01 = udi.Substring(2, 14);
                            udi = udi.Remove(0, 16);
                            break;
                        case "11":
                            udiModel.UID_11 = udi.Substring(2, 6);
                            udi = udi.Remove(0, 8);
                            break;
                        case "17":
                            udiModel.UID_17 = udi.Substring(2, 6);
                            udi = udi.Remove(0, 8);
                            break;
                    }
                    // Without this check, a remainder starting with 10 or 21 would loop forever,
                    // because the loop condition accepts it and no case removes it. A leading GS
                    // also stops the fixed-length reading here.
                    if (udi.StartsWith("10") || udi.StartsWith("21") || udi.StartsWith("\x001D"))
                    {
                        break;
                    }
                }
                // The lot number (AI 10) is variable length. It ends at a GS separator (or "#" when
                // there is none), at the literal text "<GS>", or at the end of the string, in that
                // order of preference.
                if (udi.StartsWith("10"))
                {
                    if (udi.IndexOf("\x001D") >= 0 || udi.IndexOf("#") >= 0)
                    {
                        // The value runs from after "10" up to the first GS, or up to the first
                        // "#" when there is no GS. Example: "10ABC" + GS + "21X" gives UID_10
                        // "ABC" and leaves GS + "21X" in udi.
                        udiModel.UID_10 = udi.Substring(2, (udi.IndexOf("\x001D") >= 0 ? udi.IndexOf("\x001D") : udi.IndexOf("#")) - 2);
                        udi = udi.Remove(0, udiModel.UID_10.Length + 2);
                    }
                    else if (udi.IndexOf("<GS>") >= 0)
                    {
                        udiModel.UID_10 = udi.Substring(2, udi.IndexOf("<GS>") - 2);
                        udi = udi.Remove(0, udiModel.UID_10.Length + 2);
                        // The literal "<GS>" markers are replaced with "$", so the fields after
                        // the lot value are read by the loop below.
                        udi = udi.Replace("<GS>", "$");
                        // Also strips the markers from the shared scannerUtility.Code, so later
                        // readers of the scanner's code see it without them.
                        this.scannerUtility.Code = this.scannerUtility.Code.Replace("<GS>", "");
                    }
                    else
                    {
                        // With no terminator the whole remainder is the lot and udi becomes empty,
                        // so the separator loop below does nothing.
                        udiModel.UID_10 = udi.Remove(0, 2);
                        udi = udi.Remove(0, udiModel.UID_10.Length + 2);
                    }
                }
                // Converting GS to "$" lets one separator character drive the loop below, the same
                // as in the "<GS>" case.
                if (udi.Contains("\x001D"))
                {
                    udi = udi.Replace("\x001D", "$");
                }
                // Each pass drops one "$", reads the identifier at the front and takes its value
                // up to the next "$". Example: "$21ABC$3010" gives UID_21 "ABC", then UID_30 "10",
                // and leaves udi empty. An unrecognised identifier leaves udi starting with it, so
                // the loop ends and any later fields are not read.
                while (udi.StartsWith("$"))
                {
                    udi = udi.Remove(0, 1);
                    if (udi.StartsWith("21"))
                    {
                        udiModel.UID_21 = udi.Split('$')[0].Remove(0, 2);
                        udi = udi.Remove(0, udiModel.UID_21.Length + 2);
                    }
                    else if (udi.StartsWith("30"))
                    {
                        udiModel.UID_30 = udi.Split('$')[0].Remove(0, 2);
                        udi = udi.Remove(0, udiModel.UID_30.Length + 2);
                    }
                    else if (udi.StartsWith("8012"))
                    {
                        udiModel.UID_8012 = udi.Split('$')[0].Remove(0, 4);
                        udi = udi.Remove(0, udiModel.UID_8012.Length + 4);
                    }
                    else if (udi.StartsWith("91"))
                    {
                        udiModel.UID_91 = udi.Split('$')[0].Remove(0, 2);
                        udi = udi.Remove(0, udiModel.UID_91.Length + 2);
                    }
                    else if (udi.StartsWith("92"))
                    {
                        udiModel.UID_92 = udi.Split('$')[0].Remove(0, 2);
                        udi = udi.Remove(0, udiModel.UID_92.Length + 2);
                    }
                    else if (udi.StartsWith("240"))
                    {
                        udiModel.UID_240 = udi.Split('$')[0].Remove(0, 3);
                        udi = udi.Remove(0, udiModel.UID_240.Length + 3);
                    }
                    else
                    {
                    }
                }
            }
            catch (Exception)
            {
                // Any parse failure, including null input, yields null, so callers must treat null
                // as an unreadable code.
                return null;
            }
            return udiModel;
        }
        /// <summary>
        /// Validates the grid and inputs, stores the inspector name in check_user, lets the user
        /// pick the report version and calls the matching exporter. Each failed check shows a
        /// three-second tip and returns before anything is written.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // An empty grid returns silently; the exporter divides by the row count, and this
            // guard keeps that count above zero.
            if (dt_sheet.Rows.Count == 0) return;
            // Caps the report at 1000 scanned rows, each of which becomes its own page in the
            // document.
            if (dt_sheet.Rows.Count > 1000)
            {
                this.ShowErrorTip("扫码数据超过生成限制(1000)！", 3000, true);
                return;
            }
            // Both values feed the planned sample count (percent × total / 100), so a zero in
            // either is rejected.
            if (numTotal.Value == 0 || numPercent.Value == 0)
            {
                this.ShowErrorTip("总产量和计划抽检比例不能为空！", 3000, true);
                return;
            }
            // SS4 holds the production-order DI, which conclusion item two compares with the first
            // row's 01 field.
            if (SS4.Text == "")
            {
                this.ShowErrorTip("必须输入生产单DI信息！", 3000, true);
                return;
            }
            // Runs before any dialog, so it happens even when the user later cancels.
            GetNewRowImagePath();
            // When the company attribute is "Y", the inspector must pick a name and give a
            // password that a lookup checks. Otherwise the configured UserName is used without a
            // prompt.
            if (AttributeModule.GetCompanyAttrValue("功能权限", "质检报告质检人员") == "Y")
            {
                UIEditOption option = new UIEditOption();
                option.Text = "质检人员信息";
                var dyzjQuery = GcmtbldatModule.GCM_InquiryList("质检报告质检人员");
                option.AddCombobox("user_name", "员工名", dyzjQuery, "key_1", "key_1");
                option.AddText("user_password", "员工密码", "", true, true);
                option.LabelWidth = 300;
                option.ValueWidth = 400;
                UIEditForm form = new UIEditForm(option);
                form.Render();
                form.ShowDialog();
                if (!form.IsOK)
                {
                    return;
                }
                string userName = option.Dictionary["user_name"].Value.ToString();
                string password = option.Dictionary["user_password"].Value.ToString();
                // The name and password are passed to the lookup as filters. Zero matches rejects
                // the export, and only a match sets check_user.
                var dt_inquiry = GcmtbldatModule.GCM_InquiryList("质检报告质检人员",
                    userName, password,
                    "", "", "", "", "", "", "", "");
                if (dt_inquiry.Count == 0)
                {
                    this.ShowErrorTip("质检人员信息错误，请重新输入！", 3000, true);
                    return;
                }
                check_user = userName;
            }
            else
            {
                check_user = ConfigurationManager.AppSettings["UserName"].ToString();
            }
            // Makes sure uc_report_version exists, with "1.0.0" as the default, and reloads
            // appSettings so ConfigurationManager reads the value just written.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings["uc_report_version"] == null)
            {
                config.AppSettings.Settings.Add("uc_report_version", "1.0.0");
            }
            // Full: Mono writes an unchanged appSettings section empty under Modified.
            config.Save(ConfigurationSaveMode.Full);
            ConfigurationManager.RefreshSection("appSettings");
            string report_version = ConfigurationManager.AppSettings["uc_report_version"].ToString();

            // Order matters: the combobox returns a position, which is mapped back through this
            // array below.
            string[] report_version_arr = { "1.0.0", "1.0.1" };
            int report_version_index = 0;
            // Finds the stored version's position for the combobox's initial choice. A value
            // matching neither entry leaves the index at 2, one past the last entry.
            foreach (string item in report_version_arr) {
                if (item == report_version)
                {
                    break;
                }
                report_version_index++;
            }

            UIEditOption option1 = new UIEditOption();
            option1.Text = "请选择导出报告格式版本号";
            option1.AddCombobox("report_version", "报告版本号", report_version_arr, report_version_index);
            option1.LabelWidth = 300;
            option1.ValueWidth = 400;
            UIEditForm form1 = new UIEditForm(option1);
            form1.Render();
            form1.ShowDialog();
            if (!form1.IsOK)
            {
                return;
            }
            // The selected value is read as an integer position in report_version_arr, so 1 yields
            // "1.0.1".
            string report_version1 = report_version_arr[((object)option1.Dictionary["report_version"].Value).ToString().ToInt()];
            // Saves the choice only when it changed, so the next export preselects it.
            if (report_version != report_version1)
            {
                config.AppSettings.Settings["uc_report_version"].Value = report_version1;
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            // Each version has its own exporter, and each one receives the version string, which
            // is printed in the report.
            if (report_version1 == "1.0.0") {
                ExportReport100(report_version1);
            }
            else if (report_version1 == "1.0.1")
            {
                ExportReport101(report_version1);
            }
            else
            {
                this.ShowErrorTip("暂不支持的版本！", 1000, true);
            }
        }
        /// <summary>
        /// Writes the version 1.0.0 report. NPOI builds a title, an 18-row summary table and, for
        /// each grid row, a page with a heading, an optional image and a detail table. The file is
        /// then saved, reopened through Word automation for layout, saved again and opened in the
        /// shell. Any exception shows an error dialog with its message.
        /// </summary>
        private void ExportReport100(string report_version1)
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            try
            {
                XWPFDocument document = new XWPFDocument();
                // Blank paragraphs put space above the title and between the title and the summary
                // table.
                document.CreateParagraph();
                document.CreateParagraph();
                XWPFParagraph paragraph_t1 = document.CreateParagraph();
                paragraph_t1.Alignment = ParagraphAlignment.CENTER;
                XWPFRun run_t1 = paragraph_t1.CreateRun();
                run_t1.FontSize = 22;
                run_t1.IsBold = true;
                run_t1.SetText("UDI码质量检测报告");
                document.CreateParagraph();
                document.CreateParagraph();
                document.CreateParagraph();
                document.CreateParagraph();
                // Must equal the number of summary rows written below. The Word pass later walks
                // rows 1 to rows of the first table, so adding a summary row means raising this
                // count.
                int rows = 18;
                int cols = 2;
                XWPFTable table = document.CreateTable(rows, cols);
                int rowindex = 0;
                table.GetRow(rowindex).GetCell(0).SetText("报告编号");
                // The format gives the literal "RPT" followed by the current time as
                // yyyyMMddHHmmss.
                table.GetRow(rowindex++).GetCell(1).SetText(DateTime.Now.ToString("RPTyyyyMMddHHmmss"));
                table.GetRow(rowindex).GetCell(0).SetText("时间时区");
                TimeSpan span1 = TimeZoneInfo.Local.BaseUtcOffset;
                // Only the whole hours of the standard offset are shown. A +8 zone prints "UTC+8",
                // a negative offset keeps its own minus sign ("UTC-5"), and a +5:30 zone prints
                // "UTC+5". Daylight saving is not reflected, because BaseUtcOffset is used.
                string timeStr = string.Format("UTC{0}{1}", span1.Hours >= 0 ? "+" : "", span1.Hours);
                table.GetRow(rowindex++).GetCell(1).SetText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " (" + timeStr + ")");
                table.GetRow(rowindex).GetCell(0).SetText("软件版本号");
                table.GetRow(rowindex++).GetCell(1).SetText("启明-UDI应用系统软件 - V" + Assembly.GetExecutingAssembly().GetName().Version.ToString());
                table.GetRow(rowindex).GetCell(0).SetText("报告版本号");
                table.GetRow(rowindex++).GetCell(1).SetText(report_version1);
                table.GetRow(rowindex).GetCell(0).SetText("质检依据法规");
                // "&^&" marks a line break, which the Word pass turns into a newline, but only in
                // the first table.
                table.GetRow(rowindex++).GetCell(1).SetText("《GS1通用规范》&^&《GS1医疗产品全球贸易项目代码(GTIN)分配规则标准》&^&国家药品监督管理局行业标准《医疗器械唯一标识的形式和内容》");
                table.GetRow(rowindex).GetCell(0).SetText("质检数据分析源");
                // validFlag 0 prints "未" and any other value prints "已", while item six below
                // tests validFlag == 1.
                table.GetRow(rowindex++).GetCell(1).SetText("国家药监局唯一标识数据库" + (validFlag == 0 ? "未" : "已") + "审批通过DI数据");
                table.GetRow(rowindex).GetCell(0).SetText("生产单位名称");
                // Summary cells take product and company data from the first grid row only.
                table.GetRow(rowindex++).GetCell(1).SetText(dt_sheet.Rows[0]["注册人 / 备案人"].ToString());
                table.GetRow(rowindex).GetCell(0).SetText("法规服务单位");


                // Reads the service-unit text from the server database in two steps: the current
                // user name gives a company id, and that id gives the company's sercmy text.
                SqlSugarClient dbServer = new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ServerInfo.GetAddress(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });
                string currentUserName = System.Configuration.ConfigurationManager.AppSettings["UserName"].ToString();
                var udi_cer_userinfo_companyid = dbServer.Queryable<Entitys.udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == currentUserName).Select(it => it.udi_cer_userinfo_companyid).First();
                var companySercmy = dbServer.Queryable<Entitys.udi_cer_company>().Where(it => it.udi_cer_company_id == udi_cer_userinfo_companyid).Select(it => it.udi_cer_company_sercmy).First();
                // A null or empty value falls back to a fixed contact text that uses "&^&" line
                // breaks.
                if (companySercmy == null || companySercmy == "")
                {
                    companySercmy = "启明智能科技有限公司&^&手机：10000000000&^&微信：10000000000";
                }
                table.GetRow(rowindex++).GetCell(1).SetText(companySercmy);

                table.GetRow(rowindex).GetCell(0).SetText("产品名称");
                table.GetRow(rowindex++).GetCell(1).SetText(dt_sheet.Rows[0]["产品名称"].ToString());

                table.GetRow(rowindex).GetCell(0).SetText("生产单单号");
                table.GetRow(rowindex++).GetCell(1).SetText((SS3.Text == "") ? "/" : SS3.Text);
                table.GetRow(rowindex).GetCell(0).SetText("生产批次");
                table.GetRow(rowindex++).GetCell(1).SetText(dt_sheet.Rows[0]["生产批号（10）"].ToString());
                table.GetRow(rowindex).GetCell(0).SetText("本批次总产量");
                table.GetRow(rowindex++).GetCell(1).SetText(numTotal.Value.ToString());
                table.GetRow(rowindex).GetCell(0).SetText("质检人工号");
                table.GetRow(rowindex++).GetCell(1).SetText(check_user);
                table.GetRow(rowindex).GetCell(0).SetText("质检时日期");
                table.GetRow(rowindex++).GetCell(1).SetText(DateTime.Now.ToString("yyyy年MM月dd日"));
                table.GetRow(rowindex).GetCell(0).SetText("计划抽检数量");
                // Math.Round rounds halves to even: a total of 50 at 5% gives 2.5, printed as "2",
                // and a total of 1000 at 5% gives "50".
                table.GetRow(rowindex++).GetCell(1).SetText(Math.Round(numPercent.Value * numTotal.Value / 100d).ToString());
                table.GetRow(rowindex).GetCell(0).SetText("实际抽检数量");
                table.GetRow(rowindex++).GetCell(1).SetText(dt_sheet.Rows.Count.ToString());
                table.GetRow(rowindex).GetCell(0).SetText("抽检合格率");
                // sid counts rows whose 解析结果 is exactly "合格". The rate is sid / row count × 100
                // with two decimals, so 47 of 50 gives "94.00%".
                int sid = 0;
                foreach (DataRow row2 in dt_sheet.Rows)
                {
                    if (row2["解析结果"].ToString() == "合格")
                        sid++;
                }
                table.GetRow(rowindex++).GetCell(1).SetText((sid * 1.0 / dt_sheet.Rows.Count * 100).ToString("0.00") + "%");
                table.GetRow(rowindex).GetCell(0).SetText("经检测本次结论");
                // The conclusion is one cell built from nine items joined by "&^&", each chosen
                // from form check results. Item one passes only when sucrow equals the row count.
                string point_1 = (sucrow == dt_sheet.Rows.Count) ?
                    "第一项。经检测所有UDI码可以被识读；&^&" :
                    "第一项。经检测部分UDI码无法被识读；&^&";
                point_1 += "第二项。本UDI与生产单DI相比对，内容" +
                    (dt_sheet.Rows[0]["产品标识（01）"].ToString() == SS4.Text ?
                    "相符；&^&" : "不相符；&^&");
                // Only "DM-GS1" and "GS1-128" count as GS1 code types.
                string codingstructure = dt_sheet.Rows[0]["码制"].ToString();
                if (codingstructure == "DM-GS1" || codingstructure == "GS1-128")
                {
                    point_1 += "第三项。经检测UDI码的发码机构为GS1，为药监局指定的发码机构之一，符合药监法规要求；&^&";
                }
                else
                {
                    point_1 += "第三项。经检测UDI码的发码机构非GS1，不合规；&^&";
                }
                // diCode, spCode and piCode use "F" for failure, and any other value prints the
                // passing text.
                point_1 += (diCode == "F" ?
                    "第四项。经检测DI校验位错误，不符合GS1通用规范要求；&^&" :
                    "第四项。经检测DI校验位正确，符合GS1通用规范要求；&^&");
                point_1 += (spCode == "F" ?
                    "第五项。经检测UDI码的分隔符设置不符合GS1通用规范要求；&^&" :
                    "第五项。经检测UDI码的分隔符设置符合GS1通用规范要求；&^&");
                point_1 += (validFlag == 1 ?
                    "第六项。UDI解析结果联网药监局数据库进行数据比对，所有数据相一致；本DI已在药监局备案；&^&" :
                    "第六项。UDI解析结果联网药监局数据库进行数据比对，部分数据不一致；本DI未在药监局备案；&^&");
                string point_13 = "第七项。解析UDI码PI部分进行分析，PI的应用标识符项目符合GS1通用规范要求，符合药监局数据库要求；PI应用标识符的每个单项符合GS1通规范要求；PI的应用标识符与药监数据库数量一致；&^&";
                // On a PI failure the passing text is replaced. Each of piCode1 to piCode4 that
                // equals "F" adds its own sentence, for production date, expiry date, lot and
                // serial in that order.
                if (piCode == "F")
                {
                    point_13 = "第七项。解析UDI码PI部分进行分析，PI的应用标识符项目不符合GS1通用规范要求，不符合药监局数据库要求；";
                    point_13 += (piCode1 == "F" ? "PI应用标识符的生产日期不符合GS1通规范要求；" : "");
                    point_13 += (piCode2 == "F" ? "PI应用标识符的失效日期不符合GS1通规范要求；" : "");
                    point_13 += (piCode3 == "F" ? "PI应用标识符的批号不符合GS1通规范要求；" : "");
                    point_13 += (piCode4 == "F" ? "PI应用标识符的序列号不符合GS1通规范要求；" : "");
                    point_13 += "PI的应用标识符与药监数据库数量不一致；&^&";
                }
                point_1 += point_13;
                string point_14 = "第八项。解析包装指示符显示UDI码所属产品属于";
                // packFlag 1 describes a level-2 package unit; otherwise the text names level 1
                // with di_type. An empty up_di means there is no higher level, so the stated total
                // is one level lower than when an upper package exists.
                if (packFlag == 1)
                {
                    point_14 += "2级码，为包装单元，下级为最小销售单元，";
                    point_14 += up_di == "" ?
                        "本产品一共二级码；&^&" : "上级为包装单元；本产品一共三级码；&^&";
                }
                else
                {
                    point_14 += "1级码，为" + di_type + "，";
                    point_14 += up_di == "" ?
                        "本产品一共一级码；&^&" : "上级为包装单元；本产品一共二级码；&^&";
                }
                point_1 += point_14;
                point_1 += "第九项。本次质检结果：生产数量" + numTotal.Value.ToString() +
                    "，质检合格" + sid.ToString() + 
                    "次，实际抽检数量" + dt_sheet.Rows.Count.ToString() + " 次，抽检合格率" +
                    (sid * 1.0 / dt_sheet.Rows.Count * 100).ToString("0.00") + "%。";
                table.GetRow(rowindex++).GetCell(1).SetText(point_1);
                XWPFParagraph paragraph2 = document.CreateParagraph();
                paragraph2.CreateRun().AddBreak(BreakType.TEXTWRAPPING);
                // Each grid row g gets a page break, a heading "UDI" plus a four-digit number
                // starting at UDI0001, recall and expiry notes, an optional image and a detail
                // table.
                for (int g = 0; g < dt_sheet.Rows.Count; g++)
                {
                    XWPFParagraph paragraph_nP = document.CreateParagraph();
                    paragraph_nP.IsPageBreak = true;
                    XWPFParagraph paragraph1 = document.CreateParagraph();
                    XWPFRun run = paragraph1.CreateRun();
                    string desc = "";
                    // ToBoolean is an extension applied to the cell text; a true value adds the
                    // recall note.
                    Boolean recall_status = dt_sheet.Rows[g]["召回状态"].ToString().ToBoolean();
                    if (recall_status)
                    {
                        desc += "该产品为召回产品。";
                    }
                    string eday = dt_sheet.Rows[g]["失效日期（17）"].ToString();
                    if (eday != "")
                    {
                        // The expiry date is parsed as yyMMdd, where day 00 stands for the last day
                        // of the month. A malformed value throws, and the outer catch reports it as
                        // a Word generation error.
                        DateTime d2 = AnalysisUDI.ParseUdiDate(eday);
                        // The expiry is compared with the current time, so a product that expired
                        // before now gets the overdue note.
                        if (d2 < DateTime.Now)
                        {
                            desc += "该产品为超期产品。";
                        }
                    }
                    run.SetText("UDI" + (g + 1).ToString("0000") + desc);
                    // Images are added only when SS5 has text. In that case imagePathList must
                    // hold a readable file for every row index g.
                    if (SS5.Text != "")
                    {
                        using (FileStream fileStream = new FileStream(imagePathList[g], FileMode.Open))
                        {
                            byte[] bytes = new byte[fileStream.Length];
                            fileStream.Read(bytes, 0, bytes.Length);
                            XWPFParagraph paragraph_image = document.CreateParagraph();
                            XWPFRun run_image = paragraph_image.CreateRun();
                            // The picture is added from an in-memory copy of the file bytes, with
                            // width 5300000 and height 2500000 in EMUs.
                            run_image.AddPicture(new MemoryStream(bytes), 5, imagePathList[g], 5300000, 2500000);
                        }
                    }
                    document.CreateParagraph();
                    // Must match the rows written below: 20 fixed rows, 2 more for packaging when
                    // packFlag is 1, and one for each visible field from C25 to C30. For example,
                    // packFlag 1 with C25 and C29 shown gives 24. Too few rows makes GetRow fail,
                    // and too many leaves empty rows.
                    int frows = 20;
                    if (packFlag == 1) frows = 22;
                    if (C25.Visible) frows++;
                    if (C26.Visible) frows++;
                    if (C27.Visible) frows++;
                    if (C28.Visible) frows++;
                    if (C29.Visible) frows++;
                    if (C30.Visible) frows++;
                    int findex = 0;
                    DataRow fitem = dt_sheet.Rows[g];
                    var ftable = document.CreateTable(frows, cols);

                    ftable.GetRow(findex).GetCell(0).SetText("UDI码");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["UDI码"].ToString());

                    ftable.GetRow(findex).GetCell(0).SetText("码制");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["码制"].ToString());

                    ftable.GetRow(findex).GetCell(0).SetText("编码体系");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["编码体系"].ToString());

                    // C29 and C30 are form-level values, so every row's table prints the same text
                    // for them, as it does for C25 to C28 and C22 to C24 below.
                    if (C29.Visible) { ftable.GetRow(findex).GetCell(0).SetText("等级"); ftable.GetRow(findex++).GetCell(1).SetText(C29.Text); }
                    if (C30.Visible) { ftable.GetRow(findex).GetCell(0).SetText("尺寸"); ftable.GetRow(findex++).GetCell(1).SetText(C30.Text); }

                    ftable.GetRow(findex).GetCell(0).SetText("产品标识（01）");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["产品标识（01）"].ToString());

                    ftable.GetRow(findex).GetCell(0).SetText("生产日期（11）");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["生产日期（11）"].ToString());

                    ftable.GetRow(findex).GetCell(0).SetText("失效日期（17）");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["失效日期（17）"].ToString());

                    ftable.GetRow(findex).GetCell(0).SetText("生产批号（10）");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["生产批号（10）"].ToString());

                    ftable.GetRow(findex).GetCell(0).SetText("序列号（21）");
                    // An empty serial prints "/".
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["序列号（21）"].ToString() == "" ? "/" : fitem["序列号（21）"].ToString());

                    if (C25.Visible) { ftable.GetRow(findex).GetCell(0).SetText("项目数量(30)"); ftable.GetRow(findex++).GetCell(1).SetText(C25.Text); }
                    if (C26.Visible) { ftable.GetRow(findex).GetCell(0).SetText("软件版本号(8012)"); ftable.GetRow(findex++).GetCell(1).SetText(C26.Text); }
                    if (C27.Visible) { ftable.GetRow(findex).GetCell(0).SetText("公司内部信息(91)"); ftable.GetRow(findex++).GetCell(1).SetText(C27.Text); }
                    if (C28.Visible) { ftable.GetRow(findex).GetCell(0).SetText("公司内部信息(92)"); ftable.GetRow(findex++).GetCell(1).SetText(C28.Text); }

                    ftable.GetRow(findex).GetCell(0).SetText("产品名称");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["产品名称"].ToString());

                    ftable.GetRow(findex).GetCell(0).SetText("规格型号");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["规格型号"].ToString());

                    if (packFlag == 1)
                    {
                        ftable.GetRow(findex).GetCell(0).SetText("产品包装级别");
                        ftable.GetRow(findex++).GetCell(1).SetText(C22.Text);

                        ftable.GetRow(findex).GetCell(0).SetText("包装内含小一级产品详情");
                        ftable.GetRow(findex++).GetCell(1).SetText(C23.Text + "/" + C24.Text);
                    }

                    ftable.GetRow(findex).GetCell(0).SetText("生产批号");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["生产批号"].ToString());

                    ftable.GetRow(findex).GetCell(0).SetText("生产日期");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["生产日期"].ToString());

                    ftable.GetRow(findex).GetCell(0).SetText("失效日期");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["失效日期"].ToString());


                    ftable.GetRow(findex).GetCell(0).SetText("产品类别");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["产品类别"].ToString());

                    ftable.GetRow(findex).GetCell(0).SetText("器械类别");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["器械类别"].ToString());

                    ftable.GetRow(findex).GetCell(0).SetText("分类编码");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["分类编码"].ToString());

                    ftable.GetRow(findex).GetCell(0).SetText("产品描述");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["产品描述"].ToString());

                    ftable.GetRow(findex).GetCell(0).SetText("注册 / 备案证号");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["注册 / 备案证号"].ToString());

                    ftable.GetRow(findex).GetCell(0).SetText("注册人 / 备案人");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["注册人 / 备案人"].ToString());

                    ftable.GetRow(findex).GetCell(0).SetText("统一社会信用代码");
                    ftable.GetRow(findex++).GetCell(1).SetText(fitem["统一社会信用代码"].ToString());

                    XWPFParagraph paragraph4 = document.CreateParagraph();
                    paragraph4.CreateRun().AddBreak(BreakType.TEXTWRAPPING);
                }

                // The report goes into the 质检报告 folder under the application's base directory and
                // is named by the current second. CreateDirectory does nothing when the folder
                // exists, and FileMode.Create replaces a file with the same name.
                string root_path = AppDomain.CurrentDomain.BaseDirectory;
                string path = Path.Combine(root_path, "质检报告");
                Directory.CreateDirectory(path);

                string fileName = Path.Combine(path, DateTime.Now.ToString("yyyyMMddHHmmss") + "_质检报告.docx");

                using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
                {
                    document.Write(fileStream);
                }
                // Creates a COM object from the class id and uses it as a Word Application to
                // reopen the saved file. The unused optional Open arguments are passed by
                // reference as Type.Missing, as the interop signature requires.
                Microsoft.Office.Interop.Word.Application word = (Microsoft.Office.Interop.Word.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046")));
                Microsoft.Office.Interop.Word.Documents oDocs = word.Documents;
                object oPath = fileName;
                object oMissing = Type.Missing;
                object isReadOnly = Type.Missing;
                object pass = Type.Missing;
                object isVisible = Type.Missing;
                object alertIfNotOpen = Type.Missing;
                object addToRecentFiles = Type.Missing;
                object fileFormat = Type.Missing;
                object sourceFileName = Type.Missing;
                object encoding = Type.Missing;
                object convert = Type.Missing;
                object format = Type.Missing;
                Microsoft.Office.Interop.Word.Document oDoc = oDocs.Open(
                    ref oPath,
                    ref oMissing,
                    ref isReadOnly,
                    ref pass,
                    ref oMissing,
                    ref oMissing,
                    ref oMissing,
                    ref isVisible,
                    ref oMissing,
                    ref alertIfNotOpen,
                    ref addToRecentFiles,
                    ref fileFormat,
                    ref encoding,
                    ref convert,
                    ref oMissing,
                    ref format);
                // z counts tables in document order: table 1 is the summary, table 2 holds the
                // first row's details, and the rest hold later rows' details.
                int z = 1;
                foreach (Microsoft.Office.Interop.Word.Table wTable in oDoc.Tables)
                {
                    wTable.AllowAutoFit = false;
                    wTable.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
                    if (z == 1)
                    {
                        wTable.Columns[1].SetWidth(140, WdRulerStyle.wdAdjustProportional);
                        wTable.Columns[2].SetWidth(280, WdRulerStyle.wdAdjustProportional);
                        // Bolds every label and turns "&^&" into newlines in the value column. The
                        // cell end mark "\r\a" is collapsed to "\a" so it is not written back as
                        // an extra paragraph.
                        for (int q = 1; q <= rows; q++)
                        {
                            wTable.Rows[q].Cells[1].Range.Font.Bold = 1;
                            wTable.Rows[q].Cells[2].Range.Text = wTable.Rows[q].Cells[2].Range.Text.Replace("&^&", "\n")
                                .Replace("\r\a", "\a")
                                .TrimEnd();
                        }
                    }
                    else if (z == 2)
                    {
                        // The first detail table uses wdAdjustSameWidth and the later ones use
                        // wdAdjustNone, but every detail table gets two 210-point columns.
                        wTable.Columns[1].SetWidth(210, WdRulerStyle.wdAdjustSameWidth);
                        wTable.Columns[2].SetWidth(210, WdRulerStyle.wdAdjustSameWidth);
                    }
                    else
                    {
                        wTable.Columns[1].SetWidth(210, WdRulerStyle.wdAdjustNone);
                        wTable.Columns[2].SetWidth(210, WdRulerStyle.wdAdjustNone);
                    }
                    z++;
                }
                // Deletes empty paragraphs from the end of the document. Because z enters this
                // loop one above the table count, at most that many paragraphs are removed.
                bool flag = false;
                while (!flag && z > 0)
                {
                    if (oDoc.Paragraphs.Last.Range.Text.Trim() == "")
                    {
                        // fileFormat and format hold Type.Missing here and fill Delete's two
                        // optional arguments.
                        oDoc.Paragraphs.Last.Range.Delete(ref fileFormat, ref format);
                        z--;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                // Adds the footer through the Word instance before the document is saved.
                setFooter(ref word);
                // Saves the adjusted document over the NPOI file. The document is then closed
                // without another save, and Word quits.
                oDoc.SaveAs2(ref oPath, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                     ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                     ref oMissing, ref oMissing);
                object saveChanges = false;
                ((Microsoft.Office.Interop.Word._Document)oDoc).Close(ref saveChanges, ref oMissing, ref oMissing);
                ((Microsoft.Office.Interop.Word._Application)word).Quit(ref oMissing, ref oMissing, ref pass);
                // Opens the finished file in the program associated with .docx through the shell.
                Process process = new Process();
                ProcessStartInfo processStartInfo = new ProcessStartInfo(fileName);
                processStartInfo.UseShellExecute = true;
                process.StartInfo = processStartInfo;
                process.Start();
            }
            catch (Exception ex)
            {
                // Any failure ends here with the exception message, whether it comes from the
                // database, a file, an image, a date or Word automation.
                this.ShowErrorDialog("生成Word文件时出错：" + ex.Message, true);
            }
        }
    }
}
