/*
 * Maps a SqlSugar table row with a database-generated integer key and eight string columns,
 * raising PropertyChanged after each property assignment. Setters store the value and then notify
 * with the property name, so listeners that read back see the new value. Nothing is validated or
 * compared with the old value.
 */
using System.ComponentModel;

namespace Entitys
{
    public class udi_di_pmlh : INotifyPropertyChanged
    {
        // udi_di_pmlh表属性
        private int _udi_di_pmlh_id;// 自动编号ID
        /// <summary>
        /// String fields start as null; the integer key starts at 0 until the database assigns one.
        /// </summary>
        private string _udi_di_pmlh_di;
        private string _udi_di_pmlh_pm;
        private string _udi_di_pmlh_lh;
        private string _udi_di_pmlh_ggxh;
        private string _udi_di_pmlh_bzq;
        private string _udi_di_pmlh_zl;
        private string _udi_di_pmlh_cc;
        private string _udi_di_pmlh_sn;

        /// <summary>
        /// The empty constructor leaves every field at its default, so a new instance has key 0
        /// until it is inserted.
        /// </summary>
        public udi_di_pmlh()
        {
        }

        /// <summary>
        /// IsIdentity marks the key as generated by the database, so SqlSugar leaves it out of
        /// inserts and any value assigned before insert is not written.
        /// </summary>
        [SqlSugar.SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int udi_di_pmlh_id { get => _udi_di_pmlh_id; set { this._udi_di_pmlh_id = value; OnPropertyChanged("udi_di_pmlh_id"); } }
        public string udi_di_pmlh_di { get => _udi_di_pmlh_di; set { this._udi_di_pmlh_di = value; OnPropertyChanged("udi_di_pmlh_di"); } }
        public string udi_di_pmlh_pm { get => _udi_di_pmlh_pm; set { this._udi_di_pmlh_pm = value; OnPropertyChanged("udi_di_pmlh_pm"); } }
        public string udi_di_pmlh_lh { get => _udi_di_pmlh_lh; set { this._udi_di_pmlh_lh = value; OnPropertyChanged("udi_di_pmlh_lh"); } }
        public string udi_di_pmlh_ggxh { get => _udi_di_pmlh_ggxh; set { this._udi_di_pmlh_ggxh = value; OnPropertyChanged("udi_di_pmlh_ggxh"); } }
        public string udi_di_pmlh_bzq { get => _udi_di_pmlh_bzq; set { this._udi_di_pmlh_bzq = value; OnPropertyChanged("udi_di_pmlh_bzq"); } }
        public string udi_di_pmlh_zl { get => _udi_di_pmlh_zl; set { this._udi_di_pmlh_zl = value; OnPropertyChanged("udi_di_pmlh_zl"); } }
        public string udi_di_pmlh_cc { get => _udi_di_pmlh_cc; set { this._udi_di_pmlh_cc = value; OnPropertyChanged("udi_di_pmlh_cc"); } }
        public string udi_di_pmlh_sn { get => _udi_di_pmlh_sn; set { this._udi_di_pmlh_sn = value; OnPropertyChanged("udi_di_pmlh_sn"); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A subclass can override this to observe every change; not calling the base version
        /// suppresses the event.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
