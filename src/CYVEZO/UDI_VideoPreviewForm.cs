using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace CYVEZO
{
    /// <summary>
    /// 视频预览: plain stand-in for the video player, naming the video and its address.
    /// </summary>
    public class UDI_VideoPreviewForm : UIForm
    {
        private UITextBox uiTextBox1;

        public UDI_VideoPreviewForm(string name, string url)
        {
            this.uiTextBox1 = new UITextBox() { Name = "uiTextBox1", Dock = DockStyle.Fill, ReadOnly = true, Text = url };
            this.Controls.Add(this.uiTextBox1);
            this.ClientSize = new Size(800, 80);
            this.Text = name;
        }
    }
}
