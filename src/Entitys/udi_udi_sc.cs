/*
 * Maps one production-data row as a SqlSugar entity. The row holds a database-assigned id, the
 * document code it belongs to, identification, date, batch and serial fields, product name and
 * specification, sterilization date and batch, review status, reviewer and review time, and
 * creation time and user. Each property setter writes its backing field and then raises
 * PropertyChanged with its own name, so a bound grid or form refreshes on every assignment. The
 * class holds data only and checks no value.
 */
using SqlSugar;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Entitys
{
    public class udi_udi_sc : INotifyPropertyChanged
    {
        /// <summary>
        /// 唯一主键ID
        /// </summary>
        private int _udi_udi_sc_id;

        /// <summary>
        /// 自身所属单据编号
        /// </summary>
        private string _udi_udi_sc_code;

        /// <summary>
        /// 提供设备唯一标识的身份代码
        /// </summary>
        private string _udi_udi_sc_01;

        /// <summary>
        /// 失效日期
        /// </summary>
        private DateTime? _udi_udi_sc_11;

        /// <summary>
        /// 生产日期
        /// </summary>
        private DateTime? _udi_udi_sc_17;

        /// <summary>
        /// 批次号
        /// </summary>
        private string _udi_udi_sc_10;

        /// <summary>
        /// 序列号
        /// </summary>
        private int? _udi_udi_sc_21;

        /// <summary>
        /// 单批次内生产产品数量
        /// </summary>
        private int? _udi_udi_sc_count;

        /// <summary>
        /// 产品名称（通用名称）
        /// </summary>
        private string _udi_udi_sc_CPMCTYMC;

        /// <summary>
        /// 规格型号
        /// </summary>
        private string _udi_udi_sc_GGXH;

        /// <summary>
        /// 灭菌日期
        /// </summary>
        private DateTime? _udi_udi_sc_mjrq;

        /// <summary>
        /// 灭菌批次
        /// </summary>
        private string _udi_udi_sc_mjph;

        /// <summary>
        /// 生产数据审核状态：0未审核、1已审核
        /// </summary>
        private string _udi_udi_sc_sh_stus;

        /// <summary>
        /// 生产数据审核人
        /// </summary>
        private string _udi_udi_sc_sh_shr;

        /// <summary>
        /// 生产数据审核时间
        /// </summary>
        private string _udi_udi_sc_sh_shsj;

        /// <summary>
        /// 创建时间
        /// </summary>
        private DateTime _create_time;

        /// <summary>
        /// 创建人ID
        /// </summary>
        private string _create_user_id;

        /// <summary>
        /// The constructor sets nothing, so every field starts at its type default: null for
        /// strings and nullables, 0 for the id, and DateTime.MinValue for create_time.
        /// </summary>
        public udi_udi_sc()
        {
        }

        /// <summary>
        /// 唯一主键ID
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int udi_udi_sc_id
        {
            // Only this id is a key column here. udi_udi_sc_code is plain data, so many rows can
            // carry the same document code as far as this class is concerned.
            get
            {
                return _udi_udi_sc_id;
            }
            set
            {
                _udi_udi_sc_id = value;
                OnPropertyChanged("udi_udi_sc_id");
            }
        }

        /// <summary>
        /// 自身所属单据编号
        /// </summary>
        public string udi_udi_sc_code
        {
            get
            {
                return _udi_udi_sc_code;
            }
            // Stored as given; nothing here checks that the code names an existing document.
            set
            {
                _udi_udi_sc_code = value;
                OnPropertyChanged("udi_udi_sc_code");
            }
        }

        /// <summary>
        /// 提供设备唯一标识的身份代码
        /// </summary>
        public string udi_udi_sc_01
        {
            get
            {
                return _udi_udi_sc_01;
            }
            set
            {
                _udi_udi_sc_01 = value;
                OnPropertyChanged("udi_udi_sc_01");
            }
        }

        /// <summary>
        /// 失效日期
        /// </summary>
        public DateTime? udi_udi_sc_11
        {
            get
            {
                return _udi_udi_sc_11;
            }
            // Nullable, so null means no expiry date has been recorded. No rule here orders it
            // against the production date in udi_udi_sc_17.
            set
            {
                _udi_udi_sc_11 = value;
                OnPropertyChanged("udi_udi_sc_11");
            }
        }

        /// <summary>
        /// 生产日期
        /// </summary>
        public DateTime? udi_udi_sc_17
        {
            get
            {
                return _udi_udi_sc_17;
            }
            // Nullable like the other dates. The time part of the DateTime is kept as assigned,
            // with no rounding to a day.
            set
            {
                _udi_udi_sc_17 = value;
                OnPropertyChanged("udi_udi_sc_17");
            }
        }

        /// <summary>
        /// 批次号
        /// </summary>
        public string udi_udi_sc_10
        {
            get
            {
                return _udi_udi_sc_10;
            }
            set
            {
                _udi_udi_sc_10 = value;
                OnPropertyChanged("udi_udi_sc_10");
            }
        }

        /// <summary>
        /// 序列号
        /// </summary>
        public int? udi_udi_sc_21
        {
            get
            {
                return _udi_udi_sc_21;
            }
            // This is an int? here, while udi_udi_sc_detail stores its serial field as a string,
            // so copying between them needs a conversion. For example, 42 becomes "42", and a
            // detail string such as "A42" has no int form.
            set
            {
                _udi_udi_sc_21 = value;
                OnPropertyChanged("udi_udi_sc_21");
            }
        }

        /// <summary>
        /// 单批次内生产产品数量
        /// </summary>
        public int? udi_udi_sc_count
        {
            get
            {
                return _udi_udi_sc_count;
            }
            // Nullable, so null means no count was given and stays distinct from 0. No sign or
            // range check is made, so a negative count is stored as is.
            set
            {
                _udi_udi_sc_count = value;
                OnPropertyChanged("udi_udi_sc_count");
            }
        }

        /// <summary>
        /// 产品名称（通用名称）
        /// </summary>
        public string udi_udi_sc_CPMCTYMC
        {
            get
            {
                return _udi_udi_sc_CPMCTYMC;
            }
            set
            {
                _udi_udi_sc_CPMCTYMC = value;
                OnPropertyChanged("udi_udi_sc_CPMCTYMC");
            }
        }

        /// <summary>
        /// 规格型号
        /// </summary>
        public string udi_udi_sc_GGXH
        {
            get
            {
                return _udi_udi_sc_GGXH;
            }
            set
            {
                _udi_udi_sc_GGXH = value;
                OnPropertyChanged("udi_udi_sc_GGXH");
            }
        }

        /// <summary>
        /// 灭菌日期
        /// </summary>
        public DateTime? udi_udi_sc_mjrq
        {
            get
            {
                return _udi_udi_sc_mjrq;
            }
            // Nullable, so null leaves the sterilization date empty.
            set
            {
                _udi_udi_sc_mjrq = value;
                OnPropertyChanged("udi_udi_sc_mjrq");
            }
        }

        /// <summary>
        /// 灭菌批次
        /// </summary>
        public string udi_udi_sc_mjph
        {
            get
            {
                return _udi_udi_sc_mjph;
            }
            set
            {
                _udi_udi_sc_mjph = value;
                OnPropertyChanged("udi_udi_sc_mjph");
            }
        }

        /// <summary>
        /// 生产数据审核状态：0未审核、1已审核
        /// </summary>
        public string udi_udi_sc_sh_stus
        {
            get
            {
                return _udi_udi_sc_sh_stus;
            }
            // The review status is a string, not a number, so code comparing it must use "0" and
            // "1". Any other string, including null, is stored without complaint.
            set
            {
                _udi_udi_sc_sh_stus = value;
                OnPropertyChanged("udi_udi_sc_sh_stus");
            }
        }

        /// <summary>
        /// 生产数据审核人
        /// </summary>
        public string udi_udi_sc_sh_shr
        {
            get
            {
                return _udi_udi_sc_sh_shr;
            }
            set
            {
                _udi_udi_sc_sh_shr = value;
                OnPropertyChanged("udi_udi_sc_sh_shr");
            }
        }

        /// <summary>
        /// 生产数据审核时间
        /// </summary>
        public string udi_udi_sc_sh_shsj
        {
            get
            {
                return _udi_udi_sc_sh_shsj;
            }
            // The review time is kept as a string rather than a DateTime, so no parsing or format
            // check happens here. Sorting it sorts text, so "9:00" comes after "10:00".
            set
            {
                _udi_udi_sc_sh_shsj = value;
                OnPropertyChanged("udi_udi_sc_sh_shsj");
            }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime create_time
        {
            get
            {
                return _create_time;
            }
            // A non-nullable DateTime, so a row never assigned a creation time holds
            // DateTime.MinValue. Nothing in this class fills it in on construction.
            set
            {
                _create_time = value;
                OnPropertyChanged("create_time");
            }
        }

        /// <summary>
        /// 创建人ID
        /// </summary>
        public string create_user_id
        {
            get
            {
                return _create_user_id;
            }
            // The creator id is a string here, while udi_di_spl and udi_spl_template hold user ids
            // as Int32.
            set
            {
                _create_user_id = value;
                OnPropertyChanged("create_user_id");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached, after the field has been written, so
        /// handlers read the new value. Equal values still raise it.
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
