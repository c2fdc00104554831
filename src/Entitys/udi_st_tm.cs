/*
 * Maps a SqlSugar row with an identity key, string udi_st_tm_type and udi_st_tm_question columns,
 * and a nullable int udi_st_tm_fs. Every setter raises PropertyChanged.
 */
using SqlSugar;
using System.ComponentModel;

namespace Entitys {
    public class udi_st_tm : INotifyPropertyChanged {
        private int _udi_st_tm_id;

        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int udi_st_tm_id {
            get { return _udi_st_tm_id; }
            set { _udi_st_tm_id = value; OnPropertyChanged("udi_st_tm_id"); }
        }

        private string _udi_st_tm_type;

        /// <summary>
        /// A free string: the class defines no fixed set of type values, so any text is accepted.
        /// </summary>
        public string udi_st_tm_type {
            get { return _udi_st_tm_type; }
            set { _udi_st_tm_type = value; OnPropertyChanged("udi_st_tm_type"); }
        }

        private string _udi_st_tm_question;

        public string udi_st_tm_question {
            get { return _udi_st_tm_question; }
            set { _udi_st_tm_question = value; OnPropertyChanged("udi_st_tm_question"); }
        }

        /// <summary>
        /// udi_st_tm_fs is int?, so an unset value is null rather than 0, and negative numbers are
        /// not rejected here.
        /// </summary>
        private int? _udi_st_tm_fs;

        public int? udi_st_tm_fs {
            get { return _udi_st_tm_fs; }
            set { _udi_st_tm_fs = value; OnPropertyChanged("udi_st_tm_fs"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
