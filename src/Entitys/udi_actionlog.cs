/*
 * Holds one row of an action log as a SqlSugar entity: a numeric id, a string key di, a user name,
 * an action text and an optional timestamp. Every property setter stores the value and then raises
 * PropertyChanged with the property's name, so a bound view or other subscriber sees each
 * assignment.
 */
using System;
using System.ComponentModel;
using SqlSugar;

namespace Entitys
{
    public class udi_actionlog : INotifyPropertyChanged
    {
        private Int32 _id;
        private String _di;
        private String _username;
        private String _action;
        private DateTime? _datetime;
        public udi_actionlog()
        {
        }

        /// <summary>
        /// The database fills in id because it is an identity column. Together with di below it
        /// forms the key SqlSugar uses, so both must match to address an existing row.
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
        public String di
        {
            get
            {
                return _di;
            }
            set
            {
                _di = value;
                OnPropertyChanged("di");
            }
        }

        public String username
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;
                OnPropertyChanged("username");
            }
        }

        public String action
        {
            get
            {
                return _action;
            }
            set
            {
                _action = value;
                OnPropertyChanged("action");
            }
        }

        /// <summary>
        /// Nullable, so a log row may carry no time at all; nothing here fills it in automatically.
        /// </summary>
        public DateTime? datetime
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
