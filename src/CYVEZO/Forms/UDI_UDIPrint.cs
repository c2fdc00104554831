/*
 * Hosts a DevExpress PrintControl created in code and docked to fill the anchored panel, so it
 * resizes with the form.
 */
using System.Windows.Forms;
using DevExpress.XtraPrinting.Control;

namespace CYVEZO.Forms
{
    public partial class UDI_UDIPrint : Sunny.UI.UIForm
    {
        public UDI_UDIPrint()
        {
            InitializeComponent();
            printControl1 = new PrintControl();
            uiPanel1.Controls.Add(printControl1);
            printControl1.Dock = DockStyle.Fill;
        }
    }
}
