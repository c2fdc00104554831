/*
 * Adds three click handlers and a Dispose override to the certificate form. The first opens a
 * permission dialog for the company row selected in uiDataGridView_gs. The second edits the
 * password and phone of the user row selected in uiDataGridView_ry2. It saves the row to the MySQL
 * database at ServerInfo.GetAddress(), then writes an audit row through a second connection taken
 * from app settings. The third loads eleven approval passwords from the 审批密码设定表 lookup table into
 * one edit dialog, and replaces each value the user changed with a delete followed by an insert.
 */
using Newtonsoft.Json;
using SqlSugar;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Security.Principal;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
	public partial class CertificateForm : UIForm
	{
		private void uiSymbolButton18_Click(object sender, EventArgs e)
		{
			// A negative SelectedIndex means no row is selected, and in that case the handler does
			// nothing and shows no message.
			bool selectedIndex = uiDataGridView_gs.SelectedIndex < 0;
			if (!selectedIndex)
			{
				// The company id is read from the object bound to the first selected row and set
				// on the dialog before it is shown.
				udi_cer_company udi_cer_company = uiDataGridView_gs.SelectedRows[0].DataBoundItem as udi_cer_company;
				PERMISSION_SETTING_VIEW permission_SETTING_VIEW = new PERMISSION_SETTING_VIEW();
				permission_SETTING_VIEW.company_id = udi_cer_company.udi_cer_company_id;
				// The dialog is modal, so this handler waits until it closes, and nothing is
				// refreshed afterwards.
				permission_SETTING_VIEW.ShowDialog();
			}
		}

		private void uiSymbolButton13_Click(object sender, EventArgs e)
		{
			// Every failure in this handler reaches the catch below, including the no-selection
			// exception and any database error, and is shown as 配置失败 plus the exception message.
			try
			{
				bool flag = uiDataGridView_ry2.SelectedIndex < 0;
				if (flag)
				{
					// Throwing here ends the handler and sends this message to the error dialog in
					// the catch.
					throw new Exception("请选中一行进行修改");
				}
				udi_cer_userinfo udi_cer_userinfo = uiDataGridView_ry2.SelectedRows[0].DataBoundItem as udi_cer_userinfo;
				UIEditOption uieditOption = new UIEditOption();
				uieditOption.AutoLabelWidth = true;
				uieditOption.Text = "修改人员";
				// Only this field passes false as the last argument, and the username is never
				// read back from the dialog, so only the password and phone can change.
				uieditOption.AddText("udi_cer_userinfo_username", "用户名", udi_cer_userinfo.udi_cer_userinfo_username, true, false);
				uieditOption.AddText("udi_cer_userinfo_pwd", "密码", udi_cer_userinfo.udi_cer_userinfo_pwd, true, true);
				uieditOption.AddText("udi_cer_userinfo_phone", "电话", udi_cer_userinfo.udi_cer_userinfo_phone, true, true);
				uieditOption.LabelWidth = 300;
				uieditOption.ValueWidth = 400;
				UIEditForm uieditForm = new UIEditForm(uieditOption);
				uieditForm.Render();
				uieditForm.ShowDialog();
				// IsOK is true only when the user confirmed the dialog; on cancel, nothing is
				// written.
				bool isOK = uieditForm.IsOK;
				if (isOK)
				{
					// IsAutoCloseConnection makes SqlSugar close the connection after each
					// command, so this client needs no explicit close.
					SqlSugarClient sqlSugarClient = new SqlSugarClient(new ConnectionConfig
					{
						ConnectionString = ServerInfo.GetAddress(),
						DbType = DbType.MySql,
						IsAutoCloseConnection = true
					});
					// Changes go into the same object bound to the grid row, so the grid shows the
					// new values even before RefreshForm runs.
					udi_cer_userinfo.udi_cer_userinfo_pwd = uieditOption.Dictionary["udi_cer_userinfo_pwd"].Value.ToString();
					udi_cer_userinfo.udi_cer_userinfo_phone = uieditOption.Dictionary["udi_cer_userinfo_phone"].Value.ToString();
					// Storageable inserts or updates the row, depending on whether it already
					// exists. If zero rows are affected, no log is written and no success message
					// appears.
					bool flag2 = sqlSugarClient.Storageable<udi_cer_userinfo>(udi_cer_userinfo).ExecuteCommand() > 0;
					if (flag2)
					{
						// The audit log uses the udi_cer_company_sqlconnection app setting rather
						// than ServerInfo, so it can point to a different database than the user
						// table.
						SqlSugarClient sqlSugarClient2 = new SqlSugarClient(new ConnectionConfig
						{
							ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
							DbType = DbType.MySql,
							IsAutoCloseConnection = true
						});
						string text = "修改人员。人员名" + udi_cer_userinfo.udi_cer_userinfo_username;
						// The log row records the disk id, the UserName app setting as operator,
						// the form title as page name, and the edited username.
						string diskId = AttributeModule.getDiskId();
						sqlSugarClient2.Insertable<udi_log>(new udi_log
						{
							op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
							op_time = DateTime.Now,
							page_name = this.Text,
							disk_id = diskId,
							detail = text
						}).ExecuteCommand();
						ShowSuccessDialog("修改成功！", true);
						// RefreshForm runs only after a successful save and log, so the grid
						// reloads from the database.
						RefreshForm();
					}
				}
			}
			catch (Exception ex)
			{
				ShowErrorDialog("配置失败" + ex.Message, true);
			}
		}

		private void btnSetPassword_Click(object sender, EventArgs e)
		{
			// Each lookup reads data_1 from the row of 审批密码设定表 whose key_1 is the screen name.
			// These strings are kept so they can be compared with the edited values later.
			string text = GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "打印模板审核界面", "data_1");
			string text2 = GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "DI创建界面", "data_1");
			string text3 = GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "序号生成界面", "data_1");
			string text4 = GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "客户维护界面新增", "data_1");
			string text5 = GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "客户维护界面删除修改", "data_1");
			string text6 = GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "客户维护界面审核", "data_1");
			string text7 = GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "UDI码生成界面", "data_1");
			string text8 = GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "扫描设置界面", "data_1");
			string text9 = GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "打印设置界面", "data_1");
			string text10 = GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "DI绑定标签模版界面", "data_1");
			string text11 = GcmtbldatModule.GCM_Inquiry_1In1out("审批密码设定表", "key_1", "DI自定义信息维护界面", "data_1");
			UIEditOption uieditOption = new UIEditOption();
			uieditOption.AutoLabelWidth = true;
			uieditOption.Text = "修改审核密码";
			uieditOption.AddText("key1", "打印模板审核界面", text, true, true);
			uieditOption.AddText("key2", "DI创建界面", text2, true, true);
			uieditOption.AddText("key3", "序号生成界面", text3, true, true);
			uieditOption.AddText("key41", "客户维护界面新增", text4, true, true);
			uieditOption.AddText("key42", "客户维护界面删除修改", text5, true, true);
			uieditOption.AddText("key43", "客户维护界面审核", text6, true, true);
			uieditOption.AddText("key5", "UDI码生成界面", text7, true, true);
			uieditOption.AddText("key6", "扫描设置界面", text8, true, true);
			uieditOption.AddText("key7", "打印设置界面", text9, true, true);
			uieditOption.AddText("key8", "DI绑定标签模版界面", text10, true, true);
			// This label adds (定制), but the value is still read and stored under the plain key
			// DI自定义信息维护界面.
			uieditOption.AddText("key9", "DI自定义信息维护界面(定制)", text11, true, true);
			uieditOption.LabelWidth = 300;
			uieditOption.ValueWidth = 400;
			UIEditForm uieditForm = new UIEditForm(uieditOption);
			uieditForm.Render();
			uieditForm.ShowDialog();
			bool isOK = uieditForm.IsOK;
			if (isOK)
			{
				// Each field key, key1 through key9 with key41 to key43, must match the key used
				// in AddText above, or the dictionary lookup will throw.
				string text12 = uieditOption.Dictionary["key1"].Value.ToString();
				string text13 = uieditOption.Dictionary["key2"].Value.ToString();
				string text14 = uieditOption.Dictionary["key3"].Value.ToString();
				string text15 = uieditOption.Dictionary["key41"].Value.ToString();
				string text16 = uieditOption.Dictionary["key42"].Value.ToString();
				string text17 = uieditOption.Dictionary["key43"].Value.ToString();
				string text18 = uieditOption.Dictionary["key5"].Value.ToString();
				string text19 = uieditOption.Dictionary["key6"].Value.ToString();
				string text20 = uieditOption.Dictionary["key7"].Value.ToString();
				string text21 = uieditOption.Dictionary["key8"].Value.ToString();
				string text22 = uieditOption.Dictionary["key9"].Value.ToString();
				// Only values that differ from what was loaded are rewritten. For example, if just
				// the DI创建界面 entry is edited, only that delete-and-insert pair runs and the other
				// ten rows stay untouched.
				bool flag = text12 != text;
				if (flag)
				{
					// The delete runs before the insert, so the old row for this screen name is
					// removed before the new value is written. The insert also puts the value in
					// the second slot, where the lookup expects it.
					GcmtbldatModule.GCM_Delete("审批密码设定表", "打印模板审核界面", "", "", "", "", "", "", "", "", "");
					GcmtbldatModule.GCM_Insert2("审批密码设定表", "打印模板审核界面", uieditOption.Dictionary["key1"].Value.ToString(), "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
				}
				bool flag2 = text13 != text2;
				if (flag2)
				{
					GcmtbldatModule.GCM_Delete("审批密码设定表", "DI创建界面", "", "", "", "", "", "", "", "", "");
					GcmtbldatModule.GCM_Insert2("审批密码设定表", "DI创建界面", uieditOption.Dictionary["key2"].Value.ToString(), "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
				}
				bool flag3 = text14 != text3;
				if (flag3)
				{
					GcmtbldatModule.GCM_Delete("审批密码设定表", "序号生成界面", "", "", "", "", "", "", "", "", "");
					GcmtbldatModule.GCM_Insert2("审批密码设定表", "序号生成界面", uieditOption.Dictionary["key3"].Value.ToString(), "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
				}
				bool flag4 = text15 != text4;
				if (flag4)
				{
					GcmtbldatModule.GCM_Delete("审批密码设定表", "客户维护界面新增", "", "", "", "", "", "", "", "", "");
					GcmtbldatModule.GCM_Insert2("审批密码设定表", "客户维护界面新增", uieditOption.Dictionary["key41"].Value.ToString(), "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
				}
				bool flag5 = text16 != text5;
				if (flag5)
				{
					GcmtbldatModule.GCM_Delete("审批密码设定表", "客户维护界面删除修改", "", "", "", "", "", "", "", "", "");
					GcmtbldatModule.GCM_Insert2("审批密码设定表", "客户维护界面删除修改", uieditOption.Dictionary["key42"].Value.ToString(), "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
				}
				bool flag6 = text17 != text6;
				if (flag6)
				{
					GcmtbldatModule.GCM_Delete("审批密码设定表", "客户维护界面审核", "", "", "", "", "", "", "", "", "");
					GcmtbldatModule.GCM_Insert2("审批密码设定表", "客户维护界面审核", uieditOption.Dictionary["key43"].Value.ToString(), "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
				}
				bool flag7 = text18 != text7;
				if (flag7)
				{
					GcmtbldatModule.GCM_Delete("审批密码设定表", "UDI码生成界面", "", "", "", "", "", "", "", "", "");
					GcmtbldatModule.GCM_Insert2("审批密码设定表", "UDI码生成界面", uieditOption.Dictionary["key5"].Value.ToString(), "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
				}
				bool flag8 = text19 != text8;
				if (flag8)
				{
					GcmtbldatModule.GCM_Delete("审批密码设定表", "扫描设置界面", "", "", "", "", "", "", "", "", "");
					GcmtbldatModule.GCM_Insert2("审批密码设定表", "扫描设置界面", uieditOption.Dictionary["key6"].Value.ToString(), "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
				}
				bool flag9 = text20 != text9;
				if (flag9)
				{
					GcmtbldatModule.GCM_Delete("审批密码设定表", "打印设置界面", "", "", "", "", "", "", "", "", "");
					GcmtbldatModule.GCM_Insert2("审批密码设定表", "打印设置界面", uieditOption.Dictionary["key7"].Value.ToString(), "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
				}
				bool flag10 = text21 != text10;
				if (flag10)
				{
					GcmtbldatModule.GCM_Delete("审批密码设定表", "DI绑定标签模版界面", "", "", "", "", "", "", "", "", "");
					GcmtbldatModule.GCM_Insert2("审批密码设定表", "DI绑定标签模版界面", uieditOption.Dictionary["key8"].Value.ToString(), "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
				}
				bool flag11 = text22 != text11;
				if (flag11)
				{
					GcmtbldatModule.GCM_Delete("审批密码设定表", "DI自定义信息维护界面", "", "", "", "", "", "", "", "", "");
					// This uses the key without the (定制) suffix, which matches the key read at the
					// start of the handler.
					GcmtbldatModule.GCM_Insert2("审批密码设定表", "DI自定义信息维护界面", uieditOption.Dictionary["key9"].Value.ToString(), "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
				}
				// The one-second success tip appears on every confirmed dialog, even when nothing
				// was changed.
				ShowSuccessTip("修改成功", 1000, true);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The components container can be null when the form holds no designer components, so
			// it is only disposed when it exists and disposing is true.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// base.Dispose is called in every case, so the form releases its own resources even
			// when there are no components.
			base.Dispose(disposing);
		}
	}
}
