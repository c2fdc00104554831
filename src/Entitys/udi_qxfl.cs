/*
 * Holds one row of seven strings: serialNumber plus three numbered pairs, each pairing an
 * ID-suffixed string with a plain string (lb1ID and lb1, lb2ID and lb2, lb3ID and lb3). Every
 * setter stores its value and raises PropertyChanged with the property name.
 */
using System;
using System.ComponentModel;
using SqlSugar;

namespace Entitys
{
    public class udi_qxfl : INotifyPropertyChanged
    {
        public udi_qxfl()
        {
        }

        private String _serialNumber;
        private String _lb1ID;
        private String _lb1;
        private String _lb2ID;
        private String _lb2;
        private String _lb3ID;
        private String _lb3;

        /// <summary>
        /// No property here carries a SugarColumn attribute, and there is no id property. This
        /// class therefore declares no primary key or identity column for SqlSugar.
        /// </summary>
        public String serialNumber
        {
            get
            {
                return _serialNumber;
            }
            set
            {
                _serialNumber = value;
                OnPropertyChanged("serialNumber");
            }
        }

        /// <summary>
        /// Nothing links an ID string to its paired text, or one pair to the next. Each of the
        /// seven strings may be null on its own.
        /// </summary>
        public String lb1ID
        {
            get
            {
                return _lb1ID;
            }
            set
            {
                _lb1ID = value;
                OnPropertyChanged("lb1ID");
            }
        }

        public String lb1
        {
            get
            {
                return _lb1;
            }
            set
            {
                _lb1 = value;
                OnPropertyChanged("lb1");
            }
        }

        public String lb2ID
        {
            get
            {
                return _lb2ID;
            }
            set
            {
                _lb2ID = value;
                OnPropertyChanged("lb2ID");
            }
        }

        public String lb2
        {
            get
            {
                return _lb2;
            }
            set
            {
                _lb2 = value;
                OnPropertyChanged("lb2");
            }
        }

        public String lb3ID
        {
            get
            {
                return _lb3ID;
            }
            set
            {
                _lb3ID = value;
                OnPropertyChanged("lb3ID");
            }
        }

        public String lb3
        {
            get
            {
                return _lb3;
            }
            set
            {
                _lb3 = value;
                OnPropertyChanged("lb3");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handlers run synchronously inside the setter. A slow or throwing handler therefore
        /// delays or aborts the caller after the field is already written.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
