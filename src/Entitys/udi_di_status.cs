/*
 * Maps a SqlSugar row that pairs a string code with an integer status under a database-assigned
 * id, and raises PropertyChanged after each property assignment.
 */
using System;
using System.ComponentModel;
using SqlSugar;

namespace Entitys
{
    public class udi_di_status : INotifyPropertyChanged
    {
        private Int32 _id;
        private String _code;
        private Int32 _status;
        public udi_di_status()
        {
        }

        /// <summary>
        /// id is an identity column and code is also marked as a key, so the pair addresses a row.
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
        public String code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
                OnPropertyChanged("code");
            }
        }

        /// <summary>
        /// Non-nullable, so a new instance reports status 0 until it is set. No set of allowed
        /// values is checked here.
        /// </summary>
        public Int32 status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
                OnPropertyChanged("status");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
