/*
 * Maps a SqlSugar row keyed by an identity id together with udi_di_spl_di, a sequence number and a
 * user id, and carrying an optional integer status and a comment string. Each setter writes its
 * field and then raises PropertyChanged with the property name, so subscribers see every
 * assignment.
 */
using SqlSugar;
using System;
using System.ComponentModel;

namespace Entitys
{
    public class udi_di_spl : INotifyPropertyChanged
    {
        private Int32 _id;

        private String _udi_di_spl_di;

        private Int32 _udi_di_spl_seq;

        private Int32 _udi_di_spl_userid;

        private Int32? _udi_di_spl_stus;

        private String _udi_di_spl_comment;

        public udi_di_spl()
        {
        }

        /// <summary>
        /// Four properties are marked IsPrimaryKey, so entity-based updates and deletes match on
        /// id, udi_di_spl_di, udi_di_spl_seq and udi_di_spl_userid together.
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
        public String udi_di_spl_di
        {
            get
            {
                return _udi_di_spl_di;
            }
            set
            {
                _udi_di_spl_di = value;
                OnPropertyChanged("udi_di_spl_di");
            }
        }

        /// <summary>
        /// udi_di_spl_seq and udi_di_spl_userid are non-nullable, so an unset value is 0 and still
        /// forms part of the key.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public Int32 udi_di_spl_seq
        {
            get
            {
                return _udi_di_spl_seq;
            }
            set
            {
                _udi_di_spl_seq = value;
                OnPropertyChanged("udi_di_spl_seq");
            }
        }

        [SugarColumn(IsPrimaryKey = true)]
        public Int32 udi_di_spl_userid
        {
            get
            {
                return _udi_di_spl_userid;
            }
            set
            {
                _udi_di_spl_userid = value;
                OnPropertyChanged("udi_di_spl_userid");
            }
        }

        /// <summary>
        /// Unlike the other integers this one is nullable, so null can mean no status has been set.
        /// No range of values is enforced here.
        /// </summary>
        public Int32? udi_di_spl_stus
        {
            get
            {
                return _udi_di_spl_stus;
            }
            set
            {
                _udi_di_spl_stus = value;
                OnPropertyChanged("udi_di_spl_stus");
            }
        }

        /// <summary>
        /// No length or content rule applies to the comment text.
        /// </summary>
        public String udi_di_spl_comment
        {
            get
            {
                return _udi_di_spl_comment;
            }
            set
            {
                _udi_di_spl_comment = value;
                OnPropertyChanged("udi_di_spl_comment");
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
