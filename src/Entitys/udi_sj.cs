/*
 * Maps a SqlSugar row with an identity key, a string name, a nullable int udi_sj_zf and a string
 * udi_sj_sts. Every setter raises PropertyChanged.
 */
using SqlSugar;
using System.ComponentModel;

namespace Entitys {
    public class udi_sj : INotifyPropertyChanged {
        private int _udi_sj_id;

        /// <summary>
        /// Identity column: generated by the database on insert and left out of inserts by
        /// SqlSugar.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int udi_sj_id {
            get { return _udi_sj_id; }
            set { _udi_sj_id = value; OnPropertyChanged("udi_sj_id"); }
        }

        private string _udi_sj_name;

        public string udi_sj_name {
            get { return _udi_sj_name; }
            set { _udi_sj_name = value; OnPropertyChanged("udi_sj_name"); }
        }

        /// <summary>
        /// udi_sj_zf is an int?, so null and 0 are distinct stored values. Neither it nor
        /// udi_sj_sts is constrained by this class.
        /// </summary>
        private int? _udi_sj_zf;

        public int? udi_sj_zf {
            get { return _udi_sj_zf; }
            set { _udi_sj_zf = value; OnPropertyChanged("udi_sj_zf"); }
        }

        private string _udi_sj_sts;

        public string udi_sj_sts {
            get { return _udi_sj_sts; }
            set { _udi_sj_sts = value; OnPropertyChanged("udi_sj_sts"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
