using System;

namespace CYVEZO.Forms
{
    /// <summary>
    /// The order form as UDI_UDISC opens it: raises Refresh once an order is saved. SAP_TRAN_LOG is the log row of a
    /// SAP order import (UDI_UDISC.btnOrder_Click).
    /// </summary>
    public class UDI_SCFormEx : UDI_SCForm
    {
        public delegate void RefreshDelegate();
        public new event RefreshDelegate Refresh;

        protected override void Saved() => Refresh?.Invoke();

        public class SAP_TRAN_LOG
        {
            public string order_id { get; set; }
            public string box_type { get; set; }
            public string di { get; set; }
            public string udi_11 { get; set; }
            public string udi_17 { get; set; }
            public string udi_10 { get; set; }
            public string udi_qty { get; set; }
            public string udi_code { get; set; }
            public string sale_barcode { get; set; }
            public string create_user_id { get; set; }
            public DateTime create_time { get; set; }
        }
    }
}
