/*
 * Shows label and read-only text-box fields, hiding top-level ones whose text is blank when the
 * form loads; the close button closes the form.
 */
using Sunny.UI;
using System;
using System.Windows.Forms;

namespace CYVEZO.iPad
{
    public partial class _UDI_HIS1 : UIForm
    {
        public _UDI_HIS1()
        {
            InitializeComponent();
            this.Load += new EventHandler(_UDI_HIS1_Load);
        }

        private void _UDI_HIS1_Load(object sender, EventArgs e)
        {
            foreach (Control con in this.Controls)
            {
                if (con is UILabel || con is UITextBox)
                {
                    // Numbered labels start as one space, which trims to empty, so callers must
                    // set text before Load. Controls inside uiPanel1 are not checked.
                    if (con.Text.Trim() == "") con.Hide();
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
