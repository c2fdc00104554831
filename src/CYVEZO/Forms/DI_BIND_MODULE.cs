/*
 * Maintains bindings between a DI and a label template, held as rows of a generic key table and
 * shown in the list dialog's grid with its 新增/删除 buttons. Add offers every template name from
 * dtemplate in a combobox and then writes the chosen DI/template pair. Delete addresses a row by
 * both keys, DI and template name.
 */
using System;
using System.Configuration;
using SqlSugar;
using Sunny.UI;
using Entitys;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    /// <summary>
    /// DI绑定标签模版：GCM表"DI绑定标签模版信息表"，key_1 为DI，key_2 为模版名称（dtemplate.DName），打印时按DI筛选模版
    /// </summary>
    public class DI_BIND_MODULE : DI_ListDialog
    {
        public DI_BIND_MODULE() : base("DI绑定标签模版", ("DI", "key_1"), ("标签模版", "key_2"))
        {
        }

        protected override void RefreshForm()
        {
            uiDataGridView1.DataSource = GcmtbldatModule.GCM_InquiryList("DI绑定标签模版信息表");
        }

        protected override void Add()
        {
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = DbType.MySql, IsAutoCloseConnection = true });
            UIEditOption option = new UIEditOption { AutoLabelWidth = true, Text = "新增绑定" };
            option.AddText("di", "DI", null, true);
            string[] dnames = db.Queryable<dtemplate>().Select(it => it.DName).ToList().ToArray();
            option.AddCombobox("dname", "标签模版", dnames, 0, true);
            UIEditForm frm = new UIEditForm(option);
            frm.Render();
            frm.ShowDialog();
            if (!frm.IsOK) return;
            // The combobox yields the selected index, not the text. Picking the second name gives
            // 1, and dnames[1] is stored.
            string dname = dnames[(int)frm["dname"]];
            // The delete runs first with the same DI and template that the insert uses, so saving
            // an existing pair rewrites it instead of adding a copy beside it.
            GcmtbldatModule.GCM_Delete("DI绑定标签模版信息表", frm["di"].ToString(), dname);
            GcmtbldatModule.GCM_Insert("DI绑定标签模版信息表", frm["di"].ToString(), dname);
            RefreshForm();
        }

        protected override void Delete(object row)
        {
            GcmtbldatModule.mgcmtbldat gcm = (GcmtbldatModule.mgcmtbldat)row;
            GcmtbldatModule.GCM_Delete("DI绑定标签模版信息表", gcm.key_1, gcm.key_2);
        }
    }
}
