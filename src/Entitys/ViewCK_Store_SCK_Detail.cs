namespace Entitys
{
    /// <summary>
    /// A stock in/out record for the grids: the hy_ck_store_sck_detail columns plus the texts
    /// and customer data the pages fill in.
    /// </summary>
    public class ViewCK_Store_SCK_Detail : CK_STORE_SCK_DetailModel
    {
        public string HY_CK_STORE_SCK_DETAIL_INOUT_Text { get; set; }
        public string HY_User_Name { get; set; }
        public string data_1 { get; set; }
        public string data_3 { get; set; }
        public string data_4 { get; set; }
    }
}
