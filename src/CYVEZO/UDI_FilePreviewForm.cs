/*
 * Looks up one udi_file row by id and shows its url in a read-only text box, with the file's
 * original name as the window title.
 */
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;
using CYVEZO.Utilities;

namespace CYVEZO
{
    /// <summary>
    /// 文档预览: the document's name and where it is (udi_file_url).
    /// </summary>
    public class UDI_FilePreviewForm : UIForm
    {
        private UITextBox uiTextBox1;

        public UDI_FilePreviewForm(int fileId)
        {
            // This form connects with ServerInfo.GetAddress(), not the app-config connection
            // string used by other forms.
            SqlSugar.SqlSugarClient client = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
            {
                ConnectionString = ServerInfo.GetAddress(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true
            });
            Entitys.udi_file file = client.Queryable<Entitys.udi_file>().Where(it => it.udi_file_id == fileId).First();
            // ReadOnly lets the user select the address but not edit it.
            this.uiTextBox1 = new UITextBox() { Name = "uiTextBox1", Dock = DockStyle.Fill, ReadOnly = true, Text = file.udi_file_url };
            this.Controls.Add(this.uiTextBox1);
            this.ClientSize = new Size(800, 80);
            this.Text = file.udi_file_originalname;
        }
    }
}
