/*
 * Maps a SqlSugar row with a long identity key and string columns that reuse the code and numbered
 * suffixes of udi_udi_sc_sp. It adds a udi string, a udi_parent string, and print and reprint
 * counters. Every setter raises PropertyChanged with its property name.
 */
using SqlSugar;
using System.ComponentModel;

namespace Entitys {
    public class udi_udi_sc_sp_detail : INotifyPropertyChanged {
        private long _udi_udi_sc_detail_id;

        /// <summary>
        /// The key is a long, so its range goes beyond int's maximum of 2,147,483,647, unlike the
        /// int keys of the other classes here.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public long udi_udi_sc_detail_id {
            get { return _udi_udi_sc_detail_id; }
            set { _udi_udi_sc_detail_id = value; OnPropertyChanged("udi_udi_sc_detail_id"); }
        }

        private string _udi_udi_sc_detail_code;

        public string udi_udi_sc_detail_code {
            get { return _udi_udi_sc_detail_code; }
            set { _udi_udi_sc_detail_code = value; OnPropertyChanged("udi_udi_sc_detail_code"); }
        }

        private string _udi_udi_sc_detail_01;

        public string udi_udi_sc_detail_01 {
            get { return _udi_udi_sc_detail_01; }
            set { _udi_udi_sc_detail_01 = value; OnPropertyChanged("udi_udi_sc_detail_01"); }
        }

        private string _udi_udi_sc_detail_11;

        public string udi_udi_sc_detail_11 {
            get { return _udi_udi_sc_detail_11; }
            set { _udi_udi_sc_detail_11 = value; OnPropertyChanged("udi_udi_sc_detail_11"); }
        }

        private string _udi_udi_sc_detail_17;

        public string udi_udi_sc_detail_17 {
            get { return _udi_udi_sc_detail_17; }
            set { _udi_udi_sc_detail_17 = value; OnPropertyChanged("udi_udi_sc_detail_17"); }
        }

        private string _udi_udi_sc_detail_10;

        public string udi_udi_sc_detail_10 {
            get { return _udi_udi_sc_detail_10; }
            set { _udi_udi_sc_detail_10 = value; OnPropertyChanged("udi_udi_sc_detail_10"); }
        }

        /// <summary>
        /// _21 is a string here but an int? in udi_udi_sc_sp; for example, the int 12 must be
        /// turned into the text "12" when copied across.
        /// </summary>
        private string _udi_udi_sc_detail_21;

        public string udi_udi_sc_detail_21 {
            get { return _udi_udi_sc_detail_21; }
            set { _udi_udi_sc_detail_21 = value; OnPropertyChanged("udi_udi_sc_detail_21"); }
        }

        private string _udi_udi_sc_detail_udi;

        public string udi_udi_sc_detail_udi {
            get { return _udi_udi_sc_detail_udi; }
            set { _udi_udi_sc_detail_udi = value; OnPropertyChanged("udi_udi_sc_detail_udi"); }
        }

        /// <summary>
        /// print_count is a uint?, so it cannot hold a negative value and starts as null.
        /// reprint_count below is a plain int that starts at 0. Applying ++ to a null uint? leaves
        /// it null, so callers must give it a value before counting.
        /// </summary>
        private uint? _udi_udi_sc_detail_print_count;

        public uint? udi_udi_sc_detail_print_count {
            get { return _udi_udi_sc_detail_print_count; }
            set { _udi_udi_sc_detail_print_count = value; OnPropertyChanged("udi_udi_sc_detail_print_count"); }
        }

        private int _udi_udi_sc_detail_reprint_count;
        
        public int udi_udi_sc_detail_reprint_count {
            get { return _udi_udi_sc_detail_reprint_count; }
            set { _udi_udi_sc_detail_reprint_count = value; OnPropertyChanged("udi_udi_sc_detail_reprint_count"); }
        }

        /// <summary>
        /// udi_parent is a plain string with no relation attribute, so linking a row to another row
        /// by its udi value is left to the code that fills it.
        /// </summary>
        private string _udi_udi_sc_detail_udi_parent;

        public string udi_udi_sc_detail_udi_parent {
            get { return _udi_udi_sc_detail_udi_parent; }
            set { _udi_udi_sc_detail_udi_parent = value; OnPropertyChanged("udi_udi_sc_detail_udi_parent"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            // Raises only when a handler is attached, passing this instance and the name string
            // from the setter.
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
