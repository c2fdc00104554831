/*
 * Form that builds its working udi_di record from the constructor's di argument, hides the control
 * box, keeps a copy flag, wires its Load handler and exposes a Refresh event.
 */
using System;
using System.Data;
using Sunny.UI;
using Entitys;


namespace CYVEZO.Forms {
	public partial class DI_SingleCreateOrigin : UIForm {
		private UDI_GenForm udi_GenForm;

        #region 刷新

        public delegate void RefreshDelegate();

        public event RefreshDelegate Refresh;

		#endregion

		private udi_di udi_Di { get; set; }
		private bool isCopy { get; set; }
		private System.Data.DataTable dtFLBM = new System.Data.DataTable();
		private bool isFirstPostBack = true;
		private bool isGened = false;
		#region Constructors
		public DI_SingleCreateOrigin(string di, bool Copy = false) {
			InitializeComponent();
			this.ControlBox = false;
			// A non-empty di sets ZXXSDYCPBS; an empty or null one gives a record with
			// ZXXSDYZSYDYDSL of 1 and an empty SYDYCPBS.
			this.udi_Di = !di.IsNullOrEmpty() ? new udi_di() { ZXXSDYCPBS = di } : new udi_di() { ZXXSDYZSYDYDSL = 1, SYDYCPBS = string.Empty };
       

            // Set after either branch, so both records get SFYZCBAYZ of 1.
            udi_Di.SFYZCBAYZ=1;
            this.isCopy = Copy;

			Load += new EventHandler(DI_SingleCreateOrigin_Load);
		}
		#endregion
	}
}
