/*
 * Maps a row with an integer id key and username and password strings for SqlSugar; setters raise
 * PropertyChanged for binding.
 */
using SqlSugar;
using System;
using System.ComponentModel;
namespace Entitys
{
    public class udi_checkuser : INotifyPropertyChanged
    {
        public udi_checkuser()
		{

		}
		
		private Int32 _id;

        /// <summary>
        /// Marked as a key but not as identity, so the caller must choose the id; a new object
        /// holds 0 until it is set.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public Int32 id
		{
			get{ return _id; }
			set{ _id = value; OnPropertyChanged("id");}
		}



        private String _username;
        public String username
		{
			get{ return _username; }
			set{ _username = value; OnPropertyChanged("username");}
		}



        /// <summary>
        /// Stored and returned exactly as assigned; this class does not transform the value.
        /// </summary>
        private String _password;
        public String password
		{
			get{ return _password; }
			set{ _password = value; OnPropertyChanged("password");}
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
