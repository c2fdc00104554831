/*
 * Maps a SqlSugar row with an identity key, a nullable int udi_st_da_tm_id, a string udi_st_da_ms
 * and a nullable bool udi_st_da_isTrue. Each setter raises PropertyChanged.
 */
using SqlSugar;
using System.ComponentModel;

namespace Entitys {
    public class udi_st_da : INotifyPropertyChanged {
        private int _udi_st_da_id;

        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int udi_st_da_id {
            get { return _udi_st_da_id; }
            set { _udi_st_da_id = value; OnPropertyChanged("udi_st_da_id"); }
        }

        /// <summary>
        /// This is a nullable int with no relation attribute. Any link it expresses to another row
        /// is kept by callers, not by the SqlSugar mapping.
        /// </summary>
        private int? _udi_st_da_tm_id;

        public int? udi_st_da_tm_id {
            get { return _udi_st_da_tm_id; }
            set { _udi_st_da_tm_id = value; OnPropertyChanged("udi_st_da_tm_id"); }
        }

        private string _udi_st_da_ms;

        public string udi_st_da_ms {
            get { return _udi_st_da_ms; }
            set { _udi_st_da_ms = value; OnPropertyChanged("udi_st_da_ms"); }
        }

        private bool? _udi_st_da_isTrue;

        /// <summary>
        /// bool? gives three states: true, false, or null when never set. Code reading it must
        /// treat null separately from false.
        /// </summary>
        public bool? udi_st_da_isTrue {
            get { return _udi_st_da_isTrue; }
            set { _udi_st_da_isTrue = value; OnPropertyChanged("udi_st_da_isTrue"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
