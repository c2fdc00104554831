/*
 * Offers three connection choices. Each one writes a log row through SqlSugar to the MySQL
 * database named in app settings, opens a follow-up modal form with this form's input lists and
 * module, copies that form's result lists back, then closes. The caller sets the public fields
 * before showing this form and reads strIncomingAllE and strIncomingAllS after it closes. When
 * mode is "1", "2" or "3", loading runs the matching handler at once, with no user input.
 */
namespace CYVEZO.Forms
{
    using Entitys;
    using SqlSugar;
    using Sunny.UI;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Windows.Forms;
    using CYVEZO.Utilities;

    public partial class UDI_RES_CONN2 : UIForm
    {
		/// <summary>
		/// These input lists are handed on to the next form, and strIncomingAll2 also decides which
		/// path btnConnect3 takes.
		/// </summary>
		public List<string> strIncomingAll1 = new List<string>();
		public List<string> strIncomingAll2 = new List<string>();
		/// <summary>
		/// These results are copied back from the next form, and they keep their earlier contents
		/// when the chosen path does not assign them.
		/// </summary>
		public List<string> strIncomingAllE = new List<string>();
		public List<string> strIncomingAllS = new List<string>();
		public string mode = "";
		public string module = "";
		/// <summary>
		/// Only btnConnect3 uses batch, repeating it into the marking list when strIncomingAll2 has
		/// no codes.
		/// </summary>
		public string batch = "";

        public UDI_RES_CONN2()
        {
            this.InitializeComponent();
            base.Load += new EventHandler(this.UDI_RES_CONN2_Load);
        }

        /// <summary>
        /// This path passes both input lists to UDI_RES_CONN4_2 and takes both result lists back.
        /// The log insert runs first and synchronously, so a database error throws before the next
        /// form opens.
        /// </summary>
        private void btnConnect1_Click(object sender, EventArgs e)
        {
            string udi_message = "使用设备1";
            string disk_id = AttributeModule.getDiskId();
            SqlSugarClient client = new SqlSugarClient(new ConnectionConfig { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            client.Insertable(new udi_log
            {
                op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                op_time = DateTime.Now,
                page_name = this.Text,
                disk_id = disk_id,
                detail = udi_message
            }).ExecuteCommand();
            
			UDI_RES_CONN4_2 f = new UDI_RES_CONN4_2();
			f.strIncomingAll1 = this.strIncomingAll1;
			f.strIncomingAll2 = this.strIncomingAll2;
			f.module = this.module;
			f.ShowDialog();
			// ShowDialog blocks until the child closes, so these reads see its final lists; the
			// list references are shared, not copied.
			this.strIncomingAllE = f.strIncomingAllE;
			this.strIncomingAllS = f.strIncomingAllS;
			this.Close();
        }

        /// <summary>
        /// This path is the same as btnConnect1, except that only strIncomingAll2 goes to
        /// UDI_RES_CONN2_2.
        /// </summary>
        private void btnConnect2_Click(object sender, EventArgs e)
        {
            string udi_message = "使用设备2";
            string disk_id = AttributeModule.getDiskId();
            SqlSugarClient client = new SqlSugarClient(new ConnectionConfig { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            client.Insertable(new udi_log
            {
                op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                op_time = DateTime.Now,
                page_name = this.Text,
                disk_id = disk_id,
                detail = udi_message
            }).ExecuteCommand();
            
			UDI_RES_CONN2_2 f = new UDI_RES_CONN2_2();
			f.strIncomingAll2 = this.strIncomingAll2;
			f.module = this.module;
			f.ShowDialog();
			this.strIncomingAllE = f.strIncomingAllE;
			this.strIncomingAllS = f.strIncomingAllS;
			this.Close();
        }
        
        private void btnConnect3_Click(object sender, EventArgs e)
        {
			string udi_message = "使用设备3";
            string disk_id = AttributeModule.getDiskId();
            SqlSugarClient client = new SqlSugarClient(new ConnectionConfig { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
            client.Insertable(new udi_log
            {
                op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                op_time = DateTime.Now,
                page_name = this.Text,
                disk_id = disk_id,
                detail = udi_message
            }).ExecuteCommand();
            
			// A list that is empty or starts with null counts as having no codes, and the user is
			// asked for a count instead.
			if(this.strIncomingAll2.Count == 0 || this.strIncomingAll2[0] == null)
			{
				UDI_RES_CONN1_2 f = new UDI_RES_CONN1_2();
				
				UIEditOption option = new UIEditOption();
                option.AutoLabelWidth = true;
                option.Text = "请输入喷码数量";
                option.AddInteger("qty", "喷码数量", 1, true, true);
                option.LabelWidth = 300;
                option.ValueWidth = 400;
                UIEditForm form = new UIEditForm(option);
                form.Render();
                form.ShowDialog();
			
				if(form.IsOK)
				{
					// For example, entering 3 adds batch three times, so the child gets three
					// identical entries. If the dialog is not confirmed, nothing is added.
					int qty = (option.Dictionary["qty"].Value.ToString()).ToInt();
					for(int i = 0;i < qty;i++)
					{
						f.strIncomingAll2.Add(this.batch);
					}
				}
				
				f.module = this.module;
				f.ShowDialog();
				// Serial-less rows match the one empty string, added only when the marking screen marked codes.
				if (f.strIncomingAllS.Count > 0)
					this.strIncomingAllS.Add("");
			}else{
				// Only strIncomingAllS is copied back on this path, so strIncomingAllE keeps its
				// prior value.
				UDI_RES_CONN1_2 f = new UDI_RES_CONN1_2();
				f.strIncomingAll2 = this.strIncomingAll2;
				f.module = this.module;
				f.ShowDialog();
				this.strIncomingAllS = f.strIncomingAllS;
			}
			this.Close();
        }
        
        /// <summary>
        /// Mode holds one value, so at most one handler runs, and that handler closes the form
        /// during Load. Any other mode, including the default empty string, leaves the buttons for
        /// the user.
        /// </summary>
        private void UDI_RES_CONN2_Load(object sender, EventArgs e)
        {
        	if(this.mode == "1")
        	{
				this.btnConnect1_Click(null, null);
        	}
        	if(this.mode == "2")
        	{
        		this.btnConnect2_Click(null, null);
        	}
        	if(this.mode == "3")
        	{
				this.btnConnect3_Click(null, null);
        	}
        }
    }
}
