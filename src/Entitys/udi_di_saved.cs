/*
 * Maps a SqlSugar row with a database-assigned id, three string key columns and an integer
 * modified field. Each setter stores the value and raises PropertyChanged with its name.
 */
using SqlSugar;
using System;
using System.ComponentModel;

namespace Entitys
{
    public class udi_di_saved : INotifyPropertyChanged
    {
        private Int32 _id;

        private String _deviceRecordKey;

        private String _ZXXSDYCPBS;

        private String _TYSHXYDM;

        private Int32 _modified;

        public udi_di_saved()
        {
        }

        /// <summary>
        /// id, deviceRecordKey, ZXXSDYCPBS and TYSHXYDM are all marked IsPrimaryKey, so SqlSugar
        /// treats the four together as the key. An update or delete built from an instance needs
        /// every one of them set to match the stored row.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public Int32 id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                OnPropertyChanged("id");
            }
        }

        [SugarColumn(IsPrimaryKey = true)]
        public String deviceRecordKey
        {
            get
            {
                return _deviceRecordKey;
            }
            set
            {
                _deviceRecordKey = value;
                OnPropertyChanged("deviceRecordKey");
            }
        }

        [SugarColumn(IsPrimaryKey = true)]
        public String ZXXSDYCPBS
        {
            get
            {
                return _ZXXSDYCPBS;
            }
            set
            {
                _ZXXSDYCPBS = value;
                OnPropertyChanged("ZXXSDYCPBS");
            }
        }

        [SugarColumn(IsPrimaryKey = true)]
        public String TYSHXYDM
        {
            get
            {
                return _TYSHXYDM;
            }
            set
            {
                _TYSHXYDM = value;
                OnPropertyChanged("TYSHXYDM");
            }
        }

        /// <summary>
        /// A plain Int32, so an instance that never sets it carries 0 rather than null.
        /// </summary>
        public Int32 modified
        {
            get
            {
                return _modified;
            }
            set
            {
                _modified = value;
                OnPropertyChanged("modified");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The setter raises the event even when the new value equals the old one, since no
        /// comparison is made.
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
