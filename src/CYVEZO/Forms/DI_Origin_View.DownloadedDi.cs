/*
 * Shows one downloaded DI record, held in udi_Download_Di, as a view-only detail form.
 * ShowDownloadedDi gives the combo boxes fixed option lists, ticks the BSZT check boxes from a
 * comma-separated text field and binds each editor to a field of the record. It then disables the
 * layout panels and fills fixed text boxes with up to three rows each of package, storage and
 * clinical data. Those rows are queried through db by the record's ZXXSDYCPBS. The option lists
 * must be assigned before the SelectedValue bindings are added, so the bound values can be matched
 * to items. The Dispose override releases the designer's components before the base form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;
using SqlSugar;
using Entitys;

namespace CYVEZO.Forms
{
    public partial class DI_Origin_View : UIForm
    {
        /// <summary>
        /// Uses the record already in udi_Download_Di. That record's id decides between the edit
        /// path and the new-record path, and its ZXXSDYCPBS keys all three child-table queries at
        /// the end.
        /// </summary>
        private void ShowDownloadedDi()
        {
            // Two-item list shared as the DataSource of eleven combo boxes. "是" carries value 1
            // and "否" carries value 0. A bound field holding any other value matches no item.
            List<combobox_Item> combobox_Items_SFYBTZJBS = new List<combobox_Item>
            {
                new combobox_Item
                {
                    displaymember="是",
                    valuemember=1
                },
                new combobox_Item
                {
                    displaymember="否",
                    valuemember=0
                },
            };

            // ValueMember and DisplayMember are member names resolved by name at run time. They
            // must match the combobox_Item members exactly, or the combo shows and returns the
            // wrong data. Each is set before DataSource, in the same order for every combo below.
            this.uiComboBox_SFYBTZJBS.ValueMember = "valuemember";
            this.uiComboBox_SFYBTZJBS.DisplayMember = "displaymember";
            this.uiComboBox_SFYBTZJBS.DataSource = combobox_Items_SFYBTZJBS;

            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.ValueMember = "valuemember";
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DisplayMember = "displaymember";
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataSource = combobox_Items_SFYBTZJBS;

            this.uiComboBox_SFYZCBAYZ.ValueMember = "valuemember";
            this.uiComboBox_SFYZCBAYZ.DisplayMember = "displaymember";
            this.uiComboBox_SFYZCBAYZ.DataSource = combobox_Items_SFYBTZJBS;

            this.uiComboBox_SFWBLZTLCP.ValueMember = "valuemember";
            this.uiComboBox_SFWBLZTLCP.DisplayMember = "displaymember";
            this.uiComboBox_SFWBLZTLCP.DataSource = combobox_Items_SFYBTZJBS;

            this.uiComboBox_SFBJWYCXSY.ValueMember = "valuemember";
            this.uiComboBox_SFBJWYCXSY.DisplayMember = "displaymember";
            this.uiComboBox_SFBJWYCXSY.DataSource = combobox_Items_SFYBTZJBS;

            this.uiComboBox_SFWWJBZ.ValueMember = "valuemember";
            this.uiComboBox_SFWWJBZ.DisplayMember = "displaymember";
            this.uiComboBox_SFWWJBZ.DataSource = combobox_Items_SFYBTZJBS;

            this.uiComboBox_SYQSFXYJXMJ.ValueMember = "valuemember";
            this.uiComboBox_SYQSFXYJXMJ.DisplayMember = "displaymember";
            this.uiComboBox_SYQSFXYJXMJ.DataSource = combobox_Items_SFYBTZJBS;

            this.uiComboBox_SCBSSFBHPH.ValueMember = "valuemember";
            this.uiComboBox_SCBSSFBHPH.DisplayMember = "displaymember";
            this.uiComboBox_SCBSSFBHPH.DataSource = combobox_Items_SFYBTZJBS;

            this.uiComboBox_SCBSSFBHXLH.ValueMember = "valuemember";
            this.uiComboBox_SCBSSFBHXLH.DisplayMember = "displaymember";
            this.uiComboBox_SCBSSFBHXLH.DataSource = combobox_Items_SFYBTZJBS;

            this.uiComboBox_SCBSSFBHSCRQ.ValueMember = "valuemember";
            this.uiComboBox_SCBSSFBHSCRQ.DisplayMember = "displaymember";
            this.uiComboBox_SCBSSFBHSCRQ.DataSource = combobox_Items_SFYBTZJBS;

            this.uiComboBox_SCBSSFBHSXRQ.ValueMember = "valuemember";
            this.uiComboBox_SCBSSFBHSXRQ.DisplayMember = "displaymember";
            this.uiComboBox_SCBSSFBHSXRQ.DataSource = combobox_Items_SFYBTZJBS;

            // Options for CPLX start at 1 rather than 0. "器械" is 1 and "体外诊断试剂" is 2, so a stored
            // 0 selects nothing.
            List<combobox_Item> combobox_Items_CPLX = new List<combobox_Item>
            {
                new combobox_Item
                {
                    displaymember="器械",
                    valuemember=1
                },
                new combobox_Item
                {
                    displaymember="体外诊断试剂",
                    valuemember=2
                },
            };

            this.uiComboBox_CPLX.ValueMember = "valuemember";
            this.uiComboBox_CPLX.DisplayMember = "displaymember";
            this.uiComboBox_CPLX.DataSource = combobox_Items_CPLX;


            // In the HCHZSB list, "耗材" is 0 and "设备" is 1.
            List<combobox_Item> combobox_Items_HCHZSB = new List<combobox_Item>
            {
                new combobox_Item
                {
                    displaymember="耗材",
                    valuemember=0
                },
                new combobox_Item
                {
                    displaymember="设备",
                    valuemember=1
                },
            };

            this.uiComboBox_HCHZSB.ValueMember = "valuemember";
            this.uiComboBox_HCHZSB.DisplayMember = "displaymember";
            this.uiComboBox_HCHZSB.DataSource = combobox_Items_HCHZSB;

            // The CGZMRAQXGXX list has four options with values 0 through 3. Value 3 is the entry
            // whose text says the instructions or label carry no MR safety information.
            List<combobox_Item> combobox_Items_CGZMRAQXGXX = new List<combobox_Item>
            {
                new combobox_Item
                {
                    displaymember="安全",
                    valuemember=0
                },
                new combobox_Item
                {
                    displaymember="条件安全",
                    valuemember=1
                },
                new combobox_Item
                {
                    displaymember="不安全",
                    valuemember=2
                },
                new combobox_Item
                {
                    displaymember="说明书或标签上面不包括MR安全信息",
                    valuemember=3
                },
            };

            this.uiComboBox_CGZMRAQXGXX.ValueMember = "valuemember";
            this.uiComboBox_CGZMRAQXGXX.DisplayMember = "displaymember";
            this.uiComboBox_CGZMRAQXGXX.DataSource = combobox_Items_CGZMRAQXGXX;

            //如果是修改状态
            if (udi_Download_Di.id > 0)
            {
                // With BSZT null, no box in the group is ticked.
                if (udi_Download_Di.BSZT != null)
                {
                    // Each label is first replaced by a digit, then the text is split on commas
                    // with empty pieces dropped. For example, "一维码,RFID" becomes "1,3" and then
                    // the list ["1","3"]. The replacement runs on the whole string, so the labels
                    // need no particular order or spacing around the commas.
                    List<string> strlist = udi_Download_Di.BSZT.Replace("一维码", "1").Replace("二维码", "2").Replace("RFID", "3").Replace("其它", "4").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    if (strlist != null && strlist.Count > 0)
                    {
                        foreach (string ste in strlist)
                        {

                            // Digit n maps to the n-th control of the check box group, so the
                            // group's control order must follow 1..4. In the example, "1" gives
                            // index 0 and "3" gives index 2. A piece that yields 0 gives index -1,
                            // and any index outside the group's control count is skipped rather
                            // than throwing.
                            int index = ste.Trim().ToInt(0) - 1;
                            // The cast assumes every control in uiCheckBoxGroup_BSZT is a
                            // UICheckBox.
                            if (index >= 0 && index < this.uiCheckBoxGroup_BSZT.Controls.Count)
                                ((UICheckBox)this.uiCheckBoxGroup_BSZT.Controls[index]).Checked = true;
                        }
                    }
                }
            }
            else
            {
                // On the new-record path, the BGSM text box is disabled before its binding is
                // added below.
                uiTextBox_BGSM.Enabled = false;
            }

            // Text bindings use the default update mode, so edits are written to the record only
            // when the control validates. The SelectedValue and date bindings further down pass
            // OnPropertyChanged, so those write back as soon as the value changes.
            this.uiTextBox_ZXXSDYCPBS.DataBindings.Add("Text", this.udi_Download_Di, "ZXXSDYCPBS");
            this.uiTextBox_CPBSBMTXMC.DataBindings.Add("Text", this.udi_Download_Di, "CPBSBMTXMC");
            this.uiTextBox_SYDYCPBS.DataBindings.Add("Text", this.udi_Download_Di, "SYDYCPBS");
            this.uiTextBox_ZXXSDYZSYDYDSL.DataBindings.Add("Text", this.udi_Download_Di, "ZXXSDYZSYDYDSL");
            // The true argument turns on formatting. This lets the combo's integer SelectedValue
            // be converted to and from the bound field's type.
            this.uiComboBox_SFYBTZJBS.DataBindings.Add("SelectedValue", this.udi_Download_Di, "SFYBTZJBS", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiComboBox_BTCPBSYZXXSDYCPBSSFYZ.DataBindings.Add("SelectedValue", this.udi_Download_Di, "BTCPBSYZXXSDYCPBSSFYZ", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_BTCPBS.DataBindings.Add("Text", this.udi_Download_Di, "BTCPBS");
            this.uiComboBox_SFYZCBAYZ.DataBindings.Add("SelectedValue", this.udi_Download_Di, "SFYZCBAYZ", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_ZCBACPBS.DataBindings.Add("Text", this.udi_Download_Di, "ZCBACPBS");
            this.uiDatePicker_CPBSFBRQ.DataBindings.Add("Text", this.udi_Download_Di, "CPBSFBRQ", true, DataSourceUpdateMode.OnPropertyChanged, null, "yyyy-MM-dd");
            this.uiTextBox_CPMCTYMC.DataBindings.Add("Text", this.udi_Download_Di, "CPMCTYMC");
            this.uiTextBox_SPMC.DataBindings.Add("Text", this.udi_Download_Di, "SPMC");
            this.uiTextBox_GGXH.DataBindings.Add("Text", this.udi_Download_Di, "GGXH");
            this.uiComboBox_SFWBLZTLCP.DataBindings.Add("SelectedValue", this.udi_Download_Di, "SFWBLZTLCP", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_CPMS.DataBindings.Add("Text", this.udi_Download_Di, "CPMS");
            this.uiTextBox_CPHHHBH.DataBindings.Add("Text", this.udi_Download_Di, "CPHHHBH");
            this.uiComboBox_CPLX.DataBindings.Add("SelectedValue", this.udi_Download_Di, "CPLX", true, DataSourceUpdateMode.OnPropertyChanged);
            // FLBM is bound through the Text of the grid-style combo, not through a selected
            // value. The field therefore receives whatever text the control shows.
            this.uiComboDataGridView_FLBM.DataBindings.Add("Text", this.udi_Download_Di, "FLBM", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_YFLBM.DataBindings.Add("Text", this.udi_Download_Di, "YFLBM");
            this.uiTextBox_YLQXZCRBARMC.DataBindings.Add("Text", this.udi_Download_Di, "YLQXZCRBARMC");
            this.uiTextBox_YLQXZCRBARYWMC.DataBindings.Add("Text", this.udi_Download_Di, "YLQXZCRBARYWMC");
            this.uiTextBox_TYSHXYDM.DataBindings.Add("Text", this.udi_Download_Di, "TYSHXYDM");
            this.uiTextBox_ZCZBHHZBAPZBH.DataBindings.Add("Text", this.udi_Download_Di, "ZCZBHHZBAPZBH");
            this.uiComboBox_HCHZSB.DataBindings.Add("SelectedValue", this.udi_Download_Di, "HCHZSB", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiComboBox_SFBJWYCXSY.DataBindings.Add("SelectedValue", this.udi_Download_Di, "SFBJWYCXSY", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_ZDCFSYCS.DataBindings.Add("Text", this.udi_Download_Di, "ZDCFSYCS");
            this.uiComboBox_SFWWJBZ.DataBindings.Add("SelectedValue", this.udi_Download_Di, "SFWWJBZ", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiComboBox_SYQSFXYJXMJ.DataBindings.Add("SelectedValue", this.udi_Download_Di, "SYQSFXYJXMJ", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_MJFS.DataBindings.Add("Text", this.udi_Download_Di, "MJFS");
            this.uiTextBox_YBBM.DataBindings.Add("Text", this.udi_Download_Di, "YBBM");
            this.uiComboBox_CGZMRAQXGXX.DataBindings.Add("SelectedValue", this.udi_Download_Di, "CGZMRAQXGXX", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_TSCCHCZTJ.DataBindings.Add("Text", this.udi_Download_Di, "TSCCHCZTJ");
            this.uiTextBox_TSCCSM.DataBindings.Add("Text", this.udi_Download_Di, "TSCCSM");
            this.uiComboBox_SCBSSFBHPH.DataBindings.Add("SelectedValue", this.udi_Download_Di, "SCBSSFBHPH", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiComboBox_SCBSSFBHXLH.DataBindings.Add("SelectedValue", this.udi_Download_Di, "SCBSSFBHXLH", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiComboBox_SCBSSFBHSCRQ.DataBindings.Add("SelectedValue", this.udi_Download_Di, "SCBSSFBHSCRQ", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiComboBox_SCBSSFBHSXRQ.DataBindings.Add("SelectedValue", this.udi_Download_Di, "SCBSSFBHSXRQ", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_QTXXDWZLJ.DataBindings.Add("Text", this.udi_Download_Di, "QTXXDWZLJ");
            this.uiDatePicker_TSRQ.DataBindings.Add("Text", this.udi_Download_Di, "TSRQ", true, DataSourceUpdateMode.OnPropertyChanged, null, "yyyy-MM-dd");
            // BGSM is bound on both the edit and new-record paths, even though it was disabled
            // above when id is not positive.
            this.uiTextBox_BGSM.DataBindings.Add("Text", this.udi_Download_Di, "BGSM");


            // Disables every direct child of the six layout panels, which turns the bound form
            // into a view. Controls nested deeper inside a child are covered only through their
            // parent's disabled state.
            foreach (Control control in this.uiTableLayoutPanel1.Controls)
            {
                control.Enabled = false;
            }
            foreach (Control control in this.uiTableLayoutPanel2.Controls)
            {
                control.Enabled = false;
            }
            foreach (Control control in this.uiTableLayoutPanel3.Controls)
            {
                control.Enabled = false;
            }
            foreach (Control control in this.uiTableLayoutPanel4.Controls)
            {
                control.Enabled = false;
            }
            foreach (Control control in this.uiTableLayoutPanel5.Controls)
            {
                control.Enabled = false;
            }
            foreach (Control control in this.uiTableLayoutPanel6.Controls)
            {
                control.Enabled = false;
            }
            // After the panel loops have disabled it, CPMS is set back to enabled but read-only.
            // It can then take focus and be scrolled or selected while its text stays uneditable.
            this.uiTextBox_CPMS.Enabled = true;
            this.uiTextBox_CPMS.ReadOnly = true;

            // SqlSugar turns the lambda into a WHERE filter on di. There is no ordering, so which
            // row lands in slot 1, 2 or 3 follows the database's return order.
            List <udi_download_di_devicepackage> udi_Download_Di_DevicePackage = db.Queryable<udi_download_di_devicepackage>().Where(it => it.di == udi_Download_Di.ZXXSDYCPBS).ToList();
            // Only the first three package rows are shown, in text box groups PKG1x to PKG3x. With
            // fewer rows, the unused groups keep whatever text they already had, and rows beyond
            // the third are ignored.
            if (udi_Download_Di_DevicePackage.Count > 0)
            {
                this.PKG11.Text = udi_Download_Di_DevicePackage[0].BZCPBS;
                this.PKG12.Text = udi_Download_Di_DevicePackage[0].CPBZJB;
                // The quantity is converted with ToString for display, since the text box holds
                // only strings.
                this.PKG13.Text = udi_Download_Di_DevicePackage[0].BZNHXYJCPBSSL.ToString();
                this.PKG14.Text = udi_Download_Di_DevicePackage[0].BZNHXYJBZCPBS;
            }
            if(udi_Download_Di_DevicePackage.Count > 1)
            {
                this.PKG21.Text = udi_Download_Di_DevicePackage[1].BZCPBS;
                this.PKG22.Text = udi_Download_Di_DevicePackage[1].CPBZJB;
                this.PKG23.Text = udi_Download_Di_DevicePackage[1].BZNHXYJCPBSSL.ToString();
                this.PKG24.Text = udi_Download_Di_DevicePackage[1].BZNHXYJBZCPBS;
            }
            if (udi_Download_Di_DevicePackage.Count > 2)
            {
                this.PKG31.Text = udi_Download_Di_DevicePackage[2].BZCPBS;
                this.PKG32.Text = udi_Download_Di_DevicePackage[2].CPBZJB;
                this.PKG33.Text = udi_Download_Di_DevicePackage[2].BZNHXYJCPBSSL.ToString();
                this.PKG34.Text = udi_Download_Di_DevicePackage[2].BZNHXYJBZCPBS;
            }

            // Storage rows fill the STR groups in the same way, from the same di key and with the
            // same three-row limit. The minimum and maximum values are shown as text with their
            // unit in the fourth box.
            List<udi_download_di_devicestorage> udi_Download_Di_DeviceStorage = db.Queryable<udi_download_di_devicestorage>().Where(it => it.di == udi_Download_Di.ZXXSDYCPBS).ToList();
            if (udi_Download_Di_DeviceStorage.Count > 0)
            {
                this.STR11.Text = udi_Download_Di_DeviceStorage[0].CCHCZTJ;
                this.STR12.Text = udi_Download_Di_DeviceStorage[0].ZDZ.ToString();
                this.STR13.Text = udi_Download_Di_DeviceStorage[0].ZGZ.ToString();
                this.STR14.Text = udi_Download_Di_DeviceStorage[0].JLDW;
            }
            if (udi_Download_Di_DeviceStorage.Count > 1)
            {
                this.STR21.Text = udi_Download_Di_DeviceStorage[1].CCHCZTJ;
                this.STR22.Text = udi_Download_Di_DeviceStorage[1].ZDZ.ToString();
                this.STR23.Text = udi_Download_Di_DeviceStorage[1].ZGZ.ToString();
                this.STR24.Text = udi_Download_Di_DeviceStorage[1].JLDW;
            }
            if (udi_Download_Di_DeviceStorage.Count > 2)
            {
                this.STR31.Text = udi_Download_Di_DeviceStorage[2].CCHCZTJ;
                this.STR32.Text = udi_Download_Di_DeviceStorage[2].ZDZ.ToString();
                this.STR33.Text = udi_Download_Di_DeviceStorage[2].ZGZ.ToString();
                this.STR34.Text = udi_Download_Di_DeviceStorage[2].JLDW;
            }

            // Clinical rows fill three boxes per row rather than four: type, the size value as
            // text, and the size unit. The same three-row limit applies.
            List<udi_download_di_deviceclinical> udi_Download_Di_DeviceClinical = db.Queryable<udi_download_di_deviceclinical>().Where(it => it.di == udi_Download_Di.ZXXSDYCPBS).ToList();
            if (udi_Download_Di_DeviceClinical.Count > 0)
            {
                this.DCL11.Text = udi_Download_Di_DeviceClinical[0].LCSYCCLX;
                this.DCL12.Text = udi_Download_Di_DeviceClinical[0].CCZ.ToString();
                this.DCL13.Text = udi_Download_Di_DeviceClinical[0].CCDW;
            }
            if (udi_Download_Di_DeviceClinical.Count > 1)
            {
                this.DCL21.Text = udi_Download_Di_DeviceClinical[1].LCSYCCLX;
                this.DCL22.Text = udi_Download_Di_DeviceClinical[1].CCZ.ToString();
                this.DCL23.Text = udi_Download_Di_DeviceClinical[1].CCDW;
            }
            if (udi_Download_Di_DeviceClinical.Count > 2)
            {
                this.DCL31.Text = udi_Download_Di_DeviceClinical[2].LCSYCCLX;
                this.DCL32.Text = udi_Download_Di_DeviceClinical[2].CCZ.ToString();
                this.DCL33.Text = udi_Download_Di_DeviceClinical[2].CCDW;
            }
        }
        #region 非 UI 设计器生成代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is released only on an explicit dispose, not
            // during finalization. The null check covers a form where no components were ever
            // created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base form's dispose runs on both paths, so its own handles and child controls
            // are released even when components is null.
            base.Dispose(disposing);
        }


        #endregion
    }
}
