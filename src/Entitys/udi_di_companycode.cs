/*
 * Describes a company code record as a SqlSugar entity whose properties notify subscribers on
 * every assignment, and adds Validate, which checks the DataAnnotations rules on the properties
 * and throws if any fail. Callers set the properties first and call Validate before saving. Only
 * companycode carries validation rules, so the other fields never cause a failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using SqlSugar;

namespace Entitys
{
    public class udi_di_companycode : INotifyPropertyChanged
    {
        public udi_di_companycode()
        {
        }

        private Int32 _id;
        private String _companycode;

        private Boolean? _isPrimary;
        private String _ZCRBARMC;
        private String _ZCRBARYWMC;
        private String _TYSHXYDM;

        /// <summary>
        /// The database fills in this identity column. companycode below is a second key column, so
        /// the two together identify a row.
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

        /// <summary>
        /// 厂商代码
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        [Required(ErrorMessage = "厂商代码必填.")]
        [StringLength(9, MinimumLength = 7)]
        public String companycode
        {
            get
            {
                return _companycode;
            }
            // Required rejects null, empty and whitespace-only values. StringLength accepts 7 to 9
            // characters, so a 7-character code passes and a 6-character one fails. Both rules are
            // checked only when Validate runs, never here in the setter.
            set
            {
                _companycode = value;
                OnPropertyChanged("companycode");
            }
        }

        /// <summary>
        /// Nullable, so null means not set and stays distinct from false.
        /// </summary>
        public Boolean? isPrimary
        {
            get
            {
                return _isPrimary;
            }
            set
            {
                _isPrimary = value;
                OnPropertyChanged("isPrimary");
            }
        }

        [Description("注册/备案人名称")]
        public String ZCRBARMC
        {
            get
            {
                return _ZCRBARMC;
            }
            set
            {
                _ZCRBARMC = value;
                OnPropertyChanged("ZCRBARMC");
            }
        }

        [Description("注册/备案证对应的注册人/备案人的英文名称")]
        public String ZCRBARYWMC
        {
            get
            {
                return _ZCRBARYWMC;
            }
            set
            {
                _ZCRBARYWMC = value;
                OnPropertyChanged("ZCRBARYWMC");
            }
        }

        [Description("统一社会信用代码")]
        public String TYSHXYDM
        {
            get
            {
                return _TYSHXYDM;
            }
            set
            {
                _TYSHXYDM = value;
                OnPropertyChanged("TYSHXYDM");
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

        /// <summary>
        /// Runs every validation attribute on the public properties. validateAllProperties: true is
        /// what makes StringLength run, since without it only Required is checked. On failure each
        /// message becomes one line of the exception text. For example, a null companycode yields
        /// only the Required message, because StringLength treats null as valid.
        /// </summary>
        public void Validate()
        {
            // Create a new validation context
            var context = new ValidationContext(this, null, null);
            var results = new List<ValidationResult>();

            // Use the validator to do full (most prolific) objection validation on the entity
            var isValid = Validator.TryValidateObject(
                this,
                context,
                results,
                validateAllProperties: true);

            // If it's invalid, throw a new validation exception for the caller to handle
            if (!isValid)
            {
                StringBuilder sb = new StringBuilder();
                foreach(var validationResult in results )
                {
                    sb.AppendLine(validationResult.ErrorMessage);
                }
                throw new ValidationException(sb.ToString());
            }
        }
    }

}
