/*
 * Turns one scanned barcode string into a checked GS1 UDI record and fills the form's result
 * fields. ProcessReceivedData drives the work. HandleUDI normalises the raw text and strips any
 * comma or colon prefix, SplitUDI breaks out the application identifiers, and AddUDI holds each
 * scan to the batch of the first one. A MySQL lookup through SqlSugar then finds the registered
 * product and package data. Form fields such as mainDI, di, packFlag, validFlag, codeType,
 * photo_level and the piCode flags carry state between these steps and across scans, so HandleUDI
 * must run before the code that reads codeType and the photo values.
 */
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Speech.Synthesis;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;
using static CYVEZO.Forms.UDI_CHECK_1;

namespace CYVEZO.Forms
{
    public partial class UDI_CHECK_2 : Sunny.UI.UIForm
    {
        /// <summary>
        /// Returns true only when the code parses, passes AddUDI and a product record is found. A
        /// DI check-digit or PI rule mismatch still returns true, but leaves "F" in diCode or the
        /// piCode fields for later code to read. m_recvBytes is not read here.
        /// </summary>
        private bool ProcessReceivedData(string strIncoming, byte[] m_recvBytes = null)
        {
            if (uiPanel1.Enabled) uiPanel1.Enabled = false;

            scannerUtility.Code = strIncoming;

            // Scanners may end a read with CR and LF; stripping both keeps them out of the list,
            // the duplicate check and the database key.
            scannerUtility.Code = scannerUtility.Code.Replace("\r", "").Replace("\n", "");

            // tempCode keeps the text before HandleUDI removes brackets and prefixes, so a parse
            // failure can still show what was actually scanned.
            tempCode = scannerUtility.Code;

            // Clearing has to come before parsing, so that fields this scan leaves empty do not
            // keep values from the previous scan.
            ClearData();

            // Besides returning the cleaned code, HandleUDI may set codeType, photo_level,
            // photo_width_height and spCode.
            scannerUtility.Code = HandleUDI(scannerUtility.Code);

            UDIModelExt uDIModel = SplitUDI(scannerUtility.Code);

            txtUDI.Text = scannerUtility.Code;
            // The code is added to the list before AddUDI runs, so the list already holds it when
            // AddUDI checks for duplicates.
            lbBarcode.Items.Add(txtUDI.Text);

            // A non-GS1 code type only raises a warning; processing goes on if the text still
            // parses.
            if (codeType != "GS1-128" && codeType != "DM-GS1")
            {
                ShowErrorTip("非GS1标准UDI编码！");
            }

            // Without a DI (AI 01) nothing can be looked up, so only the raw text and code type
            // are shown and the scan is rejected.
            if (uDIModel == null || uDIModel.UID_01 is null)
            {
                C1.Text = tempCode;
                C2.Text = codeType;
                ShowErrorTip("非GS1标准码制，无法解析！");

                return false;
            }
            else
            {
                // The DI must be at least 14 characters long: the 14th is compared with the check
                // digit that GenDIJYW computes from the first 13. A shorter DI throws
                // ArgumentOutOfRangeException, and this line sits outside the try below.
                if (uDIModel.UID_01.Substring(13, 1) != GenDIUtility.GenDIJYW(uDIModel.UID_01.Substring(0, 13)).ToString())
                {
                    ShowErrorTip("DI校验位不符合规则！");
                    diCode = "F";
                }
                // The scanned check digit is kept whether or not it matched.
                diCode0 = uDIModel.UID_01.Substring(13, 1);

                // While mainDI is empty, this scan fixes the DI, production date, expiry date and
                // batch that AddUDI requires of every later scan. Because they are set before
                // AddUDI runs, the first scan always passes the batch check.
                if (mainDI == "")
                {
                    mainDI = uDIModel.UID_01;
                    mainDate1 = uDIModel.UID_11;
                    mainDate2 = uDIModel.UID_17;
                    mainBatch = uDIModel.UID_10;
                }

                if (AddUDI(uDIModel))
                {
                    // Rebuilds the code in bracketed form and skips absent AIs. For example, DI
                    // 06901234567892, expiry 251231 and batch A1 give
                    // "(01)06901234567892(17)251231(10)A1", followed by whatever GetUDIExtString
                    // appends.
                    C1.Text = "(01)" + uDIModel.UID_01
                        + (uDIModel.UID_11.IsNullOrEmpty() ? "" : "(11)" + uDIModel.UID_11)
                        + (uDIModel.UID_17.IsNullOrEmpty() ? "" : "(17)" + uDIModel.UID_17)
                        + (uDIModel.UID_10.IsNullOrEmpty() ? "" : "(10)" + uDIModel.UID_10)
                        + (uDIModel.UID_21.IsNullOrEmpty() ? "" : "(21)" + uDIModel.UID_21)
                        + AnalysisUDI.GetUDIExtString(scannerUtility.Code, "");

                    C2.Text = codeType;
                    C4.Text = uDIModel.UID_01;
                    C5.Text = uDIModel.UID_11;
                    C6.Text = uDIModel.UID_17;
                    C7.Text = uDIModel.UID_10;
                    C8.Text = uDIModel.UID_21;

                    C11.Text = uDIModel.UID_10;
                    // The null check guards the date parse. AI 11 is read with the yyMMdd pattern,
                    // so "240315" shows as 2024年03月15日.
                    if (uDIModel.UID_11 != null)
                        C12.Text = uDIModel.UID_11.ToDateTime("yyMMdd").ToString("yyyy年MM月dd日");
                    if (uDIModel.UID_17 != null)
                        C13.Text = AnalysisUDI.ParseUdiDate(uDIModel.UID_17).ToString("yyyy年MM月dd日");

                    // 阳光码数据
                    if (uDIModel.UID_30 != null)
                    {
                        // Each optional AI row is shown only when its value is present and hidden
                        // otherwise, so a row from an earlier scan does not stay on screen.
                        R25.Visible = true;
                        C25.Visible = true;
                        C25.Text = uDIModel.UID_30;
                    }
                    else
                    {
                        R25.Visible = false;
                        C25.Visible = false;
                    }

                    // 灭菌批次
                    if (uDIModel.UID_8012 != null)
                    {
                        R26.Visible = true;
                        C26.Visible = true;
                        C26.Text = uDIModel.UID_8012;
                    }
                    else
                    {
                        R26.Visible = false;
                        C26.Visible = false;
                    }

                    // 信息化追溯系统授权协议链接的URL。
                    if (uDIModel.UID_91 != null)
                    {
                        R27.Visible = true;
                        C27.Visible = true;
                        C27.Text = uDIModel.UID_91;
                    }
                    else
                    {
                        R27.Visible = false;
                        C27.Visible = false;
                    }

                    // 信息化追溯系统授权协议识别码
                    if (uDIModel.UID_92 != null)
                    {
                        R28.Visible = true;
                        C28.Visible = true;
                        C28.Text = uDIModel.UID_92;
                    }
                    else
                    {
                        R28.Visible = false;
                        C28.Visible = false;
                    }

                    // 照片级别
                    if (!photo_level.Equals("")) 
                    {
                        // photo_level and photo_width_height come from the comma prefix that
                        // HandleUDI removed; an empty value leaves the row as it was.
                        pnlPhotoData.Visible = true;
                        R29.Visible = true;
                        C29.Visible = true;
                        C29.Text = photo_level;
                    }

                    // 照片宽高
                    if (!photo_width_height.Equals(""))
                    {
                        pnlPhotoData.Visible = true;
                        R30.Visible = true;
                        C30.Visible = true;
                        C30.Text = photo_width_height;
                    }

                    // The connection string comes from the udi_cer_company_sqlconnection app
                    // setting. A missing setting makes ToString throw before the try is entered.
                    // With IsAutoCloseConnection, SqlSugar opens and closes the connection around
                    // each query.
                    SqlSugarClient egs = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true
                    });

                    // Any exception in this block, whether from a failed query or from reading a
                    // package row that was not found, lands in the catch. The catch reports the DI
                    // as foreign and returns false.
                    try
                    {
                        // di is a form field that ClearData does not reset, so the lookups against
                        // the downloaded tables run only while no earlier call has set it.
                        if (di == null)
                        {
                            // The search order is minimum sales unit DI, then usage unit DI, then
                            // body DI, then package DI. The first hit wins, and di_type records
                            // which level matched.
                            udi_download_di ee = egs.Queryable<udi_download_di>().First(it => it.ZXXSDYCPBS == uDIModel.UID_01);
                            if (ee != null)
                            {
                                // The new udi_di is filled from the columns of the row already
                                // held in ee, not from the row the query itself walks over.
                                di = egs.Queryable<udi_download_di>().Select(it => new udi_di()
                                {
                                    ZXXSDYCPBS = ee.ZXXSDYCPBS,
                                    CPBSBMTXMC = ee.CPBSBMTXMC,
                                    CPMCTYMC = ee.CPMCTYMC,
                                    GGXH = ee.GGXH,
                                    HCHZSB = ee.HCHZSB,
                                    CPLX = ee.CPLX,
                                    FLBM = ee.FLBM,
                                    CPMS = ee.CPMS,
                                    ZCZBHHZBAPZBH = ee.ZCZBHHZBAPZBH,
                                    YLQXZCRBARMC = ee.YLQXZCRBARMC,
                                    TYSHXYDM = ee.TYSHXYDM,
                                    SCBSSFBHSCRQ = ee.SCBSSFBHSCRQ,
                                    SCBSSFBHSXRQ = ee.SCBSSFBHSXRQ,
                                    SCBSSFBHPH = ee.SCBSSFBHPH,
                                    SCBSSFBHXLH = ee.SCBSSFBHXLH,
                                }).First(it => it.ZXXSDYCPBS == uDIModel.UID_01);
                                di_type = "最小销售单元";
                            }

                            // 没有在最小中找到记录，开始在使用单元中查询
                            if (di == null)
                            {
                                // For a usage-unit match, the projection is keyed on ee's own
                                // ZXXSDYCPBS, so di carries the data of the parent minimum sales
                                // unit.
                                ee = egs.Queryable<udi_download_di>().First(it => it.SYDYCPBS == uDIModel.UID_01);
                                if (ee != null)
                                {
                                    di = egs.Queryable<udi_download_di>().Select(it => new udi_di()
                                    {
                                        ZXXSDYCPBS = ee.ZXXSDYCPBS,
                                        CPBSBMTXMC = ee.CPBSBMTXMC,
                                        CPMCTYMC = ee.CPMCTYMC,
                                        GGXH = ee.GGXH,
                                        HCHZSB = ee.HCHZSB,
                                        CPLX = ee.CPLX,
                                        FLBM = ee.FLBM,
                                        CPMS = ee.CPMS,
                                        ZCZBHHZBAPZBH = ee.ZCZBHHZBAPZBH,
                                        YLQXZCRBARMC = ee.YLQXZCRBARMC,
                                        TYSHXYDM = ee.TYSHXYDM,
                                        SCBSSFBHSCRQ = ee.SCBSSFBHSCRQ,
                                        SCBSSFBHSXRQ = ee.SCBSSFBHSXRQ,
                                        SCBSSFBHPH = ee.SCBSSFBHPH,
                                        SCBSSFBHXLH = ee.SCBSSFBHXLH,
                                    }).First(it => it.ZXXSDYCPBS == ee.ZXXSDYCPBS);
                                    di_type = "使用单元";
                                }
                            }

                            // 没有在使用单元中找到记录，开始在单品包装中查询
                            if (di == null)
                            {
                                ee = egs.Queryable<udi_download_di>().First(it => it.BTCPBS == uDIModel.UID_01);
                                if (ee != null)
                                {
                                    di = egs.Queryable<udi_download_di>().Select(it => new udi_di()
                                    {
                                        ZXXSDYCPBS = ee.ZXXSDYCPBS,
                                        CPBSBMTXMC = ee.CPBSBMTXMC,
                                        CPMCTYMC = ee.CPMCTYMC,
                                        GGXH = ee.GGXH,
                                        HCHZSB = ee.HCHZSB,
                                        CPLX = ee.CPLX,
                                        FLBM = ee.FLBM,
                                        CPMS = ee.CPMS,
                                        ZCZBHHZBAPZBH = ee.ZCZBHHZBAPZBH,
                                        YLQXZCRBARMC = ee.YLQXZCRBARMC,
                                        TYSHXYDM = ee.TYSHXYDM,
                                        SCBSSFBHSCRQ = ee.SCBSSFBHSCRQ,
                                        SCBSSFBHSXRQ = ee.SCBSSFBHSXRQ,
                                        SCBSSFBHPH = ee.SCBSSFBHPH,
                                        SCBSSFBHXLH = ee.SCBSSFBHXLH,
                                    }).First(it => it.ZXXSDYCPBS == ee.ZXXSDYCPBS);
                                    di_type = "本体单元";
                                }
                            }

                            // 没有在本体单元中找到记录，开始在包装中查询
                            if (di == null)
                            {
                                // Joins package rows to their product on the product DI and keeps
                                // the first product whose package DI equals the scanned DI. A hit
                                // sets packFlag, so the package panel is filled below.
                                di = egs.Queryable<udi_download_di, udi_download_di_devicepackage>((a, b) => a.ZXXSDYCPBS == b.di && b.BZCPBS == uDIModel.UID_01).Select((a, b) => new udi_di()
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
                                    SCBSSFBHXLH = a.SCBSSFBHXLH,
                                }).ToList().FirstOrDefault();

                                if (di != null && packFlag == 0)
                                    packFlag = 1;
                            }

                            // validFlag 1 records that the match came from the downloaded tables.
                            // Later it selects the udi_download_di_devicepackage queries instead
                            // of the udi_di_devicepackage ones.
                            if (di != null && validFlag == 0)
                                validFlag = 1;
                        }

                        // Falls back to the udi_di tables in the same level order. di_type is
                        // assigned even when the query returns null, and the next step then
                        // overwrites it.
                        if (di == null)
                        {
                            di = egs.Queryable<udi_di>().First(it => it.ZXXSDYCPBS == uDIModel.UID_01);
                            di_type = "最小销售单元";
                        }

                        // 开始在使用单元中查询
                        if (di == null)
                        {
                            di = egs.Queryable<udi_di>().First(it => it.SYDYCPBS == uDIModel.UID_01);
                            di_type = "使用单元";
                        }

                        // 开始在单品包装中查询
                        if (di == null)
                        {
                            di = egs.Queryable<udi_di>().First(it => it.BTCPBS == uDIModel.UID_01);
                            di_type = "本体单元";
                        }

                        // 没有在本体单元中找到记录，开始在包装中查询
                        if (di == null)
                        {
                            // Same package join against the udi_di tables; First returns null when
                            // nothing matches, leaving di null for the check below.
                            di = egs.Queryable<udi_di, udi_di_devicepackage>((a, b) => a.ZXXSDYCPBS == b.di && b.BZCPBS == uDIModel.UID_01).Select((a, b) => new udi_di()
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
                                SCBSSFBHXLH = a.SCBSSFBHXLH,
                            }).First();

                            if (di != null)
                                packFlag = 1;
                        }

                        if (di == null)
                        {
                            ShowErrorTip("UDI码无数据库记录！");
                            return false;
                        }

                        // 校验生成日期
                        if ((di.SCBSSFBHSCRQ == 1 && uDIModel.UID_11 is null) || (di.SCBSSFBHSCRQ == 0 && uDIModel.UID_11 != null))
                        {
                            ShowErrorTip("生产日期规则和药监局备案不一致！");
                            piCode = "F";
                            piCode1 = "F";
                        }

                        // 校验失效日期
                        if ((di.SCBSSFBHSXRQ == 1 && uDIModel.UID_17 is null) || (di.SCBSSFBHSXRQ == 0 && uDIModel.UID_17 != null))
                        {
                            ShowErrorTip("失效日期规则和药监局备案不一致！");
                            piCode = "F";
                            piCode2 = "F";
                        }

                        // 校验批次
                        if ((di.SCBSSFBHPH == 1 && uDIModel.UID_10 is null) || (di.SCBSSFBHPH == 0 && uDIModel.UID_10 != null))
                        {
                            ShowErrorTip("生产批号规则和药监局备案不一致！");
                            piCode = "F";
                            piCode3 = "F";
                        }

                        // 校验序列号
                        if ((di.SCBSSFBHXLH == 1 && uDIModel.UID_21 is null) || (di.SCBSSFBHXLH == 0 && uDIModel.UID_21 != null))
                        {
                            ShowErrorTip("序列号规则和药监局备案不一致！");
                            piCode = "F";
                            piCode4 = "F";
                        }

                        // The fields are written again after the lookup, so the registered product
                        // name, model and category sit next to the scanned values.
                        C2.Text = codeType;
                        C3.Text = di.CPBSBMTXMC;
                        C4.Text = uDIModel.UID_01;
                        C5.Text = uDIModel.UID_11;
                        C6.Text = uDIModel.UID_17;
                        C7.Text = uDIModel.UID_10;
                        C8.Text = uDIModel.UID_21;
                        C9.Text = di.CPMCTYMC;
                        C10.Text = di.GGXH;
                        C11.Text = uDIModel.UID_10;
                        if (uDIModel.UID_11 != null)
                            C12.Text = uDIModel.UID_11.ToDateTime("yyMMdd").ToString("yyyy年MM月dd日");
                        if (uDIModel.UID_17 != null)
                            C13.Text = AnalysisUDI.ParseUdiDate(uDIModel.UID_17).ToString("yyyy年MM月dd日");
                        // HCHZSB 0 shows as consumable and any other value as equipment. CPLX 1
                        // shows as device and any other value as in-vitro diagnostic reagent.
                        C14.Text = di.HCHZSB == 0 ? "耗材" : "设备";
                        C15.Text = di.CPLX == 1 ? "器械" : "体外诊断试剂";
                        C16.Text = di.FLBM;
                        C17.Text = di.CPMS;
                        C18.Text = di.ZCZBHHZBAPZBH;
                        C20.Text = di.YLQXZCRBARMC;
                        C21.Text = di.TYSHXYDM;

                        // packFlag 1 means the scanned DI is a package DI. Its level, contained DI
                        // and quantity are shown, and the packages that contain it are listed.
                        if (packFlag == 1)
                        {
                            pnlOutbox.Visible = true;

                            if (validFlag == 1)
                            {
                                // First returns null when no package row has this DI; reading e
                                // then throws, and the catch handles it.
                                udi_download_di_devicepackage e = egs.Queryable<udi_download_di_devicepackage>().First(it => it.BZCPBS == uDIModel.UID_01);
                                C22.Text = e.CPBZJB;
                                C23.Text = "DI：" + e.BZNHXYJBZCPBS;
                                C24.Text = "数量：" + e.BZNHXYJCPBSSL.ToString();
                                // Rows whose contained DI equals the scan are the next package
                                // level up. Each such row appends "DI(1:qty) " to up_di; a row
                                // with BZCPBS 06901234567892 and quantity 10 adds
                                // "06901234567892(1:10) ".
                                List<udi_download_di_devicepackage> uu = egs.Queryable<udi_download_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == uDIModel.UID_01).ToList();
                                foreach (udi_download_di_devicepackage item in uu)
                                {
                                    up_di += item.BZCPBS + "(1:" + item.BZNHXYJCPBSSL.ToString() + ") ";
                                }
                                // down_di holds the DI of the next level down inside this package.
                                down_di = e.BZNHXYJBZCPBS;
                            }
                            else
                            {
                                udi_di_devicepackage e = egs.Queryable<udi_di_devicepackage>().First(it => it.BZCPBS == uDIModel.UID_01);
                                C22.Text = e.CPBZJB;
                                C23.Text = "DI：" + e.BZNHXYJBZCPBS;
                                C24.Text = "数量：" + e.BZNHXYJCPBSSL.ToString();
                                // up_di is first set to the first parent DI, or "" when there is
                                // none. The loop then appends every parent with its quantity after
                                // that value.
                                up_di = egs.Queryable<udi_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == uDIModel.UID_01).Select(it => it.BZCPBS).First() ?? "";
                                List<udi_di_devicepackage> uu = egs.Queryable<udi_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == uDIModel.UID_01).ToList();
                                foreach (udi_di_devicepackage item in uu)
                                {
                                    up_di += item.BZCPBS + "(1:" + item.BZNHXYJCPBSSL.ToString() + ") ";
                                }
                                down_di = e.BZNHXYJBZCPBS;
                            }
                        }
                        else
                        {
                            // Not a package scan: the panel is hidden, and up_di takes only the
                            // first package that contains this DI, or "" if there is none.
                            pnlOutbox.Visible = false;
                            if (validFlag == 1)
                            {
                                up_di = egs.Queryable<udi_download_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == uDIModel.UID_01).Select(it => it.BZCPBS).First() ?? "";
                            }
                            else
                            {
                                up_di = egs.Queryable<udi_di_devicepackage>().Where(it => it.BZNHXYJBZCPBS == uDIModel.UID_01).Select(it => it.BZCPBS).First() ?? "";
                            }
                        }

                        // callback_flag is reset first, so a code with no detail row reads as
                        // false. The row is matched on the processed code, not the raw scan.
                        callback_flag = false;
                        udi_udi_sc_detail sc = egs.Queryable<udi_udi_sc_detail>().Where(it => it.udi_udi_sc_detail_udi == scannerUtility.Code).First();
                        if (sc != null)
                        {
                            callback_flag = sc.callback_flag;
                        }
                    }
                    catch
                    {
                        ShowErrorTip("非本公司DI，请注意！");
                        return false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Empties only the text of C1 to C28. Row visibility, the barcode list and form fields
        /// such as di, mainDI and the flags keep their values.
        /// </summary>
        void ClearData()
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
        }

        /// <summary>
        /// Returns false only on a batch mismatch. A code that is already listed but is not the
        /// last entry only gets a notice and counts as accepted. Otherwise all four AI values must
        /// equal the main values. String comparison treats two nulls as equal, so an AI absent from
        /// both passes, while batch A1 against A2 fails.
        /// </summary>
        bool AddUDI(UDIModelExt uDIModel)
        {
            if (lbBarcode.Items.Contains(txtUDI.Text))
            {
                if (!lbBarcode.Items[lbBarcode.Items.Count - 1].ToString().Equals(txtUDI.Text))
                {
                    ShowInfoTip("该UDI码已存在");

                    return true;
                }
            }

            if (lbBarcode.Items.Count >= 0)
            {
                if (mainDI != uDIModel.UID_01
                    || mainDate1 != uDIModel.UID_11
                    || mainDate2 != uDIModel.UID_17
                    || mainBatch != uDIModel.UID_10)
                {
                    ShowErrorTip("请扫描同一批次的UDI码！");

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// SerialPort raises DataReceived on a worker thread. BeginInvoke queues Sp_Receiving on
        /// the form's UI thread and returns without waiting, so controls are touched only from the
        /// thread that owns them.
        /// </summary>
        private void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            BeginInvoke(new EventHandler(Sp_Receiving));
        }

        /// <summary>
        /// Releases this runtime wrapper's reference to the COM object so Office can free it. A
        /// failure is shown in a dialog rather than thrown, and GC.Collect runs in either case so
        /// remaining wrappers get finalised.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                ShowErrorDialog("释放COM对象时出错：" + ex.Message);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Writes "第{page}页 共{pages}页" centred in the current page's footer using PAGE and NUMPAGES
        /// fields, which Word fills in at layout time; page 2 of 5 reads 第2页 共5页. The application
        /// needs an active window.
        /// </summary>
        private void setFooter(ref Microsoft.Office.Interop.Word.Application app)
        {
            object missingValue = System.Reflection.Missing.Value;
            // Text goes into the footer only after SeekView has moved there; the last step moves
            // back so later typing lands in the body.
            app.ActiveWindow.ActivePane.View.SeekView = WdSeekView.wdSeekCurrentPageFooter;
            app.ActiveWindow.ActivePane.Selection.Paragraphs.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            app.ActiveWindow.Selection.TypeText("第");

            // Missing.Value fills the optional text and formatting arguments of Fields.Add with
            // their defaults.
            object fieldPage = WdFieldType.wdFieldPage;
            // 添加页码域
            app.ActiveWindow.Selection.Fields.Add(app.ActiveWindow.Selection.Range, ref fieldPage, ref missingValue, ref missingValue);

            app.ActiveWindow.Selection.TypeText("页 共");
            object fieldNumPages = WdFieldType.wdFieldNumPages;
            // 添加页脚的总页数
            app.ActiveWindow.Selection.Fields.Add(app.ActiveWindow.Selection.Range, ref fieldNumPages, ref missingValue, ref missingValue);

            // The line break ends the footer paragraph after the total page count.
            app.ActiveWindow.Selection.TypeText("页\n");

            // 回到正文
            app.ActiveWindow.View.SeekView = WdSeekView.wdSeekMainDocument;
        }

        /// <summary>
        /// Returns the code as a plain AI digit string. Along the way it sets spCode, photo_level,
        /// photo_width_height and possibly codeType for ProcessReceivedData to read.
        /// </summary>
        private string HandleUDI(string code)
        {
            // 进行截取转换
            // 1.GTIN去除FNC1 内容替换
            // 替换01
            string spCheck = code;

            code = code.Replace("\u001d01", "01");

            // 替换11
            code = code.Replace("\u001d11", "11");

            // 替换17
            code = code.Replace("\u001d17", "17");

            // 替换10
            code = code.Replace("\u001d10", "10");

            // spCode "F" records that the scan carried a separator before one of those AIs.
            if (spCheck != code)
            {
                spCode = "F";
            }

            // 2.去除小括号和空格
            code = code.Replace(" ", "");

            // With spaces removed first, the bracketed form "(01)06901234567892(17)251231" becomes
            // "010690123456789217251231".
            code = code.Replace("(", "");

            code = code.Replace(")", "");

            // 照片级别及宽高
            photo_level = "";
            photo_width_height = "";
            // A four-part prefix is level, width, height and code. For example,
            // "A,12.3,6.789,01..." gives photo_level "A", photo_width_height "12.30*6.79", and
            // keeps the last part as the code. double.Parse throws on a size that is not a number.
            if (code.Contains(",") && code.Split(',').Length == 4)     // 针对磁疗贴有前置信息
            {
                photo_level = code.Split(',')[0];
                photo_width_height = Math.Round(double.Parse(code.Split(',')[1]), 2).ToString("0.00") + "*" + Math.Round(double.Parse(code.Split(',')[2]), 2).ToString("0.00");
                code = code.Split(',')[3];
            }
            // A five-part prefix adds the code type in front. It is tested after the four-part
            // case, whose result has no comma left, so at most one of the two applies.
            if (code.Contains(",") && code.Split(',').Length == 5)     // 带码制的前置信息
            {
                codeType = code.Split(',')[0];
                photo_level = code.Split(',')[1];
                photo_width_height = Math.Round(double.Parse(code.Split(',')[2]), 2).ToString("0.00") + "*" + Math.Round(double.Parse(code.Split(',')[3]), 2).ToString("0.00");
                code = code.Split(',')[4];
            }
            // "type:code" sets codeType and keeps all after the first colon. A colon that opens
            // "://" (the link in AI 91) is part of the code, not a type.
            if (AnalysisUDI.HasScanPrefix(code))     // 处理手机显示码
            {
                codeType = code.Split(':')[0];
                code = code.Split(new[] { ':' }, 2)[1];
            }

            return code;
        }
    }
}
