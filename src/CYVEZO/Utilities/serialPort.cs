/*
 * Stores device and port settings as static properties, so one set of values is shared across the
 * whole process and nothing is per instance. Every property starts at its type default (null
 * strings, an empty Guid, false flags) until a caller assigns it. The serial settings come in
 * three parallel groups: the unsuffixed one, one suffixed 2 and one suffixed 4, each with its own
 * isCom flag.
 */
using System;

namespace CYVEZO.Utilities
{
    /// <summary>
    /// Never needs instantiating, since every member is static.
    /// </summary>
    public class serialPort
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public static Guid id { get; set; }

        /// <summary>
        /// 仓库名称
        /// </summary>
        public static string ckmc { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public static string sbmc { get; set; }

        /// <summary>
        /// 波特率
        /// </summary>
        public static string btl { get; set; }

        /// <summary>
        /// 数据位
        /// </summary>
        public static string sjw { get; set; }

        /// <summary>
        /// 校验位
        /// </summary>
        public static string jojy { get; set; }

        /// <summary>
        /// 停止位
        /// </summary>
        public static string tzw { get; set; }

        public static bool isCom { get; set; }

        /// <summary>
        /// Same names as the first group with the suffix 2; these are separate values, and setting
        /// one group never changes another.
        /// </summary>
        public static string ckmc2 { get; set; }
        public static string sbmc2 { get; set; }
        /// <summary>
        /// Numeric-looking settings such as btl2 and sjw2 are kept as strings, so any caller
        /// needing a number has to parse them.
        /// </summary>
        public static string btl2 { get; set; }
        public static string sjw2 { get; set; }
        public static string jojy2 { get; set; }
        public static string tzw2 { get; set; }

        public static bool isCom2 { get; set; }

        /// <summary>
        /// Third group, suffixed 4, independent of the other two in the same way.
        /// </summary>
        public static string ckmc4 { get; set; }
        public static string sbmc4 { get; set; }
        public static string btl4 { get; set; }
        public static string sjw4 { get; set; }
        public static string jojy4 { get; set; }
        public static string tzw4 { get; set; }

        public static bool isCom4 { get; set; }
        /// <summary>
        /// 系统编号
        /// </summary>
        public static string xtbh { get; set; }

        /// <summary>
        /// 打印机
        /// </summary>
        public static string printer { get; set; }


        /// <summary>
        /// 喷码机IP
        /// </summary>
        public static string jetIP { get; set; }

        /// <summary>
        /// 喷码机端口
        /// </summary>
        public static string jetPORT { get; set; }



    }
}
