/*
 * Represents one certification key record for SqlSugar: the string key is the primary key but not
 * an identity, so the database does not generate it, and setting it raises PropertyChanged when
 * anyone is subscribed.
 */
using System.ComponentModel;
using SqlSugar;

namespace Entitys
{
    public class udi_certification : INotifyPropertyChanged
    {
        private string _udi_certification_key;

        [SugarColumn(IsPrimaryKey = true)]
        public string udi_certification_key
        {
            get => _udi_certification_key;
            set
            {
                _udi_certification_key = value;
                OnPropertyChanged("udi_certification_key");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
