/*
 * Maintains, per DI, a goods number and a shelf life in years in table di_number, through the list
 * dialog's grid and buttons. The list is ordered by DI.
 */
using System;
using System.Configuration;
using SqlSugar;
using Sunny.UI;
using Entitys;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 金蝶商品维护：DI 对应的金蝶商品编号及有效期（di_number）
    /// </summary>
    public class DI_Number : DI_ListDialog
    {
        /// <summary>
        /// Created by a field initializer, so it exists before the base constructor calls
        /// RefreshForm.
        /// </summary>
        private SqlSugarClient db = new SqlSugarClient(new ConnectionConfig { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = DbType.MySql, IsAutoCloseConnection = true });

        public DI_Number() : base("金蝶商品维护", ("DI", "di"), ("商品编号", "number"), ("有效期(年)", "expirationDate"))
        {
        }

        protected override void RefreshForm()
        {
            uiDataGridView1.DataSource = db.Queryable<di_number>().OrderBy(it => it.di).ToList();
        }

        protected override void Add()
        {
            UIEditOption option = new UIEditOption { AutoLabelWidth = true, Text = "新增金蝶商品" };
            option.AddText("di", "DI", null, true);
            option.AddText("number", "商品编号", null, true);
            option.AddInteger("expirationDate", "有效期(年)", 1, true);
            UIEditForm frm = new UIEditForm(option);
            frm.Render();
            frm.ShowDialog();
            if (!frm.IsOK) return;
            // Storageable picks insert or update for the row by the primary key SqlSugar maps for
            // di_number.
            db.Storageable(new di_number { di = frm["di"].ToString(), number = frm["number"].ToString(), expirationDate = Convert.ToInt32(frm["expirationDate"]) }).ExecuteCommand();
            RefreshForm();
        }

        protected override void Delete(object row)
        {
            string di = ((di_number)row).di;
            // Removes every di_number row whose DI matches the selected row.
            db.Deleteable<di_number>().Where(it => it.di == di).ExecuteCommand();
        }
    }
}
