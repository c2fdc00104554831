/*
 * Keeps, for each outer-package DI, the packaging level it is split to at shipment, stored in a
 * generic key table. Rows are listed in the list dialog's grid. Both Add and Delete address a row
 * by DI alone.
 */
using System;
using Sunny.UI;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 包装等级配置：GCM表"DI等级配置表"，key_1 为外包装DI，data_1 为出库时拆到的包装等级
    /// </summary>
    public class DI_LEVEL_SET : DI_ListDialog
    {
        public DI_LEVEL_SET() : base("设置包装等级", ("DI", "key_1"), ("包装等级", "data_1"))
        {
        }

        protected override void RefreshForm()
        {
            uiDataGridView1.DataSource = GcmtbldatModule.GCM_InquiryList("DI等级配置表");
        }

        protected override void Add()
        {
            UIEditOption option = new UIEditOption { AutoLabelWidth = true, Text = "新增包装等级" };
            option.AddText("di", "DI", null, true);
            option.AddInteger("level", "包装等级", 1, true);
            UIEditForm frm = new UIEditForm(option);
            frm.Render();
            frm.ShowDialog();
            if (!frm.IsOK) return;
            // Clearing by DI alone before inserting lets a new level take the place of the old
            // one. Entering level 2 for a DI that had level 1 leaves only level 2.
            GcmtbldatModule.GCM_Delete("DI等级配置表", frm["di"].ToString());
            GcmtbldatModule.GCM_Insert2("DI等级配置表", frm["di"].ToString(), frm["level"].ToString());
            RefreshForm();
        }

        protected override void Delete(object row)
        {
            GcmtbldatModule.GCM_Delete("DI等级配置表", ((GcmtbldatModule.mgcmtbldat)row).key_1);
        }
    }
}
