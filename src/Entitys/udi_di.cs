/*
 * Describes one device-identifier record as a SqlSugar entity that both notifies bound listeners
 * and checks itself. Each public property wraps a private field and raises PropertyChanged by name
 * on every set, while DataAnnotations attributes (Required, Range) declare its rules and
 * Description attributes carry field meanings and code lists only as text. Validate runs the .NET
 * Validator over all properties at once, gathers every failure, and throws one ValidationException
 * listing each message on its own line. Setters never validate, so nothing is checked until
 * Validate is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using SqlSugar;

namespace Entitys
{
    public class udi_di : INotifyPropertyChanged
    {


        private int _id;
        private string _uploadType;
        private string _deviceRecordKey;
        private string _ZXXSDYCPBS;
        /// <summary>
        /// Left unassigned this is 0, so the Range rule on ZXXSDYZSYDYDSL rejects any record whose
        /// count was never set.
        /// </summary>
        private int _ZXXSDYZSYDYDSL;
        private string _SYDYCPBS;
        /// <summary>
        /// Starts at GS1 so a new instance already satisfies Required on CPBSBMTXMC; setting it to
        /// null, empty or whitespace makes Validate fail with that property's message.
        /// </summary>
        private string _CPBSBMTXMC ="GS1";
        private int _SFYBTZJBS;
        private int? _BTCPBSYZXXSDYCPBSSFYZ;
        private string _BTCPBS;
        private string _BSZT;
        private int _SFYZCBAYZ;
        private string _ZCBACPBS;
        /// <summary>
        /// The Description gives a yyyy-MM-dd text format, but this is a nullable DateTime, so it
        /// can hold a time part and nothing in this class formats or truncates it.
        /// </summary>
        private DateTime? _CPBSFBRQ;
        private string _CPMCTYMC;
        private string _SPMC;
        private string _GGXH;
        private int _SFWBLZTLCP;
        private string _CPMS;
        private string _CPHHHBH;
        private int _CPLX;
        private string _FLBM;
        private string _YFLBM;
        private string _YLQXZCRBARMC;
        private string _YLQXZCRBARYWMC;
        private string _TYSHXYDM;
        private string _ZCZBHHZBAPZBH;
        private int _HCHZSB;
        private int _SFBJWYCXSY;
        private int? _ZDCFSYCS;
        private int _SFWWJBZ;
        private int _SYQSFXYJXMJ;
        private string _MJFS;
        private string _YBBM;
        private int _CGZMRAQXGXX;
        private string _TSCCHCZTJ;
        private string _TSCCSM;
        private int _SCBSSFBHPH;
        private int _SCBSSFBHXLH;
        private int _SCBSSFBHSCRQ;
        private int _SCBSSFBHSXRQ;
        private string _QTXXDWZLJ;
        /// <summary>
        /// Kept as a string rather than a date, so no date parsing or checking happens here.
        /// </summary>
        private string _TSRQ;
        private string _BGSM;
  
        /// <summary>
        /// Both id and ZXXSDYCPBS carry IsPrimaryKey, so SqlSugar sees a two-column key; id is
        /// generated by the database on insert, while ZXXSDYCPBS must be supplied.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        [Description("")]
        public int id
        {
            get => _id;
            set
            {
                _id = value;
                OnPropertyChanged("id");
            }
        }

        /// <summary>
        /// Neither uploadType nor deviceRecordKey has a validation attribute, so Validate accepts a
        /// modify or change type with no record key; the dependency stated in the Description is
        /// not checked here.
        /// </summary>
        [Description("数据申报类型：add:新增,modify：修改编辑,change：公示数据变更")]
        public string uploadType
        {
            get => _uploadType;
            set
            {
                _uploadType = value;
                OnPropertyChanged("uploadType");
            }
        }
        [Description("当数据申报类型为 modify 或 change 时，数据库记录key 必填")]
        public string deviceRecordKey
        {
            get => _deviceRecordKey;
            set
            {
                _deviceRecordKey = value;
                OnPropertyChanged("deviceRecordKey");
            }
        }
        /// <summary>
        /// Required rejects null, empty and whitespace-only strings by default because
        /// AllowEmptyStrings is false, so a blank identifier fails Validate; no format or length is
        /// checked.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        [Required(ErrorMessage = "最小销售单元产品标识必填.")]
        [Description("最小销售单元产品标识")]
        public string ZXXSDYCPBS
        {
            get => _ZXXSDYCPBS;
            set
            {
                _ZXXSDYCPBS = value;
                OnPropertyChanged("ZXXSDYCPBS");
            }
        }
        /// <summary>
        /// Range is inclusive 1 to 1000, matching the message, so 0 fails.
        /// 1001 fails.
        /// </summary>
        [Required(ErrorMessage = "最小销售单元中使用单元的数量必填.")]
        [Range(1, 1000, ErrorMessage = "最小销售单元中使用单元的数量需要在1-1000之间.")]
        [Description("最小销售单元中使用单元的数量")]
        public int ZXXSDYZSYDYDSL
        {
            get => _ZXXSDYZSYDYDSL;
            set
            {
                _ZXXSDYZSYDYDSL = value;
                OnPropertyChanged("ZXXSDYZSYDYDSL");
            }
        }
        [Description("使用单元产品标识")]
        public string SYDYCPBS
        {
            get => _SYDYCPBS;
            set
            {
                _SYDYCPBS = value;
                OnPropertyChanged("SYDYCPBS");
            }
        }
        [Required(ErrorMessage = "产品标识编码体系名称必填.")]
        [Description("产品标识编码体系名称，如 GS1，MA 码（IDcode）")]
        public string CPBSBMTXMC
        {
            get => _CPBSBMTXMC;
            set
            {
                _CPBSBMTXMC = value;
                OnPropertyChanged("CPBSBMTXMC");
            }
        }
        /// <summary>
        /// An int can never be null, so Required on this and every other int property always
        /// passes. With no Range attribute, any int is accepted here, including the 0 of an unset
        /// field and values other than the 1 and 0 listed in the Description.
        /// </summary>
        [Required(ErrorMessage = "是否包含本体标识必填.")]
        [Description("是否包含本体标识； 1 是 0 否")]
        public int SFYBTZJBS
        {
            get => _SFYBTZJBS;
            set
            {
                _SFYBTZJBS = value;
                OnPropertyChanged("SFYBTZJBS");
            }
        }
        /// <summary>
        /// Nullable, unlike the neighbouring flags, so null means no value was given; it has no
        /// validation attribute.
        /// </summary>
        [Description("是否与最小销售单元产品标识是否一致；1 是 0 否")]
        public int? BTCPBSYZXXSDYCPBSSFYZ
        {
            get => _BTCPBSYZXXSDYCPBSSFYZ;
            set
            {
                _BTCPBSYZXXSDYCPBSSFYZ = value;
                OnPropertyChanged("BTCPBSYZXXSDYCPBSSFYZ");
            }
        }
        [Description("本体产品标识")]
        public string BTCPBS
        {
            get => _BTCPBS;
            set
            {
                _BTCPBS = value;
                OnPropertyChanged("BTCPBS");
            }
        }
        /// <summary>
        /// Stored as a string although the Description lists numeric codes 1 to 4; Validate only
        /// checks that it is not blank, so any text passes.
        /// </summary>
        [Required(ErrorMessage = "标识载体必填.")]
        [Description("标识载体，1 一维码,2 二维码，3 RFID，4 其他；")]
        public string BSZT
        {
            get => _BSZT;
            set
            {
                _BSZT = value;
                OnPropertyChanged("BSZT");
            }
        }
        [Required(ErrorMessage = "是否与注册/备案标识一致必填.")]
        [Description("是否与注册/备案标识一致； 1 是 0 否")]
        public int SFYZCBAYZ
        {
            get => _SFYZCBAYZ;
            set
            {
                _SFYZCBAYZ = value;
                OnPropertyChanged("SFYZCBAYZ");
            }
        }
        [Description("注册/备案产品标识")]
        public string ZCBACPBS
        {
            get => _ZCBACPBS;
            set
            {
                _ZCBACPBS = value;
                OnPropertyChanged("ZCBACPBS");
            }
        }
        [Description("产品标识发布时间；格式:yyyy-MM-dd")]
        public Nullable<DateTime> CPBSFBRQ
        {
            get => _CPBSFBRQ;
            set
            {
                _CPBSFBRQ = value;
                OnPropertyChanged("CPBSFBRQ");
            }
        }
        [Required(ErrorMessage = "产品名称/通用名称必填.")]
        [Description("产品名称/通用名称")]
        public string CPMCTYMC
        {
            get => _CPMCTYMC;
            set
            {
                _CPMCTYMC = value;
                OnPropertyChanged("CPMCTYMC");
            }
        }
        [Description("商品名称")]
        public string SPMC
        {
            get => _SPMC;
            set
            {
                _SPMC = value;
                OnPropertyChanged("SPMC");
            }
        }
        [Required(ErrorMessage = "规格型号必填.")]
        [Description("规格型号")]
        public string GGXH
        {
            get => _GGXH;
            set
            {
                _GGXH = value;
                OnPropertyChanged("GGXH");
            }
        }
        [Required(ErrorMessage = "是否为包类/组套类产品必填.")]
        [Description("是否为包类/组套类产品：1 是 0 否")]
        public int SFWBLZTLCP
        {
            get => _SFWBLZTLCP;
            set
            {
                _SFWBLZTLCP = value;
                OnPropertyChanged("SFWBLZTLCP");
            }
        }
        [Required(ErrorMessage = "产品描述信息必填.")]
        [Description("产品描述信息")]
        public string CPMS
        {
            get => _CPMS;
            set
            {
                _CPMS = value;
                OnPropertyChanged("CPMS");
            }
        }
        [Description("产品货号或编号")]
        public string CPHHHBH
        {
            get => _CPHHHBH;
            set
            {
                _CPHHHBH = value;
                OnPropertyChanged("CPHHHBH");
            }
        }
        /// <summary>
        /// Any int passes Validate; the Description lists 1 and 2, but a value of 0 from an unset
        /// field or any other number is accepted.
        /// </summary>
        [Required(ErrorMessage = "产品类型必填.")]
        [Description("产品类型：1 器械 ； 2 体外诊断试剂")]
        public int CPLX
        {
            get => _CPLX;
            set
            {
                _CPLX = value;
                OnPropertyChanged("CPLX");
            }
        }
        [Required(ErrorMessage = "器械目录分类代码必填.")]
        [Description("器械目录分类代码")]
        public string FLBM
        {
            get => _FLBM;
            set
            {
                _FLBM = value;
                OnPropertyChanged("FLBM");
            }
        }
        [Description("原器械目录代码")]
        public string YFLBM
        {
            get => _YFLBM;
            set
            {
                _YFLBM = value;
                OnPropertyChanged("YFLBM");
            }
        }
        [Required(ErrorMessage = "注册/备案人名称必填.")]
        [Description("注册/备案人名称")]
        public string YLQXZCRBARMC
        {
            get => _YLQXZCRBARMC;
            set
            {
                _YLQXZCRBARMC = value;
                OnPropertyChanged("YLQXZCRBARMC");
            }
        }
        [Description("注册/备案证对应的注册人/备案人的英文名称")]
        public string YLQXZCRBARYWMC
        {
            get => _YLQXZCRBARYWMC;
            set
            {
                _YLQXZCRBARYWMC = value;
                OnPropertyChanged("YLQXZCRBARYWMC");
            }
        }
        [Required(ErrorMessage = "统一社会信用代码必填.")]
        [Description("统一社会信用代码")]
        public string TYSHXYDM
        {
            get => _TYSHXYDM;
            set
            {
                _TYSHXYDM = value;
                OnPropertyChanged("TYSHXYDM");
            }
        }
        /// <summary>
        /// Several numbers share this one string, separated by commas per the Description; Validate
        /// only checks that the whole string is not blank, so "A," passes without its parts being
        /// checked.
        /// </summary>
        [Required(ErrorMessage = "注册/备案证号必填.")]
        [Description("注册/备案证号，多个之间用英文状态‘,’分隔")]
        public string ZCZBHHZBAPZBH
        {
            get => _ZCZBHHZBAPZBH;
            set
            {
                _ZCZBHHZBAPZBH = value;
                OnPropertyChanged("ZCZBHHZBAPZBH");
            }
        }
        [Required(ErrorMessage = "耗材或者设备必填.")]
        [Description("耗材或者设备：0 耗材， 1 设备")]
        public int HCHZSB
        {
            get => _HCHZSB;
            set
            {
                _HCHZSB = value;
                OnPropertyChanged("HCHZSB");
            }
        }
        [Required(ErrorMessage = "标记为一次性使用必填.")]
        [Description("标记为一次性使用：0 否， 1 是")]
        public int SFBJWYCXSY
        {
            get => _SFBJWYCXSY;
            set
            {
                _SFBJWYCXSY = value;
                OnPropertyChanged("SFBJWYCXSY");
            }
        }
        /// <summary>
        /// Nullable with no Range, so null, 0 and negative counts all pass, and no rule ties this
        /// value to SFBJWYCXSY.
        /// </summary>
        [Description("最大重复使用次数")]
        public int? ZDCFSYCS
        {
            get => _ZDCFSYCS;
            set
            {
                _ZDCFSYCS = value;
                OnPropertyChanged("ZDCFSYCS");
            }
        }
        [Required(ErrorMessage = "是否为无菌包装必填.")]
        [Description("是否为无菌包装：1 是 0 否")]
        public int SFWWJBZ
        {
            get => _SFWWJBZ;
            set
            {
                _SFWWJBZ = value;
                OnPropertyChanged("SFWWJBZ");
            }
        }
        [Required(ErrorMessage = "使用前是否需要进行灭菌必填.")]
        [Description("使用前是否需要进行灭菌；1 是 0 否")]
        public int SYQSFXYJXMJ
        {
            get => _SYQSFXYJXMJ;
            set
            {
                _SYQSFXYJXMJ = value;
                OnPropertyChanged("SYQSFXYJXMJ");
            }
        }
        [Description("灭菌方式")]
        public string MJFS
        {
            get => _MJFS;
            set
            {
                _MJFS = value;
                OnPropertyChanged("MJFS");
            }
        }
        /// <summary>
        /// The Description gives 27 positions, but there is no StringLength attribute, so Validate
        /// accepts any length, including null.
        /// </summary>
        [Description("27 位的医保耗材分类编码")]
        public string YBBM
        {
            get => _YBBM;
            set
            {
                _YBBM = value;
                OnPropertyChanged("YBBM");
            }
        }
        /// <summary>
        /// 0 is both the int default and the first code in the Description, so a record whose value
        /// was never set validates and is stored as that first code.
        /// </summary>
        [Required(ErrorMessage = "磁共振（MR）安全相关信息必填.")]
        [Description("磁共振（MR）安全相关信息；0 安全 ，1 条件安全，2 不安全 ，3 说明书或标签上面不包括 MR 安全信息")]
        public int CGZMRAQXGXX
        {
            get => _CGZMRAQXGXX;
            set
            {
                _CGZMRAQXGXX = value;
                OnPropertyChanged("CGZMRAQXGXX");
            }
        }
        [Description("特殊存储或操作条件")]
        public string TSCCHCZTJ
        {
            get => _TSCCHCZTJ;
            set
            {
                _TSCCHCZTJ = value;
                OnPropertyChanged("TSCCHCZTJ");
            }
        }
        [Description("特殊使用尺寸说明")]
        public string TSCCSM
        {
            get => _TSCCSM;
            set
            {
                _TSCCSM = value;
                OnPropertyChanged("TSCCSM");
            }
        }
        /// <summary>
        /// The four SCBS flags below behave like the other int flags: each defaults to 0 and
        /// accepts any int.
        /// </summary>
        [Required(ErrorMessage = "生产标识是否包含批号必填.")]
        [Description("生产标识是否包含批号：1 是 0 否")]
        public int SCBSSFBHPH
        {
            get => _SCBSSFBHPH;
            set
            {
                _SCBSSFBHPH = value;
                OnPropertyChanged("SCBSSFBHPH");
            }
        }
        [Required(ErrorMessage = "生产标识是否包含序列号必填.")]
        [Description("生产标识是否包含序列号：1 是 0 否")]
        public int SCBSSFBHXLH
        {
            get => _SCBSSFBHXLH;
            set
            {
                _SCBSSFBHXLH = value;
                OnPropertyChanged("SCBSSFBHXLH");
            }
        }
        [Required(ErrorMessage = "生产标识是否包含生产日期必填.")]
        [Description("生产标识是否包含生产日期：1 是 0 否")]
        public int SCBSSFBHSCRQ
        {
            get => _SCBSSFBHSCRQ;
            set
            {
                _SCBSSFBHSCRQ = value;
                OnPropertyChanged("SCBSSFBHSCRQ");
            }
        }
        [Required(ErrorMessage = "生产标识是否包含失效日期必填.")]
        [Description("生产标识是否包含失效日期：1 是 0 否")]
        public int SCBSSFBHSXRQ
        {
            get => _SCBSSFBHSXRQ;
            set
            {
                _SCBSSFBHSXRQ = value;
                OnPropertyChanged("SCBSSFBHSXRQ");
            }
        }
        [Description("其他信息的网址链接")]
        public string QTXXDWZLJ
        {
            get => _QTXXDWZLJ;
            set
            {
                _QTXXDWZLJ = value;
                OnPropertyChanged("QTXXDWZLJ");
            }
        }
        [Description("退市日期")]
        public string TSRQ
        {
            get => _TSRQ;
            set
            {
                _TSRQ = value;
                OnPropertyChanged("TSRQ");
            }
        }
        [Description("变更说明")]
        public string BGSM
        {
            get => _BGSM;
            set
            {
                _BGSM = value;
                OnPropertyChanged("BGSM");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same pattern as the setters rely on: the delegate is read once into a local so the last
        /// subscriber leaving between check and call cannot cause a null invocation.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Either returns normally or throws; there is no result value. Example: with CPMCTYMC null
        /// and ZXXSDYZSYDYDSL 0, results holds two entries and the exception message is those two
        /// error messages, one per line.
        /// </summary>
        public void Validate()
        {

            // The context names this instance as the object being checked; no service provider or
            // extra items are supplied.
            ValidationContext context = new ValidationContext(this, serviceProvider: null, items: null);

            List<ValidationResult> results = new List<ValidationResult>();

            // The final true (validateAllProperties) makes Range and other non-Required attributes
            // run as well; with false only Required would be checked. Failures are added to
            // results rather than thrown one by one.
            var isValid = Validator.TryValidateObject(this, context, results, true);

            if (!isValid)
            {
                StringBuilder sb = new StringBuilder();
                foreach (var validationResult in results)
                {
                    // One line per failure, in the order the validator reports them; AppendLine
                    // also leaves a line break after the last message.
                    sb.AppendLine($"{validationResult.ErrorMessage}");
                }

                // The one-argument constructor keeps only the combined text, not the individual
                // ValidationResult objects or their member names.
                throw new ValidationException(sb.ToString());
            }
        }
    }
}
