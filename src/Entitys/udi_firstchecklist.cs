/*
 * Maps a SqlSugar row keyed by a string id. Its columns are di, wlbm, wlmc, ggxh, scrq, sxrq, ph
 * and sn, check-suffixed string columns that share those names, and status, remark, sjr, sjtime,
 * printsetting and DName. Every setter raises PropertyChanged with the property's name, so a bound
 * view sees each change. All fields are strings except sjtime, so any value format is left to the
 * code that fills them.
 */
using SqlSugar;
using System;
using System.ComponentModel;

namespace Entitys {
    public class udi_firstchecklist : INotifyPropertyChanged {
        private string _id;

        /// <summary>
        /// The string id is not an identity column, so the caller supplies it before inserting;
        /// this class generates no value for it.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public string id {
            get { return _id; }
            set { _id = value; OnPropertyChanged("id"); }
        }

        private string _djbh;

        public string djbh {
            get { return _djbh; }
            set { _djbh = value; OnPropertyChanged("djbh"); }
        }

        private string _di;

        public string di {
            get { return _di; }
            set { _di = value; OnPropertyChanged("di"); }
        }

        private string _wlbm;

        public string wlbm {
            get { return _wlbm; }
            set { _wlbm = value; OnPropertyChanged("wlbm"); }
        }

        private string _wlmc;

        public string wlmc {
            get { return _wlmc; }
            set { _wlmc = value; OnPropertyChanged("wlmc"); }
        }

        private string _ggxh;

        public string ggxh {
            get { return _ggxh; }
            set { _ggxh = value; OnPropertyChanged("ggxh"); }
        }

        private string _scrq;

        /// <summary>
        /// Kept as a string rather than a DateTime, so this property accepts any text and does no
        /// parsing or range checking.
        /// </summary>
        public string scrq {
            get { return _scrq; }
            set { _scrq = value; OnPropertyChanged("scrq"); }
        }

        private string _sxrq;

        public string sxrq {
            get { return _sxrq; }
            set { _sxrq = value; OnPropertyChanged("sxrq"); }
        }

        private string _ph;

        public string ph {
            get { return _ph; }
            set { _ph = value; OnPropertyChanged("ph"); }
        }

        private string _sn;

        public string sn {
            get { return _sn; }
            set { _sn = value; OnPropertyChanged("sn"); }
        }

        /// <summary>
        /// The check-suffixed columns are plain strings like their counterparts. Nothing in this
        /// class ties codecheck or the others to any other property, so keeping them consistent is
        /// up to the code that sets them.
        /// </summary>
        private string _codecheck;

        public string codecheck {
            get { return _codecheck; }
            set { _codecheck = value; OnPropertyChanged("codecheck"); }
        }

        private string _bccheck;

        public string bccheck {
            get { return _bccheck; }
            set { _bccheck = value; OnPropertyChanged("bccheck"); }
        }

        private string _fgcheck;

        public string fgcheck {
            get { return _fgcheck; }
            set { _fgcheck = value; OnPropertyChanged("fgcheck"); }
        }

        private string _remark;

        public string remark {
            get { return _remark; }
            set { _remark = value; OnPropertyChanged("remark"); }
        }

        private string _status;

        public string status {
            get { return _status; }
            set { _status = value; OnPropertyChanged("status"); }
        }

        private string _sjr;

        public string sjr {
            get { return _sjr; }
            set { _sjr = value; OnPropertyChanged("sjr"); }
        }

        /// <summary>
        /// sjtime is a non-nullable DateTime, so a new instance holds DateTime.MinValue until
        /// assigned. That is the value it carries into an insert if the caller never sets it.
        /// </summary>
        private DateTime _sjtime;

        public DateTime sjtime {
            get { return _sjtime; }
            set { _sjtime = value; OnPropertyChanged("sjtime"); }
        }

        /// <summary>
        /// wlbmcheck through sjrcheck pair with wlbm, wlmc, ggxh, scrq, sxrq, ph, sn and sjr by
        /// name only; the class compares none of them.
        /// </summary>
        private string _wlbmcheck;

        public string wlbmcheck {
            get { return _wlbmcheck; }
            set { _wlbmcheck = value; OnPropertyChanged("wlbmcheck"); }
        }

        private string _wlmccheck;

        public string wlmccheck {
            get { return _wlmccheck; }
            set { _wlmccheck = value; OnPropertyChanged("wlmccheck"); }
        }

        private string _ggxhcheck;

        public string ggxhcheck {
            get { return _ggxhcheck; }
            set { _ggxhcheck = value; OnPropertyChanged("ggxhcheck"); }
        }

        private string _scrqcheck;

        public string scrqcheck {
            get { return _scrqcheck; }
            set { _scrqcheck = value; OnPropertyChanged("scrqcheck"); }
        }

        private string _sxrqcheck;

        public string sxrqcheck {
            get { return _sxrqcheck; }
            set { _sxrqcheck = value; OnPropertyChanged("sxrqcheck"); }
        }

        private string _phcheck;

        public string phcheck {
            get { return _phcheck; }
            set { _phcheck = value; OnPropertyChanged("phcheck"); }
        }

        private string _sncheck;

        public string sncheck {
            get { return _sncheck; }
            set { _sncheck = value; OnPropertyChanged("sncheck"); }
        }

        private string _sjrcheck;

        public string sjrcheck {
            get { return _sjrcheck; }
            set { _sjrcheck = value; OnPropertyChanged("sjrcheck"); }
        }

        /// <summary>
        /// printsetting and DName carry no attribute, so SqlSugar maps each to a column of the same
        /// name with default settings.
        /// </summary>
        private string _printsetting;

        public string printsetting {
            get { return _printsetting; }
            set { _printsetting = value; OnPropertyChanged("printsetting"); }
        }

        private string _DName;

        public string DName {
            get { return _DName; }
            set { _DName = value; OnPropertyChanged("DName"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises only when at least one handler is attached. Subscribers receive this instance as
        /// sender and the exact name string passed by the setter.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
