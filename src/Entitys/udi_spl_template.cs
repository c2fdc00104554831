/*
 * Maps a row with a string code, integer seq and userid, and a timestamp, raising PropertyChanged
 * each time a property is assigned.
 */
using System;
using System.ComponentModel;
using SqlSugar;

namespace Entitys
{
    public class udi_spl_template : INotifyPropertyChanged
    {
        private String _code;
        private Int32 _seq;
        private Int32 _userid;
        private DateTime _datetime;

        public udi_spl_template()
        {
        }

        /// <summary>
        /// No property is marked as a SqlSugar key or identity column. This differs from
        /// udi_di_spl, which marks its sequence and user id as keys.
        /// </summary>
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
        /// Non-nullable, so it reads 0 when never set.
        /// </summary>
        public Int32 seq
        {
            get
            {
                return _seq;
            }
            set
            {
                _seq = value;
                OnPropertyChanged("seq");
            }
        }

        public Int32 userid
        {
            get
            {
                return _userid;
            }
            set
            {
                _userid = value;
                OnPropertyChanged("userid");
            }
        }

        /// <summary>
        /// A non-nullable DateTime, so an instance that never sets it holds DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime datetime
        {
            get
            {
                return _datetime;
            }
            set
            {
                _datetime = value;
                OnPropertyChanged("datetime");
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
