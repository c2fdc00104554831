/*
 * Shows a read-only notice that quotes five regulation articles about unique device
 * identification. On Load, the rich text box is filled paragraph by paragraph, and each occurrence
 * of the key phrase is highlighted in yellow. On Shown, keyboard focus moves to a tiny text box
 * parked outside the visible area.
 */
using Sunny.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CYVEZO.Forms
{

    public partial class UDI_NOTICE : UIForm
    {

        public UDI_NOTICE()
        {
            InitializeComponent();
            // Load fires before Shown, so the text is already filled in when focus is moved.
            this.Load += UDI_NOTICE_Load;
            this.Shown += UDI_NOTICE_Shown;


        }

        private void UDI_NOTICE_Load(object sender, EventArgs e)
        {
            // Clears the box first so the appended runs always start from empty text.
            this.TC.Text = "";




            string text1 = "";
            text1 = @"1，第八十一条  每批（台）产品均应当有生产记录，并满足追溯要求。生产记录至少包括产品名称、规格型号、生产批号或者产品编号（";
            TC.AppendText(text1);

            text1 = @"医疗器械唯一标识";
            // The appended run takes the current selection back colour, so the colour is set
            // before AppendText and reset to white right after; otherwise all following text would
            // stay highlighted.
            TC.SelectionBackColor = Color.Yellow;
            TC.AppendText(text1);
            text1 = @"）、生产日期、数量、关键原材料编号/批号/序列号、 中间产品批号、主要设备、工艺参数、操作人员等内容，并体现物料平衡或者记录关键原材料使用情况。" + "\n\n";
            TC.SelectionBackColor = Color.White;
            TC.AppendText(text1);

            text1 = @"2，第九十条  企业应当建立产品追溯程序， 规定产品追溯范围、程度、标识和必要的记录，包括原材料编号、批号或者序列号管理、";
            TC.AppendText(text1);
            text1 = @"医疗器械唯一标识";
            TC.SelectionBackColor = Color.Yellow;
            TC.AppendText(text1);
            text1 = @"等。" + "\n\n";
            TC.SelectionBackColor = Color.White;
            TC.AppendText(text1);

            text1 = @"3，第九十一条  企业应当按照国家实施";
            TC.AppendText(text1);
            text1 = @"医疗器械唯一标识";
            TC.SelectionBackColor = Color.Yellow;
            TC.AppendText(text1);
            text1 = @"有关要求开展赋码、数据上传和维护更新， 保证信息真实、准确、完整和可追溯。" + "\n\n";
            TC.SelectionBackColor = Color.White;
            TC.AppendText(text1);

            text1 = @"4，第一百零四条  企业应当建立产品放行工作程序，明确产品放行条件、审核和批准要求等， 确认产品至少符合下列条件后，经授权的放行人员按照规定签发产品放行单：（五） 产品说明书、标签及其版本、";
            TC.AppendText(text1);
            text1 = @"医疗器械唯一标识";
            TC.SelectionBackColor = Color.Yellow;
            TC.AppendText(text1);
            text1 = @"赋码符合规定要求。" + "\n\n";
            TC.SelectionBackColor = Color.White;
            TC.AppendText(text1);

            text1 = @"5，第一百一十七条  产品销售与售后服务等活动应当符合医疗器械相关法律、法规、规章和规范要求。企业应当保留产品销售记录，并满足追溯要求。销售记录至少包括医疗器械名称、规格、型号、数量、生产批号或者产品编号（序列号）、";
            TC.AppendText(text1);
            text1 = @"医疗器械唯一标识";
            TC.SelectionBackColor = Color.Yellow;
            TC.AppendText(text1);
            // The last article has no trailing blank lines.
            text1 = @"、使用期限（预期使用期限）或者失效日期、销售日期、购货单位名称、地址、联系方式。";
            TC.SelectionBackColor = Color.White;
            TC.AppendText(text1);


        }

        private void UDI_NOTICE_Shown(object sender, EventArgs e)
        {

            // Places the box off-screen so that focus lands on a control the user cannot see
            // instead of the notice text.
            this.txt.Location = new Point(-1000, -1000);
            this.txt.Focus();
        }
    }
}
