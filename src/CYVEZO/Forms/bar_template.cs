/*
 * Hosts a report designer for label templates. It builds an empty schema of string columns from
 * the stored template field list, then opens layouts from a bundled default file, from the
 * database, or from an XML file. It writes layouts back to the database or to XML, or passes their
 * name to a review form. The schema table dt1 is bound as the DataSource of every report opened
 * here. The field dtemplate_main decides whether a database save inserts a new named template or
 * updates the one last opened. Report-opening handlers run only when the form has no MDI child,
 * while save, export and review handlers need exactly one, and each successful template write also
 * appends a udi_log row.
 */
using Entitys;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using CYVEZO.Utilities;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UI;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace CYVEZO.Forms
{
    public partial class bar_template : Form
    {
        /// <summary>
        /// Field definitions read from ysdtemplateinfo on load, ordered by TemplateId; here they
        /// only serve to derive the columns of dt1.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Schema table with one string column per TmpFL value, bound as DataSource of each opened
        /// report so the designer lists those names as fields; nothing here adds rows to it.
        /// </summary>
        DataTable dt1 = new DataTable();
        private System.ComponentModel.IContainer components = null;
        public bar_template()
        {
            InitializeComponent();
        }
        private void bar_template_Load(object sender, EventArgs e)
        {
            AddMissingTemplateFields();
            // A new client is built in each handler; IsAutoCloseConnection closes the connection
            // after each operation. The suffix is appended directly, so the configured string must
            // end with a semicolon.
            SqlSugarClient cen = new SqlSugarClient(new ConnectionConfig()
            { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString() + @"Old Guids=true;", DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            dt = cen.Queryable<ysdtemplateinfo>().OrderBy(it => it.TemplateId).ToDataTable();
            dt1.TableName = "abc";
            // Two passes put the UDI码 column first whatever its TemplateId: rows 1 名称, 2 UDI码, 3
            // 批号 give columns UDI码, 名称, 批号. A TmpFL value seen twice makes Columns.Add throw
            // DuplicateNameException and aborts the load.
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["TmpFL"].ToString() == "UDI码")
                {
                    dt1.Columns.Add(dr["TmpFL"].ToString(), typeof(string));
                }
            }
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["TmpFL"].ToString() != "UDI码")
                {
                    dt1.Columns.Add(dr["TmpFL"].ToString(), typeof(string));
                }
            }
        }

        /// <summary>
        /// Starts a new template from the bundled default layout under the startup folder's
        /// printTemplate directory; clearing dtemplate_main makes the first Save ask for a name and
        /// insert.
        /// </summary>
        private void BarButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens a report only when no MDI child is open, keeping one edited report at a time.
            if (this.MdiChildren.Count() == 0)
            {
                dtemplate_main = null;
                xtra = new XtraReport();
                xtra.LoadLayout(Application.StartupPath + "\\printTemplate\\report1.repx");
                xtra.DataSource = dt1;
                ReportDesigner1.OpenReport(xtra);//动态加载成打开模板图  
            }
        }

        private void BarButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           

        }

        /// <summary>
        /// Save: with no current record it names and inserts a new template, otherwise it
        /// overwrites the layout bytes of the current record. Either way the status is reset to
        /// 待审核, so each save returns the template to pending review.
        /// </summary>
        private void BarButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.MdiChildren.Count() == 1)
            {

                // The new record named here becomes the current one, so later saves update it.
                if (dtemplate_main == null)
                {
                    UIEditOption uIEditOption = new UIEditOption();
                    uIEditOption.AutoLabelWidth = true;
                    uIEditOption.Text = "输入模板名称";
                    uIEditOption.AddText("NAME", "请输入模板名称");
                    UIEditForm uIEditForm = new UIEditForm(uIEditOption);
                    uIEditForm.Render();
                    uIEditForm.ShowDialog();
                    if (uIEditForm.IsOK)
                    {
                        SqlSugarClient cen = new SqlSugarClient(new ConnectionConfig()
                        { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString() + @"Old Guids=true;", DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
                        // The trimmed name is both the duplicate-check key and the stored DName,
                        // so " A " and "A" collide.
                        string names = uIEditOption.Dictionary["NAME"].Value.ToString().Trim();
                        if (cen.Queryable<dtemplate>().Where(it => it.DName == names).Count() > 0)
                        {
                            // Rejected names leave dtemplate_main null, so the next Save prompts
                            // again.
                            MessageBox.Show("该模板名称已存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // DisplayName is set before serializing, so the stored bytes carry the
                        // template name.
                        MemoryStream stream = new MemoryStream();
                        xtra.DisplayName = uIEditOption.Dictionary["NAME"].Value.ToString().Trim();
                        xtra.SaveLayout(stream);//这里绑定好已经改变的模板，保存为二进制文件才是我们实际的模板
                        dtemplate mm = new dtemplate();
                        mm.id = Guid.NewGuid().ToString();
                        mm.createTime = DateTime.Now;
                        mm.updateTime = DateTime.Now;
                        mm.DName = uIEditOption.Dictionary["NAME"].Value.ToString().Trim();
                        mm.data = stream.ToArray();
                        mm.shstus = "待审核";
                        // Storageable writes by primary key, inserting when absent and updating
                        // when present; the fresh GUID id makes this an insert. State and log
                        // change only when a row was affected.
                        if (cen.Storageable<dtemplate>(mm).ExecuteCommand() > 0)
                        {
                            dtemplate_main = mm;
                            ReportDesigner1.ActiveDesignPanel.ReportState = ReportState.Saved;//这一句控制点击保存按钮之后模板提示已经保存,实际效果是报表是否处于可保存状态 
                            string detail = "新建模版。" + "模板名" + mm.DName; //将此次操作记录到日志表
                            string pc_name = AttributeModule.getDiskId();
                            cen.Insertable(new udi_log
                            {
                                op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                                op_time = DateTime.Now,
                                page_name = this.Text,
                                disk_id = pc_name,
                                detail = detail
                            }).ExecuteCommand();
                        }
                    }
                }
                else if (dtemplate_main != null)
                {
                    // The update path keeps id, createTime and DName; only the layout bytes,
                    // updateTime and status change.
                    MemoryStream stream = new MemoryStream();
                    xtra.SaveLayout(stream);//这里绑定好已经改变的模板，保存为二进制文件才是我们实际的模板
                    byte[] data11 = stream.ToArray();
                    SqlSugarClient cen = new SqlSugarClient(new ConnectionConfig()
                    { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString() + @"Old Guids=true;", DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
                    dtemplate_main.updateTime = DateTime.Now;
                    dtemplate_main.data = stream.ToArray();
                    dtemplate_main.shstus = "待审核";
                    // Same id as the stored row, so Storageable updates it rather than inserting.
                    if (cen.Storageable<dtemplate>(dtemplate_main).ExecuteCommand() > 0)
                    {

                        ReportDesigner1.ActiveDesignPanel.ReportState = ReportState.Saved;//这一句控制点击保存按钮之后模板提示已经保存,实际效果是报表是否处于可保存状态 
                        string detail = "更新模版。" + "模板名" + dtemplate_main.DName; //将此次操作记录到日志表
                        string pc_name = AttributeModule.getDiskId();
                        cen.Insertable(new udi_log
                        {
                            op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                            op_time = DateTime.Now,
                            page_name = this.Text,
                            disk_id = pc_name,
                            detail = detail
                        }).ExecuteCommand();
                    }
                }
            }
        }

        /// <summary>
        /// Opens a stored template. The handler is attached before ShowDialog so the modal picker
        /// can deliver a choice; it replaces xtra and sets dtemplate_main, so a later Save updates
        /// that row.
        /// </summary>
        private void BarButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.MdiChildren.Count() == 0)
            {
                dtemplatechoose mm = new dtemplatechoose();
                mm.clickEvent += (dtemplate model) =>
                {
                    byte[] data11 = model.data;
                    dtemplate_main = model;
                    // The stored bytes are the SaveLayout output written by Save and Save As, so
                    // LoadLayout reads them back; DisplayName is then reset from DName.
                    MemoryStream stream = new MemoryStream(data11);
                    xtra = new XtraReport();
                    xtra.LoadLayout(stream);
                    xtra.DisplayName = dtemplate_main.DName;
                    xtra.DataSource = dt1;
                    ReportDesigner1.OpenReport(xtra);    
                };
                mm.ShowDialog();
            }
        }

        /// <summary>
        /// Save As: always asks for a new unique name and inserts a copy with a fresh id.
        /// dtemplate_main switches to the copy, so the original row stays as it was and later Saves
        /// update the copy.
        /// </summary>
        private void BarButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.MdiChildren.Count() == 1)
            {
                UIEditOption uIEditOption = new UIEditOption();
                uIEditOption.AutoLabelWidth = true;
                uIEditOption.Text = "输入模板名称";
                uIEditOption.AddText("NAME", "请输入模板名称");
                UIEditForm uIEditForm = new UIEditForm(uIEditOption);
                uIEditForm.Render();
                uIEditForm.ShowDialog();
                if (uIEditForm.IsOK)
                {
                    SqlSugarClient cen = new SqlSugarClient(new ConnectionConfig()
                    { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString() + @"Old Guids=true;", DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
                    string names = uIEditOption.Dictionary["NAME"].Value.ToString().Trim();
                    if (cen.Queryable<dtemplate>().Where(it => it.DName == names).Count() > 0)
                    {
                        MessageBox.Show("该模板名称已存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    MemoryStream stream = new MemoryStream();
                    xtra.DisplayName = uIEditOption.Dictionary["NAME"].Value.ToString().Trim();
                    xtra.SaveLayout(stream);//这里绑定好已经改变的模板，保存为二进制文件才是我们实际的模板
                    dtemplate_main = new dtemplate();
                    dtemplate_main.id = Guid.NewGuid().ToString();
                    dtemplate_main.createTime = DateTime.Now;
                    dtemplate_main.updateTime = DateTime.Now;
                    dtemplate_main.DName = uIEditOption.Dictionary["NAME"].Value.ToString().Trim();
                    dtemplate_main.data = stream.ToArray();
                    dtemplate_main.shstus = "待审核";
                    if (cen.Storageable<dtemplate>(dtemplate_main).ExecuteCommand() > 0)
                    {

                        ReportDesigner1.ActiveDesignPanel.ReportState = ReportState.Saved;//这一句控制点击保存按钮之后模板提示已经保存,实际效果是报表是否处于可保存状态 
                        string detail = "新建模版。" + "模板名" + dtemplate_main.DName; //将此次操作记录到日志表
                        string pc_name = AttributeModule.getDiskId();
                        cen.Insertable(new udi_log
                        {
                            op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                            op_time = DateTime.Now,
                            page_name = this.Text,
                            disk_id = pc_name,
                            detail = detail
                        }).ExecuteCommand();
                    }
                }
            }
        }

        private void BarButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.MdiChildren.Count() == 0)
            {
                // An open dialog filtered to .repx files; the chosen file must be an XML layout
                // such as Export writes.
                OpenFileDialog saveFileDialog = new OpenFileDialog();
                saveFileDialog.InitialDirectory = "D:\\";
                saveFileDialog.Filter = "模板文件|*.repx";
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.FilterIndex = 1;
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // An imported layout is no stored template: clearing the current record makes
                    // the next save create a new row instead of overwriting the last opened one.
                    dtemplate_main = null;
                    xtra = new XtraReport();
                    xtra.LoadLayoutFromXml(saveFileDialog.FileName);//修改模板，模板一定要是xml格式很重要
                    // File name with extension becomes DisplayName.
                    xtra.DisplayName = saveFileDialog.SafeFileName;
                    // Set after loading, so it takes the place of any data source restored from
                    // the file and the field list matches the current template fields.
                    xtra.DataSource = dt1;
                    ReportDesigner1.OpenReport(xtra);
                }
            }
        }

        /// <summary>
        /// Export writes the open layout as XML to a chosen path, with the file name defaulting to
        /// DisplayName; it touches neither the database nor dtemplate_main.
        /// </summary>
        private void BarButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.MdiChildren.Count() == 1)
            {
            OpenFileDialog saveFileDialog = new OpenFileDialog();
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = "d:\\";
                saveFileDialog1.Filter = "模板文件|*.repx";
                saveFileDialog1.FileName = xtra.DisplayName;
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.FilterIndex = 1;
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // XML output is the form that Import reads back with LoadLayoutFromXml.
                    xtra.SaveLayoutToXml(saveFileDialog1.FileName);
                }
            }
        }

        /// <summary>
        /// Review passes only the DisplayName to the review form. After opening a stored template
        /// it equals DName, after Save or Save As it is the name entered, and after Import it is
        /// the file name with .repx.
        /// </summary>
        private void BarButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.MdiChildren.Count() == 1)
            {
                string templatename = xtra.DisplayName;
                UDI_PRINT_REVIEWFORM uDI_PRINT_REVIEWFORM = new UDI_PRINT_REVIEWFORM();
                uDI_PRINT_REVIEWFORM.SelectedTemplateName = templatename;
                uDI_PRINT_REVIEWFORM.ShowDialog();
            }
        }
    }
}
