/*
 * Handles one camera scan on a partial UIPage. The payload is parsed into a DataTable of
 * analysis/value rows, and the UDI in it must belong to the current task list (scdList). It is
 * then split into GS1 parts, its DI check digit is verified, and it is registered through AddUDI.
 * Next, the measured length and width are compared with limits from appSettings, and level-2 rows
 * fill the grading labels. The DI is then looked up in MySQL through SqlSugar, in the download
 * tables first and the local tables after, so the recorded PI rules can be compared with the scan
 * and package relations shown. Results go into page fields such as di, packFlag, validFlag, up_di
 * and the "F" flags. Camera callbacks marshal onto the UI thread and show images in a reusable
 * viewer window.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;
using thinger.DataConvertLib;
using CYVEZO.Utilities;
using File = System.IO.File;

namespace CYVEZO.Forms
{
    public partial class UDI_CHECK_spr : UIPage
    {
        #region 数据处理相关
        /// <summary> 处理接收到的数据
        /// </summary>
        /// <param name="strIncoming"></param>
        private bool ProcessReceivedData(string strIncoming, byte[] m_recvBytes = null)
        {
            // The panel is disabled once scan data arrives, and nothing in this method enables it
            // again.
            if (uiPanel1.Enabled)
            {
                uiPanel1.Enabled = false;
            }
            // Removes every CR and LF, wherever they occur, so "abc\r\n" becomes "abc" before
            // parsing.
            strIncoming = strIncoming.Replace("\r", "").Replace("\n", "");
            // Runs before any per-scan field below is assigned, so whatever it resets cannot
            // overwrite values set later in this pass.
            ClearData();
            // This outer catch turns any exception that the database try below does not catch into
            // an error dialog and a false result. Examples are double.Parse on a non-numeric size,
            // or Substring on a DI shorter than 14 characters.
            try
            {
                // 解析相机数据
                DataTable dt = 解析相机返回内容(strIncoming);
                // Stays "" when there is no UDI row, so SplitUDI is then called with an empty
                // string.
                string UDI原 = "";
                string tempCode1 = "";
                // Both result strings are rebuilt during this pass, so they are emptied first.
                photo_level = "";
                photo_width_height = "";
                // 简化的数据处理逻辑
                DataRow[] UDI = dt.Select("analysis = 'UDI'");
                if (UDI.Length > 0)
                {
                    UDI原 = UDI[0]["value"].ToString();
                    tempCode1 = UDI原.Replace("\u001d01", "01");
                    tempCode1 = tempCode1.Replace("\u001d11", "11");
                    tempCode1 = tempCode1.Replace("\u001d17", "17");
                    tempCode1 = tempCode1.Replace("\u001d10", "10");//原始文本处理(包括正确性判断)
                    // Any removed separator makes the text differ from the raw value, and that
                    // sets spCode to "F". Processing still continues.
                    if (tempCode1 != UDI原)
                    {
                        spCode= "F"; // 判定为F
                    }
                    tempCode1 = tempCode1.Replace(" ", "");
                    tempCode1= tempCode1.Replace("(", "");
                    tempCode1 = tempCode1.Replace(")", "");
                    tempCode1 = tempCode1.Replace("（", "");
                    tempCode1 = tempCode1.Replace("）", "");
                    // The tempCode field gets the raw value, with separators and brackets intact,
                    // not the cleaned tempCode1.
                    tempCode = UDI原;
                }
                // 解析UDI码
                UDI_CHECK_1.UDIModelExt udiModel = SplitUDI(UDI原);
                // A read of "0", "NG" or empty counts as failed. This check comes after SplitUDI,
                // so parsing is attempted even on a failed read.
                if (tempCode == "0" || tempCode == "NG" || tempCode == "")
                {
                    base.ShowErrorTip("扫码失败，无法解析！", 3000, true);
                    return false; // 返回false表示处理失败
                }
                // 检查UDI是否属于当前任务单
                bool udiBelongsToCurrentTask = scdList != null && scdList.Any(item => item.udi_udi_sc_detail_udi == UDI原);
                if (!udiBelongsToCurrentTask)
                {
                    base.ShowErrorTip("扫描的UDI不属于当前任务单", 3000, true);
                    return false; // 返回false表示处理失败
                }
                // The code is shown and listed only after the task check passes, but before the
                // GS1 check, so a non-GS1 code from the task still appears in the list.
                txtUDI.Text = tempCode;
                lbBarcode.Items.Add(tempCode);
                if (udiModel == null || udiModel.UID_01 == null)
                {
                    base.ShowErrorTip("非GS1标准码制，无法解析！", 3000, true);
                    return false; // 返回false表示处理失败
                }
                else {
                    // The 14th character of the DI must equal the check digit that GenDIJYW
                    // computes from the first 13. A mismatch only sets diCode to "F" and
                    // processing goes on. A DI shorter than 14 characters throws into the outer
                    // catch.
                    if(udiModel.UID_01.Substring(13,1) != GenDIUtility.GenDIJYW(udiModel.UID_01.Substring(0, 13)).ToString())
                    {
                        base.ShowErrorTip("DI校验位不符合规则！", 3000, true);
                        diCode = "F";
                    }
                    // Always holds the scanned check digit, whether it passed or not.
                    diCode0 = udiModel.UID_01.Substring(13, 1);
                    // The first scan after mainDI is empty records the main DI, its dates and its
                    // batch. Later scans leave them unchanged.
                    if (mainDI == "")
                    {
                        mainDI = udiModel.UID_01;
                        mainDate1 = udiModel.UID_11;
                        mainDate2 = udiModel.UID_17;
                        mainBatch = udiModel.UID_10;
                    }
                    // A false from AddUDI stops before the size checks and database lookups, but
                    // mainDI has already been set by then.
                    if (!AddUDI(udiModel))
                    {
                        return false;
                    }
                }
                // 更新界面显示
                DataRow[] codeTypes = dt.Select("analysis = '码制'");
                if (codeTypes.Length > 0)
                {
                    // If no '码制' row exists, codeType keeps its previous value.
                    codeType = codeTypes[0]["value"].ToString();
                }
                
                // Each limit is read as a string and is null when its appSettings key is missing.
                string lengthMAX = ConfigurationManager.AppSettings["lengthMAX"];
                string lengthMIN = ConfigurationManager.AppSettings["lengthMIN"];
                string widthMAX = ConfigurationManager.AppSettings["widthMAX"];
                string widthMIN = ConfigurationManager.AppSettings["widthMIN"];
                // The zero defaults mean a missing 长 or 宽 row is measured as 0.
                double lengthMAX_double = 0,lengthMIN_double=0,widthMAX_double=0,widthMIN_double=0, length = 0, width = 0;
                // 获取数据值
                DataRow[] lengthValue = dt.Select("analysis = '长'");
                if(lengthValue.Length > 0)
                {
                    // double.Parse throws on non-numeric text, which ends in the outer catch
                    // dialog.
                    length = double.Parse(lengthValue[0]["value"].ToString());  // 长度
                } 
                DataRow[] widthValue = dt.Select("analysis = '宽'");
                if (widthValue.Length > 0)
                {
                    width = double.Parse(widthValue[0]["value"].ToString());  // 宽度
                }
                // 判断是否超出范围
               string  text_sp = lengthMIN  + "~" + lengthMAX + "*" + widthMIN + "~" + widthMAX+" 范围内";
                // 设置标签
                C31.Text = text_sp; // 尺寸判定结果
                // Both flags stay false unless all four limits are present and every
                // TryParseToNumber succeeds. In that case the size is reported as meeting the
                // requirement.
                bool lengthNot = false, widthNot = false;
                if (!string.IsNullOrEmpty(lengthMAX) && !string.IsNullOrEmpty(lengthMIN) &&!string.IsNullOrEmpty(widthMAX) && !string.IsNullOrEmpty(widthMIN))
                {
                    if(TryParseToNumber(lengthMAX,out lengthMAX_double)&&TryParseToNumber(lengthMIN,out lengthMIN_double)&& TryParseToNumber(widthMAX, out widthMAX_double)&& TryParseToNumber(widthMIN, out widthMIN_double))
                    {
                        // The bounds are inclusive. With limits 10~20 and 5~8, a length of 21 and
                        // width of 6 set only lengthNot, which gives "21*6不符合质量要求".
                        if (length < lengthMIN_double || length > lengthMAX_double)
                        {
                            lengthNot = true;
                        }
                        if (width < widthMIN_double || width > widthMAX_double)
                        {
                            widthNot = true;
                        }
                    }
                }
                if (lengthNot||widthNot)
                {
                    // Both branches leave photo_width_height non-empty, so the R30/C30 row below
                    // is always made visible.
                    photo_width_height = length.ToString() + "*" + width.ToString()+ "不符合质量要求";
                }
                else
                {
                    photo_width_height = length.ToString() + "*" + width.ToString() + "符合质量要求";
                }
                #region 取数
                //步骤2
                DataRow[] shenche = dt.Select("level = 2 AND secondLevel = 1", "sequence ASC");
                string shenche1 = "";
                for (int i = 0; i < 9; i++)
                {
                    // 0x20 + i runs from 32 to 40 and int.ToString gives decimal text, so the
                    // pairs are R32/C32 through R40/C40.
                    int circleNumRaw = 0x20 + i;
                    string lblLeftName = "R" + circleNumRaw.ToString();
                    string lblRightName = "C" + circleNumRaw.ToString();
                    var ctrlLeft = this.Controls.Find(lblLeftName, true).FirstOrDefault() as UILabel;
                    var ctrlRight = this.Controls.Find(lblRightName, true).FirstOrDefault() as UILabel;
                    // A missing or hidden label pair skips row i instead of shifting later rows
                    // up, so row i always belongs to pair 32+i.
                    if (ctrlLeft != null && ctrlRight != null && ctrlLeft.Visible && ctrlRight.Visible && shenche.Length > i)
                    {
                        ctrlLeft.Text = $"{i + 1}.{shenche[i]["analysis"]}";
                        ctrlRight.Text = shenche[i]["value"].ToString();
                        // Builds "1.X:v1,2.Y:v2,"; the trailing comma is trimmed on the next
                        // statement.
                        shenche1 = shenche1 + ctrlLeft.Text + ":" + ctrlRight.Text + ",";
                    }
                }
                shenche1 = shenche1.TrimEnd(',');
                //步骤3
                DataRow[] workThree = dt.Select("level = 2 AND secondLevel in (2,3)", "secondLevel ASC,sequence ASC");
                for (int i = 0; i < 9; i++) 
                {
                    // 0x29 is 41, so labels R41 to R49 follow on from R40. Each row's check and
                    // label text are handled by 固定值校验赋值 with a 1-based index.
                    int circleNumRaw = 0x29 + i;
                    string lblLeftName = "R" + circleNumRaw.ToString();
                    var ctrlLeft = this.Controls.Find(lblLeftName, true).FirstOrDefault() as UILabel;
                    if (ctrlLeft != null && ctrlLeft.Visible && workThree.Length > i)
                    {
                        // 编码校验方法
                        固定值校验赋值(i + 1,udiModel, workThree[i], ctrlLeft);
                    }
                }
                // Stays "" when no step-2 row reached a visible label pair.
                photo_level = shenche1;
                //显示判定结果
                string[] levelValues = shenche.Select(r => r["value"].ToString()).ToArray();
                string grade = "A";
                // 提取所有value并调用简化后的方法
                grade = GetMinGrade(levelValues);
                labResult.Text = grade;
                #endregion
                // 显示UDI信息
                C1.Text = "(01)" + udiModel.UID_01 +
                (Sunny.UI.StringEx.IsNullOrEmpty(udiModel.UID_11) ? "" : "(11)" + udiModel.UID_11) +
                (Sunny.UI.StringEx.IsNullOrEmpty(udiModel.UID_17) ? "" : "(17)" + udiModel.UID_17) +
                (Sunny.UI.StringEx.IsNullOrEmpty(udiModel.UID_10) ? "" : "(10)" + udiModel.UID_10) +
                (Sunny.UI.StringEx.IsNullOrEmpty(udiModel.UID_21) ? "" : "(21)" + udiModel.UID_21) +
                AnalysisUDI.GetUDIExtString(tempCode, "");
                // These labels are filled from the scan alone so they show even if the database
                // lookup fails. They are set again after a successful lookup.
                C2.Text = codeType;
                C4.Text = udiModel.UID_01;
                C5.Text = udiModel.UID_11;
                C6.Text = udiModel.UID_17;
                C7.Text = udiModel.UID_10;
                C8.Text = udiModel.UID_21;
                C11.Text = udiModel.UID_10;
                if (udiModel.UID_11 != null)
                {
                    // UID_11 is parsed with the fixed yyMMdd pattern, while UID_17 goes through
                    // AnalysisUDI.ParseUdiDate. Both are shown as yyyy年MM月dd日.
                    C12.Text = udiModel.UID_11.ToDateTime("yyMMdd").ToString("yyyy年MM月dd日");
                }
                if (udiModel.UID_17 != null)
                {
                    C13.Text = AnalysisUDI.ParseUdiDate(udiModel.UID_17).ToString("yyyy年MM月dd日");
                }
                // The optional parts 30, 8012, 91 and 92 each toggle their own row, so an absent
                // part hides the row instead of leaving an old value visible.
                if (udiModel.UID_30 != null)
                {
                    R25.Visible = true;
                    C25.Visible = true;
                    C25.Text = udiModel.UID_30;
                }
                else
                {
                    R25.Visible = false;
                    C25.Visible = false;
                }
                if (udiModel.UID_8012 != null)
                {
                    R26.Visible = true;
                    C26.Visible = true;
                    C26.Text = udiModel.UID_8012;
                }
                else
                {
                    R26.Visible = false;
                    C26.Visible = false;
                }
                if (udiModel.UID_91 != null)
                {
                    R27.Visible = true;
                    C27.Visible = true;
                    C27.Text = udiModel.UID_91;
                }
                else
                {
                    R27.Visible = false;
                    C27.Visible = false;
                }
                if (udiModel.UID_92 != null)
                {
                    R28.Visible = true;
                    C28.Visible = true;
                    C28.Text = udiModel.UID_92;
                }
                else
                {
                    R28.Visible = false;
                    C28.Visible = false;
                }
                // This row is made visible here but is never hidden in this method.
                if (photo_width_height != "")
                {
                    R30.Visible = true;
                    C30.Visible = true;
                    C30.Text = photo_width_height;
                }
                // When photo_level is empty, C29 keeps its earlier text.
                if (photo_level != "")
                {
                    C29.Text = photo_level;
                }
                // 打开数据库连接
                var itemDb = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
                {
                    // 从配置文件获取数据库连接字符串
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true
                });
                // 查询数据库
                try
                {
                    // 增加获取DI的灵活性，先判断ZXXSDYCPBS是否匹配；然后判断SYDYCPBS是否匹配；再判断BTCPBS是否匹配
                    if (di == null)
                    {
                        // di is a page field, and this block runs only when it is null on entry.
                        // The download table is searched by ZXXSDYCPBS first, then SYDYCPBS, then
                        // BTCPBS, then through the package table.
                        Entitys.udi_download_di downloadDI = itemDb.Queryable<Entitys.udi_download_di>().First(it => it.ZXXSDYCPBS == udiModel.UID_01);
                        if(downloadDI != null) {
                            // The projection copies values captured from downloadDI into a udi_di.
                            // di_type records which column matched.
                            di = itemDb.Queryable<Entitys.udi_download_di>().Select<Entitys.udi_di>(it => new Entitys.udi_di()
                            {
                                ZXXSDYCPBS = downloadDI.ZXXSDYCPBS,
                                CPBSBMTXMC = downloadDI.CPBSBMTXMC,
                                CPMCTYMC = downloadDI.CPMCTYMC,
                                GGXH = downloadDI.GGXH,
                                HCHZSB = downloadDI.HCHZSB,
                                CPLX = downloadDI.CPLX,
                                FLBM = downloadDI.FLBM,
                                CPMS = downloadDI.CPMS,
                                ZCZBHHZBAPZBH = downloadDI.ZCZBHHZBAPZBH,
                                YLQXZCRBARMC = downloadDI.YLQXZCRBARMC,
                                TYSHXYDM = downloadDI.TYSHXYDM,
                                SCBSSFBHSCRQ = downloadDI.SCBSSFBHSCRQ,
                                SCBSSFBHSXRQ = downloadDI.SCBSSFBHSXRQ,
                                SCBSSFBHPH = downloadDI.SCBSSFBHPH,
                                SCBSSFBHXLH = downloadDI.SCBSSFBHXLH
                            }).First(it => it.ZXXSDYCPBS == udiModel.UID_01);
                            di_type = "最小销售单元";
                        }
                        if (di == null)
                        {
                            downloadDI = itemDb.Queryable<Entitys.udi_download_di>().First(it => it.SYDYCPBS == udiModel.UID_01);
                            if (downloadDI != null)
                            {
                                // For a usage-unit match the second query filters on the record's
                                // own ZXXSDYCPBS, because the scanned DI is the SYDYCPBS here.
                                di = itemDb.Queryable<Entitys.udi_download_di>().Select<Entitys.udi_di>(it => new Entitys.udi_di()
                                {
                                    ZXXSDYCPBS = downloadDI.ZXXSDYCPBS,
                                    CPBSBMTXMC = downloadDI.CPBSBMTXMC,
                                    CPMCTYMC = downloadDI.CPMCTYMC,
                                    GGXH = downloadDI.GGXH,
                                    HCHZSB = downloadDI.HCHZSB,
                                    CPLX = downloadDI.CPLX,
                                    FLBM = downloadDI.FLBM,
                                    CPMS = downloadDI.CPMS,
                                    ZCZBHHZBAPZBH = downloadDI.ZCZBHHZBAPZBH,
                                    YLQXZCRBARMC = downloadDI.YLQXZCRBARMC,
                                    TYSHXYDM = downloadDI.TYSHXYDM,
                                    SCBSSFBHSCRQ = downloadDI.SCBSSFBHSCRQ,
                                    SCBSSFBHSXRQ = downloadDI.SCBSSFBHSXRQ,
                                    SCBSSFBHPH = downloadDI.SCBSSFBHPH,
                                    SCBSSFBHXLH = downloadDI.SCBSSFBHXLH
                                }).First(it => it.ZXXSDYCPBS == downloadDI.ZXXSDYCPBS);
                                // Reached only when no ZXXSDYCPBS match exists, so this label
                                // replaces nothing.
                                di_type = "使用单元";
                            }
                        }
                        if(di == null)
                        {
                            downloadDI = itemDb.Queryable<Entitys.udi_download_di>().First(it => it.BTCPBS == udiModel.UID_01);
                            if (downloadDI != null)
                            {
                                // A body-unit match is handled the same way, re-selecting by the
                                // record's ZXXSDYCPBS.
                                di = itemDb.Queryable<Entitys.udi_download_di>().Select<Entitys.udi_di>(it => new Entitys.udi_di()
                                {
                                    ZXXSDYCPBS = downloadDI.ZXXSDYCPBS,
                                    CPBSBMTXMC = downloadDI.CPBSBMTXMC,
                                    CPMCTYMC = downloadDI.CPMCTYMC,
                                    GGXH = downloadDI.GGXH,
                                    HCHZSB = downloadDI.HCHZSB,
                                    CPLX = downloadDI.CPLX,
                                    FLBM = downloadDI.FLBM,
                                    CPMS = downloadDI.CPMS,
                                    ZCZBHHZBAPZBH = downloadDI.ZCZBHHZBAPZBH,
                                    YLQXZCRBARMC = downloadDI.YLQXZCRBARMC,
                                    TYSHXYDM = downloadDI.TYSHXYDM,
                                    SCBSSFBHSCRQ = downloadDI.SCBSSFBHSCRQ,
                                    SCBSSFBHSXRQ = downloadDI.SCBSSFBHSXRQ,
                                    SCBSSFBHPH = downloadDI.SCBSSFBHPH,
                                    SCBSSFBHXLH = downloadDI.SCBSSFBHXLH
                                }).First(it => it.ZXXSDYCPBS == downloadDI.ZXXSDYCPBS);
                                di_type = "本体单元";
                            }
                        }
                        if(di == null)
                        {
                            // Joins package rows whose BZCPBS is the scanned DI to the product row
                            // named in their di column. This is how a box code resolves to its
                            // product.
                            di = itemDb.Queryable<Entitys.udi_download_di, Entitys.udi_download_di_devicepackage>((a, b) => a.ZXXSDYCPBS == b.di && b.BZCPBS == udiModel.UID_01)
                              .Select<Entitys.udi_di>((a, b) => new Entitys.udi_di()
                              {
                                  ZXXSDYCPBS = a.ZXXSDYCPBS,
                                  CPBSBMTXMC = a.CPBSBMTXMC,
                                  CPMCTYMC = a.CPMCTYMC,
                                  GGXH = a.GGXH,
                                  HCHZSB = a.HCHZSB,
                                  CPLX = a.CPLX,
                                  FLBM = a.FLBM,
                                  CPMS = a.CPMS,
                                  ZCZBHHZBAPZBH = a.ZCZBHHZBAPZBH,
                                  YLQXZCRBARMC = a.YLQXZCRBARMC,
                                  TYSHXYDM = a.TYSHXYDM,
                                  SCBSSFBHSCRQ = a.SCBSSFBHSCRQ,
                                  SCBSSFBHSXRQ = a.SCBSSFBHSXRQ,
                                  SCBSSFBHPH = a.SCBSSFBHPH,
                                  SCBSSFBHXLH = a.SCBSSFBHXLH
                              }).ToList().FirstOrDefault();
                            
                            // packFlag is only raised from 0, and it marks the scanned DI as a
                            // package code.
                            if(di != null && packFlag == 0) { packFlag = 1; }
                        }
                        // validFlag 1 records that the DI came from the download tables. It
                        // selects the download package tables further below.
                        if (di != null && validFlag == 0) { validFlag = 1; }
                       
                    }
                    // If nothing was found, the local udi_di tables are tried in the same order.
                    if (di == null)
                    {
                        di = itemDb.Queryable<Entitys.udi_di>().First(it => it.ZXXSDYCPBS == udiModel.UID_01);
                        di_type = "最小销售单元";
                    }
                    // di_type is written even when a query finds nothing. That only matters if a
                    // later step matches, and that step overwrites it.
                    if (di == null)
                    {
                        di = itemDb.Queryable<Entitys.udi_di>().First(it => it.SYDYCPBS == udiModel.UID_01);
                        di_type = "使用单元";
                    }
                    if (di == null)
                    {
                        di = itemDb.Queryable<Entitys.udi_di>().First(it => it.BTCPBS == udiModel.UID_01);
                        di_type = "本体单元";
                    }
                    if (di == null)
                    {
                        // This is the local package join, giving the same box-code fallback as in
                        // the download tables.
                        di= itemDb.Queryable<Entitys.udi_di, Entitys.udi_di_devicepackage>((a,b)=>a.ZXXSDYCPBS==b.di&& b.BZCPBS == udiModel.UID_01)
                            .Select<Entitys.udi_di>((a, b) => new Entitys.udi_di()
                            {
                                ZXXSDYCPBS=a.ZXXSDYCPBS,
                                CPBSBMTXMC=a.CPBSBMTXMC,
                                CPMCTYMC=a.CPMCTYMC,
                                GGXH=a.GGXH,
                                HCHZSB=a.HCHZSB,
                                CPLX=a.CPLX,
                                FLBM=a.FLBM,
                                CPMS=a.CPMS,
                                ZCZBHHZBAPZBH=a.ZCZBHHZBAPZBH,
                                YLQXZCRBARMC=a.YLQXZCRBARMC,
                                TYSHXYDM=a.TYSHXYDM,
                                SCBSSFBHSCRQ=a.SCBSSFBHSCRQ,
                                SCBSSFBHSXRQ=a.SCBSSFBHSXRQ,
                                SCBSSFBHPH=a.SCBSSFBHPH,
                                SCBSSFBHXLH=a.SCBSSFBHXLH
                            }).First();
                        // Any local package match sets packFlag to 1, and validFlag stays as it
                        // was.
                        if(di != null) { packFlag = 1; }
                    }
                    if (di == null)
                    {
                        // Returning here leaves the method directly; the catch below is not
                        // involved.
                        base.ShowErrorTip("DI码无数据库记录！", 3000, true);
                        return false; // 返回false表示处理失败
                    }
                    else
                    {
                        // A flag of 1 means the record requires the part and 0 means it must be
                        // absent. Flag 1 with no UID_11, or flag 0 with one, is a mismatch. Other
                        // flag values never mismatch.
                        if ((di.SCBSSFBHSCRQ == 1 && udiModel.UID_11 == null) || (di.SCBSSFBHSCRQ == 0 && udiModel.UID_11 != null))
                        {
                            base.ShowErrorTip("生产日期规则和药监局备案不一致！", 3000, true);
                            // piCode marks any PI mismatch, while piCode1 to piCode4 mark which
                            // part failed. Processing continues after each one.
                            piCode = "F"; piCode1 = "F";
                        }
                        if ((di.SCBSSFBHSXRQ == 1 && udiModel.UID_17 == null) || (di.SCBSSFBHSXRQ == 0 && udiModel.UID_17 != null))
                        {
                            base.ShowErrorTip("失效日期规则和药监局备案不一致！", 3000, true);
                            piCode = "F"; piCode2 = "F"; 
                        }
                        if ((di.SCBSSFBHPH == 1 && udiModel.UID_10 == null) || (di.SCBSSFBHPH == 0 && udiModel.UID_10 != null))
                        {
                            base.ShowErrorTip("生产批号规则和药监局备案不一致！", 3000, true);
                            piCode = "F"; piCode3 = "F"; 
                        }
                        if ((di.SCBSSFBHXLH == 1 && udiModel.UID_21 == null) || (di.SCBSSFBHXLH == 0 && udiModel.UID_21 != null))
                        {
                            base.ShowErrorTip("序列号规则和药监局备案不一致！", 3000, true);
                            piCode = "F"; piCode4 = "F";
                        }
                    }
                    // 显示数据库信息
                    C2.Text = codeType;
                    // From here the labels hold the registered record's values next to the scanned
                    // parts.
                    C3.Text = di.CPBSBMTXMC;
                    C4.Text = udiModel.UID_01;
                    C5.Text = udiModel.UID_11;
                    C6.Text = udiModel.UID_17;
                    C7.Text = udiModel.UID_10;
                    C8.Text = udiModel.UID_21;
                    C9.Text = di.CPMCTYMC;
                    C10.Text = di.GGXH;
                    C11.Text = udiModel.UID_10;
                    if (udiModel.UID_11 != null)
                    {
                        C12.Text = udiModel.UID_11.ToDateTime("yyMMdd").ToString("yyyy年MM月dd日");
                    }
                    if (udiModel.UID_17 != null)
                    {
                        C13.Text = AnalysisUDI.ParseUdiDate(udiModel.UID_17).ToString("yyyy年MM月dd日");
                    }
                        // HCHZSB 0 shows 耗材 and any other value shows 设备. CPLX 1 shows 器械 and any
                        // other value shows 体外诊断试剂.
                        C14.Text = di.HCHZSB == 0 ? "耗材" : "设备";
                    C15.Text = di.CPLX == 1 ? "器械" : "体外诊断试剂";
                    C16.Text = di.FLBM;
                    C17.Text = di.CPMS;
                    C18.Text = di.ZCZBHHZBAPZBH;
                    C20.Text = di.YLQXZCRBARMC;
                    C21.Text = di.TYSHXYDM;
                    // The outer-box panel appears only when the scanned DI resolved through a
                    // package table.
                    if (packFlag == 1)
                    {
                        pnlOutbox.Visible = true;
                        if (validFlag == 1)
                        {
                            // The package row for the scanned DI gives its level, the next lower
                            // package DI and the count. A null row throws into the catch below,
                            // which reports a non-company DI.
                            Entitys.udi_download_di_devicepackage boxDi = itemDb.Queryable<Entitys.udi_download_di_devicepackage>().First(it => it.BZCPBS == udiModel.UID_01);
                            C22.Text = boxDi.CPBZJB;
                            C23.Text = "DI：" + boxDi.BZNHXYJBZCPBS;
                            C24.Text = "数量：" + boxDi.BZNHXYJCPBSSL;
                            // Lists every package that contains the scanned DI as "BZCPBS(1:count)
                            // ", for example "X(1:10) Y(1:5) ". down_di holds the next lower DI.
                            var boxDis = itemDb.Queryable<Entitys.udi_download_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == udiModel.UID_01).ToList();
                            foreach (var item in boxDis)
                            {
                                up_di += item.BZCPBS + "(1:" + item.BZNHXYJCPBSSL + ") ";
                            }
                            down_di = boxDi.BZNHXYJBZCPBS;
                        }
                        else
                        {
                            Entitys.udi_di_devicepackage boxDi = itemDb.Queryable<Entitys.udi_di_devicepackage>().First(it => it.BZCPBS == udiModel.UID_01);
                            C22.Text = boxDi.CPBZJB;
                            C23.Text = "DI：" + boxDi.BZNHXYJBZCPBS;
                            C24.Text = "数量：" + boxDi.BZNHXYJCPBSSL;
                            // In the local branch, up_di is first cleared and then has the full
                            // list appended.
                            up_di = "";
                            var boxDis = itemDb.Queryable<Entitys.udi_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == udiModel.UID_01).ToList();
                            foreach (var item in boxDis)
                            {
                                up_di += item.BZCPBS + "(1:" + item.BZNHXYJCPBSSL + ") ";
                            }
                            down_di = boxDi.BZNHXYJBZCPBS;
                        }
                    }
                    else
                    {
                        // When the DI is not a package code, up_di holds the first package that
                        // contains it, or "" if there is none.
                        pnlOutbox.Visible = false;
                        if (validFlag == 1)
                        {
                            // The query switches to the download package table when validFlag
                            // shows the DI came from the download tables.
                            up_di = itemDb.Queryable<Entitys.udi_download_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == udiModel.UID_01).Select(it => it.BZCPBS).First()?? "";
                        }
                        else
                        {
                            up_di = itemDb.Queryable<Entitys.udi_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == udiModel.UID_01).Select(it => it.BZCPBS).First()?? "";
                        }
                    }
                    // Cleared before the detail lookup so that a true value from an earlier scan
                    // cannot carry over.
                    callback_flag = false;
                    // The lookup uses the parsed UDI code, as the job-membership check does. It
                    // only shows a callback flag when the detail row exists and its flag is set.
                    var edt = itemDb.Queryable<Entitys.udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == UDI原).First();
                    if (edt != null)
                    {
                        if (edt.callback_flag)
                        {
                            callback_flag = edt.callback_flag;
                        }
                    }
                }
                catch
                {
                    // Any exception in the database block lands here and is reported as a
                    // non-company DI with a false result. That includes connection failures, query
                    // errors and a null package row.
                    base.ShowErrorTip("非本公司DI，请注意！", 3000, true);
                    return false; // 返回false表示处理失败
                }
                // 数据库操作完成后，方法自然返回
                return true; // 返回true表示处理成功
            }
            catch (Exception ex)
            {
                base.ShowErrorDialog(ex.Message, false);
                return false; // 返回false表示处理失败
            }
        }

        #endregion
        #region 界面方法
        /// <summary>
        /// 显示图片到预览窗口
        /// </summary>
        /// <param name="rawJpeg">原始JPEG字节数组</param>
        private void ShowImageInPreview(byte[] rawJpeg)
        {
            // Failures in creating or showing the viewer are only logged and never reach the
            // caller.
            try
            {
                // 确保 _cameraImageViewer 初始化
                if (_cameraImageViewer == null || _cameraImageViewer.IsDisposed)
                {
                    // The viewer is created lazily and created again after it has been disposed.
                    // SetAutoClose(false, 3) is applied once, at creation.
                    _cameraImageViewer = new CameraImageViewer();
                    _cameraImageViewer.SetAutoClose(false, 3);
                }
                // 显示图片
                _cameraImageViewer.ShowImage(rawJpeg);
                // 如果窗口未打开则显示
                if (!_cameraImageViewer.Visible)
                {
                    // Show is called only when the viewer is hidden, whatever _showImagePreview
                    // says. The toggle button only hides or shows a viewer that already exists.
                    _cameraImageViewer.Show();

                }
            }
            catch (Exception ex)
            {
                // Only the message is written to the console log; the exception is not rethrown.
                AppendLog($"显示图片失败: {ex.Message}");
            }
        }
        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="message"></param>
        private void AppendLog(string message)
        {
            // 输出到控制台
            string logEntry = $"[{DateTime.Now:HH:mm:ss.fff}] {message}";
            // Output goes only to the console, with a timestamp such as "[14:03:07.125]".
            System.Console.WriteLine(logEntry);
        }
        /// <summary>
        /// 相机数据回调函数（委派事件处理）
        /// </summary>
        private void OnCameraDataReceived(byte[] imageData, string jsonData)
        {
            // 使用委托确保在主线程访问UI
            this.Invoke(new MethodInvoker(() =>
            {
                // 处理图片
                if (imageData != null && imageData.Length > 0)
                {
                    // Invoke runs synchronously, so the camera thread waits while the UI thread
                    // shows the image. Empty or null image data is skipped.
                    ShowImageInPreview(imageData);
                }

                // 处理JSON数据
                if (!string.IsNullOrEmpty(jsonData))
                {
                    // JSON text is only printed here; this callback does not pass it to
                    // ProcessReceivedData.
                    System.Console.WriteLine("收到数据: " + jsonData);
                }
            }));
        }
        /// <summary>
        /// 图片预览按钮点击事件处理
        /// </summary>
        private void btnToggleImagePreview_Click(object sender, EventArgs e)
        {
            // The flag flips even when no viewer exists yet, and the tip below reports the new
            // state.
            _showImagePreview = !_showImagePreview;
            
            // With no live viewer nothing is shown or hidden here. The next image creates one and
            // shows it.
            if (_cameraImageViewer != null && !_cameraImageViewer.IsDisposed)
            {
                if (_showImagePreview)
                {
                    // 开启预览
                    _cameraImageViewer.Show();
                }
                else
                {
                    // 关闭预览
                    _cameraImageViewer.Hide();
                }
            }
            
            this.ShowInfoTip($"图片预览: {(_showImagePreview ? "开启" : "关闭")}", 2000, true);
        }
        #endregion
    }
}
