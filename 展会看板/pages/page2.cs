/*
 * Builds a black-themed dashboard form: a top strip of four boxed counters, each a caption label
 * above a large value label, and below it a titled grid with six work-order columns. The
 * constructor only runs the designer setup, so all layout and starting text come from
 * InitializeComponent.
 */
namespace 展会看板.pages
{

    public partial class page2 : Sunny.UI.UIForm
    {

        private Sunny.UI.UIDataGridView uiDataGridView1;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UIGroupBox uiGroupBox7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UILabel uiLabel8;
        private Sunny.UI.UIGroupBox uiGroupBox1;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UILabel uiLabel6;
        private Sunny.UI.UIGroupBox uiGroupBox3;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UIGroupBox uiGroupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Sunny.UI.UIGroupBox uiGroupBox4;
        /// <summary>
        /// Grid columns appear in the order passed to Columns.AddRange during setup.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 序号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 工单号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 状态;
        private System.Windows.Forms.DataGridViewTextBoxColumn 进度;
        private System.Windows.Forms.DataGridViewTextBoxColumn 已完成;
        private System.Windows.Forms.DataGridViewTextBoxColumn 总数量;

        public page2()
        {
            // Creates every control field, and each one stays null until this call returns.
            InitializeComponent();
        }
    }
}
