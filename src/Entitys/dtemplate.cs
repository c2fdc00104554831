/*
 * Maps one row for SqlSugar: a string id key, raw bytes in data, a DName, a cpdi string, optional
 * creation and update times, and further string and nullable time fields. Every setter raises
 * PropertyChanged for binding.
 */
using System;
using System.ComponentModel;
using SqlSugar;
namespace Entitys
{
    public class dtemplate : INotifyPropertyChanged
    {
        
        public dtemplate()
		{

		}
		

        private String _id;

        [SugarColumn(IsPrimaryKey = true)]
        public String id
		{
			get{ return _id; }
			set{ _id = value; OnPropertyChanged("id");}
		}



        /// <summary>
        /// The setter only reports when the whole array is replaced. Changing bytes inside the
        /// existing array raises no PropertyChanged, so reassign the array when a bound view must
        /// update.
        /// </summary>
        private Byte[] _data;
        public Byte[] data
		{
			get{ return _data; }
			set{ _data = value; OnPropertyChanged("data");}
		}



        private String _DName;
        public String DName
		{
			get{ return _DName; }
			set{ _DName = value; OnPropertyChanged("DName");}
		}

        private string _cpdi;
        public string cpdi
        {
            get{ return _cpdi; }
            set{ _cpdi = value; OnPropertyChanged("cpdi");}
        }

        /// <summary>
        /// Nullable, so null means no time was set, unlike a non-nullable DateTime that would
        /// default to DateTime.MinValue. The same holds for updateTime and shtime.
        /// </summary>
        private DateTime? _createTime;
        public DateTime? createTime
        {
            get { return _createTime; }
            set { _createTime = value; OnPropertyChanged("createTime"); }
        }
        private DateTime? _updateTime;
        public DateTime? updateTime
        {
            get { return _updateTime; }
            set { _updateTime = value; OnPropertyChanged("updateTime"); }
        }
        /// <summary>
        /// issh, shry, shuser and shstus are plain strings, so any text is accepted, and this class
        /// gives the values no meaning.
        /// </summary>
        private string _issh;
        public string issh
        {
            get { return _issh; }
            set { _issh = value; OnPropertyChanged("issh"); }
        }
        private string _shry;
        public string shry
        {
            get { return _shry; }
            set { _shry = value; OnPropertyChanged("shry"); }
        }
        private string _shuser;
        public string shuser
        {
            get { return _shuser; }
            set { _shuser = value; OnPropertyChanged("shuser"); }
        }

        private DateTime? _shtime;
        public DateTime? shtime
        {
            get { return _shtime; }
            set { _shtime = value; OnPropertyChanged("shtime"); }
        }
        private string _shstus;
        public string shstus
        {
            get { return _shstus; }
            set { _shstus = value; OnPropertyChanged("shstus"); }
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
