/*
 * Maps a SqlSugar row with an identity key and string columns code, 01, 11, 17, 10, CPMCTYMC, GGXH
 * and mjph. It also has int? columns _21 and count and a DateTime? mjrq. Each setter raises
 * PropertyChanged with its property name, and the detail class udi_udi_sc_sp_detail repeats the
 * code and numbered suffixes.
 */
using SqlSugar;
using System;
using System.ComponentModel;

namespace Entitys {
    public class udi_udi_sc_sp : INotifyPropertyChanged {
        private int _udi_udi_sc_id;

        /// <summary>
        /// Identity key: SqlSugar excludes it from inserts, and a new instance reads 0 until a
        /// value is assigned.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int udi_udi_sc_id {
            get { return _udi_udi_sc_id; }
            set { _udi_udi_sc_id = value; OnPropertyChanged("udi_udi_sc_id"); }
        }

        private string _udi_udi_sc_code;

        public string udi_udi_sc_code {
            get { return _udi_udi_sc_code; }
            set { _udi_udi_sc_code = value; OnPropertyChanged("udi_udi_sc_code"); }
        }

        /// <summary>
        /// The numbered string columns hold raw text; this class parses or validates none of them.
        /// </summary>
        private string _udi_udi_sc_01;

        public string udi_udi_sc_01 {
            get { return _udi_udi_sc_01; }
            set { _udi_udi_sc_01 = value; OnPropertyChanged("udi_udi_sc_01"); }
        }

        private string _udi_udi_sc_11;

        public string udi_udi_sc_11 {
            get { return _udi_udi_sc_11; }
            set { _udi_udi_sc_11 = value; OnPropertyChanged("udi_udi_sc_11"); }
        }

        private string _udi_udi_sc_17;

        public string udi_udi_sc_17 {
            get { return _udi_udi_sc_17; }
            set { _udi_udi_sc_17 = value; OnPropertyChanged("udi_udi_sc_17"); }
        }

        private string _udi_udi_sc_10;

        public string udi_udi_sc_10 {
            get { return _udi_udi_sc_10; }
            set { _udi_udi_sc_10 = value; OnPropertyChanged("udi_udi_sc_10"); }
        }

        /// <summary>
        /// _21 is an int? here, while the matching column in udi_udi_sc_sp_detail is a string.
        /// Copying a value between the two therefore needs a conversion, and text that is not
        /// numeric has no int form to fit this property.
        /// </summary>
        private int? _udi_udi_sc_21;

        public int? udi_udi_sc_21 {
            get { return _udi_udi_sc_21; }
            set { _udi_udi_sc_21 = value; OnPropertyChanged("udi_udi_sc_21"); }
        }

        /// <summary>
        /// count is nullable, and null and 0 are distinct values, so code that adds to or sums
        /// counts must handle null explicitly.
        /// </summary>
        private int? _udi_udi_sc_count;

        public int? udi_udi_sc_count {
            get { return _udi_udi_sc_count; }
            set { _udi_udi_sc_count = value; OnPropertyChanged("udi_udi_sc_count"); }
        }

        private string _udi_udi_sc_CPMCTYMC;

        public string udi_udi_sc_CPMCTYMC {
            get { return _udi_udi_sc_CPMCTYMC; }
            set { _udi_udi_sc_CPMCTYMC = value; OnPropertyChanged("udi_udi_sc_CPMCTYMC"); }
        }

        private string _udi_udi_sc_GGXH;

        public string udi_udi_sc_GGXH {
            get { return _udi_udi_sc_GGXH; }
            set { _udi_udi_sc_GGXH = value; OnPropertyChanged("udi_udi_sc_GGXH"); }
        }

        /// <summary>
        /// DateTime?, so an unset mjrq stays null instead of becoming DateTime.MinValue.
        /// </summary>
        private DateTime? _udi_udi_sc_mjrq;

        public DateTime? udi_udi_sc_mjrq {
            get { return _udi_udi_sc_mjrq; }
            set { _udi_udi_sc_mjrq = value; OnPropertyChanged("udi_udi_sc_mjrq"); }
        }

        private string _udi_udi_sc_mjph;

        public string udi_udi_sc_mjph {
            get { return _udi_udi_sc_mjph; }
            set { _udi_udi_sc_mjph = value; OnPropertyChanged("udi_udi_sc_mjph"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
