/*
 * Builds and voices an eight-item inspection report for a scanned UDI, records each verdict in two
 * MySQL history tables, and turns the camera's comma-separated reply into named values. GetResult
 * reads check flags that other parts of the page set (diCode, spCode, piCode, validFlag, packFlag,
 * dt_sheet) and writes coloured text into TC. 解析相机返回格式设置 rebuilds the shared originalTb from the
 * "camerareturn" setting; 解析相机返回内容 then needs that table filled to split a reply. Image collection
 * uses the folder in SS5 and setImageTime, both set by btnSetImagePath_Click, and stores paths in
 * imagePathList. SplitUDI breaks a GS1 element string into AI fields that AddUDI compares with the
 * main batch values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SqlSugar;
using Sunny.UI;
using static CYVEZO.Forms.UDI_CHECK_1;
using CYVEZO.Forms;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class UDI_CHECK_spr : UIPage
    {
        /// <summary>
        /// Writes items one to eight into TC. Before each append it sets SelectionBackColor, so the
        /// appended text gets that background, and then reads the colour back: PaleVioletRed marks
        /// a failed item and clears flag. Item one is the only item that updates sucrow and
        /// sucrowList, so those count readability results only.
        /// </summary>
        private void GetResult(bool bresult)
        {
            // TC is cleared first because its full text is spoken at the end, so it must hold only
            // this report.
            this.TC.Text = "";
            string empty = "";
            bool flag = true;
            empty = bresult ? "第一项。经检测当前UDI码可以被识读；\n\n" : "第一项。经检测当前UDI码无法被识读；\n\n";
            this.TC.SelectionBackColor = bresult ? Color.White : Color.PaleVioletRed;
            if (this.TC.SelectionBackColor == Color.PaleVioletRed)
            {
                flag = false;
                // One entry is added per call, so sucrowList has one readability outcome for each
                // report produced.
                this.sucrowList.Add(false);
            }
            else
            {
                this.sucrow++;
                this.sucrowList.Add(true);
            }
            this.TC.AppendText(empty);
            // Compares column "产品标识（01）" of the first dt_sheet row with SS4. dt_sheet must have at
            // least one row, or Rows[0] throws.
            empty = "第二项。本UDI与生产单DI相比对，内容" + (!(this.dt_sheet.Rows[0]["产品标识（01）"].ToString() == this.SS4.Text) ? "不相符；\n\n" : "相符；\n\n");
            this.TC.SelectionBackColor = this.dt_sheet.Rows[0]["产品标识（01）"].ToString() == this.SS4.Text ? Color.White : Color.PaleVioletRed;
            if (this.TC.SelectionBackColor == Color.PaleVioletRed)
                flag = false;
            this.TC.AppendText(empty);
            string a = this.dt_sheet.Rows[0]["码制"].ToString();
            // Only these five symbology names pass item three. Any other value of column "码制"
            // gives the non-compliant text.
            empty = !(a == "DM-GS1") && !(a == "Data Matrix ECC 200") && !(a == "GS1 128") && !(a == "GS1-128") && !(a == "Code 128") ? "第三项。经检测UDI码的发码机构非GS1，不合规；\n" : "第三项。经检测UDI码的发码机构为GS1，为药监局指定的发码机构之一，符合药监法规要求；\n";
            // Parentheses are removed so the length counts only AI digits and data. For example
            // "(01)12345678901231(10)A1" becomes 24 characters.
            string str = this.dt_sheet.Rows[0]["UDI码"].ToString().Replace("(", "").Replace(")", "");
            // The 48-character limit applies only to the three linear symbology names. The two
            // Data Matrix names get no length line.
            if (a == "GS1 128" || a == "GS1-128" || a == "Code 128")
                empty = !(str.Length <= 48) ? empty + "UDI码长度为" + str.Length.ToString() + "位，不符合GS1-128标准；\n\n" : empty + "UDI码长度为" + str.Length.ToString() + "位，符合GS1-128标准；\n\n";
            // The item is red when the symbology is neither Data Matrix name and is either outside
            // the 128 names or longer than 48. For example "Code 128" with 50 characters is red,
            // and "DM-GS1" with 60 characters is white.
            this.TC.SelectionBackColor = !(a == "DM-GS1") && !(a == "Data Matrix ECC 200") && (!(a == "GS1 128") && !(a == "GS1-128") && !(a == "Code 128") || str.Length > 48) ? Color.PaleVioletRed : Color.White;
            if (this.TC.SelectionBackColor == Color.PaleVioletRed)
                flag = false;
            this.TC.AppendText(empty);
            // Only the exact value "F" counts as a check-digit failure. An empty or any other
            // diCode passes.
            empty = this.diCode != "F" ? "第四项。经检测DI校验位正确，符合GS1通用规范要求；\n\n" : "第四项。经检测DI校验位错误，不符合GS1通用规范要求；\n\n";
            this.TC.SelectionBackColor = this.diCode != "F" ? Color.White : Color.PaleVioletRed;
            if (this.TC.SelectionBackColor == Color.PaleVioletRed)
                flag = false;
            this.TC.AppendText(empty);
            empty = this.spCode != "F" ? "第五项。经检测UDI码的分隔符设置符合GS1通用规范要求；\n\n" : "第五项。经检测UDI码的分隔符设置不符合GS1通用规范要求；\n\n";
            this.TC.SelectionBackColor = this.spCode != "F" ? Color.White : Color.PaleVioletRed;
            if (this.TC.SelectionBackColor == Color.PaleVioletRed)
                flag = false;
            this.TC.AppendText(empty);
            // validFlag must equal 1 to pass. Any other value, including 0, reports mismatched
            // data and an unregistered DI.
            empty = this.validFlag != 1 ? "第六项。UDI解析结果联网药监局数据库进行数据比对，部分数据不一致；本DI未在药监局备案；\n\n" : "第六项。UDI解析结果联网药监局数据库进行数据比对，所有数据相一致；本DI已在药监局备案；\n\n";
            this.TC.SelectionBackColor = this.validFlag == 1 ? Color.White : Color.PaleVioletRed;
            if (this.TC.SelectionBackColor == Color.PaleVioletRed)
                flag = false;
            this.TC.AppendText(empty);
            string str1 = "第七项。解析UDI码PI部分进行分析，PI的应用标识符项目符合GS1通用规范要求，符合药监局数据库要求；PI应用标识符的每个单项符合GS1通规范要求；PI的应用标识符与药监数据库数量一致；\n";
            // When piCode is "F", the passing text is replaced, and piCode1 to piCode4 add detail
            // for production date, expiry date, batch and serial number. Those four flags are not
            // consulted when piCode passes.
            if (this.piCode == "F")
            {
                str1 = "第七项。解析UDI码PI部分进行分析，PI的应用标识符项目不符合GS1通用规范要求，不符合药监局数据库要求；";
                if (piCode1 == "F")
                    str1 += "PI应用标识符的生产日期不符合GS1通规范要求；";
                if (piCode2 == "F")
                    str1 += "PI应用标识符的失效日期不符合GS1通规范要求；";
                if (piCode3 == "F")
                    str1 += "PI应用标识符的批号不符合GS1通规范要求；";
                if (piCode4 == "F")
                    str1 += "PI应用标识符的序列号不符合GS1通规范要求；";
                str1 += "PI的应用标识符与药监数据库数量不一致；\n";
            }
            empty = str1 + "\n";
            this.TC.SelectionBackColor = this.piCode != "F" ? Color.White : Color.PaleVioletRed;
            if (this.TC.SelectionBackColor == Color.PaleVioletRed)
                flag = false;
            this.TC.AppendText(empty);
            string str2 = "第八项。";
            // Item eight is informational: it is always appended on white and never clears flag,
            // even for recalled or expired products.
            if (callback_flag)
            {
                str2 = $"{str2}该产品为召回产品。";
            }
            if (this.C6.Text != "")
            {
                // C6 must hold exactly six digits in yyMMdd form, where day 00 means the last day of
                // the month. Any other non-empty text makes ParseExact throw and the report stops here.
                DateTime exact = AnalysisUDI.ParseUdiDate(this.C6.Text);
                // The parsed date is compared with the current moment, including time of day, so a
                // date equal to today's midnight already counts as expired.
                if (exact < DateTime.Now)
                    str2 = str2 + "该产品为超期产品。";
            }
            string str3 = str2 + "解析包装指示符显示UDI码所属产品属于";
            // packFlag 1 reports a second-level package, and a non-empty up_di adds one more
            // level. For example packFlag 1 with up_di "" reads as two levels, and any other
            // packFlag with up_di set also reads as two levels.
            if (this.packFlag == 1)
            {
                str3 += "2级码，为包装单元，下级为最小销售单元，";
                empty = !(this.up_di != "") ? str3 + "本产品一共二级码；\n" : str3 + "上级为包装单元；本产品一共三级码；\n";
            }
            else
            {
                empty = str3 + "1级码，为" + this.di_type + "，";
                empty = !(this.up_di != "") ? empty + "本产品一共一级码；\n" : empty + "上级为包装单元；本产品一共二级码；\n";
            }
            this.TC.SelectionBackColor = Color.White;
            this.TC.AppendText(empty);
            // flag is still true only if none of items one to seven turned red.
            if (flag)
            {
                // The wave file plays on a background thread, so the synchronous file load does
                // not hold up the caller.
                Thread thread = new Thread(new ThreadStart(this.PlayOkSound));
                thread.IsBackground = true;
                thread.Start();
                // errorCode takes the overall verdict text, either "合格" or "不合格", matching the
                // sound that was played.
                this.errorCode = "合格";
            }
            else
            {
                Thread thread = new Thread(new ThreadStart(this.PlayErrorSound));
                thread.IsBackground = true;
                thread.Start();
                this.errorCode = "不合格";
            }
            // The calling thread is blocked for one second before speech starts.
            Thread.Sleep(1000);
            this.btnStopVoice.Text = "停止播放";
            // Speech starts with leading spaces, and each "1." to "7." marker is replaced by its
            // item word. The replacements apply wherever such a digit-period pair occurs in
            // TC.Text, including inside data values.
            this.synth.SpeakAsync("                    " + this.TC.Text.Replace("1.", "          第一项 ").Replace("2.", " 第二项 ").Replace("3.", " 第三项 ").Replace("4.", " 第四项 ").Replace("5.", " 第五项 ").Replace("6.", " 第六项 ").Replace("7.", " 第七项 "));
        }

        /// <summary>
        /// Stores one verdict in UDI_CHECK_HIS with mode 2 and one spot-check row in
        /// UDI_SC_CHECK_HIS, both with the same user, time and result text. The result text is
        /// chosen in this order: a symbology outside the five names gives "码制错误"; otherwise a raw
        /// scan (tempCode) equal to the parsed text in C1 gives "解析错误"; otherwise success picks
        /// "检验成功" or "检验失败".
        /// </summary>
        public void RecordResult(bool success)
        {
            if (this.SS5.Text != "")
            {
                // When an image folder is set, each recorded result appends the newest qualifying
                // image path to imagePathList.
                AddNewestImagePath();
            }
            int num = 2;
            string sheet = this.SS3.Text;
            string udi0 = this.tempCode;
            string udi = this.C1.Text;
            string udiRule = this.C2.Text;
            string empty1 = "";
            if (empty1 == "")
                empty1 = udiRule == "DM-GS1" || udiRule == "Data Matrix ECC 200" || udiRule == "GS1 128" || udiRule == "GS1-128" || udiRule == "Code 128" ? "" : "码制错误";
            if (empty1 == "")
                empty1 = udi0 == udi ? "解析错误" : success ? "检验成功" : "检验失败";
            // The "UserName" app setting must exist, or ToString on the missing value throws
            // before anything is written.
            string str1 = ConfigurationManager.AppSettings["UserName"].ToString();
            DateTime now = DateTime.Now;
            // A new client is created for each call. IsAutoCloseConnection makes SqlSugar close
            // the connection after each command.
            SqlSugarClient db1 = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            UDI_CHECK_1.UDI_CHECK_HIS entity = new UDI_CHECK_1.UDI_CHECK_HIS()
            {
                mode = num,
                sheet = sheet,
                udi0 = udi0,
                udi = udi,
                udi_rule = udiRule,
                udi_result = empty1,
                check_user = str1,
                check_time = now
            };
            db1.Insertable<UDI_CHECK_1.UDI_CHECK_HIS>(entity).ExecuteCommand();
            // The next sequence number continues from the highest seq stored for this raw UDI. For
            // example, existing rows with seq 1, 2 and 3 make the new row seq 4.
            int num1 = db1.Queryable<CHECK_HIS.UDI_SC_CHECK_HIS>().Where(it => it.udi == udi0).Max<int>(it => it.seq);
            // The station code comes from the first udi_udi_sc_detail row whose UDI equals the raw
            // scan.
            string first = db1.Queryable<Entitys.udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == udi0).Select<string>(it => it.udi_udi_sc_detail_code).First();
            // The row is tagged "抽检" and reuses the result text, user and time written to
            // UDI_CHECK_HIS above.
            db1.Insertable<CHECK_HIS.UDI_SC_CHECK_HIS>(new CHECK_HIS.UDI_SC_CHECK_HIS()
            {
                udi = udi0,
                seq = num1 + 1,
                sc_code = first,
                check_type = "抽检",
                result = empty1,
                create_user_id = str1,
                create_time = now
            }).ExecuteCommand();
        }
        /// <summary>
        /// Fills imagePathList with every file in the SS5 folder created after setImageTime, oldest
        /// first. It does nothing when no folder is set or the list already has entries, so
        /// repeated calls do not add the same files twice.
        /// </summary>
        private void GetNewRowImagePath()
        {
            if (SS5.Text == "") return;
            if (imagePathList.Count > 0) return;
            DirectoryInfo dirInfo = new DirectoryInfo(SS5.Text);
            // GetFiles is not filtered by extension, so any file type created after setImageTime
            // is collected.
            FileInfo[] allFiles = dirInfo.GetFiles();
            List<FileInfo> recentFiles = new List<FileInfo>();
            // 筛选出setImageTime之后创建的图片文件
            foreach (FileInfo file in allFiles)
            {
                if (file.CreationTime > setImageTime)
                {
                    recentFiles.Add(file);
                }
            }

            // 按照文件的创建时间排序
            recentFiles.Sort((a, b) => a.CreationTime.CompareTo(b.CreationTime));
            foreach (FileInfo recentFile in recentFiles)
            {
                imagePathList.Add(recentFile.FullName);
            }


        }


        #region helper

        /// <summary>
        /// 解析相机返回格式设置
        /// </summary>
        /// <exception cref="Exception"></exception>
        private void 解析相机返回格式设置()
        {
            // Rebuilds originalTb from the comma-separated "camerareturn" setting. An item without
            // "-" becomes a level-1 row whose id is its position in the reply. The item with "-"
            // is split into level-2 sub-rows that all carry that item's position. Clearing first
            // keeps earlier rows from mixing with the new layout.
            originalTb.Clear();
            // 读取配置字符串并分割字段
            string setting = ConfigurationManager.AppSettings["camerareturn"];
            // The setting must exist, or Split is called on null and throws.
            string[] items = setting.Split(',');
            int secondLevelIndex = 0;  // 二级解析项的位置
            string secondLevelSetting = "";

            // 添加一级解析项
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i];

                // If several items contain "-", each one overwrites the previous, so only the last
                // hyphenated item is kept.
                if (item.Contains("-"))
                {
                    // 查找含有连接符 "-" 的元素
                    secondLevelIndex = i;
                    secondLevelSetting = item;
                }
                else
                {
                    DataRow row = originalTb.NewRow();
                    row["id"] = i;//index:索引
                    row["analysis"] = item;
                    row["level"] = 1; // 一级解析项
                    originalTb.Rows.Add(row); // 将一级解析添加到 DataTable
                }
            }

            // 处理二级解析项
            if (secondLevelIndex > 0)
            {
                // This runs only when the hyphenated item's position is above zero, so a
                // hyphenated first item produces no sub-rows.
                string[] secondParts = secondLevelSetting.Split('-');
                // 找到第一段连续的数字字段，作为Match的范围
                int firstMatch = -1;
                int lastMatch = -1;
                // The first run of all-digit parts becomes the middle group. For example
                // "A-B-1-2-X" gives firstMatch 2 and lastMatch 3. A and B become secondLevel 1
                // with sequence 0 and 1, "1" and "2" become secondLevel 2 with sequence 0 and 1,
                // and X becomes secondLevel 3 with sequence 0.
                for (int i = 0; i < secondParts.Length; i++)
                {
                    if (IsNumeric(secondParts[i]))
                    {
                        if (firstMatch == -1)
                            firstMatch = i;
                        lastMatch = i;
                    }
                    else if (firstMatch != -1)
                    {
                        break;
                    }
                }

                // 没有数字字段时，全部视为Match
                if (firstMatch == -1)
                {
                    // With no all-digit part, every part is placed in secondLevel 2, so the
                    // quality-grade group stays empty.
                    firstMatch = 0;
                    lastMatch = secondParts.Length - 1;
                }


                // 重置计数器
                int firstIndex = 0, secondIndex = 0, thirdIndex = 0;

                // 处理二级解析字段
                for (int i = 0; i < secondParts.Length; i++)
                {
                    string item = secondParts[i];

                    // 创建 DataRow 并设置列值
                    DataRow row = originalTb.NewRow();
                    // All sub-rows share the parent's reply position as id, which 解析相机返回内容 uses to
                    // find the hyphenated field in a reply.
                    row["id"] = secondLevelIndex;
                    row["analysis"] = item;
                    row["level"] = 2;  // 第二级解析项

                    // 根据位置判断字段是第一、第二还是第三级
                    if (i < firstMatch)
                    {
                        // 第一级别的字段
                        row["secondLevel"] = 1;
                        row["sequence"] = firstIndex++; // 子索引递增
                    }
                    else if (i >= firstMatch && i <= lastMatch)
                    {
                        // 第二级别的字段
                        row["secondLevel"] = 2;
                        row["sequence"] = secondIndex++; // 子索引递增
                    }
                    else
                    {
                        // 第三级别的字段
                        row["secondLevel"] = 3;
                        row["sequence"] = thirdIndex++; // 子索引递增
                    }

                    // 将二级解析项添加到 DataTable
                    originalTb.Rows.Add(row);
                }
            }

            /**************************  格式校验 校验是否存在必要字段*/
            string[] requiredFields = { "UDI", "码制", "长", "宽" };

            // 提取所有第一解析项的名称（去除多余空格）
            List<string> actualFields = originalTb.AsEnumerable()
                .Where(r => r.Field<int>("level") == 1)
                .Select(r => r.Field<string>("analysis").Trim())
                .ToList();

            // 找出缺失的字段
            var missingFields = new List<string>();
            // Required names are matched exactly and case-sensitively against trimmed level-1
            // names. A missing name throws, and the R/C controls below are not updated.
            foreach (var field in requiredFields)
            {
                if (!actualFields.Contains(field))
                    missingFields.Add(field);
            }

            // 如果缺少必要字段，抛出异常
            if (missingFields.Any())
            {
                throw new Exception($"配置格式错误：第一级别缺少必需字段：{string.Join("、", missingFields)}。");
            }

            // 校验第二级解析项 secondLevel == 1（质量等级）最多9项
            int qualityCount = originalTb.AsEnumerable()
                .Count(r => r.Field<int>("level") == 2 && r.Field<int>("secondLevel") == 1);
            // The limit of nine matches the nine R32–R40 and C32–C40 slots filled below. More
            // quality grades throw before any control changes.
            if (qualityCount > 9)
            {
                throw new Exception($"配置格式错误：质量等级的数量最多为9个，当前有 {qualityCount} 个。");
            }

            // 校验第二级解析项 secondLevel == 2（明码部分） + secondLevel == 3（固定文本）之和最多9项
            int maxSecondAndThird = originalTb.AsEnumerable()
                .Count(r => r.Field<int>("level") == 2 && (r.Field<int>("secondLevel") == 2 || r.Field<int>("secondLevel") == 3));
            if (maxSecondAndThird > 9)
            {
                throw new Exception($"配置格式错误：明码部分及固定文本的累计数量最多为9个，当前有 {maxSecondAndThird} 个。");
            }

            // ---------------------- 二级项处理 ----------------------
            // 只取 level == 2 且 secondLevel == 1 的记录
            var level2Level1Rows = originalTb.AsEnumerable()
                .Where(r => r.Field<int>("level") == 2 && r.Field<int>("secondLevel") == 1)
                .OrderBy(r => r.Field<int>("sequence"))
                .ToList();

            // 只取 level == 2 且 secondLevel 大于等于 2 的记录
            var level2Others = originalTb.AsEnumerable()
                .Where(r => r.Field<int>("level") == 2 && (r.Field<int>("secondLevel") == 2 || r.Field<int>("secondLevel") == 3))
                .OrderBy(r => r.Field<int>("secondLevel"))
                .ThenBy(r => r.Field<int>("sequence"))
                .ToList();



            // ---------------------- 更新界面控件 ----------------------
            // 界面控件名称与数量
            // 赋值 级解析项到控件 R32~R40，C32~C40（最多9项）
            for (int i = 0; i < 9; i++)
            {
                // Controls are searched recursively by name. A slot is used only when both R and C
                // controls exist, and C shows the configured name. Unused slots are hidden and
                // cleared so a shorter configuration leaves no stale labels.
                string rName = $"R{32 + i}";
                var rControl = this.Controls.Find(rName, true).FirstOrDefault();

                string cName = $"C{32 + i}";
                var cControl = this.Controls.Find(cName, true).FirstOrDefault();

                if (cControl != null && rControl != null)
                {
                    if (i < level2Level1Rows.Count)
                    {
                        rControl.Visible = true;
                        cControl.Visible = true;
                        cControl.Text = level2Level1Rows[i].Field<string>("analysis");
                    }
                    else
                    {
                        rControl.Visible = false;
                        cControl.Visible = false;
                        cControl.Text = "";
                    }
                }
            }
            // 赋值 级解析项到控件 R41~R49（最多9项）
            for (int i = 0; i < 9; i++)
            {
                // R41 to R49 show the secondLevel 2 items first, then the secondLevel 3 items,
                // each group in sequence order.
                string rName = $"R{41 + i}";
                var rControl = this.Controls.Find(rName, true).FirstOrDefault();

                if (rControl != null)
                {
                    if (i < level2Others.Count)
                    {
                        rControl.Visible = true;
                        rControl.Text = level2Others[i].Field<string>("analysis");
                    }
                    else
                    {
                        rControl.Visible = false;
                        rControl.Text = "";
                    }
                }
            }



        }


        /// <summary>
        /// Splits a camera reply by commas using the layout in originalTb, which 解析相机返回格式设置 must
        /// have built first. Level-1 values are read by their reply position. The hyphenated field
        /// is split by "-" and each part is paired with its sub-row. A count mismatch or a missing
        /// sub-row throws instead of returning a partial table.
        /// </summary>
        private DataTable 解析相机返回内容(string code)
        {
            // 创建目标DataTable，与原始结构相同但增加"value"列
            DataTable resultTable = new DataTable();
            resultTable.Columns.Add("id", typeof(int));
            resultTable.Columns.Add("level", typeof(int));
            resultTable.Columns.Add("secondLevel", typeof(int));
            resultTable.Columns.Add("sequence", typeof(int));
            resultTable.Columns.Add("analysis", typeof(string));
            resultTable.Columns.Add("value", typeof(string));

            // 拆分传入的result字符串
            string[] resultArray = code.Split(',');

            // 统计一级解析项(level==1)的数量
            int firstLevelCount = originalTb.Select("level=1").Length;

          

            // The hyphenated field is counted separately because it has no level-1 row of its own.
            // With no sub-field group configured, the reply is expected to match the level-1 count exactly.
            int resultLength = originalTb.Select("level=2").Length > 0 ? resultArray.Length - 1 : resultArray.Length;

            // 比较数量是否相同
            if (resultLength != firstLevelCount)
            {
                // For example, the layout "UDI,码制,长,宽,A-1" has four level-1 rows. The reply
                // "x,DM,10,10,B-5" has five parts, minus one is four, so it passes.
                throw new Exception($"第一级别数量不匹配！配置要求 {firstLevelCount} 项普通项，实际返回 {resultLength} 项。");
            }

            // 循环赋值，假如resultArray长度或索引对不上，也会有异常产生
            foreach (DataRow row in originalTb.Rows)
            {
                int rowId = Convert.ToInt32(row["id"]);
                int levelVal = Convert.ToInt32(row["level"]);
                string analysis = row["analysis"].ToString().Trim();

                // Because a level-1 id is the configured position, a hyphenated field placed
                // between ordinary items does not shift their values.
                if (levelVal == 1)
                {
                    // 一级解析项，id与字符串数组下标一一对应
                    string value = resultArray[rowId].Trim();

                    // 创建新行并添加到目标表
                    DataRow newRow = resultTable.NewRow();
                    newRow["id"] = rowId;
                    newRow["level"] = 1;
                    newRow["secondLevel"] = DBNull.Value;
                    newRow["sequence"] = DBNull.Value;
                    newRow["analysis"] = analysis;
                    newRow["value"] = value;


                    resultTable.Rows.Add(newRow);
                }
                else if (levelVal == 2)
                {
                    // 二级解析项，需根据同一个id拆分match子项
                    int secLevel = Convert.ToInt32(row["secondLevel"]);
                    int seq = Convert.ToInt32(row["sequence"]);

                    int parentIndex = rowId;

                    // 保证此字符串数组下标和ID对得上
                    string subLine = resultArray[parentIndex];
                    // A sub-value that itself contains "-" yields extra parts, so the count check
                    // below throws for that reply.
                    string[] matchParts = subLine.Split('-');

                    // 获取 original 中所有 id == parentIndex 的行
                    DataRow[] relatedRows = originalTb.Select($"level=2 AND id={parentIndex}");

                    // This check and the dictionary are rebuilt for every level-2 row of the same
                    // parent. Each build gives the same pairs, and only the current row's value is
                    // taken.
                    if (matchParts.Length != relatedRows.Length)
                    {
                        throw new Exception($"第二级别数量不匹配！配置要求父项 id={parentIndex} 有 {relatedRows.Length} 个子项，实际返回 {matchParts.Length} 项。原始数据：{subLine}");
                    }

                    // 使用字典按 (secondLevel, sequence) 存储分割后的匹配值
                    Dictionary<(int, int), string> matchDict = new Dictionary<(int, int), string>();

                    // 将匹配值放入字典
                    for (int i = 0; i < relatedRows.Length; i++)
                    {
                        DataRow matchRow = relatedRows[i];
                        int matchLevel = Convert.ToInt32(matchRow["secondLevel"]);
                        int matchSeq = Convert.ToInt32(matchRow["sequence"]);
                        // The i-th split part is paired with the i-th related row, keyed by that
                        // row's secondLevel and sequence.
                        matchDict[(matchLevel, matchSeq)] = matchParts[i];
                    }

                    // 根据当前行的 (secondLevel, sequence) 从字典中获取对应的匹配值
                    if (!matchDict.TryGetValue((secLevel, seq), out string matchValue))
                    {
                        throw new Exception($"未找到匹配的子项：secondLevel={secLevel}, sequence={seq}，父项 id={parentIndex}");
                    }

                    // 添加二级解析项到结果表
                    DataRow newRow = resultTable.NewRow();
                    newRow["id"] = parentIndex;
                    newRow["level"] = 2;
                    newRow["secondLevel"] = secLevel;
                    newRow["sequence"] = seq;
                    newRow["analysis"] = analysis;
                    newRow["value"] = matchValue.Trim();

                    resultTable.Rows.Add(newRow);
                }
            }

            // Rows follow originalTb order: level-1 rows first, then the sub-rows, because they
            // were added in that order.
            return resultTable;


        }

        /// <summary>
        /// 检测字符串是否是数字。
        /// </summary>
        /// <param name="str">待检测的字符串。</param>
        /// <returns>如果字符串是数字，返回 true；反之则返回 false。</returns>
        private bool IsNumeric(string str)
        {
            // Null or empty input is not numeric. char.IsDigit also accepts Unicode decimal digits
            // beyond 0–9.
            if (string.IsNullOrEmpty(str)) return false;

            // 逐个字符检查，这比 TryParse 稍微精确，避免指数、正负号等干扰
            foreach (char c in str)
            {
                if (!char.IsDigit(c)) return false;
            }

            return true;
        }

        /// <summary>
        /// 根据 "坏扫"等级 得出 最低/最差 的等级
        /// </summary>
        /// <param name="djtotal"></param>
        /// <returns></returns>
        private string GetMinGrade(string[] djtotal)
        {
            // A null or empty array yields "F". Otherwise the lowest-ranked grade wins, for
            // example {"A","C","B"} gives "C".
            if (djtotal == null || djtotal.Length == 0)
                return "F";

            var gradeOrder = new Dictionary<string, int> { { "A", 5 }, { "B", 4 }, { "C", 3 }, { "D", 2 }, { "F", 1 } };
            int minOrder = int.MaxValue;
            string minGrade = "F";

            foreach (var g in djtotal)
            {
                // Matching is case-sensitive, so "a" or any unlisted text ranks as F and ends the
                // scan at once with "F".
                int order = gradeOrder.ContainsKey(g) ? gradeOrder[g] : 1; // 不存在则当作F处理
                if (order < minOrder)
                {
                    minOrder = order;
                    minGrade = (order == 1) ? "F" : g;
                    if (minOrder == 1) // 已经是最差，提前退出
                        return "F";
                }
            }
            return minGrade;
        }




        private UDIModelExt SplitUDI(string udi)
        {
            UDIModelExt model = null;
            try
            {
                if (udi == null)
                {
                    throw new Exception();
                }
                // A single trailing carriage return from the scanner is dropped so it does not end
                // up in the last field.
                if (udi.EndsWith("\r"))
                {
                    udi = udi.Remove(udi.Length - 1, 1);
                }
                model = new UDIModelExt();
                // The loop keeps consuming while the text starts with 01, 11 or 17. Starting with
                // 10 or 21 enters the loop, matches no case, and leaves through the break below.
                while (udi.StartsWith("01") || udi.StartsWith("11") || udi.StartsWith("17") || udi.StartsWith("10") || udi.StartsWith("21"))
                {
                    switch (udi.Substring(0, 2))
                    {
                        case "01":
                            model.UID_01 = udi.Substring(2, 14);
                            udi = udi.Remove(0, 16);
                            break;
                        case "11":
                            model.UID_11 = udi.Substring(2, 6);
                            udi = udi.Remove(0, 8);
                            break;
                        case "17":
                            model.UID_17 = udi.Substring(2, 6);
                            udi = udi.Remove(0, 8);
                            break;
                    }
                    // Parsing of fixed-length fields stops at batch, serial or a group separator.
                    if (udi.StartsWith("10") || udi.StartsWith("21") || udi.StartsWith("\u001D"))
                    {
                        break;
                    }
                }
                if (udi.StartsWith("10"))
                {
                    if (udi.IndexOf("\u001D") >= 0 || udi.IndexOf("#") >= 0)
                    {
                        // When both are present, the group-separator character is used in
                        // preference to "#". The separator itself stays at the start of the
                        // remaining text.
                        int sepIndex = udi.IndexOf("\u001D") >= 0 ? udi.IndexOf("\u001D") : udi.IndexOf("#");
                        model.UID_10 = udi.Substring(2, sepIndex - 2);
                        udi = udi.Remove(0, model.UID_10.Length + 2);
                    }
                    else if (udi.IndexOf("<GS>") >= 0)
                    {
                        model.UID_10 = udi.Substring(2, udi.IndexOf("<GS>") - 2);
                        udi = udi.Remove(0, model.UID_10.Length + 2);
                        // Four characters are removed after the batch, the length of the literal
                        // "<GS>" marker.
                        udi = udi.Remove(0, 4);
                    }
                    else
                    {
                        // With no separator the rest of the text is the batch, and udi becomes
                        // empty.
                        model.UID_10 = udi.Remove(0, 2);
                        udi = udi.Remove(0, model.UID_10.Length + 2);
                    }
                }
                if (udi.Contains("\u001D"))
                {
                    // Group separators become "$" so the loop below can find field ends with
                    // Split.
                    udi = udi.Replace("\u001D", "$");
                }
                // Each pass drops one "$" and reads one AI value up to the next "$" or the end.
                // The loop ends once the remainder no longer starts with "$", for example after an
                // unlisted AI.
                while (udi.StartsWith("$"))
                {
                    udi = udi.Remove(0, 1);
                    if (udi.StartsWith("21"))
                    {
                        model.UID_21 = udi.Split('$')[0].Remove(0, 2);
                        udi = udi.Remove(0, model.UID_21.Length + 2);
                    }
                    else if (udi.StartsWith("30"))
                    {
                        model.UID_30 = udi.Split('$')[0].Remove(0, 2);
                        udi = udi.Remove(0, model.UID_30.Length + 2);
                    }
                    else if (udi.StartsWith("8012"))
                    {
                        model.UID_8012 = udi.Split('$')[0].Remove(0, 4);
                        udi = udi.Remove(0, model.UID_8012.Length + 4);
                    }
                    else if (udi.StartsWith("91"))
                    {
                        model.UID_91 = udi.Split('$')[0].Remove(0, 2);
                        udi = udi.Remove(0, model.UID_91.Length + 2);
                    }
                    else if (udi.StartsWith("92"))
                    {
                        model.UID_92 = udi.Split('$')[0].Remove(0, 2);
                        udi = udi.Remove(0, model.UID_92.Length + 2);
                    }
                    else if (udi.StartsWith("240"))
                    {
                        model.UID_240 = udi.Split('$')[0].Remove(0, 3);
                        udi = udi.Remove(0, model.UID_240.Length + 3);
                    }
                }
                return model;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private bool AddUDI(UDIModelExt uDIModel)
        {
            // Only the text before the first comma of txtUDI is compared with the list.
            string text = this.txtUDI.Text;
            if (this.txtUDI.Text.Contains(","))
                text = this.txtUDI.Text.Split(',')[0];
            // A code already in lbBarcode but not its last item shows an info tip, and the method
            // still returns true.
            if (this.lbBarcode.Items.Contains(text) && this.lbBarcode.Items[this.lbBarcode.Items.Count - 1].ToString() != text)
            {
                this.ShowInfoTip("该UDI码已存在", 3000, true);
                return true;
            }
            // Every one of 01, 11, 17 and 10 must equal mainDI, mainDate1, mainDate2 and
            // mainBatch, otherwise an error tip is shown and false is returned. A null uDIModel
            // throws here.
            if (this.lbBarcode.Items.Count >= 0 && (this.mainDI != uDIModel.UID_01 || this.mainDate1 != uDIModel.UID_11 || this.mainDate2 != uDIModel.UID_17 || this.mainBatch != uDIModel.UID_10))
            {
                this.ShowErrorTip("请扫描同一批次的UDI码！", 3000, true);
                return false;
            }
            return true;
        }
        #endregion 代码辅助方法

        #region 播放录音
        private void PlayOkSound()
        {
            System.Media.SoundPlayer soundPlayer = new System.Media.SoundPlayer();
            // Load reads the file synchronously, and Play then plays it asynchronously. The file
            // is looked up under "Prompt speech" in the startup folder.
            soundPlayer.SoundLocation = Application.StartupPath + "\\Prompt speech\\检验合格.wav";
            soundPlayer.Load();
            soundPlayer.Play();
        }
        private void PlayErrorSound()
        {
            System.Media.SoundPlayer soundPlayer = new System.Media.SoundPlayer();
            soundPlayer.SoundLocation = Application.StartupPath + "\\Prompt speech\\检验不合格.wav";
            soundPlayer.Load();
            soundPlayer.Play();
        }
        #endregion
        // 方法：获取最新的图片路径

        private void AddNewestImagePath()
        {
            // Appends only the newest file in SS5 created after setImageTime. If no newer file
            // appeared since the previous call, the same path is added again.
            if (SS5.Text == "") return;
            DirectoryInfo dirInfo = new DirectoryInfo(SS5.Text);
            FileInfo[] allFiles = dirInfo.GetFiles();
            List<FileInfo> recentFiles = new List<FileInfo>();
            // 筛选出setImageTime之后创建的图片文件
            foreach (FileInfo file in allFiles)
            {
                if (file.CreationTime > setImageTime)
                {
                    recentFiles.Add(file);
                }
            }
            // 按照文件的创建时间排序
            recentFiles.Sort((a, b) => a.CreationTime.CompareTo(b.CreationTime));

            // Nothing is added when no file is newer than setImageTime.
            if (recentFiles.Count > 0)
                imagePathList.Add(recentFiles[recentFiles.Count - 1].FullName);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the page through the base-class Close.
            base.Close();
        }

        /// <summary>
        /// TCP客户端配置
        /// </summary>
        private void TCP客户端配置_Click(object sender, EventArgs e)
        {
            string netIp = "";
            string port = "";
            
            // Missing "camera_ip" and "camera_port" keys are added as empty values and saved, so
            // the edit form and the later Value assignments always find both keys.
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (configuration.AppSettings.Settings["camera_ip"] == null)
            {
                configuration.AppSettings.Settings.Add("camera_ip", "");
            }
            if (configuration.AppSettings.Settings["camera_port"] == null)
            {
                configuration.AppSettings.Settings.Add("camera_port", "");
            }
            // Full: Mono writes an unchanged appSettings section empty under Modified.
            configuration.Save(ConfigurationSaveMode.Full);
            // The refresh makes ConfigurationManager reread the file just saved, so the current
            // values shown in the form match the disk.
            ConfigurationManager.RefreshSection("appSettings");
            netIp = ConfigurationManager.AppSettings["camera_ip"] ?? "";
            port = ConfigurationManager.AppSettings["camera_port"] ?? "";

            UIEditOption option = new UIEditOption()
            {
                AutoLabelWidth = true,
                Text = "配置相机TCP客户端"
            };
            option.AddText("IP", "相机IP地址", netIp, true, true);
            option.AddText("PORT", "相机端口", port, true, true);
            UIEditForm form = new UIEditForm(option);
            form.Render();
            form.ShowDialog();
            if (form.IsOK)
            {
                string newIp = option.Dictionary["IP"].Value.ToString();
                string newPort = option.Dictionary["PORT"].Value.ToString();
                
                // Only a changed IP or port is saved and triggers reconnection. Unchanged values
                // just show an info tip.
                if (newIp != netIp || newPort != port)
                {
                    configuration.AppSettings.Settings["camera_ip"].Value = newIp;
                    configuration.AppSettings.Settings["camera_port"].Value = newPort;
                    // After this save the section is refreshed again so the reinitialisation below
                    // reads the new IP and port.
                    configuration.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");
                    
                    // 重新初始化TCP客户端
                    ReinitializeTcpClient();
                    
                    ShowSuccessTip("相机配置已保存并重新初始化", 1000, true);
                }
                else
                {
                    ShowInfoTip("配置未变更", 2000, true);
                }
            }
        }

        /// <summary>
        /// 重新初始化TCP客户端
        /// </summary>
        private void ReinitializeTcpClient()
        {
            // Disconnects and disposes any existing client before creating a new one, so only one
            // client is held in _tcpClient. Any exception is written to the console and shown in
            // an error dialog instead of propagating.
            try
            {
                // 如果当前有连接，先断开
                if (_tcpClient != null)
                {
                    if (_tcpClient.IsConnected)
                    {
                        _tcpClient.Disconnect();
                    }
                    _tcpClient.Dispose();
                    _tcpClient = null;
                }
                
                // 重新初始化TCP客户端
                InitializeTcpClient(false);
                
                // 如果之前是连接状态，尝试重新连接
                if (_tcpClient != null && btnOpenNetPort.Text == "断开连接")
                {
                    if (_tcpClient.Connect())
                    {
                        ShowSuccessTip("已自动重连到相机", 1000, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"重新初始化TCP客户端失败: {ex.Message}");
                ShowErrorDialog($"重新初始化失败: {ex.Message}", false);
            }
        }
        /// <summary>
        /// TCP客户端连接
        /// </summary>
        private void TCP客户端连接_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// 打开网络端口
        /// </summary>
        private void btnSetNetPort_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Choosing a folder sets SS5 and resets setImageTime to now, so only images created
        /// afterwards are collected. Cancelling clears SS5, which makes both image-path methods
        /// return early, and leaves setImageTime unchanged.
        /// </summary>
        private void btnSetImagePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "请选择相机当前保存图片的目录，没有或者导出时不需要图片则取消";

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                SS5.Text = folderBrowserDialog.SelectedPath;
                setImageTime = DateTime.Now; // 记录时间为现在
            }
            else
            {
                SS5.Text = "";
            }
        }
    }
}
