/*
 * Declares eight SqlSugar-mapped row classes for videos, files, user menu permissions, menus,
 * company settings, and three kinds of rows keyed by a `di` string. Each class keeps private
 * backing fields, marks an `int` identity column as primary key, and raises `PropertyChanged` from
 * every setter with that property's own name. The setters never compare old and new values, so
 * assigning an unchanged value still notifies bound listeners. The classes share no state with one
 * another. Only `udi_download_di_devicepackage` adds checking: its `Validate` runs the
 * DataAnnotations rules on demand and turns all failures into one exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Entitys
{
    /// <summary>
    /// Holds one video row: a name, an original name, a URL and an optional time, each exposed as a
    /// notifying property.
    /// </summary>
    public class udi_video : INotifyPropertyChanged
    {
        public udi_video()
        { }

        #region Model
        /// <summary>
        /// Backing field for the identity key; a new object keeps 0 here until a value is assigned,
        /// for example after the row is read or inserted.
        /// </summary>
        private int _udi_video_id;
        private string _udi_video_name;
        private string _udi_video_originalname;
        private string _udi_video_url;
        /// <summary>
        /// Nullable, so a row with no stored time reads back as null instead of DateTime.MinValue.
        /// </summary>
        private DateTime? _udi_video_time;

        /// <summary>
        /// SqlSugar treats this column as the primary key and as database-generated, so the value
        /// comes from the database rather than from the caller on insert.
        /// </summary>
        [SqlSugar.SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int udi_video_id
        {
            // Stores the value before raising the event, so a handler that reads udi_video_id sees
            // the new value.
            set { _udi_video_id = value; OnPropertyChanged("udi_video_id"); }
            get { return _udi_video_id; }
        }
        public string udi_video_name
        {
            set { _udi_video_name = value; OnPropertyChanged("udi_video_name"); }
            get { return _udi_video_name; }
        }
        public string udi_video_originalname
        {
            set { _udi_video_originalname = value; OnPropertyChanged("udi_video_originalname"); }
            get { return _udi_video_originalname; }
        }
        public string udi_video_url
        {
            set { _udi_video_url = value; OnPropertyChanged("udi_video_url"); }
            get { return _udi_video_url; }
        }
        public DateTime? udi_video_time
        {
            set { _udi_video_time = value; OnPropertyChanged("udi_video_time"); }
            get { return _udi_video_time; }
        }
        #endregion Model
        /// <summary>
        /// Subscribers such as UI bindings attach here; with none attached, OnPropertyChanged does
        /// nothing.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the delegate into a local before the null check, so a handler removed on another
        /// thread between the check and the call cannot cause a null invocation.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    /// <summary>
    /// Same shape as udi_video, but for file rows, with its own identity key, names, URL and
    /// optional time.
    /// </summary>
    public class udi_file : INotifyPropertyChanged
    {
        public udi_file()
        { }

        #region Model
        private int _udi_file_id;
        private string _udi_file_name;
        private string _udi_file_originalname;
        private string _udi_file_url;
        /// <summary>
        /// Nullable for the same reason as the video time: a missing value stays null.
        /// </summary>
        private DateTime? _udi_file_time;

        /// <summary>
        /// Identity primary key, generated by the database when SqlSugar inserts the row.
        /// </summary>
        [SqlSugar.SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int udi_file_id
        {
            set { _udi_file_id = value; OnPropertyChanged("udi_file_id"); }
            get { return _udi_file_id; }
        }
        public string udi_file_name
        {
            set { _udi_file_name = value; OnPropertyChanged("udi_file_name"); }
            get { return _udi_file_name; }
        }
        public string udi_file_originalname
        {
            set { _udi_file_originalname = value; OnPropertyChanged("udi_file_originalname"); }
            get { return _udi_file_originalname; }
        }
        public string udi_file_url
        {
            set { _udi_file_url = value; OnPropertyChanged("udi_file_url"); }
            get { return _udi_file_url; }
        }
        public DateTime? udi_file_time
        {
            set { _udi_file_time = value; OnPropertyChanged("udi_file_time"); }
            get { return _udi_file_time; }
        }
        #endregion Model
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the name passed by each setter; the names are string
        /// literals, so renaming a property without changing its literal would report a stale name.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    /// <summary>
    /// One row pairs a user id with a menu code; both are non-nullable ints, so an unset value is 0
    /// rather than null.
    /// </summary>
    public class udi_cer_userinfo_permission : INotifyPropertyChanged
    {
        public udi_cer_userinfo_permission()
        { }

        #region Model
        private int _udi_cer_userinfo_permission_id;
        private int _udi_cer_userinfo_permission_userid;
        /// <summary>
        /// Plain int with no attribute, so nothing here stops duplicate user and menu pairs; the
        /// key is only the separate identity id.
        /// </summary>
        private int _udi_cer_userinfo_permission_menucode;

        [SqlSugar.SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int udi_cer_userinfo_permission_id
        {
            set { _udi_cer_userinfo_permission_id = value; OnPropertyChanged("udi_cer_userinfo_permission_id"); }
            get { return _udi_cer_userinfo_permission_id; }
        }
        public int udi_cer_userinfo_permission_userid
        {
            set { _udi_cer_userinfo_permission_userid = value; OnPropertyChanged("udi_cer_userinfo_permission_userid"); }
            get { return _udi_cer_userinfo_permission_userid; }
        }
        public int udi_cer_userinfo_permission_menucode
        {
            set { _udi_cer_userinfo_permission_menucode = value; OnPropertyChanged("udi_cer_userinfo_permission_menucode"); }
            get { return _udi_cer_userinfo_permission_menucode; }
        }
        #endregion Model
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
    /// <summary>
    /// Menu row with an int code, a name and a nullable parent code.
    /// </summary>
    public class udi_cer_menu : INotifyPropertyChanged
    {
        public udi_cer_menu()
        { }

        #region Model
        private int _udi_cer_menu_id;
        private int _udi_cer_menu_Code;
        private string _udi_cer_menu_Name;
        /// <summary>
        /// The only nullable number in the menu row, so a menu can have no parent code, while
        /// udi_cer_menu_Code always has an int value.
        /// </summary>
        private int? _udi_cer_menu_Par_Code;

        /// <summary>
        /// The identity id is separate from udi_cer_menu_Code; both are ints, but only this one is
        /// marked as the key.
        /// </summary>
        [SqlSugar.SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int udi_cer_menu_id
        {
            set { _udi_cer_menu_id = value; OnPropertyChanged("udi_cer_menu_id"); }
            get { return _udi_cer_menu_id; }
        }
        public int udi_cer_menu_Code
        {
            set { _udi_cer_menu_Code = value; OnPropertyChanged("udi_cer_menu_Code"); }
            get { return _udi_cer_menu_Code; }
        }
        public string udi_cer_menu_Name
        {
            set { _udi_cer_menu_Name = value; OnPropertyChanged("udi_cer_menu_Name"); }
            get { return _udi_cer_menu_Name; }
        }
        public int? udi_cer_menu_Par_Code
        {
            set { _udi_cer_menu_Par_Code = value; OnPropertyChanged("udi_cer_menu_Par_Code"); }
            get { return _udi_cer_menu_Par_Code; }
        }
        #endregion Model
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
    /// <summary>
    /// Company row: a name, several password, connection and app credential strings, paths, an
    /// announcement text, an optional flag, an optional expiry date and two pack_* strings.
    /// </summary>
    public class udi_cer_company : INotifyPropertyChanged
    {
        public udi_cer_company()
        { }

        #region Model
        private int _udi_cer_company_id;
        private string _udi_cer_company_name;
        private string _udi_cer_company_pwd_sp;
        private string _udi_cer_company_pwd_smpz;
        private string _udi_cer_company_pwd_dypz;
        private string _udi_cer_company_sqlconnection;
        private string _udi_cer_company_appId;
        private string _udi_cer_company_appSecret;
        private string _udi_cer_company_TYSHXYDM;
        private string _udi_cer_company_updatepath;
        private string _udi_cer_company_announce;
        /// <summary>
        /// Nullable bool, so it has three states: true, false, or null when the column holds no
        /// value.
        /// </summary>
        private bool? _udi_cer_company_UDILimitIS;
        private string _udi_cer_company_sqlconnection_erp;
        /// <summary>
        /// Nullable date; null means no expiry value is stored, and callers must handle that case
        /// before comparing it with a date.
        /// </summary>
        private DateTime? _expire_date;
        private string _udi_cer_company_sercmy;
        private string _pack_database;
        private string _pack_datatable;

        /// <summary>
        /// Identity primary key for the company row, generated by the database on insert.
        /// </summary>
        [SqlSugar.SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int udi_cer_company_id
        {
            set { _udi_cer_company_id = value; OnPropertyChanged("udi_cer_company_id"); }
            get { return _udi_cer_company_id; }
        }
        public string udi_cer_company_name
        {
            set { _udi_cer_company_name = value; OnPropertyChanged("udi_cer_company_name"); }
            get { return _udi_cer_company_name; }
        }
        public string udi_cer_company_pwd_sp
        {
            set { _udi_cer_company_pwd_sp = value; OnPropertyChanged("udi_cer_company_pwd_sp"); }
            get { return _udi_cer_company_pwd_sp; }
        }
        public string udi_cer_company_pwd_smpz
        {
            set { _udi_cer_company_pwd_smpz = value; OnPropertyChanged("udi_cer_company_pwd_smpz"); }
            get { return _udi_cer_company_pwd_smpz; }
        }
        public string udi_cer_company_pwd_dypz
        {
            set { _udi_cer_company_pwd_dypz = value; OnPropertyChanged("udi_cer_company_pwd_dypz"); }
            get { return _udi_cer_company_pwd_dypz; }
        }
        public string udi_cer_company_sqlconnection
        {
            set { _udi_cer_company_sqlconnection = value; OnPropertyChanged("udi_cer_company_sqlconnection"); }
            get { return _udi_cer_company_sqlconnection; }
        }
        public string udi_cer_company_appId
        {
            set { _udi_cer_company_appId = value; OnPropertyChanged("udi_cer_company_appId"); }
            get { return _udi_cer_company_appId; }
        }
        public string udi_cer_company_appSecret
        {
            set { _udi_cer_company_appSecret = value; OnPropertyChanged("udi_cer_company_appSecret"); }
            get { return _udi_cer_company_appSecret; }
        }
        public string udi_cer_company_TYSHXYDM
        {
            set { _udi_cer_company_TYSHXYDM = value; OnPropertyChanged("udi_cer_company_TYSHXYDM"); }
            get { return _udi_cer_company_TYSHXYDM; }
        }
        public string udi_cer_company_updatepath
        {
            set { _udi_cer_company_updatepath = value; OnPropertyChanged("udi_cer_company_updatepath"); }
            get { return _udi_cer_company_updatepath; }
        }
        public string udi_cer_company_announce
        {
            set { _udi_cer_company_announce = value; OnPropertyChanged("udi_cer_company_announce"); }
            get { return _udi_cer_company_announce; }
        }
        public bool? udi_cer_company_UDILimitIS
        {
            set { _udi_cer_company_UDILimitIS = value; OnPropertyChanged("udi_cer_company_UDILimitIS"); }
            get { return _udi_cer_company_UDILimitIS; }
        }
        public string udi_cer_company_sqlconnection_erp
        {
            set { _udi_cer_company_sqlconnection_erp = value; OnPropertyChanged("udi_cer_company_sqlconnection_erp"); }
            get { return _udi_cer_company_sqlconnection_erp; }
        }
        public DateTime? expire_date
        {
            // Notifies with "expire_date", which matches this property's name rather than the
            // udi_cer_company_ prefix the other properties use.
            set { _expire_date = value; OnPropertyChanged("expire_date"); }
            get { return _expire_date; }
        }
        public string udi_cer_company_sercmy
        {
            set { _udi_cer_company_sercmy = value; OnPropertyChanged("udi_cer_company_sercmy"); }
            get { return _udi_cer_company_sercmy; }
        }
        public string pack_database
        {
            set { _pack_database = value; OnPropertyChanged("pack_database"); }
            get { return _pack_database; }
        }
        public string pack_datatable
        {
            set { _pack_datatable = value; OnPropertyChanged("pack_datatable"); }
            get { return _pack_datatable; }
        }
        #endregion Model
        /// <summary>
        /// The company class repeats the notify pattern of the other classes; it has no Validate
        /// method, so none of these strings is checked here.
        /// </summary>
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
    /// <summary>
    /// Row keyed by its own identity id and carrying a di string, one string field, two optional
    /// ints and a second string field.
    /// </summary>
    public class udi_download_di_devicestorage : INotifyPropertyChanged
    {
        public udi_download_di_devicestorage()
        { }

        #region Model
        private int _id;
        private string _di;
        private string _CCHCZTJ;
        /// <summary>
        /// int? so the column may hold no number; null stays distinct from 0.
        /// </summary>
        private int? _ZDZ;
        private int? _ZGZ;
        private string _JLDW;

        /// <summary>
        /// Identity primary key named plain id, shared in name with the other di-based row classes
        /// but not linked to them by this code.
        /// </summary>
        [SqlSugar.SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int id
        {
            set { _id = value; OnPropertyChanged("id"); }
            get { return _id; }
        }
        public string di
        {
            set { _di = value; OnPropertyChanged("di"); }
            get { return _di; }
        }
        public string CCHCZTJ
        {
            set { _CCHCZTJ = value; OnPropertyChanged("CCHCZTJ"); }
            get { return _CCHCZTJ; }
        }
        public int? ZDZ
        {
            set { _ZDZ = value; OnPropertyChanged("ZDZ"); }
            get { return _ZDZ; }
        }
        public int? ZGZ
        {
            set { _ZGZ = value; OnPropertyChanged("ZGZ"); }
            get { return _ZGZ; }
        }
        public string JLDW
        {
            set { _JLDW = value; OnPropertyChanged("JLDW"); }
            get { return _JLDW; }
        }
        #endregion Model
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Same null-safe raise as the other classes; with no subscribers, setting a property only
        /// stores the value.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    /// <summary>
    /// Package row tied to a di string; the only class in this file with validation rules, which
    /// run only when Validate is called.
    /// </summary>
    public class udi_download_di_devicepackage : INotifyPropertyChanged
    {
        public udi_download_di_devicepackage()
        { }

        #region Model
        private int _id;
        private string _di;
        private string _BZCPBS;
        private string _BZNHXYJBZCPBS;
        private int? _BZNHXYJCPBSSL;
        private string _CPBZJB;

        [SqlSugar.SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int id
        {
            set { _id = value; OnPropertyChanged("id"); }
            get { return _id; }
        }
        public string di
        {
            set { _di = value; OnPropertyChanged("di"); }
            get { return _di; }
        }
        /// <summary>
        /// Required fails on null and, by default, on empty or whitespace-only strings; the setter
        /// itself never checks, so an object can hold an invalid value until Validate runs.
        /// </summary>
        [Required(ErrorMessage = "包装产品标识必填.")]
        public string BZCPBS
        {
            set { _BZCPBS = value; OnPropertyChanged("BZCPBS"); }
            get { return _BZCPBS; }
        }
        /// <summary>
        /// Second Required string; an object with both strings null collects two errors, one per
        /// property.
        /// </summary>
        [Required(ErrorMessage = "包装内含下一级包装产品标识必填.")]
        public string BZNHXYJBZCPBS
        {
            set { _BZNHXYJBZCPBS = value; OnPropertyChanged("BZNHXYJBZCPBS"); }
            get { return _BZNHXYJBZCPBS; }
        }
        /// <summary>
        /// No Required attribute, so a null count passes Validate.
        /// </summary>
        public int? BZNHXYJCPBSSL
        {
            set { _BZNHXYJCPBSSL = value; OnPropertyChanged("BZNHXYJCPBSSL"); }
            get { return _BZNHXYJCPBSSL; }
        }
        /// <summary>
        /// Not marked Required, so null or empty passes validation.
        /// </summary>
        public string CPBZJB
        {
            set { _CPBZJB = value; OnPropertyChanged("CPBZJB"); }
            get { return _CPBZJB; }
        }
        #endregion Model
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Fires for every assignment, including assignments that leave the object invalid;
        /// validation stays separate from notification.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Checks the DataAnnotations rules on this object and throws ValidationException when any
        /// rule fails; on success it returns without changing the object.
        /// </summary>
        public void Validate()
        {
             // Builds the context from this object alone, with no service provider and no extra
             // items.
             var context = new ValidationContext(this, null, null);
             var results = new List<ValidationResult>();
             // Passing true checks every validation attribute on every property; with false only
             // Required attributes would run, which gives the same result here because only
             // Required attributes are present.
             bool valid = Validator.TryValidateObject(this, context, results, true);
 
             // results holds one ValidationResult for each failed rule; it is empty when valid is
             // true.
             if (!valid)
             {
                 var errors = new StringBuilder();
                 // Example: BZCPBS = null and BZNHXYJBZCPBS = "" gives two results, so the message
                 // has two lines, each ending in a newline; if only BZCPBS is null, it has one
                 // line.
                 foreach (var error in results)
                 {
                     errors.AppendLine(error.ErrorMessage);
                 }
                 // Throwing instead of returning a bool means callers must catch
                 // ValidationException; the message holds all failures, not only the first one.
                 throw new ValidationException(errors.ToString());
             }
        }
    }
    /// <summary>
    /// Row tied to a di string, with one string field, an optional int and a unit-like string.
    /// </summary>
    public class udi_download_di_deviceclinical : INotifyPropertyChanged
    {
        public udi_download_di_deviceclinical()
        { }

        #region Model
        private int _id;
        private string _di;
        private string _LCSYCCLX;
        /// <summary>
        /// Nullable int; a row with no number keeps null instead of 0.
        /// </summary>
        private int? _CCZ;
        private string _CCDW;

        /// <summary>
        /// Identity primary key generated by the database; the di string here is not marked as a
        /// key.
        /// </summary>
        [SqlSugar.SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int id
        {
            set { _id = value; OnPropertyChanged("id"); }
            get { return _id; }
        }
        public string di
        {
            set { _di = value; OnPropertyChanged("di"); }
            get { return _di; }
        }
        public string LCSYCCLX
        {
            set { _LCSYCCLX = value; OnPropertyChanged("LCSYCCLX"); }
            get { return _LCSYCCLX; }
        }
        public int? CCZ
        {
            set { _CCZ = value; OnPropertyChanged("CCZ"); }
            get { return _CCZ; }
        }
        public string CCDW
        {
            set { _CCDW = value; OnPropertyChanged("CCDW"); }
            get { return _CCDW; }
        }
        #endregion Model
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Same notify pattern as the classes above; this class has no Validate method, so its
        /// fields are not checked here.
        /// </summary>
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
