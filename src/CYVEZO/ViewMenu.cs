/*
 * Extends the user permission entity with four menu columns, and each setter reports its change by
 * property name through the inherited OnPropertyChanged.
 */
namespace CYVEZO
{
    class ViewMenu : Entitys.udi_cer_userinfo_permission
    {
        
        private int _udi_cer_menu_id;
        private int _udi_cer_menu_Code;
        private string _udi_cer_menu_Name;
        private int? _udi_cer_menu_Par_Code;

        /// <summary>
        /// SqlSugar maps this as the primary key, with an identity value generated by the database
        /// on insert.
        /// </summary>
        [SqlSugar.SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int udi_cer_menu_id
        {
            get { return _udi_cer_menu_id; }
            set { _udi_cer_menu_id = value; this.OnPropertyChanged("udi_cer_menu_id"); }
        }

        public int udi_cer_menu_Code { get => _udi_cer_menu_Code; set { _udi_cer_menu_Code = value; this.OnPropertyChanged("udi_cer_menu_Code"); } }
        public string udi_cer_menu_Name { get => _udi_cer_menu_Name; set { _udi_cer_menu_Name = value; this.OnPropertyChanged("udi_cer_menu_Name"); } }
        /// <summary>
        /// Nullable, so a menu row may carry no parent code.
        /// </summary>
        public int? udi_cer_menu_Par_Code { get => _udi_cer_menu_Par_Code; set { _udi_cer_menu_Par_Code = value; this.OnPropertyChanged("udi_cer_menu_Par_Code"); } }
    }
}
