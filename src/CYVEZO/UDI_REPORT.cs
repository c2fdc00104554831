/*
 * Sets up the quality-inspection report page. On load it fills the port combo box with the
 * machine's serial port names and restores the saved port from appSettings. Two designer-hidden
 * buttons are shown only when a company attribute or the configured user name match. The port
 * button writes the chosen port back to the executable's config file. The other buttons open modal
 * forms, and the add-user button stores a name and password pair.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using CYVEZO.Utilities;

namespace CYVEZO
{
    public partial class UDI_REPORT : Sunny.UI.UIPage
    {
        public UDI_REPORT()
        {
            InitializeComponent();
            // The handler is attached after InitializeComponent, so cbPort and the hidden buttons
            // already exist when Load fires.
            this.Load += UDI_REPORT_Load;
        }   

        private void UDI_REPORT_Load(object sender, EventArgs e)
        {
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string s in ports)
            {
                cbPort.Items.Add(s);
            }

            // Setting Text instead of picking an item still shows a saved port that is not
            // currently attached. The key must exist, because a missing key gives null and
            // ToString throws.
            cbPort.Text = System.Configuration.ConfigurationManager.AppSettings["udi_report_port"].ToString();
            // Only the exact value "Y" reveals the button, which the designer hides.
            if (AttributeModule.GetCompanyAttrValue("功能权限", "质检报告质检人员") == "Y") btnAddCheckUser.Visible = true;
            if (System.Configuration.ConfigurationManager.AppSettings["UserName"].ToString() == "devuser") btnTest.Show();
        }

        private void btnExport1_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this page until the modal form closes; the export and history
            // buttons below work the same way.
            CYVEZO.Forms.UDI_CHECK_1 form = new Forms.UDI_CHECK_1();
            form.ShowDialog();
        }

        private void btnExport2_Click(object sender, EventArgs e)
        {
            CYVEZO.Forms.UDI_CHECK_2 form = new Forms.UDI_CHECK_2();
            form.ShowDialog();
        }

        private void btnSetPort_Click(object sender, EventArgs e)
        {
            //修改配置文件中的端口号
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            config.AppSettings.Settings["udi_report_port"].Value = cbPort.Text;
            // Modified mode writes only changed settings. RefreshSection drops the cached section
            // so later AppSettings reads see the new port.
            config.Save(System.Configuration.ConfigurationSaveMode.Modified);
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");

            this.ShowSuccessTip("配置成功", 1000, true);
        }

        private void btnAddCheckUser_Click(object sender, EventArgs e)
        {
            Sunny.UI.UIEditOption option = new Sunny.UI.UIEditOption();

            option.Text = "质检人员信息录入";
            option.AddText("user_name", "员工名", "", true, true);
            option.AddText("user_password", "员工密码", "", true, true);
            option.LabelWidth = 300;
            option.ValueWidth = 400;


            Sunny.UI.UIEditForm dialog = new Sunny.UI.UIEditForm(option);
            dialog.Render();
            dialog.ShowDialog();
            if (dialog.IsOK)
            {
                // The values are read only after the user confirms with OK.
                string user_name = option.Dictionary["user_name"].Value.ToString();
                string user_password = option.Dictionary["user_password"].Value.ToString();
                try
                {
                    GcmtbldatModule.GCM_Insert("质检报告质检人员", user_name, user_password, "", "", "", "", "", "", "", "");
                }
                catch (Exception)
                {
                    // Any exception from the insert is reported as a duplicate entry, whatever its
                    // real cause.
                    this.ShowErrorTip("已存在相同信息，请勿重复录入！", 1000, true);
                }

            }
        }

        private void btnViewHis_Click(object sender, EventArgs e)
        {
            CYVEZO.Forms.UDI_CHECK_HISVIEW form = new Forms.UDI_CHECK_HISVIEW();
            form.ShowDialog();
        }

        private void btnExport3_Click(object sender, EventArgs e)
        {
            CYVEZO.Forms.UDI_CHECK_3 form = new Forms.UDI_CHECK_3();
            form.ShowDialog();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            CYVEZO.Forms.UDI_RES_CONN4 form = new Forms.UDI_RES_CONN4();
            form.ShowDialog();
        }
    }
}
