/*
 * Maps one log entry for SqlSugar: an integer seq key, the op_user_id, the op_time, a page_name, a
 * disk_id string and a free-text detail. Each setter raises PropertyChanged.
 */
using SqlSugar;
using System;
using System.ComponentModel;
namespace Entitys
{
    public class udi_log : INotifyPropertyChanged
    {
        public udi_log()
		{

		}
		
		private Int32 _seq;

        /// <summary>
        /// IsIdentity is false, so the database does not generate seq. The caller must set a unique
        /// value before insert, because two entries left at the default 0 would collide on the key.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
        public Int32 seq
		{
			get{ return _seq; }
			set{ _seq = value; OnPropertyChanged("seq");}
		}



        private String _op_user_id;
        public String op_user_id
		{
			get{ return _op_user_id; }
			set{ _op_user_id = value; OnPropertyChanged("op_user_id");}
		}



        /// <summary>
        /// Not nullable, so an entry that is never given a time carries DateTime.MinValue.
        /// </summary>
        private DateTime _op_time;
        public DateTime op_time
		{
			get{ return _op_time; }
			set{ _op_time = value; OnPropertyChanged("op_time");}
		}



        private String _page_name;
        public String page_name
		{
			get{ return _page_name; }
			set{ _page_name = value; OnPropertyChanged("page_name");}
		}



        private String _disk_id;
        public String disk_id
		{
			get{ return _disk_id; }
			set{ _disk_id = value; OnPropertyChanged("disk_id");}
		}



        private String _detail;
        public String detail
		{
			get{ return _detail; }
			set{ _detail = value; OnPropertyChanged("detail");}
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
