/*
 * Maps a storage row as a SqlSugar entity: a database-assigned id, a string di, a string CCHCZTJ,
 * two optional integers ZDZ and ZGZ, and a string JLDW. Every setter stores the value and then
 * raises PropertyChanged with the property's name.
 */
using SqlSugar;
using System;
using System.ComponentModel;

namespace Entitys
{
    public class udi_di_devicestorage : INotifyPropertyChanged
    {
        private Int32 _id;

        private String _di;

        private String _CCHCZTJ;

        private Int32? _ZDZ;

        private Int32? _ZGZ;

        private String _JLDW;

        public udi_di_devicestorage()
        {
        }

        /// <summary>
        /// id is the only key column, so di may repeat across rows as far as this class is
        /// concerned.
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

        public String CCHCZTJ
        {
            get
            {
                return _CCHCZTJ;
            }
            set
            {
                _CCHCZTJ = value;
                OnPropertyChanged("CCHCZTJ");
            }
        }

        /// <summary>
        /// ZDZ and ZGZ are separate nullables and nothing here relates one to the other. Null stays
        /// distinct from 0.
        /// </summary>
        public Int32? ZDZ
        {
            get
            {
                return _ZDZ;
            }
            set
            {
                _ZDZ = value;
                OnPropertyChanged("ZDZ");
            }
        }

        public Int32? ZGZ
        {
            get
            {
                return _ZGZ;
            }
            set
            {
                _ZGZ = value;
                OnPropertyChanged("ZGZ");
            }
        }

        public String JLDW
        {
            get
            {
                return _JLDW;
            }
            set
            {
                _JLDW = value;
                OnPropertyChanged("JLDW");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called after the field is written, so a handler that reads the property sees the new
        /// value.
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
