/*
 * Maps a row whose key is the pair di and year, with an integer serialNumber stored for that pair;
 * setters raise PropertyChanged for binding.
 */
using SqlSugar;
using System;
using System.ComponentModel;
namespace Entitys
{
    public class diserialnumber : INotifyPropertyChanged
    {
        public diserialnumber()
        {

        }

        private String _di;
        [SugarColumn(IsPrimaryKey = true)]
        public String di
        {
            get { return _di; }
            set { _di = value;OnPropertyChanged("di"); }
        }

        private String _year;
        /// <summary>
        /// This is the second key column. Together with di it forms a composite key, so the same di
        /// can have one row per distinct year string, and updates or deletes must supply both
        /// values.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public String year
        {
            get { return _year; }
            set { _year = value;OnPropertyChanged("year"); }
        }


        /// <summary>
        /// A plain Int32, so it is 0 on a new object until assigned.
        /// </summary>
        private Int32 _serialNumber;

        public Int32 serialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value;OnPropertyChanged("serialNumber"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
