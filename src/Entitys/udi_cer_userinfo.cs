/*
 * Holds one user-information row as a SqlSugar-mapped entity that also notifies listeners when a
 * value changes. Every public property reads and writes a private backing member and, on each set,
 * calls OnPropertyChanged with its own name as a string literal, which raises PropertyChanged for
 * any subscriber. The id is an identity primary key, the company id and both dates are nullable,
 * and no value carries a validation attribute.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using SqlSugar;

namespace Entitys
{
    public class udi_cer_userinfo : INotifyPropertyChanged
    {

        private int _udi_cer_userinfo_id;
        private int? _udi_cer_userinfo_companyid;
        private string _udi_cer_userinfo_username;
        private string _udi_cer_userinfo_pwd;
        private string _udi_cer_userinfo_phone;
        private string _udi_cer_userinfo_companyname;
        private DateTime? _udi_cer_userinfo_duedate;
        private DateTime? _udi_cer_userinfo_createdate;
        /// <summary>
        /// Identity primary key: the database generates this value on insert, so a newly
        /// constructed instance holds the int default 0 until a key is read back or set.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int udi_cer_userinfo_id
        {
            get => _udi_cer_userinfo_id;
            set
            {
                _udi_cer_userinfo_id = value;
                // The literal must equal the property name; a listener that matches on the name
                // stops seeing this change if the property is renamed without updating the string.
                OnPropertyChanged("udi_cer_userinfo_id");
            }
        }

        public int? udi_cer_userinfo_companyid
        {
            get => _udi_cer_userinfo_companyid;
            set
            {
                _udi_cer_userinfo_companyid = value;
                OnPropertyChanged("udi_cer_userinfo_companyid");
            }
        }

        public string udi_cer_userinfo_username
        {
            get => _udi_cer_userinfo_username;
            set
            {
                _udi_cer_userinfo_username = value;
                OnPropertyChanged("udi_cer_userinfo_username");
            }
        }

        public string udi_cer_userinfo_pwd
        {
            get => _udi_cer_userinfo_pwd;
            set
            {
                _udi_cer_userinfo_pwd = value;
                OnPropertyChanged("udi_cer_userinfo_pwd");
            }
        }

        public string udi_cer_userinfo_phone
        {
            get => _udi_cer_userinfo_phone;
            set
            {
                _udi_cer_userinfo_phone = value;
                OnPropertyChanged("udi_cer_userinfo_phone");
            }
        }

        public string udi_cer_userinfo_companyname
        {
            get => _udi_cer_userinfo_companyname;
            set
            {
                _udi_cer_userinfo_companyname = value;
                OnPropertyChanged("udi_cer_userinfo_companyname");
            }
        }

        public DateTime? udi_cer_userinfo_duedate
        {
            get => _udi_cer_userinfo_duedate;
            set
            {
                _udi_cer_userinfo_duedate = value;
                OnPropertyChanged("udi_cer_userinfo_duedate");
            }
        }

        public DateTime? udi_cer_userinfo_createdate
        {
            get => _udi_cer_userinfo_createdate;
            set
            {
                _udi_cer_userinfo_createdate = value;
                OnPropertyChanged("udi_cer_userinfo_createdate");
            }
        }

        /// <summary>
        /// Unlike the other properties, this value is stored in a private auto-property rather than
        /// a field, and user_character_id below is its only reader and writer.
        /// </summary>
        private string _user_character_id { get; set; }

        public string user_character_id
        {
            get => _user_character_id;
            set
            {
                _user_character_id = value;
                OnPropertyChanged("user_character_id");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local before the null check so a subscriber removed between the
        /// check and the call cannot cause a null invocation. It is raised on every set, even when
        /// the new value equals the old one.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
