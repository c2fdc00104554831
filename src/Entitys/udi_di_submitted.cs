/*
 * Holds one SqlSugar-mapped row made of a database-generated id and three string columns. Every
 * setter raises PropertyChanged with its own property name.
 */
using SqlSugar;
using System.ComponentModel;

namespace Entitys {
    public class udi_di_submitted : INotifyPropertyChanged {
        private int _id;

        /// <summary>
        /// id is an identity column, so SqlSugar leaves it out of inserts. It and the three string
        /// properties below all carry IsPrimaryKey, so SqlSugar treats the key as four columns and
        /// matches a row by all four values at once when updating or deleting by key.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int id {
            get { return _id; }
            set { _id = value; OnPropertyChanged("id"); }
        }

        private string _deviceRecordKey;

        [SugarColumn(IsPrimaryKey = true)]
        public string deviceRecordKey {
            get { return _deviceRecordKey; }
            set { _deviceRecordKey = value; OnPropertyChanged("deviceRecordKey"); }
        }

        private string _ZXXSDYCPBS;

        [SugarColumn(IsPrimaryKey = true)]
        public string ZXXSDYCPBS {
            get { return _ZXXSDYCPBS; }
            set { _ZXXSDYCPBS = value; OnPropertyChanged("ZXXSDYCPBS"); }
        }

        private string _TYSHXYDM;

        [SugarColumn(IsPrimaryKey = true)]
        public string TYSHXYDM {
            get { return _TYSHXYDM; }
            set { _TYSHXYDM = value; OnPropertyChanged("TYSHXYDM"); }
        }


        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises only when a handler is subscribed, passing the setter's property name.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
