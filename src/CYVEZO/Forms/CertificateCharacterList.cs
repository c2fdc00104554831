/*
 * Lists a company's roles and their menus in one grid and opens the permission editor for a role
 * on double-click. The owning CertificateForm supplies the first rows. After each edit the rows
 * are fetched again through its getCharacterMenuDTO, so the grid shows the owner's current data.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static CYVEZO.Forms.CertificateForm;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 角色列表: a company's roles with their menus; double-clicking a row opens the role's rights.
    /// </summary>
    public class CertificateCharacterList : UIForm
    {
        private CertificateForm certificateForm;
        private int company_id;
        private UIDataGridView uiDataGridView1;

        /// <summary>
        /// Columns bind to CharacterMenuDTO property names, so dataSource must hold that type.
        /// companyId is kept for two uses: building the role handed to the permission dialog, and
        /// reloading the list afterwards.
        /// </summary>
        public CertificateCharacterList(CertificateForm owner, string companyName, List<CharacterMenuDTO> dataSource, int companyId)
        {
            InitializeComponent();
            certificateForm = owner;
            company_id = companyId;
            this.Text = "角色列表 - " + companyName;
            this.uiDataGridView1.AddColumn("角色id", "character_seq", 60);
            this.uiDataGridView1.AddColumn("角色名称", "character_name");
            this.uiDataGridView1.AddColumn("菜单编码", "udi_cer_menu_Code", 60);
            this.uiDataGridView1.AddColumn("菜单名称", "udi_cer_menu_Name");
            this.uiDataGridView1.Init();
            this.uiDataGridView1.DataSource = dataSource;
        }

        private void uiDataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for a header click, which has no bound item behind it.
            if (e.RowIndex >= 0)
            {
                CharacterMenuDTO row = uiDataGridView1.Rows[e.RowIndex].DataBoundItem as CharacterMenuDTO;
                CertificateCharacterPermission cer_permission = new CertificateCharacterPermission(new udi_cer_character()
                {
                    character_seq = row.character_seq,
                    company_id = company_id,
                    character_name = row.character_name
                });
                // The permission dialog inherits the owner's user_mode. It is shown modally, so
                // the reload below runs only after it closes and picks up whatever it changed.
                cer_permission.user_mode = certificateForm.user_mode;
                cer_permission.ShowDialog();
                this.uiDataGridView1.DataSource = certificateForm.getCharacterMenuDTO(company_id);
            }
        }

        private void InitializeComponent()
        {
            this.uiDataGridView1 = new UIDataGridView();
            this.SuspendLayout();
            this.uiDataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.uiDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.uiDataGridView1.Location = new Point(7, 49);
            this.uiDataGridView1.Size = new Size(786, 440);
            this.uiDataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.uiDataGridView1_CellMouseDoubleClick);
            this.ClientSize = new Size(800, 496);
            this.Controls.Add(this.uiDataGridView1);
            this.ResumeLayout(false);
        }
    }
}
