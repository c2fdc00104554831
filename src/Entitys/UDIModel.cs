/*
 * Holds five string values and notifies subscribers through PropertyChanged whenever any of them
 * is assigned. Each setter stores the value first and then raises the event with its property's
 * name, so a listener that reads the property back sees the new value.
 */
using System.ComponentModel;

namespace Entitys
{
    public class UDIModel : INotifyPropertyChanged
    {
        /// <summary>
        /// All five backing fields start as null; nothing here initialises or validates them.
        /// </summary>
        private string _UID_01;
        private string _UID_11;
        private string _UID_17;
        private string _UID_10;
        private string _UID_21;

        public string UID_01
        {
            get
            {
                return _UID_01;
            }

            set
            {
                // Assignment comes before the notification, and the event is raised even when the
                // new value equals the old one.
                _UID_01 = value;
                OnPropertyChanged("UID_01");
            }
        }

        public string UID_11
        {
            get
            {
                return _UID_11;
            }

            set
            {
                _UID_11 = value;
                OnPropertyChanged("UID_11");
            }
        }

        public string UID_17
        {
            get
            {
                return _UID_17;
            }

            set
            {
                _UID_17 = value;
                OnPropertyChanged("UID_17");
            }
        }

        public string UID_10
        {
            get
            {
                return _UID_10;
            }

            set
            {
                _UID_10 = value;
                OnPropertyChanged("UID_10");
            }
        }

        public string UID_21
        {
            get
            {
                return _UID_21;
            }

            set
            {
                _UID_21 = value;
                OnPropertyChanged("UID_21");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
