/*
 * Maps a detail row as a SqlSugar entity. It holds a 64-bit database-assigned id, the document
 * code it belongs to, identification, date, batch and serial fields, the full code string and its
 * parent's code, print and reprint counters, a packing proportion, a callback flag, two extra text
 * fields, camera recognition fields and an outer-label print count. Every setter writes the field
 * and then raises PropertyChanged with the property's name. Nothing here validates or derives a
 * value: counters, flags and parent links are stored exactly as assigned.
 */
using SqlSugar;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Entitys
{
    public class udi_udi_sc_detail : INotifyPropertyChanged
    {
        /// <summary>
        /// 唯一主键ID
        /// </summary>
        private Int64 _udi_udi_sc_detail_id;

        /// <summary>
        /// 自身所属单据编号
        /// </summary>
        private String _udi_udi_sc_detail_code;

        /// <summary>
        /// 提供设备唯一标识的身份代码
        /// </summary>
        private string _udi_udi_sc_detail_01;

        /// <summary>
        /// 失效日期
        /// </summary>
        private DateTime? _udi_udi_sc_detail_11;

        /// <summary>
        /// 生产日期
        /// </summary>
        private DateTime? _udi_udi_sc_detail_17;

        /// <summary>
        /// 批次号
        /// </summary>
        private string _udi_udi_sc_detail_10;

        /// <summary>
        /// 序列号
        /// </summary>
        private string _udi_udi_sc_detail_21;

        /// <summary>
        /// 唯一设备标识码
        /// </summary>
        private string _udi_udi_sc_detail_udi;

        /// <summary>
        /// 打印状态
        /// </summary>
        private uint? _udi_udi_sc_detail_print_count;

        /// <summary>
        /// 重打印次数
        /// </summary>
        private int _udi_udi_sc_detail_reprint_count;

        /// <summary>
        /// 父唯一设备标识码
        /// </summary>
        private string _udi_udi_sc_detail_udi_parent;

        /// <summary>
        /// 装箱物流包装比例
        /// </summary>
        private int? _proportion;

        /// <summary>
        /// 回调状态
        /// </summary>
        private bool _callback_flag;

        /// <summary>
        /// 日志时间
        /// </summary>
        private string _exdata_1;

        /// <summary>
        /// 日志内容
        /// </summary>
        private string _exdata_2;

        /// <summary>
        /// 相机识别标记
        /// </summary>
        private string _camera_flag;

        /// <summary>
        /// 相机识别人
        /// </summary>
        private string _camera_user;

        /// <summary>
        /// 识别时间
        /// </summary>
        private string _camera_time;

        /// <summary>
        /// 对外箱标签打印次数
        /// </summary>
        private int? _outlabel_print_count;

        /// <summary>
        /// No initialisation happens here. Strings and nullables start null, the id and
        /// udi_udi_sc_detail_reprint_count start at 0, and callback_flag starts false.
        /// </summary>
        public udi_udi_sc_detail()
        {
        }

        /// <summary>
        /// 唯一主键ID
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public Int64 udi_udi_sc_detail_id
        {
            // Int64 here, while udi_udi_sc uses an int id, so this entity can hold ids above
            // Int32.MaxValue (2,147,483,647) without overflow.
            get
            {
                return _udi_udi_sc_detail_id;
            }
            set
            {
                _udi_udi_sc_detail_id = value;
                OnPropertyChanged("udi_udi_sc_detail_id");
            }
        }

        /// <summary>
        /// 自身所属单据编号
        /// </summary>
        public String udi_udi_sc_detail_code
        {
            get
            {
                return _udi_udi_sc_detail_code;
            }
            // Only the id is a key column, so many detail rows may carry the same document code.
            set
            {
                _udi_udi_sc_detail_code = value;
                OnPropertyChanged("udi_udi_sc_detail_code");
            }
        }

        /// <summary>
        /// 提供设备唯一标识的身份代码
        /// </summary>
        public string udi_udi_sc_detail_01
        {
            get
            {
                return _udi_udi_sc_detail_01;
            }
            set
            {
                _udi_udi_sc_detail_01 = value;
                OnPropertyChanged("udi_udi_sc_detail_01");
            }
        }

        /// <summary>
        /// 失效日期
        /// </summary>
        public DateTime? udi_udi_sc_detail_11
        {
            get
            {
                return _udi_udi_sc_detail_11;
            }
            set
            {
                _udi_udi_sc_detail_11 = value;
                OnPropertyChanged("udi_udi_sc_detail_11");
            }
        }

        /// <summary>
        /// 生产日期
        /// </summary>
        public DateTime? udi_udi_sc_detail_17
        {
            get
            {
                return _udi_udi_sc_detail_17;
            }
            set
            {
                _udi_udi_sc_detail_17 = value;
                OnPropertyChanged("udi_udi_sc_detail_17");
            }
        }

        /// <summary>
        /// 批次号
        /// </summary>
        public string udi_udi_sc_detail_10
        {
            get
            {
                return _udi_udi_sc_detail_10;
            }
            set
            {
                _udi_udi_sc_detail_10 = value;
                OnPropertyChanged("udi_udi_sc_detail_10");
            }
        }

        /// <summary>
        /// 序列号
        /// </summary>
        public string udi_udi_sc_detail_21
        {
            get
            {
                return _udi_udi_sc_detail_21;
            }
            // The serial is a string here but an int? in udi_udi_sc. Leading zeros such as "0042"
            // survive in this class but are lost after a round trip through an int.
            set
            {
                _udi_udi_sc_detail_21 = value;
                OnPropertyChanged("udi_udi_sc_detail_21");
            }
        }

        /// <summary>
        /// 唯一设备标识码
        /// </summary>
        public string udi_udi_sc_detail_udi
        {
            get
            {
                return _udi_udi_sc_detail_udi;
            }
            // Stored as a whole string. Nothing here builds it from the 01, 11, 17, 10 and 21
            // fields or checks that it agrees with them.
            set
            {
                _udi_udi_sc_detail_udi = value;
                OnPropertyChanged("udi_udi_sc_detail_udi");
            }
        }

        /// <summary>
        /// 打印状态
        /// </summary>
        public uint? udi_udi_sc_detail_print_count
        {
            get
            {
                return _udi_udi_sc_detail_print_count;
            }
            // A uint?, so it can never hold a negative value, and null stays distinct from 0. Its
            // top value is 4,294,967,295.
            set
            {
                _udi_udi_sc_detail_print_count = value;
                OnPropertyChanged("udi_udi_sc_detail_print_count");
            }
        }

        /// <summary>
        /// 重打印次数
        /// </summary>
        public int udi_udi_sc_detail_reprint_count
        {
            get
            {
                return _udi_udi_sc_detail_reprint_count;
            }
            // A plain int, so it starts at 0 and never holds null, unlike the nullable print count
            // above. Nothing here limits it to non-negative values.
            set
            {
                _udi_udi_sc_detail_reprint_count = value;
                OnPropertyChanged("udi_udi_sc_detail_reprint_count");
            }
        }

        /// <summary>
        /// 父唯一设备标识码
        /// </summary>
        public string udi_udi_sc_detail_udi_parent
        {
            get
            {
                return _udi_udi_sc_detail_udi_parent;
            }
            // Holds another code string, not a reference to a row. Null is allowed, and nothing
            // checks that the named parent exists.
            set
            {
                _udi_udi_sc_detail_udi_parent = value;
                OnPropertyChanged("udi_udi_sc_detail_udi_parent");
            }
        }

        /// <summary>
        /// 装箱物流包装比例
        /// </summary>
        public int? proportion
        {
            get
            {
                return _proportion;
            }
            // Nullable, so null means no proportion was given. No lower bound is checked, so 0 or
            // a negative value is stored as is.
            set
            {
                _proportion = value;
                OnPropertyChanged("proportion");
            }
        }

        /// <summary>
        /// 回调状态
        /// </summary>
        public bool callback_flag
        {
            get
            {
                return _callback_flag;
            }
            // A plain bool, so there is no unknown state; a new row reads false until set.
            set
            {
                _callback_flag = value;
                OnPropertyChanged("callback_flag");
            }
        }

        /// <summary>
        /// 日志时间
        /// </summary>
        public string exdata_1
        {
            get
            {
                return _exdata_1;
            }
            // Although described as a time, the value is a string, so it is stored and compared as
            // text with no date parsing.
            set
            {
                _exdata_1 = value;
                OnPropertyChanged("exdata_1");
            }
        }

        /// <summary>
        /// 日志内容
        /// </summary>
        public string exdata_2
        {
            get
            {
                return _exdata_2;
            }
            set
            {
                _exdata_2 = value;
                OnPropertyChanged("exdata_2");
            }
        }

        /// <summary>
        /// 相机识别标记
        /// </summary>
        public string camera_flag
        {
            get
            {
                return _camera_flag;
            }
            // The camera mark is free text; nothing here restricts it to a fixed set of values.
            set
            {
                _camera_flag = value;
                OnPropertyChanged("camera_flag");
            }
        }

        /// <summary>
        /// 相机识别人
        /// </summary>
        public string camera_user
        {
            get
            {
                return _camera_user;
            }
            set
            {
                _camera_user = value;
                OnPropertyChanged("camera_user");
            }
        }

        /// <summary>
        /// 识别时间
        /// </summary>
        public string camera_time
        {
            get
            {
                return _camera_time;
            }
            // Like the review time in udi_udi_sc, this is a string rather than a DateTime, so its
            // format is whatever the caller writes.
            set
            {
                _camera_time = value;
                OnPropertyChanged("camera_time");
            }
        }

        /// <summary>
        /// 对外箱标签打印次数
        /// </summary>
        public int? outlabel_print_count
        {
            get
            {
                return _outlabel_print_count;
            }
            // A nullable int, unlike the uint? print count, so it can hold null, 0 or a negative
            // number.
            set
            {
                _outlabel_print_count = value;
                OnPropertyChanged("outlabel_print_count");
            }
        }

        /// <summary>
        /// Every setter in the class calls the subscribers attached here. Detaching is left to the
        /// subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invoked after each field write whether or not the value changed, and only when a handler
        /// is attached. Handlers run synchronously on the setter's thread.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
