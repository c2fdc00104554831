/*
 * Event handlers for the certificate admin form. They edit and delete company and user records,
 * maintain video, document and home-page entries, download a stored file and export a company
 * expiry list to Excel. Handlers that touch the database create their own SqlSugar MySQL client on
 * ServerInfo.GetAddress(). Many of them build a SunnyUI UIEditOption dialog, copy the confirmed
 * values into an entity, write it and then call RefreshForm. Company edits and company and user
 * deletes also add a udi_log row through a second client whose connection string comes from app
 * settings. The selected rows of the grids are the shared state: handlers cast their DataBoundItem
 * to the matching entity type.
 */
using Aspose.Cells;
using Microsoft.Office.Interop.Excel;
using Newtonsoft.Json.Linq;
using SqlSugar.Extensions;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Entitys;
using CYVEZO.Utilities;
using Excel = Microsoft.Office.Interop.Excel;

namespace CYVEZO.Forms
{
    public partial class CertificateForm : UIForm
    {
        #region 业务相关

        /// <summary>
        /// Edits the company selected in uiDataGridView_gs. Nothing is written unless the dialog is
        /// confirmed and the connection string in it passes a live test. Every exception, including
        /// the ones thrown here for validation, ends in the catch's error dialog.
        /// </summary>
        private void uiSymbolButton6_Click(object sender, System.EventArgs e)
        {
            try
            {
                // SelectedIndex is below zero when no row is selected. Throwing here routes the
                // message to the catch instead of failing later on SelectedRows[0].
                if (this.uiDataGridView_gs.SelectedIndex < 0)
                {
                    throw new Exception("请选中一行进行修改");
                }
                // The cast gives the grid's bound entity itself. The assignments below are made on
                // this object, which is then passed whole to Storageable.
                udi_cer_company udi_Cer_Company = (uiDataGridView_gs.SelectedRows[0].DataBoundItem as udi_cer_company);
                UIEditOption uIEditOption = new UIEditOption();
                uIEditOption.AutoLabelWidth = true;
                uIEditOption.Text = "修改公司";
                uIEditOption.AddText("udi_cer_company_name", "公司名称", udi_Cer_Company.udi_cer_company_name, required: true, ReadOnly: false);
                // The password, connection, app credential, credit-code and update-path fields are
                // required but shown read-only, so their prefilled values come back unchanged.
                uIEditOption.AddText("udi_cer_company_pwd_sp", "审批密码", udi_Cer_Company.udi_cer_company_pwd_sp, required: true, ReadOnly: true);
                uIEditOption.AddText("udi_cer_company_pwd_smpz", "扫描配置密码", udi_Cer_Company.udi_cer_company_pwd_smpz, required: true, ReadOnly: true);
                uIEditOption.AddText("udi_cer_company_pwd_dypz", "打印配置密码", udi_Cer_Company.udi_cer_company_pwd_dypz, required: true, ReadOnly: true);
                uIEditOption.AddText("udi_cer_company_sqlconnection", "数据库连接", udi_Cer_Company.udi_cer_company_sqlconnection, required: true, ReadOnly: true);
                uIEditOption.AddText("udi_cer_company_appId", "appID", udi_Cer_Company.udi_cer_company_appId, required: true, ReadOnly: true);
                uIEditOption.AddText("udi_cer_company_appSecret", "appSecret", udi_Cer_Company.udi_cer_company_appSecret, required: true, ReadOnly: true);
                uIEditOption.AddText("udi_cer_company_TYSHXYDM", "统一社会信用代码", udi_Cer_Company.udi_cer_company_TYSHXYDM, required: true, ReadOnly: true);
                uIEditOption.AddText("udi_cer_company_updatepath", "更新地址", udi_Cer_Company.udi_cer_company_updatepath, required: true, ReadOnly: true);
                // The switch starts on only when the stored expiry equals the same fixed sentinel
                // date that the date field and the save step use. A null expiry leaves the switch
                // off.
                uIEditOption.AddSwitch("expire_date_sw", "售后按次", udi_Cer_Company.expire_date == Convert.ToDateTime("2099-12-31"));
                // A null expiry is shown as the sentinel date, so the required date field always
                // opens with a value.
                uIEditOption.AddDate("expire_date", "售后服务到期时间", udi_Cer_Company.expire_date.HasValue ? udi_Cer_Company.expire_date.Value : Convert.ToDateTime("2099-12-31"), required: true);
                uIEditOption.AddText("udi_cer_company_sercmy", "法规服务单位", udi_Cer_Company.udi_cer_company_sercmy);
                uIEditOption.AddText("pack_database", "包装关联同步数据库", udi_Cer_Company.pack_database);
                uIEditOption.AddText("pack_datatable", "包装关联同步数据表", udi_Cer_Company.pack_datatable);
                uIEditOption.LabelWidth = 300;
                uIEditOption.ValueWidth = 800;
                UIEditForm uIEditForm = new UIEditForm(uIEditOption);
                uIEditForm.Render();
                uIEditForm.ShowDialog();
                // When the dialog is not confirmed, none of the database work below runs.
                if (uIEditForm.IsOK)
                {
                    //验证数据库连接
                    SqlSugar.SqlSugarClient client1 = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
                    {
                        ConnectionString = uIEditOption.Dictionary["udi_cer_company_sqlconnection"].Value.ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true,
                    });
                    // The edited connection string is tested with a 30-second command timeout. On
                    // failure the exception stops the handler before any value is copied back or
                    // saved.
                    client1.Ado.CommandTimeOut = 30;
                    if (!client1.Ado.IsValidConnection())
                    {
                        throw new Exception("数据库连接失败，请检查。");
                    }
                    // This client targets the main server from ServerInfo.GetAddress, where the
                    // company row is stored. client1 above exists only for the connection test.
                    SqlSugar.SqlSugarClient client = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
                    {
                        ConnectionString = ServerInfo.GetAddress(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true,
                    });
                    // The switch value is a boolean whose ToString gives "True". When the switch
                    // is on, the picked date is replaced by the sentinel, so that mode is stored
                    // as that date.
                    if (uIEditOption.Dictionary["expire_date_sw"].Value.ToString() == "True")
                    {
                        uIEditOption.Dictionary["expire_date"].Value = Convert.ToDateTime("2099-12-31");
                    }
                    udi_Cer_Company.udi_cer_company_pwd_sp = uIEditOption.Dictionary["udi_cer_company_pwd_sp"].Value.ToString();
                    udi_Cer_Company.udi_cer_company_pwd_smpz = uIEditOption.Dictionary["udi_cer_company_pwd_smpz"].Value.ToString();
                    udi_Cer_Company.udi_cer_company_pwd_dypz = uIEditOption.Dictionary["udi_cer_company_pwd_dypz"].Value.ToString();
                    udi_Cer_Company.udi_cer_company_sqlconnection = uIEditOption.Dictionary["udi_cer_company_sqlconnection"].Value.ToString();
                    udi_Cer_Company.udi_cer_company_appId = uIEditOption.Dictionary["udi_cer_company_appId"].Value.ToString();
                    udi_Cer_Company.udi_cer_company_appSecret = uIEditOption.Dictionary["udi_cer_company_appSecret"].Value.ToString();
                    udi_Cer_Company.udi_cer_company_TYSHXYDM = uIEditOption.Dictionary["udi_cer_company_TYSHXYDM"].Value.ToString();
                    udi_Cer_Company.udi_cer_company_updatepath = uIEditOption.Dictionary["udi_cer_company_updatepath"].Value.ToString();
                    // ObjToDate from SqlSugar.Extensions converts the dialog value, which is
                    // either the picked date or the sentinel set just above.
                    udi_Cer_Company.expire_date = uIEditOption.Dictionary["expire_date"].Value.ObjToDate();
                    udi_Cer_Company.udi_cer_company_sercmy = uIEditOption.Dictionary["udi_cer_company_sercmy"].Value.ToString();
                    udi_Cer_Company.pack_database = uIEditOption.Dictionary["pack_database"].Value.ToString();
                    udi_Cer_Company.pack_datatable = uIEditOption.Dictionary["pack_datatable"].Value.ToString();
                    // Storageable writes the entity as an insert or an update depending on whether
                    // its key already exists. The log row and success dialog follow only when at
                    // least one row was affected.
                    if (client.Storageable(udi_Cer_Company).ExecuteCommand() > 0)
                    {
                        // The audit log goes to the database named by the app settings key
                        // udi_cer_company_sqlconnection, not to the server used for the company
                        // row.
                        SqlSugar.SqlSugarClient client2 = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
                        {
                            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                            DbType = SqlSugar.DbType.MySql,
                            IsAutoCloseConnection = true,
                        });
                        string detail = "修改公司。公司名" + udi_Cer_Company.udi_cer_company_name;
                        // AttributeModule.getDiskId supplies the disk id stored in the log row,
                        // together with the configured UserName and this form's title.
                        string diskId = AttributeModule.getDiskId();
                        client2.Insertable(new udi_log() { op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(), op_time = DateTime.Now, page_name = this.Text, disk_id = diskId, detail = detail }).ExecuteCommand();
                        ShowSuccessDialog("修改成功！");
                        // RefreshForm runs after the successful save, as it does after the other
                        // writes in these handlers.
                        RefreshForm();
                    }
                }

            }
            catch (Exception ex)
            {

                // Any failure, from the selection check to the connection test or the save, is
                // shown as this fixed prefix followed by the exception message.
                ShowErrorDialog("配置失败" + ex.Message);
            }

        }

        /// <summary>
        /// Opens CertificateUserPermission for the user selected in uiDataGridView_ry. It uses the
        /// same try/catch pattern as the company edit.
        /// </summary>
        private void uiSymbolButton2_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With no user selected, the message is thrown into the catch and no dialog opens.
                if (this.uiDataGridView_ry.SelectedIndex < 0)
                {
                    throw new Exception("请选中一行进行修改");
                }
                udi_cer_company udi_Cer_Company = (uiDataGridView_gs.SelectedRows[0].DataBoundItem as udi_cer_company);
                udi_cer_userinfo uDI_Cer_userinfo = (uiDataGridView_ry.SelectedRows[0].DataBoundItem as udi_cer_userinfo);
                // The permission dialog receives the user entity itself and is shown modally. This
                // handler does not refresh the grids afterwards.
                CertificateUserPermission CertificateUserForm = new CertificateUserPermission(uDI_Cer_userinfo);
                CertificateUserForm.ShowDialog();
            }
            catch (Exception ex)
            {

                ShowErrorDialog("配置失败" + ex.Message);
            }
        }

        /// <summary>
        /// Saves the file record selected in uiDataGridView_wj to a path the user picks, offering a
        /// PDF filter.
        /// </summary>
        private void uiButton7_Click(object sender, System.EventArgs e)
        {
            if (uiDataGridView_wj.SelectedIndex < 0)
            {
                ShowWarningDialog("请选择需要操作的数据");
            }
            else
            {
                // The client is only created after a row is known to be selected.
                SqlSugar.SqlSugarClient client = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
                {
                    ConnectionString = ServerInfo.GetAddress(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true,
                });
                udi_file uDI_File = (uiDataGridView_wj.SelectedRows[0].DataBoundItem as udi_file);
                // The row is read again from the database by udi_file_id, so the download uses the
                // stored record's fields.
                var v = client.Queryable<udi_file>().Where(it => it.udi_file_id == uDI_File.udi_file_id).First();
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = "下载文件";
                saveFileDialog.Filter = "pdf(*.pdf)|*.pdf";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.AddExtension = true;
                saveFileDialog.RestoreDirectory = true;
                // The stored original name is offered as the default file name.
                saveFileDialog.FileName = v.udi_file_originalname;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)//选择保存路径
                {
                    string savefile = saveFileDialog.FileName.ToString();
                    // FileUtility.DownloadFileModel takes the target path and the whole record and
                    // returns a bool, which picks the success or the error dialog.
                    if (FileUtility.DownloadFileModel(savefile, v))
                    {
                        ShowSuccessDialog("下载成功");
                    }
                    else
                    {
                        ShowErrorDialog("下载失败");
                    }

                }
            }
        }

        /// <summary>
        /// Adds or replaces a video entry made of a category from the jObjects combobox, a name and
        /// a URL.
        /// </summary>
        private void uiSymbolButton3_Click(object sender, System.EventArgs e)
        {
            UIEditOption uIEditOption = new UIEditOption();
            uIEditOption.AutoLabelWidth = true;
            uIEditOption.Text = "视频地址维护";
            // The id property of each item in jObjects serves as both value and text, so the
            // chosen id is stored as the category string.
            uIEditOption.AddCombobox("udi_video_name", "视频分类", jObjects, valueField: "id", textField: "id", defaultvalue: "-1");
            uIEditOption.AddText("udi_video_originalname", "视频名称", required: true);
            uIEditOption.AddText("udi_video_url", "视频地址", required: true);
            uIEditOption.ValueWidth = 1000;
            UIEditForm uIEditForm = new UIEditForm(uIEditOption);
            uIEditForm.Render();
            uIEditForm.ShowDialog();
            if (uIEditForm.IsOK)
            {
                SqlSugar.SqlSugarClient client = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
                {
                    ConnectionString = ServerInfo.GetAddress(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true,
                });
                udi_video udi_Video = new udi_video()
                {
                    udi_video_name = uIEditOption.Dictionary["udi_video_name"].Value.ToString(),
                    udi_video_originalname = uIEditOption.Dictionary["udi_video_originalname"].Value.ToString(),
                    udi_video_url = uIEditOption.Dictionary["udi_video_url"].Value.ToString(),
                    udi_video_time = DateTime.Now
                };
                // Any existing row with the same category and name is deleted first, so a repeat
                // save replaces the old entry instead of adding a second one. Example: saving
                // category 2 with name X twice leaves one row, stamped with the later time.
                client.Deleteable<udi_video>().Where(it => it.udi_video_name == udi_Video.udi_video_name && it.udi_video_originalname == udi_Video.udi_video_originalname).ExecuteCommand();
                // The success dialog and refresh happen only when the insert affected a row.
                // Otherwise the handler ends without a message.
                if (client.Insertable(udi_Video).ExecuteCommand() > 0)
                {
                    ShowSuccessDialog("添加成功！");
                    RefreshForm();
                }
            }
        }

        /// <summary>
        /// Uses the same add-or-replace flow as the video dialog, applied to udi_file rows keyed by
        /// category and original name.
        /// </summary>
        private void uiSymbolButton5_Click(object sender, System.EventArgs e)
        {
            UIEditOption uIEditOption = new UIEditOption();
            uIEditOption.AutoLabelWidth = true;
            uIEditOption.Text = "资料维护";
            uIEditOption.AddCombobox("udi_file_name", "资料分类", jObjects, valueField: "id", textField: "id", defaultvalue: "-1");
            uIEditOption.AddText("udi_file_originalname", "资料名称", required: true);
            uIEditOption.AddText("udi_file_url", "资料地址", required: true);
            uIEditOption.ValueWidth = 1000;
            UIEditForm uIEditForm = new UIEditForm(uIEditOption);
            uIEditForm.Render();
            uIEditForm.ShowDialog();
            if (uIEditForm.IsOK)
            {
                SqlSugar.SqlSugarClient client = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
                {
                    ConnectionString = ServerInfo.GetAddress(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = true,
                });
                udi_file udi_File = new udi_file()
                {
                    udi_file_name = uIEditOption.Dictionary["udi_file_name"].Value.ToString(),
                    udi_file_originalname = uIEditOption.Dictionary["udi_file_originalname"].Value.ToString(),
                    udi_file_url = uIEditOption.Dictionary["udi_file_url"].Value.ToString(),
                    udi_file_time = DateTime.Now
                };
                // Deleting by category plus original name before inserting stops a repeat save
                // from creating a second row for that pair.
                client.Deleteable<udi_file>().Where(it => it.udi_file_name == udi_File.udi_file_name && it.udi_file_originalname == udi_File.udi_file_originalname).ExecuteCommand();
                if (client.Insertable(udi_File).ExecuteCommand() > 0)
                {
                    ShowSuccessDialog("添加成功！");
                    RefreshForm();
                }
            }
        }

        /// <summary>
        /// Opens KS_CreateST on a new, empty udi_st_tm for creating a record. It subscribes
        /// RefreshForm to the dialog's Refresh event so the dialog can make this form reload.
        /// </summary>
        private void uiSymbolButton7_Click(object sender, System.EventArgs e)
        {
            KS_CreateST KSCS = new KS_CreateST(new udi_st_tm());
            KSCS.Refresh += new KS_CreateST.RefreshDelegate(RefreshForm);
            KSCS.ShowDialog();
        }

        /// <summary>
        /// Double-clicking a data row opens the same dialog on the selected entity for editing.
        /// Header double-clicks have RowIndex -1 and are ignored.
        /// </summary>
        private void uiDataGridView_st_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // The entity comes from SelectedRows[0], not from e.RowIndex, so this relies on
                // the double-clicked row being the selected one.
                udi_st_tm udi_Cer_ST = (uiDataGridView_st.SelectedRows[0].DataBoundItem as udi_st_tm);
                KS_CreateST udi_file = new KS_CreateST(udi_Cer_ST);
                udi_file.Refresh += new KS_CreateST.RefreshDelegate(RefreshForm);
                udi_file.ShowDialog();
            }
        }

        /// <summary>
        /// Uses the same create flow for udi_sj records through KS_CreateSJ, with RefreshForm
        /// subscribed to its Refresh event.
        /// </summary>
        private void uiSymbolButton8_Click(object sender, System.EventArgs e)
        {
            KS_CreateSJ KSCS = new KS_CreateSJ(new udi_sj());
            KSCS.Refresh += new KS_CreateSJ.RefreshDelegate(RefreshForm);
            KSCS.ShowDialog();
        }

        /// <summary>
        /// Edit counterpart for the sj grid. Header double-clicks are skipped and the selected
        /// row's entity is passed in.
        /// </summary>
        private void uiDataGridView_sj_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                udi_sj udi_Cer_SJ = (uiDataGridView_sj.SelectedRows[0].DataBoundItem as udi_sj);
                KS_CreateSJ udi_file = new KS_CreateSJ(udi_Cer_SJ);
                udi_file.Refresh += new KS_CreateSJ.RefreshDelegate(RefreshForm);
                udi_file.ShowDialog();
            }
        }

        /// <summary>
        /// Adds a home-page entry. The row-number combobox offers ids 1 to 4, and the function
        /// combobox lists every udi_cer_menu row.
        /// </summary>
        private void uiSymbolButton9_Click(object sender, EventArgs e)
        {
            // The four JObjects give the row choices 1, 2, 3 and 4. Each has a single id property
            // used as both value and text.
            List<JObject> idList = new List<JObject>();
            JObject jobject = new JObject();
            jobject.Add("id", 1);
            idList.Add(jobject);
            jobject = new JObject();
            jobject.Add("id", 2);
            idList.Add(jobject);
            jobject = new JObject();
            jobject.Add("id", 3);
            idList.Add(jobject);
            jobject = new JObject();
            jobject.Add("id", 4);
            idList.Add(jobject);
            SqlSugar.SqlSugarClient client = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
            {
                ConnectionString = ServerInfo.GetAddress(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true,
            });
            // Menus are loaded before the dialog opens. The same client is reused afterwards for
            // the count and the insert.
            var menus = client.Queryable<udi_cer_menu>().ToList();
            UIEditOption uIEditOption = new UIEditOption();
            uIEditOption.AutoLabelWidth = true;
            uIEditOption.Text = "主页维护";
            uIEditOption.AddCombobox("udi_mainpage_line", "行号", idList, valueField: "id", textField: "id", defaultvalue: "-1");
            uIEditOption.AddText("udi_mainpage_text", "描述信息", required: true);
            uIEditOption.AddText("udi_mainpage_picture_url", "显示图片url", required: true);
            uIEditOption.AddText("udi_mainpage_url", "预览视频url");
            uIEditOption.AddCombobox("udi_mainpage_function", "打开功能", menus, "udi_cer_menu_Name", "udi_cer_menu_Code", "-1");
            uIEditOption.ValueWidth = 1000;
            UIEditForm uIEditForm = new UIEditForm(uIEditOption);
            uIEditForm.Render();
            uIEditForm.ShowDialog();
            if (uIEditForm.IsOK)
            {
                // A row that already holds four or more entries is refused before inserting.
                // Example: if row 2 has 4 entries the error shows and nothing is written; if it
                // has 3, the insert makes it 4.
                if (client.Queryable<udi_mainpage>().Where(it => it.udi_mainpage_line == uIEditOption.Dictionary["udi_mainpage_line"].Value.ObjToInt()).Count() >= 4)
                {
                    ShowErrorDialog("当前行已存在四个组件，请检查。");
                    return;
                }
                udi_mainpage udi_Mainpage = new udi_mainpage()
                {
                    udi_mainpage_line = uIEditOption.Dictionary["udi_mainpage_line"].Value.ObjToInt(),
                    udi_mainpage_text = uIEditOption.Dictionary["udi_mainpage_text"].Value.ToString(),
                    udi_mainpage_picture_url = uIEditOption.Dictionary["udi_mainpage_picture_url"].Value.ToString(),
                    udi_mainpage_url = uIEditOption.Dictionary["udi_mainpage_url"].Value.ToString(),
                    udi_mainpage_function = uIEditOption.Dictionary["udi_mainpage_function"].Value == null ? null : uIEditOption.Dictionary["udi_mainpage_function"].Value.ToString(),
                };
                if (client.Insertable(udi_Mainpage).ExecuteCommand() > 0)
                {
                    ShowSuccessDialog("添加成功！");
                    RefreshForm();
                }
            }
        }

        /// <summary>
        /// Edits the double-clicked home-page entry. The row number is not offered, so the entry
        /// keeps its row and the four-per-row check is not needed again.
        /// </summary>
        private void uiDataGridView_mainpage_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                udi_mainpage udi_Mainpage = (uiDataGridView_mainpage.SelectedRows[0].DataBoundItem as udi_mainpage);
                if (udi_Mainpage != null)
                {
                    SqlSugar.SqlSugarClient client = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
                    {
                        ConnectionString = ServerInfo.GetAddress(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true,
                    });
                    var menus = client.Queryable<udi_cer_menu>().ToList();
                    UIEditOption uIEditOption = new UIEditOption();
                    uIEditOption.AutoLabelWidth = true;
                    uIEditOption.Text = "主页维护";
                    uIEditOption.AddText("udi_mainpage_text", "描述信息", udi_Mainpage.udi_mainpage_text, required: true);
                    uIEditOption.AddText("udi_mainpage_picture_url", "显示图片路径", udi_Mainpage.udi_mainpage_picture_url, required: true);
                    uIEditOption.AddText("udi_mainpage_url", "预览视频url", udi_Mainpage.udi_mainpage_url);
                    // The stored function is matched against menu codes. With no match, the
                    // combobox starts with no selection.
                    var us = menus.Find(it => it.udi_cer_menu_Code.ToString() == udi_Mainpage.udi_mainpage_function);
                    if (us==null)
                    {
                        uIEditOption.AddCombobox("udi_mainpage_function", "打开功能", menus, "udi_cer_menu_Name", "udi_cer_menu_Code","");
                    }
                    else
                    {
                        // With a match, the stored code is passed as the combobox default, so the
                        // current function is preselected.
                        uIEditOption.AddCombobox("udi_mainpage_function", "打开功能", menus, "udi_cer_menu_Name", "udi_cer_menu_Code", us.udi_cer_menu_Code);
                    }
                        
                    uIEditOption.ValueWidth = 1000;
                    UIEditForm uIEditForm = new UIEditForm(uIEditOption);
                    uIEditForm.Render();
                    uIEditForm.ShowDialog();
                    if (uIEditForm.IsOK)
                    {
                        udi_Mainpage.udi_mainpage_text = uIEditOption.Dictionary["udi_mainpage_text"].Value.ToString();
                        udi_Mainpage.udi_mainpage_picture_url = uIEditOption.Dictionary["udi_mainpage_picture_url"].Value.ToString();
                        udi_Mainpage.udi_mainpage_url = uIEditOption.Dictionary["udi_mainpage_url"].Value.ToString();
                        // A null function value leaves the stored function unchanged. The three
                        // text fields are always overwritten.
                        if(uIEditOption.Dictionary["udi_mainpage_function"].Value != null) udi_Mainpage.udi_mainpage_function = uIEditOption.Dictionary["udi_mainpage_function"].Value.ToString();
                        // Storageable writes the edited entity back by its key. Unlike the add
                        // handlers, RefreshForm runs without checking the affected count.
                        client.Storageable(udi_Mainpage).ExecuteCommand();
                        RefreshForm();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the company selected in uiDataGridView_gs after an OK/Cancel prompt, then logs
        /// the deletion to the audit database.
        /// </summary>
        private void uiSymbolButton10_Click(object sender, EventArgs e)
        {
            if (uiDataGridView_gs.SelectedIndex < 0)
            {
                ShowWarningDialog("请选择需要删除的数据");
            }
            else
            {
                // Only OK proceeds. Cancel leaves the data untouched and shows nothing further.
                if (MessageBox.Show("确定删除选中的数据吗？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    SqlSugar.SqlSugarClient client = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
                    {
                        ConnectionString = ServerInfo.GetAddress(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true,
                    });
                    udi_cer_company udi_Cer_Company = (uiDataGridView_gs.SelectedRows[0].DataBoundItem as udi_cer_company);
                    // The delete matches udi_cer_company_id. Zero affected rows, for example when
                    // the row no longer exists, shows the failure dialog and writes no log.
                    if (client.Deleteable<udi_cer_company>().Where(it => it.udi_cer_company_id == udi_Cer_Company.udi_cer_company_id).ExecuteCommand() > 0)
                    {
                        SqlSugar.SqlSugarClient client2 = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
                        {
                            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                            DbType = SqlSugar.DbType.MySql,
                            IsAutoCloseConnection = true,
                        });
                        // The log detail uses the name from the grid entity, because the database
                        // row has just been removed.
                        string detail = "删除公司。公司名" + udi_Cer_Company.udi_cer_company_name;
                        string diskId = AttributeModule.getDiskId();
                        client2.Insertable(new udi_log() { op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(), op_time = DateTime.Now, page_name = this.Text, disk_id = diskId, detail = detail }).ExecuteCommand();
                        ShowSuccessDialog("删除成功");
                        RefreshForm();
                    }
                    else
                    {
                        ShowErrorDialog("删除失败");
                    }
                }

            }
        }

        /// <summary>
        /// Same confirm, delete and log sequence for the selected user row. It is keyed by
        /// udi_cer_userinfo_id and logs the user name.
        /// </summary>
        private void uiSymbolButton11_Click(object sender, EventArgs e)
        {
            if (uiDataGridView_ry.SelectedIndex < 0)
            {
                ShowWarningDialog("请选择需要删除的数据");
            }
            else
            {
                if (MessageBox.Show("确定删除选中的数据吗？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    SqlSugar.SqlSugarClient client = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
                    {
                        ConnectionString = ServerInfo.GetAddress(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true,
                    });
                    udi_cer_userinfo udi_Cer_Userinfo = (uiDataGridView_ry.SelectedRows[0].DataBoundItem as udi_cer_userinfo);
                    if (client.Deleteable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_id == udi_Cer_Userinfo.udi_cer_userinfo_id).ExecuteCommand() > 0)
                    {
                        SqlSugar.SqlSugarClient client2 = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
                        {
                            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                            DbType = SqlSugar.DbType.MySql,
                            IsAutoCloseConnection = true,
                        });
                        string detail = "删除人员。人员名" + udi_Cer_Userinfo.udi_cer_userinfo_username;
                        string diskId = AttributeModule.getDiskId();
                        client2.Insertable(new udi_log() { op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(), op_time = DateTime.Now, page_name = this.Text, disk_id = diskId, detail = detail }).ExecuteCommand();
                        ShowSuccessDialog("删除成功");
                        RefreshForm();
                    }
                    else
                    {
                        ShowErrorDialog("删除失败");
                    }
                }

            }
        }

        /// <summary>
        /// Opens PERMISSION_SETTING modally. Nothing is read back or refreshed afterwards.
        /// </summary>
        private void B1_Click(object sender, EventArgs e)
        {
            PERMISSION_SETTING pERMISSION_SETTING = new PERMISSION_SETTING();
            pERMISSION_SETTING.ShowDialog();
        }

        /// <summary>
        /// On each text change, scans from the top and makes the first user row whose user-name
        /// column contains the text current. Example: typing a longer string can jump back to an
        /// earlier row. An empty filter matches every row, because Contains of an empty string is
        /// true, so row 0 becomes current.
        /// </summary>
        private void txtFilter_TextChanged(object sender, EventArgs e)
        {

            for (int i = 0; i < uiDataGridView_ry.Rows.Count; i++)
            {
                if (uiDataGridView_ry.Rows[i].Cells["用户名"].Value.ToString().Contains(txtFilter.Text))
                {
                    uiDataGridView_ry.CurrentCell = uiDataGridView_ry.Rows[i].Cells[0];
                    break;
                }
            }
        }

        /// <summary>
        /// Moves to the next match after the selected row and wraps to the top. Example: with 5
        /// rows and row 2 selected, rows 3 and 4 are checked, then 0 and 1. The selected row itself
        /// is not rechecked. With no selection, SelectedIndex is -1 and the first loop covers every
        /// row.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            int num = uiDataGridView_ry.SelectedIndex;
            for (int i = num + 1; i < uiDataGridView_ry.Rows.Count; i++)
            {
                if (uiDataGridView_ry.Rows[i].Cells["用户名"].Value.ToString().Contains(txtFilter.Text))
                {
                    uiDataGridView_ry.CurrentCell = uiDataGridView_ry.Rows[i].Cells[0];
                    return;
                }
            }
            // The wrap-around pass stops before num, the originally selected row, so the search
            // never settles on where it started.
            for (int i = 0; i < num; i++)
            {
                if (uiDataGridView_ry.Rows[i].Cells["用户名"].Value.ToString().Contains(txtFilter.Text))
                {
                    uiDataGridView_ry.CurrentCell = uiDataGridView_ry.Rows[i].Cells[0];
                    break;
                }
            }
        }

        /// <summary>
        /// Lists companies whose expire_date lies between the two pickers' values, both ends
        /// inclusive, earliest first, and replaces the grid's data source with them. Rows with a
        /// null expiry fail both SQL comparisons and are left out.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            SqlSugar.SqlSugarClient client = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
            {
                ConnectionString = ServerInfo.GetAddress(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = true,
            });
            var v = client.Queryable<udi_cer_company>().Where(it => it.expire_date >= dpStartDate.Value && it.expire_date <= dpEndDate.Value).OrderBy(it => it.expire_date).ToList();
            uiDataGridView_gs.DataSource = v;
        }
        #endregion
        /// <summary>
        /// Exports the company grid through Excel COM interop into a new one-sheet workbook, then
        /// leaves Excel open for the user. Nothing is saved to disk here.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            Excel.Application excelApp = new Excel.Application(); //excel程序
            excelApp.SheetsInNewWorkbook = 1; //默认Excel折表数量
            // SheetsInNewWorkbook is set to 1 before the workbook is added, so it starts with one
            // sheet, which Worksheets[1] picks because Excel collections are 1-based.
            excelApp.Workbooks.Add(Missing.Value);
            Excel.Worksheet wsSheet1 = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.ActiveWorkbook.Worksheets[1];
            wsSheet1.Name = "信息表";
            // Row 1 holds the two headers, so grid row i goes to sheet row i + 2. Example: grid
            // row 0 lands on sheet row 2.
            wsSheet1.Cells[1, 1] = "公司名";
            wsSheet1.Cells[1, 2] = "售后服务到期时间";
            for (int i = 0; i < uiDataGridView_gs.Rows.Count; i++)
            {
                // The leading apostrophe makes Excel keep the value as text instead of converting
                // it to a number or date.
                wsSheet1.Cells[i + 2, 1] = "'" + uiDataGridView_gs.Rows[i].Cells["公司名称"].Value.ToString();
                string day = "";
                // A null expiry exports as an empty text cell. Other values are converted with
                // ObjToDate and formatted as year-month-day.
                if(uiDataGridView_gs.Rows[i].Cells["售后服务到期时间"].Value != null)
                {
                    day = uiDataGridView_gs.Rows[i].Cells["售后服务到期时间"].Value.ObjToDate().ToString("yyyy-MM-dd");
                }
                wsSheet1.Cells[i + 2, 2] = "'" + day;
            }
            // Excel becomes visible only after every row is filled, so the user receives the
            // finished, unsaved workbook.
            excelApp.Visible = true;
        }
    }
}
