/*
 * Shows one DI's record as a two-column list of item and content. The local flag picks the source:
 * the system's own udi_di table, or the downloaded udi_download_di data.
 */
using Entitys;
using SqlSugar;
using Sunny.UI;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 扫码验证：显示一个DI的信息，local 为 true 取系统内数据(udi_di)，否则取药监局下载数据(udi_download_di)
    /// </summary>
    public class DI_SMYZFrom : UIForm
    {
        private UIDataGridView uiDataGridView1 = new UIDataGridView { Name = "uiDataGridView1", Dock = DockStyle.Fill, ReadOnly = true };

        public DI_SMYZFrom(string di, bool local)
        {
            Text = local ? "DI信息-系统内数据" : "DI信息-药监局下载数据";
            ClientSize = new Size(800, 600);
            uiDataGridView1.AddColumn("项目", "项目", 30);
            uiDataGridView1.AddColumn("内容", "内容", 70);
            Controls.Add(uiDataGridView1);
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = DbType.MySql, IsAutoCloseConnection = true });
            // Either table is searched by ZXXSDYCPBS equal to the given DI, and the first match is
            // taken.
            object row = local ? (object)db.Queryable<udi_di>().Where(it => it.ZXXSDYCPBS == di).First() : db.Queryable<udi_download_di>().Where(it => it.ZXXSDYCPBS == di).First();
            // Each public property of the fetched row becomes one line. Labels come from the
            // Description attribute of the same-named property on udi_di, even for downloaded
            // rows, so both sources share captions. A property with no match or an empty
            // description shows its own name.
            uiDataGridView1.DataSource = (from p in row.GetType().GetProperties()
                                          let name = typeof(udi_di).GetProperty(p.Name)?.GetCustomAttribute<DescriptionAttribute>()?.Description
                                          select new { 项目 = string.IsNullOrEmpty(name) ? p.Name : name, 内容 = p.GetValue(row) }).ToList();
        }
    }
}
