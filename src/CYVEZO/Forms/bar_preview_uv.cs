/*
 * Reuses the label preview to show inkjet content; only the window title differs.
 */
using System.Data;
using System.IO;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 喷码预览：与标签预览相同，显示喷码机将喷印的各行内容
    /// </summary>
    public class bar_preview_uv : bar_preview
    {
        public bar_preview_uv(MemoryStream ms, DataTable dt) : base(ms, dt)
        {
            Text = "喷码预览";
        }
    }
}
