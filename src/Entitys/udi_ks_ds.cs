/*
 * Maps a SqlSugar row that pairs an identity id with an int udi_ks_ds_ks_id and a string answer
 * column. Listeners are notified on every set.
 */
using SqlSugar;
using System.ComponentModel;

namespace Entitys {
    public class udi_ks_ds : INotifyPropertyChanged {
        private int _udi_ks_ds_id;

        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int udi_ks_ds_id {
            get { return _udi_ks_ds_id; }
            set { _udi_ks_ds_id = value; OnPropertyChanged("udi_ks_ds_id"); }
        }

        private int _udi_ks_ds_ks_id;

        /// <summary>
        /// This property is also marked as a primary key, so the key spans two columns. Unlike the
        /// nullable ids in other classes, this int is not nullable, so an unset value is stored as
        /// 0.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public int udi_ks_ds_ks_id {
            get { return _udi_ks_ds_ks_id; }
            set { _udi_ks_ds_ks_id = value; OnPropertyChanged("udi_ks_ds_ks_id"); }
        }

        private string _udi_ks_ds_ks_answer;

        public string udi_ks_ds_ks_answer {
            get { return _udi_ks_ds_ks_answer; }
            set { _udi_ks_ds_ks_answer = value; OnPropertyChanged("udi_ks_ds_ks_answer"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
