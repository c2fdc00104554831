/*
 * Maps a row keyed by the string di, which carries a number string and an integer expirationDate,
 * for SqlSugar, and raises PropertyChanged from every setter for data binding.
 */
using SqlSugar;
using System;
using System.ComponentModel;
namespace Entitys
{
    public class di_number : INotifyPropertyChanged
    {
        public di_number()
		{

		}
		

        private String _di;

        [SugarColumn(IsPrimaryKey = true)]
        public String di
		{
			get{ return _di; }
			set{ _di = value; OnPropertyChanged("di");}
		}



        private String _number;
        public String number
		{
			get{ return _number; }
			set{ _number = value; OnPropertyChanged("number");}
		}



        /// <summary>
        /// Held as an Int32, not a DateTime, so no date parsing happens here; an unset value is 0.
        /// </summary>
        private Int32 _expirationDate;
        public Int32 expirationDate
		{
			get{ return _expirationDate; }
			set{ _expirationDate = value; OnPropertyChanged("expirationDate");}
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
