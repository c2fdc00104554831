/*
 * Saves a medical-device DI record from this form and manages the inputs that feed that save. The
 * save handler opens its own MySQL client and runs every write inside one transaction. It upserts
 * the main udi_Di entity, then saves up to three package rows, three storage rows and three
 * clinical-size rows, a status row and log rows, and commits only at the end; a failure rolls the
 * work back. The other handlers enable or clear dependent inputs when a combo box changes. They
 * open UDI_GenForm to get generated identifiers through its TranslateValueEvent, and hand
 * identifiers back through GenDIUtility.RecoverDI when they are cleared. They share the udi_Di
 * entity, the single udi_GenForm reference and the isFirstPostBack flag.
 */
using Entitys;
using Renci.SshNet.Common;
using SqlSugar;
using Sunny.UI;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVEZO.Utilities;
using System.Configuration;
using DevExpress.XtraReports.UI;
using Microsoft.CSharp.RuntimeBinder;
using System.Windows;
using System.Runtime.CompilerServices;
using System.Web;

namespace CYVEZO.Forms
{
    public partial class DI_SingleCreateOrigin : UIForm
    {
        /// <summary>
        /// Save button handler: the result reaches the user only through the tip and dialog
        /// messages, and only a successful commit refreshes the caller and closes the form.
        /// </summary>
        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {
            // IsAutoCloseConnection is false so one connection stays open from BeginTran through
            // CommitTran or RollbackTran; without it the commands below would not share the
            // transaction. The client is disposed in the finally block, which also runs on every
            // early return inside the try.
            SqlSugarClient sqlSugarClient =
                new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings[$"udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = false
                });

            try
            {
                // Turns the checked boxes into a 1-based, comma-separated list, e.g. selected
                // indexes 0 and 2 give "1,3". With nothing checked, BSZT keeps whatever value it
                // already had.
                if (uiCheckBoxGroup_BSZT.SelectedIndexes.Count > 0)
                {
                    udi_Di.BSZT = string.Empty;
                    for (int i = 0; i < uiCheckBoxGroup_BSZT.SelectedIndexes.Count; i++)
                    {
                        udi_Di.BSZT += (uiCheckBoxGroup_BSZT.SelectedIndexes[i] + 1).ToString() + ",";
                    }
                    // Drops the trailing comma ("1,3," becomes "1,3"); at least one entry was
                    // appended, so the string is never empty here.
                    udi_Di.BSZT = udi_Di.BSZT.Substring(0, udi_Di.BSZT.Length - 1);
                }

                // A ValidationException thrown here is caught by the outer handler, which shows
                // its message with the "保存失败-" prefix.
                udi_Di.Validate();

                sqlSugarClient.Ado.BeginTran();
                // Storageable inserts or updates the entity by key; a count of zero affected rows
                // takes the else branch, which rolls back and reports failure.
                if (sqlSugarClient.Storageable<Entitys.udi_di>(udi_Di).ExecuteCommand() > 0)
                {
                    // Each package row is taken only when all four of its inputs are non-empty, so
                    // a partly filled row is left out without any message. Every row is tied to
                    // the main record through ZXXSDYCPBS.
                    List<Entitys.udi_di_devicepackage> udi_Di_DevicePackageList = new List<Entitys.udi_di_devicepackage>();
                    if (PKG11.Text != "" && PKG12.Text != "" && PKG13.Text != "" && PKG14.Text != "")
                    {
                        udi_Di_DevicePackageList.Add(new Entitys.udi_di_devicepackage()
                        {
                            di = udi_Di.ZXXSDYCPBS,
                            BZCPBS = PKG11.Text.ToString(),
                            CPBZJB = PKG12.Text.ToString(),
                            BZNHXYJCPBSSL = PKG13.Text.ToString().ToInt(0),
                            BZNHXYJBZCPBS = PKG14.Text.ToString()
                        });
                    }
                    if (PKG21.Text != "" && PKG22.Text != "" && PKG23.Text != "" && PKG24.Text != "")
                    {
                        udi_Di_DevicePackageList.Add(new Entitys.udi_di_devicepackage()
                        {
                            di = udi_Di.ZXXSDYCPBS,
                            BZCPBS = PKG21.Text.ToString(),
                            CPBZJB = PKG22.Text.ToString(),
                            BZNHXYJCPBSSL = PKG23.Text.ToString().ToInt(0),
                            BZNHXYJBZCPBS = PKG24.Text.ToString()

                        });
                    }
                    if (PKG31.Text != "" && PKG32.Text != "" && PKG33.Text != "" && PKG34.Text != "")
                    {
                        udi_Di_DevicePackageList.Add(new Entitys.udi_di_devicepackage()
                        {
                            di = udi_Di.ZXXSDYCPBS,
                            BZCPBS = PKG31.Text.ToString(),
                            CPBZJB = PKG32.Text.ToString(),
                            BZNHXYJCPBSSL = PKG33.Text.ToString().ToInt(0),
                            BZNHXYJBZCPBS = PKG34.Text.ToString()
                        });
                    }

                    // Package rows get their own try so that a bad identifier rolls back the whole
                    // transaction, including the main record upserted above, and ends the save
                    // with a package-specific message.
                    if (udi_Di_DevicePackageList.Count > 0)
                    {



                        try
                        {
                            foreach (udi_di_devicepackage one1 in udi_Di_DevicePackageList)
                            {
                                one1.Validate();

                                // BZCPBS is split by position: character 0 gives BZZSF, characters
                                // 1–9 give CSDM, characters 10–12 give XMDM, and character 13 is
                                // the check digit compared below. An identifier shorter than 14
                                // characters makes Substring throw, which the general catch below
                                // reports.
                                Entitys.udi_di_gen udi_di_gen = new Entitys.udi_di_gen()
                                {
                                    BZZSF = one1.BZCPBS.Substring(0, 1).ToInt(0),
                                    CSDM = one1.BZCPBS.Substring(1, 9),
                                    XMDM = one1.BZCPBS.Substring(10, 3)
                                };

                                udi_di_gen.Validate();

                                // When VerifyDIXMDM returns false, the message shown reports an
                                // existing DI with the same prefix, manufacturer code and item
                                // code, and nothing is saved.
                                if (GenDIUtility.VerifyDIXMDM(udi_di_gen.BZZSF, udi_di_gen.CSDM, udi_di_gen.XMDM))
                                {
                                    // GenDI recomputes the check digit from the three parts into
                                    // jym. It must match the digit at position 13, or the row is
                                    // rejected.
                                    GenDIUtility.GenDI(udi_di_gen.BZZSF, udi_di_gen.CSDM, udi_di_gen.XMDM, out int jym);
                                    if (one1.BZCPBS.Substring(13, 1).ToInt(0) != jym)
                                    {
                                        ShowErrorDialog("包装产品标识" + one1.BZCPBS + "校验位不正确！", false);
                                        sqlSugarClient.Ado.RollbackTran();
                                        return;
                                    }

                                    // A true result from CheckDI is reported as an already
                                    // generated DI and rejects the save.
                                    if (GenDIUtility.CheckDI(one1.BZCPBS))
                                    {
                                        ShowErrorDialog("包装产品标识" + one1.BZCPBS + "生成DI已存在！", false);
                                        sqlSugarClient.Ado.RollbackTran();
                                        return;
                                    }

                                }
                                else
                                {
                                    ShowErrorDialog("包装产品标识" + one1.BZCPBS + "已存在相同包装标识符+厂商代码+项目代码的DI！", false);
                                    sqlSugarClient.Ado.RollbackTran();
                                    return;
                                }


                                // Runs only after all three checks pass; the parts row and a
                                // per-package log row are written inside the same transaction as
                                // the main record.
                                sqlSugarClient.Storageable(udi_di_gen).ExecuteCommand();
                                string nr1 = "(官方版)DI" + one1.BZCPBS;
                                string id1 = "";
                                //磁盘序列号
                                id1 = AttributeModule.getDiskId();
                                sqlSugarClient.Insertable<Entitys.udi_log>(
                                new Entitys.udi_log()
                                {
                                    op_user_id = ConfigurationManager.AppSettings[$"UserName"].ToString(),
                                    op_time = DateTime.Now,
                                    page_name = "DI生成填报",
                                    disk_id = id1,
                                    detail = nr1
                                }).ExecuteCommand();
                            }
                        }
                        catch (ValidationException valex)
                        {
                            // Both catches roll back and return, so none of the later storage,
                            // clinical or status writes run.
                            ShowErrorTip("包装产品标识保存失败-" + valex.Message, 1000, true);
                            sqlSugarClient.Ado.RollbackTran();
                            return;
                        }
                        catch (Exception e1)
                        {
                            ShowErrorTip("包装产品标识保存失败" + e1.Message, 1000, true);
                            sqlSugarClient.Ado.RollbackTran();
                            return;
                        }


                    }
                    sqlSugarClient.Storageable<Entitys.udi_di_devicepackage>(udi_Di_DevicePackageList).ExecuteCommand();

                    // Storage rows follow the same all-fields-filled rule, with four inputs each;
                    // ZDZ and ZGZ are parsed with ToInt(0).
                    List<Entitys.udi_di_devicestorage> udi_Di_DeviceStorageList = new List<Entitys.udi_di_devicestorage>();

                    if (STR11.Text != "" && STR12.Text != "" && STR13.Text != "" && STR14.Text != "")
                    {
                        udi_Di_DeviceStorageList.Add(new udi_di_devicestorage()
                        {
                            di = udi_Di.ZXXSDYCPBS,
                            CCHCZTJ = STR11.Text.ToString(),
                            ZDZ = STR12.Text.ToString().ToInt(0),
                            ZGZ = STR13.Text.ToString().ToInt(0),
                            JLDW = STR14.Text.ToString()
                        });
                    }
                    if (STR21.Text != "" && STR22.Text != "" && STR23.Text != "" && STR24.Text != "")
                    {
                        udi_Di_DeviceStorageList.Add(new udi_di_devicestorage()
                        {
                            di = udi_Di.ZXXSDYCPBS,
                            CCHCZTJ = STR21.Text.ToString(),
                            ZDZ = STR22.Text.ToString().ToInt(0),
                            ZGZ = STR23.Text.ToString().ToInt(0),
                            JLDW = STR24.Text.ToString()
                        });
                    }
                    if (STR31.Text != "" && STR32.Text != "" && STR33.Text != "" && STR34.Text != "")
                    {
                        udi_Di_DeviceStorageList.Add(new udi_di_devicestorage()
                        {
                            di = udi_Di.ZXXSDYCPBS,
                            CCHCZTJ = STR31.Text.ToString(),
                            ZDZ = STR32.Text.ToString().ToInt(0),
                            ZGZ = STR33.Text.ToString().ToInt(0),
                            JLDW = STR34.Text.ToString()
                        });
                    }
                    // Storage rows are upserted only when at least one row was filled in.
                    if (udi_Di_DeviceStorageList.Count > 0)
                    {
                        sqlSugarClient.Storageable<udi_di_devicestorage>(udi_Di_DeviceStorageList).ExecuteCommand();
                    }
                    // Clinical-size rows need three non-empty inputs each; CCZ is parsed with
                    // ToInt(0).
                    List<Entitys.udi_di_deviceclinical> deviceclinicalList = new List<udi_di_deviceclinical>();

                    if (DCL11.Text != "" && DCL12.Text != "" && DCL13.Text != "")
                    {
                        deviceclinicalList.Add(new udi_di_deviceclinical()
                        {
                            di = udi_Di.ZXXSDYCPBS,
                            LCSYCCLX = DCL11.Text.ToString(),
                            CCZ = DCL12.Text.ToString().ToInt(0),
                            CCDW = DCL13.Text.ToString()
                        });
                    }
                    if (DCL21.Text != "" && DCL22.Text != "" && DCL23.Text != "")
                    {
                        deviceclinicalList.Add(new udi_di_deviceclinical()
                        {
                            di = udi_Di.ZXXSDYCPBS,
                            LCSYCCLX = DCL21.Text.ToString(),
                            CCZ = DCL22.Text.ToString().ToInt(0),
                            CCDW = DCL23.Text.ToString()
                        });
                    }
                    if (DCL31.Text != "" && DCL32.Text != "" && DCL33.Text != "")
                    {
                        deviceclinicalList.Add(new udi_di_deviceclinical()
                        {
                            di = udi_Di.ZXXSDYCPBS,
                            LCSYCCLX = DCL31.Text.ToString(),
                            CCZ = DCL32.Text.ToString().ToInt(0),
                            CCDW = DCL33.Text.ToString()
                        });
                    }
                    if (deviceclinicalList.Count > 0)
                    {
                        sqlSugarClient.Storageable<udi_di_deviceclinical>(deviceclinicalList).ExecuteCommand();
                    }


                    // Looks up the status row keyed by the record's ZXXSDYCPBS. An existing row is
                    // reset to status 0; when none is found, a new row with status 0 is created.
                    Entitys.udi_di_status udi_di_status = sqlSugarClient.Queryable<udi_di_status>().Where(it => it.code == udi_Di.ZXXSDYCPBS).First();
                    if (udi_di_status != null)
                    {
                        udi_di_status.status = 0;
                        sqlSugarClient.Storageable<Entitys.udi_di_status>(udi_di_status).ExecuteCommand();
                    }
                    else
                    {
                        sqlSugarClient.Storageable<Entitys.udi_di_status>(new Entitys.udi_di_status()
                        {
                            code = udi_Di.ZXXSDYCPBS,
                            status = 0
                        }).ExecuteCommand();
                    }
                    // A record whose id is 0 is logged through ActionLog as newly created ("新建").
                    if (udi_Di.id==0)
                    {
                        ActionLog.CreateActionLog(udi_Di.ZXXSDYCPBS, "新建");
                    }
                    // Records the identifier parts currently shown in the prefix,
                    // manufacturer-code and item-code text boxes through GenDIUtility.InsertGenDI.
                    GenDIUtility.InsertGenDI(uiTextBox_bzbsf.Text.ToString().ToInt(0), uiTextBox_csdm.Text.ToString(), uiTextBox_xmdm.Text.ToString());
                    ShowSuccessTip("保存成功", 1000, true);
                    //日志
                    string nr = "(官方版)DI" + udi_Di.ZXXSDYCPBS;
                    string id = "";
                    //磁盘序列号
                    id = AttributeModule.getDiskId();
                    sqlSugarClient.Insertable<Entitys.udi_log>(
                    new Entitys.udi_log()
                    {
                        op_user_id = ConfigurationManager.AppSettings[$"UserName"].ToString(),
                        op_time = DateTime.Now,
                        page_name = "DI生成填报",
                        disk_id = id,
                        detail = nr
                    }).ExecuteCommand();
                    // The commit comes after every write. Refresh is invoked and the form closes
                    // only once the commit returns.
                    sqlSugarClient.Ado.CommitTran();
                    Refresh.Invoke();
                    this.Close();
                }
                else
                {
                    // Reached when the main upsert affected no rows; nothing else has been written
                    // at this point.
                    sqlSugarClient.Ado.RollbackTran();
                    ShowErrorTip("保存失败", 1000, true);
                }
            }
            catch (ValidationException vex)
            {
                // Any exception from validation or a write rolls back everything written since
                // BeginTran, whichever step failed.
                sqlSugarClient.Ado.RollbackTran();
                ShowErrorTip("保存失败-" + vex.Message, 1000, true);
            }
            catch (Exception ex)
            {
                sqlSugarClient.Ado.RollbackTran();
                ShowErrorTip("保存失败" + ex.Message, 1000, true);
            }
            finally
            {
                sqlSugarClient.Dispose();
            }
        }

        /// <summary>
        /// Shows the "分类编码" cell of the chosen grid row as the combo text. The text is cleared
        /// first, so a value that is not a DataGridViewRow leaves the box empty.
        /// </summary>
        private void uiComboDataGridView_FLBM_ValueChanged(object sender, object value)
        {
            uiComboDataGridView_FLBM.Text = "";
            if (value != null && value is DataGridViewRow row)
            {
                uiComboDataGridView_FLBM.Text = row.Cells["分类编码"].Value.ToString();
            }
        }

        /// <summary>
        /// "是" (yes) enables and highlights the combo that says whether the body mark matches the
        /// smallest sales unit. Any other choice disables it and clears BTCPBSYZXXSDYCPBSSFYZ on
        /// the entity.
        /// </summary>
        private void uiComboBox_SFYBTZJBS_SelectedIndexChanged(object sender, EventArgs e)
        {
            combobox_Item combobox_Item = ((combobox_Item)uiComboBox_SFYBTZJBS.SelectedItem);
            if (combobox_Item != null)
            {
                if (combobox_Item.displaymember == "是")
                {
                    uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Enabled = true;
                    uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.StyleCustomMode = true;
                    uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.FillColor = Color.MistyRose;
                }
                else
                {
                    uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.Enabled = false;
                    udi_Di.BTCPBSYZXXSDYCPBSSFYZ = null;

                }

            }
        }
        //主标识与最小销售单元是否相符
        private void uiComboBox_BTCPBSYZXXSDYCPBSSFYZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While isFirstPostBack is set, selection changes do nothing, so filling the combo
            // during loading neither opens the generator nor recovers an identifier.
            if (isFirstPostBack)
            {

            }
            else
            {
                // Body-mark handling needs the smallest-sales-unit identifier, so without it only
                // an error tip is shown.
                if (StringEx.IsNullOrEmpty(udi_Di.ZXXSDYCPBS))
                {
                    ShowErrorTip("请先维护最小销售单元产品标识！", 1000, true);

                }
                else
                {
                    try
                    {
                        combobox_Item combobox_Item = ((combobox_Item)uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.SelectedItem);

                        if (combobox_Item != null)
                        {

                            // "否" (no) means a separate body mark is needed. It is generated in
                            // UDI_GenForm, and the value arrives through TranslateValueEvent into
                            // udi_Di.BTCPBS.
                            if (combobox_Item.displaymember == "否")
                            {
                                uiTextBox_BTCPBS.Enabled = false;


                                // A new generator window, with its handler, is created only when
                                // none is open. An open window keeps whatever handler it was
                                // created with.
                                if (udi_GenForm == null || udi_GenForm.IsDisposed)
                                {
                                    udi_GenForm = new UDI_GenForm();

                                    udi_GenForm.TranslateValueEvent += delegate (string text)
                                    {
                                        udi_Di.BTCPBS = text.ToString();
                                    };
                                    udi_GenForm.Show();
                                }
                            }
                            else
                            {
                                // Any other choice hands an existing BTCPBS back through RecoverDI
                                // and then clears it. The item code is read from position csdm
                                // length + 1 for 14 − length − 2 characters; with a 9-character
                                // manufacturer code that is position 10 for 3 characters, matching
                                // the split used when saving.
                                uiTextBox_BTCPBS.Enabled = false;
                                if (!StringEx.IsNullOrEmpty(udi_Di.BTCPBS))
                                {
                                    GenDIUtility.RecoverDI(udi_Di.BTCPBS.Substring(0, 1).ToInt(0), uiTextBox_csdm.Text.ToString(), udi_Di.BTCPBS.Substring(uiTextBox_csdm.Text.ToString().Length + 1, 14 - uiTextBox_csdm.Text.ToString().Length - 2));
                                }
                                udi_Di.BTCPBS = null;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        ShowErrorTip("保存失败" + ex.Message, 1000, true);
                    }
                }

            }



        }
        /// <summary>
        /// "否" enables and highlights the registration identifier box. Any other choice disables it
        /// and clears ZCBACPBS on the entity.
        /// </summary>
        private void uiComboBox_SFYZCBAYZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            combobox_Item combobox_Item = ((combobox_Item)uiComboBox_SFYZCBAYZ.SelectedItem);
            if (combobox_Item != null)
            {
                if (combobox_Item.displaymember == "否")
                {
                    uiTextBox_ZCBACPBS.Enabled = true;
                    uiTextBox_ZCBACPBS.StyleCustomMode = true;
                    uiTextBox_ZCBACPBS.FillColor = Color.MistyRose;

                }
                else
                {
                    uiTextBox_ZCBACPBS.Enabled = false;
                    udi_Di.ZCBACPBS = null;

                }

            }
        }
        /// <summary>
        /// "是" enables and highlights the sterilization-method box. Any other choice disables it
        /// and clears MJFS on the entity.
        /// </summary>
        private void uiComboBox_SYQSFXYJXMJ_SelectedIndexChanged(object sender, EventArgs e)
        {
            combobox_Item combobox_Item = ((combobox_Item)uiComboBox_SYQSFXYJXMJ.SelectedItem);
            if (combobox_Item != null)
            {
                if (combobox_Item.displaymember == "是")
                {
                    uiTextBox_MJFS.Enabled = true;
                    uiTextBox_MJFS.StyleCustomMode = true;
                    uiTextBox_MJFS.FillColor = Color.MistyRose;

                }
                else
                {
                    uiTextBox_MJFS.Enabled = false;
                    udi_Di.MJFS = null;

                }

            }
        }
        /// <summary>
        /// Acts only on Enter. It stores the typed count on the entity and then decides whether a
        /// use-unit identifier (SYDYCPBS) is needed.
        /// </summary>
        private void uiTextBox_ZXXSDYZSYDYDSL_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                try
                {
                    if (isFirstPostBack)
                    {
                        return;
                    }
                    if (StringEx.IsNullOrEmpty(udi_Di.ZXXSDYCPBS))
                    {
                        ShowErrorTip("请先维护最小销售单元产品标识！", 1000, true);
                        return;
                    }

                    // Text that does not parse goes through ToInt(0) and falls into the branch
                    // below, as does any value of 0 or less.
                    int zxxsdyzsydydsl = uiTextBox_ZXXSDYZSYDYDSL.Text.ToString().ToInt(0);
                    udi_Di.ZXXSDYZSYDYDSL = zxxsdyzsydydsl;
                    if (zxxsdyzsydydsl <= 0)
                    {

                        // A count of 0 or less is stored as 1. Any existing use-unit identifier is
                        // handed back through RecoverDI and cleared, with the same offsets as the
                        // body-mark case.
                        udi_Di.ZXXSDYZSYDYDSL = 1;
                        if (!StringEx.IsNullOrEmpty(udi_Di.SYDYCPBS))
                        {
                            GenDIUtility.RecoverDI(udi_Di.SYDYCPBS.Substring(0, 1).ToInt(0), uiTextBox_csdm.Text.ToString(), udi_Di.SYDYCPBS.Substring(uiTextBox_csdm.Text.ToString().Length + 1, 14 - uiTextBox_csdm.Text.ToString().Length - 2));
                        }
                        udi_Di.SYDYCPBS = string.Empty;
                    }
                    else if (zxxsdyzsydydsl == 1)
                    {
                        // A count of exactly 1 needs no separate use-unit identifier, so the box
                        // is disabled and any existing value is recovered and cleared.
                        uiTextBox_SYDYCPBS.Enabled = false;
                        if (!StringEx.IsNullOrEmpty(udi_Di.SYDYCPBS))
                        {
                            GenDIUtility.RecoverDI(udi_Di.SYDYCPBS.Substring(0, 1).ToInt(0), uiTextBox_csdm.Text.ToString(), udi_Di.SYDYCPBS.Substring(uiTextBox_csdm.Text.ToString().Length + 1, 14 - uiTextBox_csdm.Text.ToString().Length - 2));
                        }
                        udi_Di.SYDYCPBS = string.Empty;

                    }
                    else if (zxxsdyzsydydsl > 1)
                    {
                        // A count above 1 needs a generated use-unit identifier. The old one is
                        // recovered first, so re-entering a count does not leave it allocated.
                        uiTextBox_SYDYCPBS.Enabled = true;
                        if (!StringEx.IsNullOrEmpty(udi_Di.SYDYCPBS))
                        {
                            GenDIUtility.RecoverDI(udi_Di.SYDYCPBS.Substring(0, 1).ToInt(0), uiTextBox_csdm.Text.ToString(), udi_Di.SYDYCPBS.Substring(uiTextBox_csdm.Text.ToString().Length + 1, 14 - uiTextBox_csdm.Text.ToString().Length - 2));
                        }

                        // Any open generator is closed before a new one is always opened. The new
                        // one's handler writes the generated value into SYDYCPBS instead of
                        // BTCPBS.
                        if (udi_GenForm != null && !udi_GenForm.IsDisposed)
                        {
                            udi_GenForm.Close();
                        }
                        {
                            udi_GenForm = new UDI_GenForm();

                            udi_GenForm.TranslateValueEvent += delegate (string text)
                            {
                                udi_Di.SYDYCPBS = text.ToString();
                            };
                            udi_GenForm.Show();

                        }

                        // The box stays disabled because its value comes only from the generator
                        // window.
                        uiTextBox_SYDYCPBS.Enabled = false;

                    }
                    if ((zxxsdyzsydydsl <= 0 || zxxsdyzsydydsl == 1) && !StringEx.IsNullOrEmpty(udi_Di.SYDYCPBS))
                    {
                        GenDIUtility.RecoverDI(udi_Di.SYDYCPBS.Substring(0, 1).ToInt(0), uiTextBox_csdm.Text.ToString(), udi_Di.SYDYCPBS.Substring(uiTextBox_csdm.Text.ToString().Length + 1, 14 - uiTextBox_csdm.Text.ToString().Length - 2));

                    }
                    // Marks the Enter key as handled; this is skipped on the early returns and
                    // when an exception is caught.
                    e.Handled = true;

                }
                catch (Exception ex)
                {
                    ShowErrorTip("保存失败" + ex.Message, 1000, true);
                }

            }
        }
        private void uiTextBox_ZXXSDYZSYDYDSL_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Clears the first package row. The save skips rows with any empty input, so a cleared row
        /// is not saved next time.
        /// </summary>
        private void btnPKG1_Click(object sender, EventArgs e)
        {
            PKG11.Text = "";
            PKG12.Text = "";
            PKG13.Text = "";
            PKG14.Text = "";

        }

        /// <summary>
        /// Clears the second package row, which drops it from the next save in the same way.
        /// </summary>
        private void btnPKG2_Click(object sender, EventArgs e)
        {
            PKG21.Text = "";
            PKG22.Text = "";
            PKG23.Text = "";
            PKG24.Text = "";
        }

        /// <summary>
        /// Clears the third package row.
        /// </summary>
        private void btnPKG3_Click(object sender, EventArgs e)
        {
            PKG31.Text = "";
            PKG32.Text = "";
            PKG33.Text = "";
            PKG34.Text = "";

        }

        /// <summary>
        /// Clears the first storage row. The storage rows follow the same rule, so a cleared row is
        /// not saved.
        /// </summary>
        private void btnSTR1_Click(object sender, EventArgs e)
        {
            STR11.Text = "";
            STR12.Text = "";
            STR13.Text = "";
            STR14.Text = "";
        }

        /// <summary>
        /// Clears the second storage row.
        /// </summary>
        private void btnSTR2_Click(object sender, EventArgs e)
        {
            STR21.Text = "";
            STR22.Text = "";
            STR23.Text = "";
            STR24.Text = "";
        }

        /// <summary>
        /// Clears the third storage row.
        /// </summary>
        private void btnSTR3_Click(object sender, EventArgs e)
        {
            STR31.Text = "";
            STR32.Text = "";
            STR33.Text = "";
            STR34.Text = "";

        }

        /// <summary>
        /// Clears the first clinical-size row. Its three inputs must all be filled for the row to
        /// be saved.
        /// </summary>
        private void btnDCL1_Click(object sender, EventArgs e)
        {
            DCL11.Text = "";
            DCL12.Text = "";
            DCL13.Text = "";
        }

        /// <summary>
        /// Clears the second clinical-size row.
        /// </summary>
        private void btnDCL2_Click(object sender, EventArgs e)
        {
            DCL21.Text = "";
            DCL22.Text = "";
            DCL23.Text = "";
        }

        /// <summary>
        /// Clears the third clinical-size row.
        /// </summary>
        private void btnDCL3_Click(object sender, EventArgs e)
        {
            DCL31.Text = "";
            DCL32.Text = "";
            DCL33.Text = "";
        }

    }
}
