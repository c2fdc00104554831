/*
 * Maps a package row as a SqlSugar entity with change notification on each setter, and adds
 * Validate, which rejects the object when either of its two required identifier strings is
 * missing. Callers set BZCPBS and BZNHXYJBZCPBS before calling Validate. The other fields are not
 * checked.
 */
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Entitys
{
    public class udi_di_devicepackage : INotifyPropertyChanged
    {
        private Int32 _id;

        private String _di;

        private String _BZCPBS;

        private String _BZNHXYJBZCPBS;

        private Int32? _BZNHXYJCPBSSL;

        private String _CPBZJB;

        public udi_di_devicepackage()
        {
        }

        /// <summary>
        /// Only id is a key column, and the database assigns it.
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

        public String di
        {
            get
            {
                return _di;
            }
            set
            {
                _di = value;
                OnPropertyChanged("di");
            }
        }

        /// <summary>
        /// Required here rejects null, empty and whitespace-only strings, but only once Validate
        /// runs; the assignment itself accepts anything.
        /// </summary>
        [Required(ErrorMessage = "包装产品标识必填.")]
        public String BZCPBS
        {
            get
            {
                return _BZCPBS;
            }
            set
            {
                _BZCPBS = value;
                OnPropertyChanged("BZCPBS");
            }
        }

        [Required(ErrorMessage = "包装内含下一级包装产品标识必填.")]
        public String BZNHXYJBZCPBS
        {
            get
            {
                return _BZNHXYJBZCPBS;
            }
            set
            {
                _BZNHXYJBZCPBS = value;
                OnPropertyChanged("BZNHXYJBZCPBS");
            }
        }

        /// <summary>
        /// A nullable count with no range rule, so null, 0 or a negative number all pass Validate.
        /// </summary>
        public Int32? BZNHXYJCPBSSL
        {
            get
            {
                return _BZNHXYJCPBSSL;
            }
            set
            {
                _BZNHXYJCPBSSL = value;
                OnPropertyChanged("BZNHXYJCPBSSL");
            }
        }

        public String CPBZJB
        {
            get
            {
                return _CPBZJB;
            }
            set
            {
                _CPBZJB = value;
                OnPropertyChanged("CPBZJB");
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
        /// Collects every failed rule into one ValidationException, one message per line. Both
        /// rules are Required, so the outcome would be the same without validateAllProperties. If
        /// both strings are null, the message holds both Required texts, one per line.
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
                foreach (var validationResult in results)
                {
                    sb.AppendLine(validationResult.ErrorMessage);
                }
                // Nothing is returned on success, so this exception is the only signal of failure.
                throw new ValidationException(sb.ToString());
            }
        }
    }
}
