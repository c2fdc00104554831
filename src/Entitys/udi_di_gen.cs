/*
 * Holds CSDM, XMDM and BZZSF plus an identity id as a SqlSugar entity with change notification.
 * Setters only store the value and raise PropertyChanged; Validate checks the attributes on every
 * property and throws one ValidationException listing all failures, one per line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using SqlSugar;

namespace Entitys
{
    public class udi_di_gen : INotifyPropertyChanged
    {

        private int _id;
        /// <summary>
        /// CSDM, BZZSF and id all carry IsPrimaryKey, giving a three-column key. StringLength
        /// allows 7 to 9 characters inclusive, so 7 passes while 6 and 10 fail; a null passes
        /// StringLength but is caught by Required.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        [Required(ErrorMessage = "厂商代码必填.")]
        [StringLength(9, MinimumLength = 7)]
        public string CSDM
        {
            get => _CSDM;
            set
            {
                _CSDM = value;
                OnPropertyChanged("CSDM");
            }
        }

        /// <summary>
        /// No validation attribute, so null or any text passes Validate.
        /// </summary>
        public string XMDM
        {
            get => _XMDM;
            set
            {
                _XMDM = value;
                OnPropertyChanged("XMDM");
            }
        }

        /// <summary>
        /// Range is inclusive 0 to 8, so an unset BZZSF (0) passes and is stored as 0, while 9
        /// fails with the message shown.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        [Required(ErrorMessage = "包装指示符必填.")]
        [Range(0, 8, ErrorMessage = "包装指示符范围0-8.")]
        public int BZZSF
        {
            get => _BZZSF;
            set
            {
                _BZZSF = value;
                OnPropertyChanged("BZZSF");
            }
        }

        private int _BZZSF;
        private string _CSDM;
        private string _XMDM;

        [SugarColumn(IsPrimaryKey = true,IsIdentity =true)]
        public int id
        {
            get => _id;
            set
            {
                _id = value;
                OnPropertyChanged("id");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Validate()
        {

            ValidationContext context = new ValidationContext(this, serviceProvider: null, items: null);

            List<ValidationResult> results = new List<ValidationResult>();

            // The true flag is what makes StringLength and Range run here; without it only
            // Required would be checked.
            var isValid = Validator.TryValidateObject(this, context, results, true);

            if (!isValid)
            {
                StringBuilder sb = new StringBuilder();
                foreach (var validationResult in results)
                {
                    sb.AppendLine($"{validationResult.ErrorMessage}");
                }

                throw new ValidationException(sb.ToString());
            }
        }
    }

}
