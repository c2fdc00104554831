using System;
using System.Data;
using Sunny.UI;
using CYVEZO.Entitys;


namespace CYVEZO.Forms {
	public partial class DI_SingleCreateOrigin : UIForm {
		private UDI_GenForm udi_GenForm;
		private UISymbolButton uiSymbolButton1;
		private UITextBox uiTextBox_ZXXSDYZSYDYDSL;
		private UILabel uiLabel7;
		private UITextBox uiTextBox_SYDYCPBS;
		private UITextBox uiTextBox_CPBSBMTXMC;
		private UIComboBox uiComboBox_SFYBTZJBS;
		private UIComboBox uiComboBox_BTCPBSYZXXSDYCPBSSFYZ;
		private UITextBox uiTextBox_BTCPBS;
		private UICheckBoxGroup uiCheckBoxGroup_BSZT;
		private UIComboBox uiComboBox_SFYZCBAYZ;
		private UITextBox uiTextBox_ZCBACPBS;
		private UIDatePicker uiDatePicker_CPBSFBRQ;
		private UITextBox uiTextBox_CPMCTYMC;
		private UILabel uiLabel16;
		private UITextBox uiTextBox_SPMC;
		private UITextBox uiTextBox_GGXH;
		private UIComboBox uiComboBox_SFWBLZTLCP;
		private UITextBox uiTextBox_CPMS;
		private UITextBox uiTextBox_CPHHHBH;
		private UIComboBox uiComboBox_CPLX;
		private UITextBox uiTextBox_YFLBM;
		private UITextBox uiTextBox_YLQXZCRBARMC;
		private UITextBox uiTextBox_YLQXZCRBARYWMC;
		private UILabel uiLabel26;
		private UITextBox uiTextBox_TYSHXYDM;
		private UIComboBox uiComboBox_HCHZSB;
		private UIComboBox uiComboBox_SFBJWYCXSY;
		private UITextBox uiTextBox_ZDCFSYCS;
		private UIComboBox uiComboBox_SFWWJBZ;
		private UIComboBox uiComboBox_SYQSFXYJXMJ;
		private UITextBox uiTextBox_MJFS;
		private UITextBox uiTextBox_YBBM;
		private UIComboBox uiComboBox_CGZMRAQXGXX;
		private UITextBox uiTextBox_TSCCHCZTJ;
		private UITextBox uiTextBox_TSCCSM;
		private UIComboBox uiComboBox_SCBSSFBHPH;
		private UIComboBox uiComboBox_SCBSSFBHXLH;
		private UIComboBox uiComboBox_SCBSSFBHSCRQ;
		private UIComboBox uiComboBox_SCBSSFBHSXRQ;
		private UITextBox uiTextBox_QTXXDWZLJ;
		private UIDatePicker uiDatePicker_TSRQ;
		private UISymbolButton uiSymbolButton2;
		private UISymbolButton uiSymbolButton3;
		private UIComboDataGridView uiComboDataGridView_FLBM;
		private UIComboBox uiTextBox_ZCZBHHZBAPZBH;
		private UITableLayoutPanel uiTableLayoutPanel1;
		private HZH_Controls.Controls.UCPanelTitle ucPanelTitle1;
		private UIPanel uiPanel1;
		private UITextBox uiTextBox_bzbsf;
		private UITextBox uiTextBox_csdm;
		private UITextBox uiTextBox_xmdm;
		private UITextBox uiTextBox_jyw;
		private UIPanel uiPanel2;
		private UILabel uiLabel11;
		private UILabel uiLabel13;
		private HZH_Controls.Controls.UCPanelTitle ucPanelTitle2;
		private UITableLayoutPanel uiTableLayoutPanel2;
        private HZH_Controls.Controls.UCPanelTitle ucPanelTitle3;
        private UITableLayoutPanel uiTableLayoutPanel3;
        private HZH_Controls.Controls.UCPanelTitle ucPanelTitle5;
        private UITableLayoutPanel uiTableLayoutPanel5;
        private HZH_Controls.Controls.UCPanelTitle ucPanelTitle6;
        private UITableLayoutPanel uiTableLayoutPanel6;
        private UITextBox uiTextBox_ZXXSDYCPBS;
        private UILabel uiLabel5;
        private UILabel uiLabel14;
        private UILabel uiLabel12;
        private UILabel uiLabel9;
        private UILabel uiLabel8;
        private UILabel uiLabel6;
        private UILabel uiLabel1;
        private UILabel uiLabel10;
        private UILabel uiLabel27;
        private UILabel uiLabel15;
        private UILabel uiLabel17;
        private UILabel uiLabel19;
        private UILabel uiLabel18;
        private UILabel uiLabel21;
        private UILabel uiLabel34;
        private UILabel uiLabel31;
        private UILabel uiLabel29;
        private UILabel uiLabel35;
        private UILabel uiLabel33;
        private UILabel uiLabel24;
        private UILabel uiLabel20;
        private UILabel uiLabel43;
        private UILabel uiLabel23;
        private UILabel uiLabel22;
        private UILabel uiLabel25;
        private UILabel uiLabel2;
        private UILabel uiLabel30;
        private UILabel uiLabel32;
        private UILabel uiLabel42;
        private UILabel uiLabel38;
        private UILabel uiLabel39;
        private UILabel uiLabel40;
        private UILabel uiLabel41;
        private UILabel uiLabel36;
        private UILabel uiLabel37;
        private UILabel uiLabel44;
        private UITextBox uiTextBox_BGSM;
        private UIPanel uiPanel3;
        private HZH_Controls.Controls.UCPanelTitle ucPanelTitle4;
        private UITableLayoutPanel uiTableLayoutPanel4;
        private UIPanel uiPanel6;
        private UITextBox PKG34;
        private UISymbolButton btnPKG3;
        private UIPanel uiPanel5;
        private UITextBox PKG24;
        private UISymbolButton btnPKG2;
        private UIPanel uiPanel4;
        private UITextBox PKG14;
        private UISymbolButton btnPKG1;
        private UITextBox PKG33;
        private UITextBox PKG32;
        private UITextBox PKG31;
        private UITextBox PKG23;
        private UITextBox PKG22;
        private UITextBox PKG21;
        private UITextBox PKG13;
        private UITextBox PKG12;
        private UITextBox PKG11;
        private UILabel uiLabel45;
        private UILabel uiLabel28;
        private UILabel uiLabel4;
        private UILabel uiLabel3;
        private UILabel uiLabel49;
        private UILabel uiLabel47;
        private UILabel uiLabel46;
        private UITextBox STR22;
        private UITextBox STR21;
        private UITextBox STR13;
        private UITextBox STR12;
        private UITextBox STR11;
        private UITextBox STR33;
        private UITextBox STR32;
        private UITextBox STR31;
        private UITextBox STR23;
        private UILabel uiLabel51;
        private UILabel uiLabel50;
        private UILabel uiLabel48;
        private UITextBox DCL32;
        private UITextBox DCL31;
        private UITextBox DCL22;
        private UITextBox DCL21;
        private UITextBox DCL12;
        private UITextBox DCL11;
        private UIPanel uiPanel9;
        private UITextBox STR34;
        private UISymbolButton btnSTR3;
        private UIPanel uiPanel8;
        private UITextBox STR24;
        private UISymbolButton btnSTR2;
        private UIPanel uiPanel7;
        private UITextBox STR14;
        private UISymbolButton btnSTR1;
        private UIPanel uiPanel10;
        private UITextBox DCL13;
        private UISymbolButton btnDCL1;
        private UIPanel uiPanel12;
        private UITextBox DCL33;
        private UISymbolButton btnDCL3;
        private UIPanel uiPanel11;
        private UITextBox DCL23;
        private UISymbolButton btnDCL2;

        #region 刷新

        public event RefreshDelegate Refresh;

		#endregion

		/// <summary>
		/// This is the single record the form edits. It is never null after construction.
		/// </summary>
		private udi_di udi_Di { get; set; }
		private bool isCopy { get; set; }
		/// <summary>
		/// The table starts empty rather than null, so code can read its rows before any
		/// classification codes are loaded.
		/// </summary>
		private System.Data.DataTable dtFLBM = new System.Data.DataTable();
		/// <summary>
		/// This starts true and begins with the form.
		/// </summary>
		private bool isFirstPostBack = true;
		/// <summary>
		/// This starts false and begins with the form.
		/// </summary>
		private bool isGened = false;
		private System.ComponentModel.IContainer components = null;
		#region Constructors
		/// <summary>
		/// Opens the form for the identifier in di, or for a blank record when di is empty. Copy is
		/// only stored here, and the Load handler decides what it means.
		/// </summary>
		public DI_SingleCreateOrigin(string di, bool Copy = false) {
			InitializeComponent();
			// With no control box the title bar has no close, minimize or maximize buttons, so the
			// form can only be dismissed through its own buttons.
			this.ControlBox = false;
			// An empty or null identifier starts a new record with a use-unit quantity of 1 and an
			// empty SYDYCPBS. Otherwise the record carries only the given ZXXSDYCPBS, and every
			// other field keeps its type default until loading fills it.
			this.udi_Di = !di.IsNullOrEmpty() ? new udi_di() { ZXXSDYCPBS = di } : new udi_di() { ZXXSDYZSYDYDSL = 1, SYDYCPBS = string.Empty };
       

            // This runs after either branch, so SFYZCBAYZ is 1 for both new and existing
            // identifiers. Any value the form later loads must overwrite it, not rely on it.
            udi_Di.SFYZCBAYZ=1;
            this.isCopy = Copy;

			// The handler is attached last, so udi_Di and isCopy are already set when Load fires.
			Load += new EventHandler(DI_SingleCreateOrigin_Load);
		}
		#endregion
	}
}
