/*
 * Holds one row of the hy_ck_store_sck_detail table as a bindable object. SqlSugar reads and
 * writes the public properties as columns, and each setter stores its value and then raises
 * PropertyChanged with the property's own name, so a bound view refreshes. Callers fill the
 * properties, and the ORM or the UI reads them back; there is no other logic. Only the Id carries
 * a column attribute, so every other property, including the last two, maps by its own name.
 */
using SqlSugar;
using System;
using System.ComponentModel;
namespace Entitys
{
    /// <summary>
    /// 出库明细表 详细
    /// </summary>
    [SugarTable("hy_ck_store_sck_detail")]
    public class CK_STORE_SCK_DetailModel : INotifyPropertyChanged
    {
        private Int64 _HY_CK_STORE_SCK_DETAIL_Id;
        /// <summary>
        /// Marked as an identity key, so the database assigns this value on insert and SqlSugar
        /// leaves it out of the insert statement. A value set here beforehand only matters for
        /// updates and deletes, which find the row by it.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public Int64 HY_CK_STORE_SCK_DETAIL_Id
        {
            get { return _HY_CK_STORE_SCK_DETAIL_Id; }
            // Every setter raises PropertyChanged even when the new value equals the old one, so
            // assigning the same value still refreshes a bound control. The string passed must
            // match the property name exactly, or listeners keyed on that name will miss the
            // change.
            set { _HY_CK_STORE_SCK_DETAIL_Id = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_Id"); }
        }


        private String _HY_CK_STORE_SCK_DETAIL_DI;
        public String HY_CK_STORE_SCK_DETAIL_DI
        {
            get { return _HY_CK_STORE_SCK_DETAIL_DI; }
            set { _HY_CK_STORE_SCK_DETAIL_DI = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_DI"); }
        }

        private String _HY_CK_STORE_SCK_DETAIL_PI;
        public String HY_CK_STORE_SCK_DETAIL_PI
        {
            get { return _HY_CK_STORE_SCK_DETAIL_PI; }
            set { _HY_CK_STORE_SCK_DETAIL_PI = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_PI"); }
        }

        private String _HY_CK_STORE_SCK_DETAIL_UDI;
        public String HY_CK_STORE_SCK_DETAIL_UDI
        {
            get { return _HY_CK_STORE_SCK_DETAIL_UDI; }
            set { _HY_CK_STORE_SCK_DETAIL_UDI = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_UDI"); }
        }

        private String _HY_CK_STORE_SCK_DETAIL_01;
        public String HY_CK_STORE_SCK_DETAIL_01
        {
            get { return _HY_CK_STORE_SCK_DETAIL_01; }
            set { _HY_CK_STORE_SCK_DETAIL_01 = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_01"); }
        }

        private String _HY_CK_STORE_SCK_DETAIL_11;
        public String HY_CK_STORE_SCK_DETAIL_11
        {
            get { return _HY_CK_STORE_SCK_DETAIL_11; }
            set { _HY_CK_STORE_SCK_DETAIL_11 = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_11"); }
        }

        private String _HY_CK_STORE_SCK_DETAIL_17;
        public String HY_CK_STORE_SCK_DETAIL_17
        {
            get { return _HY_CK_STORE_SCK_DETAIL_17; }
            set { _HY_CK_STORE_SCK_DETAIL_17 = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_17"); }
        }

        private String _HY_CK_STORE_SCK_DETAIL_10;
        public String HY_CK_STORE_SCK_DETAIL_10
        {
            get { return _HY_CK_STORE_SCK_DETAIL_10; }
            set { _HY_CK_STORE_SCK_DETAIL_10 = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_10"); }
        }

        private String _HY_CK_STORE_SCK_DETAIL_21;
        public String HY_CK_STORE_SCK_DETAIL_21
        {
            get { return _HY_CK_STORE_SCK_DETAIL_21; }
            set { _HY_CK_STORE_SCK_DETAIL_21 = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_21"); }
        }

        /// <summary>
        /// A plain Int32, so a new object holds 0 here until it is set. This class checks no range.
        /// </summary>
        private Int32 _HY_CK_STORE_SCK_DETAIL_INOUT;
        public Int32 HY_CK_STORE_SCK_DETAIL_INOUT
        {
            get { return _HY_CK_STORE_SCK_DETAIL_INOUT; }
            set { _HY_CK_STORE_SCK_DETAIL_INOUT = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_INOUT"); }
        }

        /// <summary>
        /// Not nullable: an unset time is DateTime.MinValue rather than null, and that is the value
        /// written if the caller never assigns one.
        /// </summary>
        private DateTime _HY_CK_STORE_SCK_DETAIL_Time;
        public DateTime HY_CK_STORE_SCK_DETAIL_Time
        {
            get { return _HY_CK_STORE_SCK_DETAIL_Time; }
            set { _HY_CK_STORE_SCK_DETAIL_Time = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_Time"); }
        }

        /// <summary>
        /// A plain Int64 like the key, so it reads 0 on a new object until assigned.
        /// </summary>
        private Int64 _HY_CK_STORE_SCK_DETAIL_User_Id;
        public Int64 HY_CK_STORE_SCK_DETAIL_User_Id
        {
            get { return _HY_CK_STORE_SCK_DETAIL_User_Id; }
            set { _HY_CK_STORE_SCK_DETAIL_User_Id = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_User_Id"); }
        }

        /// <summary>
        /// The only nullable number in this class, so null can be told apart from an explicit 0.
        /// </summary>
        private Int32? _HY_CK_STORE_SCK_DETAIL_Count;
        public Int32? HY_CK_STORE_SCK_DETAIL_Count
        {
            get { return _HY_CK_STORE_SCK_DETAIL_Count; }
            set { _HY_CK_STORE_SCK_DETAIL_Count = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_Count"); }
        }

        private String _HY_CK_STORE_SCK_DETAIL_RWD;
        public String HY_CK_STORE_SCK_DETAIL_RWD
        {
            get { return _HY_CK_STORE_SCK_DETAIL_RWD; }
            set { _HY_CK_STORE_SCK_DETAIL_RWD = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_RWD"); }
        }

        private String _HY_CK_STORE_SCK_DETAIL_Name;
        public String HY_CK_STORE_SCK_DETAIL_Name
        {
            get { return _HY_CK_STORE_SCK_DETAIL_Name; }
            set { _HY_CK_STORE_SCK_DETAIL_Name = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_Name"); }
        }

        private String _HY_CK_STORE_SCK_DETAIL_GGXH;
        public String HY_CK_STORE_SCK_DETAIL_GGXH
        {
            get { return _HY_CK_STORE_SCK_DETAIL_GGXH; }
            set { _HY_CK_STORE_SCK_DETAIL_GGXH = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_GGXH"); }
        }

        private String _HY_CK_STORE_SCK_DETAIL_KHMC;
        public String HY_CK_STORE_SCK_DETAIL_KHMC
        {
            get { return _HY_CK_STORE_SCK_DETAIL_KHMC; }
            set { _HY_CK_STORE_SCK_DETAIL_KHMC = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_KHMC"); }
        }

        private String _HY_CK_STORE_SCK_DETAIL_Remark;
        public String HY_CK_STORE_SCK_DETAIL_Remark
        {
            get { return _HY_CK_STORE_SCK_DETAIL_Remark; }
            set { _HY_CK_STORE_SCK_DETAIL_Remark = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_Remark"); }
        }

        private String _HY_CK_STORE_SCK_DETAIL_Type;
        public String HY_CK_STORE_SCK_DETAIL_Type
        {
            get { return _HY_CK_STORE_SCK_DETAIL_Type; }
            set { _HY_CK_STORE_SCK_DETAIL_Type = value;OnPropertyChanged("HY_CK_STORE_SCK_DETAIL_Type"); }
        }



        /// <summary>
        ///  扩展字段，查询入库人员姓名
        /// </summary>
        private String _UserNameCRK;
        /// <summary>
        /// Stored in its own column: the name of the user who scanned the row.
        /// </summary>
        public String UserNameCRK
        {
            // Unlike the columns above, this name has no HY_CK_STORE_SCK_DETAIL_ prefix. No
            // attribute renames or ignores it, so SqlSugar maps it by this exact name.
            get { return _UserNameCRK; }
            set
            {
                _UserNameCRK = value; OnPropertyChanged("UserNameCRK");
            }
        }

        /// <summary>
        ///  扩展字段，查询销售订单号
        /// </summary>
        private String _SaleOrderNo;
        /// <summary>
        /// Stored in its own column: the order number the row was scanned for.
        /// </summary>
        public String SaleOrderNo
        {
            // Follows the same mapping rule as UserNameCRK: it has no attribute, so the property
            // name itself is the column name SqlSugar uses.
            get 
            { 
                return _SaleOrderNo; 
            }
            set 
            {
                _SaleOrderNo = value; OnPropertyChanged("SaleOrderNo");
            }
        }

        /// <summary>
        /// Raised by every setter in this class; subscribers receive the sender and the name of the
        /// changed property.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a subscriber removed on another thread
            // between the null check and the call cannot turn the call into a
            // NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            // With no subscribers the event field is null, and the notification is skipped.
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
