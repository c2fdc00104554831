/*
 * Maps one row per batch number for SqlSugar, with BatchNumber as the key and SerialNumber as an
 * integer stored against it; each setter raises PropertyChanged so bound views follow changes.
 */
using log4net.Repository.Hierarchy;
using SqlSugar;
using System;
using System.ComponentModel;
namespace Entitys
{
    public class batchserialnumber : INotifyPropertyChanged
    {
        public batchserialnumber()
        {

        }

        private String _BatchNumber;
        /// <summary>
        /// Not marked as identity, so the caller supplies this string, and two objects with the
        /// same BatchNumber address the same row.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public String BatchNumber
        {
            get { return _BatchNumber; }
            set { _BatchNumber = value;OnPropertyChanged("BatchNumber"); }
        }

        private Int32 _SerialNumber;

        public Int32 SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value;OnPropertyChanged("SerialNumber"); }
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
