/*
 * Maps a SqlSugar row with an identity key, a nullable int udi_mainpage_line and five string
 * columns: text, picture_url, url, function and local_url. Each assignment raises PropertyChanged
 * with the property's name.
 */
using SqlSugar;
using System.ComponentModel;

namespace Entitys {
    public class udi_mainpage : INotifyPropertyChanged {
        private int _udi_mainpage_id;

        /// <summary>
        /// Database-generated: SqlSugar omits it from inserts, so it stays 0 on a new instance
        /// until a value is assigned.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int udi_mainpage_id {
            get { return _udi_mainpage_id; }
            set { _udi_mainpage_id = value; OnPropertyChanged("udi_mainpage_id"); }
        }

        /// <summary>
        /// Nullable, so a row may have no line value; the class imposes no order, range or
        /// uniqueness on it.
        /// </summary>
        private int? _udi_mainpage_line;

        public int? udi_mainpage_line {
            get { return _udi_mainpage_line; }
            set { _udi_mainpage_line = value; OnPropertyChanged("udi_mainpage_line"); }
        }

        private string _udi_mainpage_text;

        public string udi_mainpage_text {
            get { return _udi_mainpage_text; }
            set { _udi_mainpage_text = value; OnPropertyChanged("udi_mainpage_text"); }
        }

        /// <summary>
        /// The url-named columns are plain strings. Nothing here checks their form, so any text,
        /// empty string or null passes straight through to the database.
        /// </summary>
        private string _udi_mainpage_picture_url;

        public string udi_mainpage_picture_url {
            get { return _udi_mainpage_picture_url; }
            set { _udi_mainpage_picture_url = value; OnPropertyChanged("udi_mainpage_picture_url"); }
        }

        private string _udi_mainpage_url;

        public string udi_mainpage_url {
            get { return _udi_mainpage_url; }
            set { _udi_mainpage_url = value; OnPropertyChanged("udi_mainpage_url"); }
        }

        private string _udi_mainpage_function;

        public string udi_mainpage_function {
            get { return _udi_mainpage_function; }
            set { _udi_mainpage_function = value; OnPropertyChanged("udi_mainpage_function"); }
        }

        private string _udi_mainpage_local_url;

        public string udi_mainpage_local_url {
            get { return _udi_mainpage_local_url; }
            set { _udi_mainpage_local_url = value; OnPropertyChanged("udi_mainpage_local_url"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Skips raising when no handler is subscribed; otherwise it passes this instance and the
        /// given name.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
