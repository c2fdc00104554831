/*
 * Maps one SqlSugar database row, keyed by the string di, to ten further string columns, diex1 to
 * diex10. Every setter raises PropertyChanged, so a bound view refreshes on each assignment. With
 * no SugarTable attribute, SqlSugar takes the class name as the table name.
 */
using SqlSugar;
using System.ComponentModel;

namespace Entitys {
    public class di_ex : INotifyPropertyChanged {
        private string _di;

        /// <summary>
        /// IsIdentity is false, so the database generates nothing here. The caller must assign di
        /// before an insert, and a value already in use collides with that row's key.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
        public string di {
            get { return _di; }
            // The setter raises the event even when the new value equals the old one, so assigning
            // the same string twice notifies listeners twice.
            set { _di = value; OnPropertyChanged("di"); }
        }

        private string _diex1;

        public string diex1 {
            get { return _diex1; }
            set { _diex1 = value; OnPropertyChanged("diex1"); }
        }

        private string _diex2;

        public string diex2 {
            get { return _diex2; }
            set { _diex2 = value; OnPropertyChanged("diex2"); }
        }

        private string _diex3;

        public string diex3 {
            get { return _diex3; }
            set { _diex3 = value; OnPropertyChanged("diex3"); }
        }

        private string _diex4;

        public string diex4 {
            get { return _diex4; }
            set { _diex4 = value; OnPropertyChanged("diex4"); }
        }

        private string _diex5;

        public string diex5 {
            get { return _diex5; }
            set { _diex5 = value; OnPropertyChanged("diex5"); }
        }

        private string _diex6;

        public string diex6 {
            get { return _diex6; }
            set { _diex6 = value; OnPropertyChanged("diex6"); }
        }

        private string _diex7;

        public string diex7 {
            get { return _diex7; }
            set { _diex7 = value; OnPropertyChanged("diex7"); }
        }

        private string _diex8;

        public string diex8 {
            get { return _diex8; }
            set { _diex8 = value; OnPropertyChanged("diex8"); }
        }

        private string _diex9;

        public string diex9 {
            get { return _diex9; }
            set { _diex9 = value; OnPropertyChanged("diex9"); }
        }

        private string _diex10;

        public string diex10 {
            get { return _diex10; }
            set { _diex10 = value; OnPropertyChanged("diex10"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check skips raising when no handler is attached. The name passed in must match
        /// the property name exactly, because listeners match on that string, so renaming a
        /// property means changing its string too.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
