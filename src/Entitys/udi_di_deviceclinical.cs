/*
 * Maps one SqlSugar row with a database-assigned id, a string di, a string LCSYCCLX, an optional
 * integer CCZ and a string CCDW. Each setter stores the value and raises PropertyChanged for that
 * property name.
 */
using SqlSugar;
using System;
using System.ComponentModel;

namespace Entitys
{
    public class udi_di_deviceclinical : INotifyPropertyChanged
    {
        private Int32 _id;

        private String _di;

        private String _LCSYCCLX;

        private Int32? _CCZ;

        private String _CCDW;

        public udi_di_deviceclinical()
        {
        }

        /// <summary>
        /// Here only id is a key column. di is ordinary data, so several rows may share one di
        /// value as far as this class is concerned.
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

        public String LCSYCCLX
        {
            get
            {
                return _LCSYCCLX;
            }
            set
            {
                _LCSYCCLX = value;
                OnPropertyChanged("LCSYCCLX");
            }
        }

        /// <summary>
        /// Nullable, so an absent value stays null rather than becoming 0.
        /// </summary>
        public Int32? CCZ
        {
            get
            {
                return _CCZ;
            }
            set
            {
                _CCZ = value;
                OnPropertyChanged("CCZ");
            }
        }

        public String CCDW
        {
            get
            {
                return _CCDW;
            }
            set
            {
                _CCDW = value;
                OnPropertyChanged("CCDW");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached; with none, a setter just
        /// stores its value.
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
