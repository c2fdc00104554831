/*
 * Checks one fixed-value row of a check list against the fields already parsed into a UDI model,
 * and writes a numbered "(正常)" or "(异常)" result into a label. Rows whose secondLevel is "2" are
 * treated as bracketed barcode segments and matched by application-identifier code against UID_01,
 * UID_11, UID_17, UID_10 or UID_21. Rows whose secondLevel is "3" are treated as "label:value"
 * text, with dates compared by calendar day and other values compared exactly. Any other
 * secondLevel, or an unlisted analysis code in the "2" branch, leaves the label text unchanged.
 */
using HZH_Controls;
using HZH_Controls.Controls;
using ICSharpCode.SharpZipLib.Zip;
using Sunny.UI;
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO.Ports;
using System.IO.Compression;
using System.Windows.Forms;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using System.Security.Cryptography;
using AutoUpdaterDotNET;
using static CYVEZO.Forms.UDI_CHECK_1;

namespace CYVEZO.Forms
{
    public partial class UDI_CHECK_spr : UIPage
    {
        /// <summary>
        /// The i argument is only used as the number prefix of the label text, so the caller must
        /// supply the row's display index.
        /// </summary>
        public void 固定值校验赋值(int i, UDI_CHECK_1.UDIModelExt uDIModel, DataRow dr, Sunny.UI.UILabel rCtrl)
        {
            // A DBNull cell turns into an empty string here, so a missing value takes part in the
            // comparisons below as "".
            string elementItemid = dr["secondLevel"].ToString();
            string analysis = dr["analysis"].ToString();
            string value = dr["value"].ToString();
            if (elementItemid == "2")
            {
                // Both ASCII and full-width parentheses are removed, and then the two identifier
                // digits are dropped. For example, "(01)06912345678901" becomes "0106912345678901"
                // and then "06912345678901". A value of two characters or fewer is kept whole.
                string barcodevalue = value.Replace("(", "").Replace(")", "").Replace("（", "").Replace("）", "");
                if (barcodevalue.Length > 2)
                    barcodevalue = barcodevalue.Substring(2);
                if (analysis == "01")//产品标识
                {
                    // An empty model field with a non-empty barcode value is reported as abnormal
                    // under a fixed caption instead of the row value. When both are empty, the
                    // else branch finds them equal and reports normal.
                    if (uDIModel.UID_01 == "" && barcodevalue != "")
                        rCtrl.Text = i.ToString() + ".(01)产品标识(异常)";
                    else
                    {
                        if (barcodevalue == uDIModel.UID_01)
                            rCtrl.Text = i.ToString() + "." + value + "(正常)";
                        else
                            rCtrl.Text = i.ToString() + "." + value + "(异常)";
                    }
                }
                // This uses the same pattern as the "01" block, but for the production date held
                // in UID_11, compared as raw text rather than as a parsed date.
                if (analysis == "11")//生产日期
                {
                    if (uDIModel.UID_11 == "" && barcodevalue != "")
                        rCtrl.Text = i.ToString() + ".(11)生产日期(异常)";
                    else
                    {
                        if (barcodevalue == uDIModel.UID_11)
                            rCtrl.Text = i.ToString() + "." + value + "(正常)";
                        else
                            rCtrl.Text = i.ToString() + "." + value + "(异常)";
                    }
                }
                // This is the expiry date block, checked against UID_17.
                if (analysis == "17")//失效日期
                {
                    if (uDIModel.UID_17 == "" && barcodevalue != "")
                        rCtrl.Text = i.ToString() + ".(17)失效日期(异常)";
                    else
                    {
                        if (barcodevalue == uDIModel.UID_17)
                            rCtrl.Text = i.ToString() + "." + value + "(正常)";
                        else
                            rCtrl.Text = i.ToString() + "." + value + "(异常)";
                    }
                }
                // This is the batch block, checked against UID_10.
                if (analysis == "10")//批号
                {
                    if (uDIModel.UID_10 == "" && barcodevalue != "")
                        rCtrl.Text = i.ToString() + ".(10)批号(异常)";
                    else
                    {
                        if (barcodevalue == uDIModel.UID_10)
                            rCtrl.Text = i.ToString() + "." + value + "(正常)";
                        else
                            rCtrl.Text = i.ToString() + "." + value + "(异常)";
                    }
                }
                // This is the serial number block, checked against UID_21.
                if (analysis == "21")//序列号
                {
                    if (uDIModel.UID_21 == "" && barcodevalue != "")
                        rCtrl.Text = i.ToString() + ".(21)序列号(异常)";
                    else
                    {
                        if (barcodevalue == uDIModel.UID_21)
                            rCtrl.Text = i.ToString() + "." + value + "(正常)";
                        else
                            rCtrl.Text = i.ToString() + "." + value + "(异常)";
                    }
                }

            }

            if (elementItemid == "3")
            {
                // Only the ASCII colon splits the text. A full-width colon gives one part, so the
                // row falls through to the whole-value check at the end. With extra colons only
                // the second part is used, for example "批号:A1:B" is compared as "A1".
                string[] strings = value.Split(':');
                string one = strings[0];
                if (strings.Length > 1)
                {
                    if (one == "生产日期")
                    {
                        // Both sides go through the same flexible parser, so different date
                        // formats can still match. A failed parse on either side is reported as
                        // abnormal.
                        DateTime? qzrq = CYVEZO.Utilities.DateParser.ParseFlexibleDate(strings[1]);
                        DateTime? qzrq2 = CYVEZO.Utilities.DateParser.ParseFlexibleDate(uDIModel.UID_11);
                        if (qzrq.HasValue && qzrq2.HasValue)
                        {
                            // Only the date part is compared, so any time-of-day difference is
                            // ignored.
                            if (qzrq.Value.Date == qzrq2.Value.Date)
                                rCtrl.Text = i.ToString() + "." + value + "(正常)";
                            else
                                rCtrl.Text = i.ToString() + "." + value + "(异常)";
                        }
                        else
                        {
                            rCtrl.Text = i.ToString() + "." + value + "(异常)";
                        }
                    }
                    else if (one == "失效期" || one == "有效期" || one == "有效期至")
                    {
                        DateTime? qzrq = CYVEZO.Utilities.DateParser.ParseFlexibleDate(strings[1]);
                        DateTime? qzrq2 = CYVEZO.Utilities.DateParser.ParseFlexibleDate(uDIModel.UID_17);
                        if (qzrq.HasValue && qzrq2.HasValue)
                        {
                            if (qzrq.Value.Date == qzrq2.Value.Date)
                                rCtrl.Text = i.ToString() + "." + value + "(正常)";
                            else
                                rCtrl.Text = i.ToString() + "." + value + "(异常)";
                        }
                        else
                        {
                            rCtrl.Text = i.ToString() + "." + value + "(异常)";
                        }
                    }
                    else if (one == "批号")
                    {
                        // This is an exact, case-sensitive comparison with no trimming, so a stray
                        // space makes the row abnormal.
                        if (strings[1] == uDIModel.UID_10)
                            rCtrl.Text = i.ToString() + "." + value + "(正常)";
                        else
                            rCtrl.Text = i.ToString() + "." + value + "(异常)";
                    }
                    else if (one == "序列号")
                    {
                        if (strings[1] == uDIModel.UID_21)
                            rCtrl.Text = i.ToString() + "." + value + "(正常)";
                        else
                            rCtrl.Text = i.ToString() + "." + value + "(异常)";
                    }
                    else
                    {
                        //判定拆分后的表头和完整值是否一致，不一致则异常
                        if (value == analysis)
                            rCtrl.Text = i.ToString() + "." + value + "(正常)";
                        else
                            rCtrl.Text = i.ToString() + "." + value + "(异常)";
                    }
                }
                else
                {
                    // Text without a colon passes only when it is identical to the analysis
                    // column.
                    if (value == analysis)
                        rCtrl.Text = i.ToString() + "." + value + "(正常)";
                    else
                        rCtrl.Text = i.ToString() + "." + value + "(异常)";
                }
            }
        }
    }
}
