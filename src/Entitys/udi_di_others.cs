/*
 * Maps a di key to a productCode string for SqlSugar and raises PropertyChanged from its setters.
 * It also offers Validate, which runs the DataAnnotations validator over the object and turns any
 * failures into one exception.
 */
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
namespace Entitys
{
    public class udi_di_others : INotifyPropertyChanged
    {
        public udi_di_others()
		{

		}
		

        private String _di;

        [SugarColumn(IsPrimaryKey = true)]
        public String di
		{
			get{ return _di; }
			set{ _di = value; OnPropertyChanged("di");}
		}



        private String _productCode;
        public String productCode
		{
			get{ return _productCode; }
			set{ _productCode = value; OnPropertyChanged("productCode");}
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

        public void Validate()
        {
            ValidationContext context = new ValidationContext(this, null, null);
            List<ValidationResult> results = new List<ValidationResult>();
            // Passing true asks for every validation attribute on every property to be checked,
            // not just Required ones. All failures are collected into results instead of stopping
            // at the first.
            bool isValid = Validator.TryValidateObject(this, context, results, true);
            if (!isValid)
            {
                // Joins the messages one per line, so two failures give a two-line Message on the
                // thrown ValidationException. When the object is valid, the method just returns.
                StringBuilder sb = new StringBuilder();
                foreach(ValidationResult result in results)
                {
                    sb.AppendLine(result.ErrorMessage);
                }
                throw new ValidationException(sb.ToString());
            }
        }
    }
}
