/*
 * Maps a SqlSugar row with a database-generated int key and nullable int and DateTime columns.
 * Each setter raises PropertyChanged with its property name.
 */
using SqlSugar;
using System;
using System.ComponentModel;

namespace Entitys {
    public class udi_ks : INotifyPropertyChanged {
        private int _udi_ks_id;

        /// <summary>
        /// Identity key: SqlSugar leaves it out on insert, so it reads 0 on a new object until a
        /// value is assigned.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int udi_ks_id {
            get { return _udi_ks_id; }
            set { _udi_ks_id = value; OnPropertyChanged("udi_ks_id"); }
        }

        /// <summary>
        /// The int? and DateTime? properties default to null, so unset values map to null columns
        /// rather than to 0 or DateTime.MinValue. No relation attribute links these ids to other
        /// rows.
        /// </summary>
        private int? _udi_ks_user_id;

        public int? udi_ks_user_id {
            get { return _udi_ks_user_id; }
            set { _udi_ks_user_id = value; OnPropertyChanged("udi_ks_user_id"); }
        }

        private int? _udi_ks_sj_id;

        public int? udi_ks_sj_id {
            get { return _udi_ks_sj_id; }
            set { _udi_ks_sj_id = value; OnPropertyChanged("udi_ks_sj_id"); }
        }

        private int? _udi_ks_fs;

        public int? udi_ks_fs {
            get { return _udi_ks_fs; }
            set { _udi_ks_fs = value; OnPropertyChanged("udi_ks_fs"); }
        }

        private DateTime? _udi_ks_time;

        public DateTime? udi_ks_time {
            get { return _udi_ks_time; }
            set { _udi_ks_time = value; OnPropertyChanged("udi_ks_time"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
