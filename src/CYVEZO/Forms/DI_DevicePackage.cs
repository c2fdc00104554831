/*
 * Edits one package-level identifier (BZCPBS) under a device identifier passed to the constructor.
 * It binds the fields of one udi_di_devicepackage entity to the form's controls. On load it reads
 * the primary manufacturer code from MySQL and builds a tree of the existing package identifiers
 * below the given identifier. The generate button builds a new identifier from the packaging
 * indicator, manufacturer code and item code plus a check digit. The save button repeats that
 * generation, writes the entity, records the generation and a log row, raises Refresh and rebuilds
 * the tree. Selecting a tree node changes which parent the entity is stored under.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;
using Entitys;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class DI_DevicePackage : Sunny.UI.UIForm
    {
        /// <summary>
        /// 包装产品标识实体类
        /// </summary>
        udi_di_devicepackage udi_Di_DevicePackage { get; set; }

        /// <summary>
        /// 刷新事件
        /// </summary>
        public event RefreshDelegate Refresh;
        /// <summary>
        /// Parameterless signature for Refresh; the save handler raises the event after a
        /// successful write so the opener can reload its own data.
        /// </summary>
        public delegate void RefreshDelegate();

        /// <summary>
        /// 包装产品标识
        /// </summary>
        public DI_DevicePackage(string di)
        {
            InitializeComponent();

            // Both the parent link (di) and the displayed upper-level identifier (BZNHXYJBZCPBS)
            // start as the passed identifier, so the selector's bound Text shows it before any
            // node is picked.
            udi_Di_DevicePackage = new udi_di_devicepackage() { BZNHXYJBZCPBS = di, di = di };
            // Bindings and database reads wait until Load, when InitializeComponent has already
            // created every control.
            this.Load += DI_SingleCreate_Load;
        }

        /// <summary>
        /// 加载事件重载
        /// </summary>
        private void DI_SingleCreate_Load(object sender, EventArgs e)
        {
            // The BZCPBS box is disabled, so the user cannot type it; the generate and save
            // handlers set BZCPBS on the entity instead.
            this.uiTextBox_BZCPBS.DataBindings.Add("Text", udi_Di_DevicePackage, "BZCPBS");
            // OnPropertyChanged pushes each edit into the entity straight away, instead of only
            // when the control loses focus.
            this.uiTextBox_BZNHXYJCPBSSL.DataBindings.Add("Text", udi_Di_DevicePackage, "BZNHXYJCPBSSL", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiComboTreeView_BZNHXYJBZCPBS.DataBindings.Add("Text", udi_Di_DevicePackage, "BZNHXYJBZCPBS", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uiTextBox_CPBZJB.DataBindings.Add("Text", udi_Di_DevicePackage, "CPBZJB");

            SqlSugar.SqlSugarClient sqlSugar = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = false
            });

            // Only the row flagged isPrimary supplies the manufacturer code shown in the disabled
            // csdm box.
            udi_di_companycode model = sqlSugar.Queryable<udi_di_companycode>().Where(it => it.isPrimary == true).First();
            if (model != null)
            {
                this.uiTextBox_csdm.Text = model.companycode;
            }
            else
            {
                // Returning here skips the tree build, so the selector is left with no nodes.
                ShowErrorDialog("请先设置厂商代码.");
                return;
            }


            //加载树形结构

            TreeNode t = new TreeNode(udi_Di_DevicePackage.di);
            // The root is the passed identifier, and its children are the package rows whose di
            // equals it. Each child's subtree comes from queryBZUnder. For example, rows B(di=A)
            // and C(di=B) under root A give A > B > C.
            List<udi_di_devicepackage> dataSour = sqlSugar.Queryable<udi_di_devicepackage>().Where(it => it.di == udi_Di_DevicePackage.di).ToList();

            if (dataSour != null && dataSour.Count > 0)
            {
                foreach (udi_di_devicepackage model1 in dataSour)
                {
                    TreeNode childNode = new TreeNode(model1.BZCPBS);
                    TreeNode[] underChild = queryBZUnder(model1.BZCPBS);
                    if (underChild != null)
                    {
                        childNode.Nodes.AddRange(underChild);
                    }
                    t.Nodes.Add(childNode);
                }
            }

            this.uiComboTreeView_BZNHXYJBZCPBS.Nodes.Add(t);
        }


        /// <summary>
        /// 查询包含的下一级
        /// </summary>
        private TreeNode[] queryBZUnder(string di)
        {
            // Stays null when a package has no lower rows; callers test for null before AddRange.
            TreeNode[] t = null;
            // Each call, including every recursive one, builds its own client and disposes it
            // before returning.
            SqlSugar.SqlSugarClient sqlSugar = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = false
            });
            sqlSugar.Open();
            List<udi_di_devicepackage> dataSour = sqlSugar.Queryable<udi_di_devicepackage>().Where(it => it.di == di).ToList();

            if (dataSour != null && dataSour.Count > 0)
            {
                t = new TreeNode[dataSour.Count];

                for (int i = 0; i < dataSour.Count; i++)
                {
                    TreeNode childNode = new TreeNode(dataSour[i].BZCPBS);
                    // Recursion descends one package level per call and ends where a BZCPBS has no
                    // rows pointing at it.
                    TreeNode[] underChild = queryBZUnder(dataSour[i].BZCPBS);
                    if (underChild != null)
                    {
                        childNode.Nodes.AddRange(underChild);
                    }

                    t[i] = childNode;

                }
            }
            sqlSugar.Dispose();
            return t;
        }



        /// <summary>
        /// 新增 验证厂商识别码+项目代码，产生包装产品标识
        /// </summary>
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            try
            {
                udi_di_gen udiModel = new udi_di_gen();
                udiModel.BZZSF = uiTextBox_bzbsf.Text.ToInt();
                udiModel.CSDM = uiTextBox_csdm.Text.ToString();
                udiModel.XMDM = uiTextBox_xmdm.Text.ToString();
                udiModel.Validate();

                // The three parts must total 13 characters, so that the check digit makes 14. For
                // example, indicator 0 ("0", 1 character), a 7-digit manufacturer code and a
                // 5-digit item code give 13. The indicator is counted as the text of an int, so a
                // leading zero in the typed text is dropped.
                if ((udiModel.BZZSF.ToString().Length + udiModel.CSDM.ToString().Length + udiModel.XMDM.ToString().Length) != 13)
                {
                    throw new Exception("DI长度必须为14位，请检查商品项目代码位数.");

                }

                // A false result means this indicator, manufacturer and item combination is
                // already used, as the else branch reports.
                if (GenDIUtility.VerifyDIXMDM(udiModel.BZZSF, udiModel.CSDM, udiModel.XMDM))
                {
                    int jydw = 0;
                    // GenDI returns the check digit through the out parameter; the full identifier
                    // is then the three parts plus that digit.
                    GenDIUtility.GenDI(udiModel.BZZSF, udiModel.CSDM, udiModel.XMDM, out jydw);
                    this.uiTextBox_jyw.Text = jydw.ToString();
                    string di = udiModel.BZZSF.ToString() + udiModel.CSDM + udiModel.XMDM + jydw.ToString();
                    // CheckDI returning true means the assembled identifier already exists, so it
                    // is rejected rather than assigned.
                    if (GenDIUtility.CheckDI(di))
                    {
                        throw new Exception("生成DI已存在");
                    }
                    else
                    {
                        udi_Di_DevicePackage.BZCPBS = di;
                    }
                }
                else
                {
                    throw new Exception("已存在相同包装标识符+厂商代码+项目代码的DI.");
                }
            }
            catch (ValidationException ex)
            {
                // Validation errors from the Validate calls get a separating dash in the message;
                // all other errors are shown without it. Both tips show for 1000 ms.
                ShowErrorTip("生成失败-" + ex.Message, 1000);
            }
            catch (Exception ex)
            {
                ShowErrorTip("生成失败" + ex.Message, 1000);
            }
        }


        /// <summary>
        /// 取消
        /// </summary>
        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            try
            {
                // RecoverDI is called only when an identifier was generated in this session, using
                // the same three inputs the generation used.
                if (!udi_Di_DevicePackage.BZCPBS.IsNullOrEmpty())
                {
                    GenDIUtility.RecoverDI(uiTextBox_bzbsf.Text.ToInt(), uiTextBox_csdm.Text.ToString(), uiTextBox_xmdm.Text.ToString());
                }

                this.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 保存 重新计算保存
        /// </summary>
        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {
            // Only direct children of the form are checked, and the disabled boxes count too. The
            // check-digit box is filled only by the generation code, so Save stops here until 新增
            // has succeeded once.
            foreach (Control c in this.Controls)
            {
                if (c is Sunny.UI.UITextBox)
                {
                    if (c.Text.IsNullOrEmpty())
                    {
                        this.ShowErrorTip("请填写完整信息", 1000);
                        return;
                    }
                }
            }


            try
            {
                // Checks the entity's own rules before any database work; failures land in the
                // ValidationException handler below.
                udi_Di_DevicePackage.Validate();
                SqlSugar.SqlSugarClient sqlSugar = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
                {
                    ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                    DbType = SqlSugar.DbType.MySql,
                    IsAutoCloseConnection = false
                });



                // The identifier is generated again from the current inputs. Editing the item code
                // after 新增 therefore saves the new value, not the one shown earlier.
                udi_di_gen udiModel = new udi_di_gen();
                udiModel.BZZSF = uiTextBox_bzbsf.Text.ToInt();
                udiModel.CSDM = uiTextBox_csdm.Text.ToString();
                udiModel.XMDM = uiTextBox_xmdm.Text.ToString();
                udiModel.Validate();

                if (GenDIUtility.VerifyDIXMDM(udiModel.BZZSF, udiModel.CSDM, udiModel.XMDM))
                {
                    int jydw = 0;
                    GenDIUtility.GenDI(udiModel.BZZSF, udiModel.CSDM, udiModel.XMDM, out jydw);
                    this.uiTextBox_jyw.Text = jydw.ToString();
                    string di = udiModel.BZZSF.ToString() + udiModel.CSDM + udiModel.XMDM + jydw.ToString();
                    if (GenDIUtility.CheckDI(di))
                    {
                        throw new Exception("生成DI已存在");
                    }
                    else
                    {
                        udi_Di_DevicePackage.BZCPBS = di;
                    }
                }
                else
                {
                    throw new Exception("已存在相同包装标识符+厂商代码+项目代码的DI.");
                }

                // A count of zero is treated as a failed save, and nothing after this line runs.
                if (sqlSugar.Storageable(udi_Di_DevicePackage).ExecuteCommand() > 0)//根据对象来自动判断是进行插入 还是 更新。
                {
                    // The generation is recorded only after the package row has been written.
                    GenDIUtility.InsertGenDI(uiTextBox_bzbsf.Text.ToInt(), uiTextBox_csdm.Text.ToString(), uiTextBox_xmdm.Text.ToString());


                    this.ShowSuccessTip("保存成功", 1000);
                    Refresh();

                    //插入操作日志
                    string remark = "包装产品标识" + udi_Di_DevicePackage.BZCPBS;
                    // The log row stores the configured user name, this form's title, the disk id
                    // and the saved BZCPBS.
                    string computerCode = CYVEZO.Utilities.AttributeModule.getDiskId();
                    sqlSugar.Insertable(new udi_log()
                    {
                        op_user_id = ConfigurationManager.AppSettings["UserName"].ToString(),
                        op_time = DateTime.Now,
                        page_name = this.Text,
                        disk_id = computerCode,
                        detail = remark
                    }).ExecuteCommand();


                    //刷新树形结构

                    this.uiComboTreeView_BZNHXYJBZCPBS.Nodes.Clear();
                    TreeNode t = new TreeNode(udi_Di_DevicePackage.di);

                    // Same build as the load handler, but rooted at the entity's current di, which
                    // may be a node picked in the selector rather than the original identifier.
                    List<udi_di_devicepackage> dataSour = sqlSugar.Queryable<udi_di_devicepackage>().Where(it => it.di == udi_Di_DevicePackage.di).ToList();

                    if (dataSour != null && dataSour.Count > 0)
                    {
                        foreach (udi_di_devicepackage model1 in dataSour)
                        {
                            TreeNode childNode = new TreeNode(model1.BZCPBS);
                            TreeNode[] underChild = queryBZUnder(model1.BZCPBS);
                            if (underChild != null)
                            {
                                childNode.Nodes.AddRange(underChild);
                            }
                            t.Nodes.Add(childNode);
                        }
                    }

                    this.uiComboTreeView_BZNHXYJBZCPBS.Nodes.Add(t);

                }
                else
                {
                    this.ShowErrorTip("保存失败", 1000);
                }
            }
            catch (ValidationException ex)
            {
                ShowErrorTip("保存失败-" + ex.Message, 1000);

            }
            catch (Exception ex)
            {
                ShowErrorTip("保存失败" + ex.Message, 1000);
            }

        }

        private void uiComboTreeView_BZNHXYJBZCPBS_NodeSelected(object sender, TreeNode node)
        {
            // The picked node becomes the parent (di) that the next save stores the package under
            // and that the rebuilt tree is rooted at. BZNHXYJBZCPBS follows the selector's Text
            // through the binding set on load.
            udi_Di_DevicePackage.di = node.Text;
        }

        private void uiComboTreeView_BZNHXYJBZCPBS_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void uiComboTreeView_BZNHXYJBZCPBS_DoubleClick(object sender, EventArgs e)
        {
        }
    }
}
