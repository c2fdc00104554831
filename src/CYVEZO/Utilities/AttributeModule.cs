/*
 * Reads and writes rows of an attribute table through SqlSugar against MySQL, and derives an
 * encoded id from the C: volume serial number. Lookups filter on attr_type, attr_group, attr_name
 * and attr_key, and keep only rows whose delete_flag is a single space or null. User rows use the
 * UserName app setting as attr_name, and company rows use the user's company id as text. Each
 * method builds its own client from ServerInfo.GetAddress(), so no state is shared and calls can
 * come in any order. Failures inside each try become an empty string, an empty list or false
 * instead of exceptions.
 */
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Entitys;

namespace CYVEZO.Utilities
{
    class AttributeModule
    {
        /// <summary>
        /// 获取磁盘驱动器的系统序列号（卷序列号）
        /// </summary>
        /// <param name="lpRootPathName"></param>
        /// <param name="lpVolumeNameBuffer"></param>
        /// <param name="nVolumeNameSize"></param>
        /// <param name="lpVolumeSerialNumber"></param>
        /// <param name="lpMaximumComponentLength"></param>
        /// <param name="lpFileSystemFlags"></param>
        /// <param name="lpFileSystemNameBuffer"></param>
        /// <param name="nFileSystemNameSize"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformationA", ExactSpelling = true, SetLastError = true,
           CharSet = CharSet.Ansi)]
        public static extern bool GetVolumeInformation([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpRootPathName,
           [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpVolumeNameBuffer,
           int nVolumeNameSize,
           ref int lpVolumeSerialNumber,
           ref int lpMaximumComponentLength,
           ref int lpFileSystemFlags,
           [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileSystemNameBuffer,
           int nFileSystemNameSize);

        //获取属性配置表中的属性值
        public static string GetUserAttrValue(string attr_group, string attr_key)
        {
            //获取当前用户的名称
            string currentUserName = ConfigurationManager.AppSettings["UserName"].ToString();
            // The UserName setting is read above, outside the try, so a missing key throws to the
            // caller instead of yielding an empty string.
            SqlSugarClient Client = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ServerInfo.GetAddress(),   //必填, 数据库连接字符串
                DbType = SqlSugar.DbType.MySql,   //必填, 数据库类型
                IsAutoCloseConnection = true,   //默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
            });
            try
            {
                // First gives the attr_value of a live row matching all four key columns, which
                // the entity marks as its primary key, or null when no row matches.
                var attrVale = Client.Queryable<mbasatrsts>().Where(it => it.attr_type == "用户权限" && it.attr_group == attr_group && it.attr_name == currentUserName && it.attr_key == attr_key && (it.delete_flag == " " || it.delete_flag == null)).Select(it => it.attr_value).First();
                // A missing row and a null value both come back as an empty string, so callers
                // cannot tell them apart.
                return attrVale == null ? "".ToString() : attrVale;
            }
            catch (Exception e)
            {
                // Any query or connection failure is also reported as an empty string.
                return "";
            }
        }

        //获取具有属性的用户
        public static List<string> GetUserAttrNameList(string attr_group, string attr_key, string attr_value = "Y")
        {
            //获取当前用户的名称
            string currentUserName = ConfigurationManager.AppSettings["UserName"].ToString();
            SqlSugarClient Client = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ServerInfo.GetAddress(),   //必填, 数据库连接字符串
                DbType = SqlSugar.DbType.MySql,   //必填, 数据库类型
                IsAutoCloseConnection = true,   //默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
            });
            try
            {
                // Looks up the configured user's company id, which the join below uses to limit
                // the result to that company.
                var companyid = Client.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == currentUserName).Select(it => it.udi_cer_userinfo_companyid).First();
                // Keeps live rows whose key and value match (the value defaults to "Y") and whose
                // attr_name is the username of a userinfo row in that company, and returns those
                // attr_name values. Example: users A and B in company 5 and user C in company 6
                // all hold "Y"; a caller in company 5 gets [A, B].
                var arrVale = Client.Queryable<mbasatrsts>().Where(it => it.attr_type == "用户权限" && it.attr_group == attr_group && it.attr_key == attr_key && it.attr_value == attr_value && (it.delete_flag == " " || it.delete_flag == null))
                .InnerJoin<udi_cer_userinfo>((it, b) => it.attr_name == b.udi_cer_userinfo_username && b.udi_cer_userinfo_companyid == companyid)
                .Select(it => it.attr_name)
                .ToList();
                return arrVale;
            }
            catch (Exception e)
            {
                // On failure the caller gets a new empty list, the same result as a query with no
                // matches.
                List<string> emptyList = new List<string>();
                return emptyList;
            }
        }

        //获取属性配置表中的属性值
        public static string GetCompanyAttrValue(string attr_group, string attr_key)
        {
            //获取当前用户的名称
            string currentUserName = ConfigurationManager.AppSettings["UserName"].ToString();
            SqlSugarClient Client = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ServerInfo.GetAddress(),   //必填, 数据库连接字符串
                DbType = SqlSugar.DbType.MySql,   //必填, 数据库类型
                IsAutoCloseConnection = true,   //默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
            });
            try
            {
                // Company attributes are keyed by the configured user's company, not by the user.
                var usercompanyid = Client.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_username == currentUserName).Select(it => it.udi_cer_userinfo_companyid).First();
                // attr_name is a string column, so the id is compared as text: company id 12
                // matches attr_name "12".
                var companyid = usercompanyid.ToString();
                var attrVale = Client.Queryable<mbasatrsts>().Where(it => it.attr_type == "客户权限" && it.attr_group == attr_group && it.attr_name == companyid && it.attr_key == attr_key && (it.delete_flag == " " || it.delete_flag == null)).Select(it => it.attr_value).First();
                return attrVale == null ? "".ToString() : attrVale;
            }
            catch (Exception e)
            {
                return "";
            }
        }

        //获取属性配置表中的属性值
        public static string GetCompanyAttrValueByUserId(string attr_group, string attr_key, int userid)
        {
            // Same lookup as GetCompanyAttrValue, but the company comes from the given userinfo
            // id, so no app setting is read.
            SqlSugarClient Client = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ServerInfo.GetAddress(),   //必填, 数据库连接字符串
                DbType = SqlSugar.DbType.MySql,   //必填, 数据库类型
                IsAutoCloseConnection = true,   //默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
            });
            try
            {
                var usercompanyid = Client.Queryable<udi_cer_userinfo>().Where(it => it.udi_cer_userinfo_id == userid).Select(it => it.udi_cer_userinfo_companyid).First();
                var companyid = usercompanyid.ToString();
                var attrVale = Client.Queryable<mbasatrsts>().Where(it => it.attr_type == "客户权限" && it.attr_group == attr_group && it.attr_name == companyid && it.attr_key == attr_key && (it.delete_flag == " " || it.delete_flag == null)).Select(it => it.attr_value).First();
                return attrVale == null ? "".ToString() : attrVale;
            }
            catch (Exception e)
            {
                return "";
            }
        }

        //更新属性配置表中的属性值
        public static bool UpdateAttrValue(mbasatrsts item, string attr_value)
        {
            //获取当前用户的名称
            string currentUserName = ConfigurationManager.AppSettings["UserName"].ToString();
            // UserName is read before the try, so a missing setting throws instead of returning
            // false.
            SqlSugarClient Client = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ServerInfo.GetAddress(),   //必填, 数据库连接字符串
                DbType = SqlSugar.DbType.MySql,   //必填, 数据库类型
                IsAutoCloseConnection = true,   //默认false, 时候知道关闭数据库连接, 设置为true无需使用using或者Close操作
            });
            try
            {
                // Updateable(item) finds the row by item's four primary-key properties, so those
                // must hold the stored key values. Only attr_value, create_user_id and create_time
                // are written, with the configured user and the local clock time. update_time and
                // update_user_id keep their stored values.
                Client.Updateable(item).SetColumns(x => x.attr_value == attr_value).SetColumns(x => x.create_user_id == currentUserName).SetColumns(x => x.create_time == DateTime.Now).ExecuteCommand();
                // True means the command ran without throwing. The affected-row count is not
                // checked, so a key that matches no row still returns true.
                return true;
            }
            catch (Exception e)
            {
                // Any failure returns false.
                return false;
            }
        }

        /// <summary>
        /// 属性配置表实体
        /// </summary>
        public class mbasatrsts
        {

            /// <summary>
            /// 属性类型 用户权限、客户权限
            /// </summary>
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string attr_type { get; set; }

            /// <summary>
            /// 属性组 Form的名称
            /// </summary>
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string attr_group { get; set; }
            /// <summary>
            /// 被赋权的名称(客户权限对应客户公司ID 用户权限对应用户编号)
            /// </summary>
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string attr_name { get; set; }
            /// <summary>
            /// 属性名 
            /// </summary>
            [SugarColumn(IsPrimaryKey = true, IsIdentity = false)]
            public string attr_key { get; set; }
            /// <summary>
            ///  属性值 
            /// </summary>
            public string attr_value { get; set; }

            /// <summary>
            ///  软删除标记 
            /// </summary>
            public string delete_flag { get; set; }

            /// <summary>
            ///  创建时间
            /// </summary>
            public DateTime create_time { get; set; }

            /// <summary>
            ///  修改人
            /// </summary>
            public string create_user_id { get; set; }

            /// <summary>
            ///  修改时间 
            /// </summary>
            public DateTime? update_time { get; set; }

            /// <summary>
            ///  修改人
            /// </summary>
            public string update_user_id { get; set; }
        }

        /// <summary>
        /// 获取磁盘分区的系统序列号
        /// </summary>
        /// <returns></returns>
        public static string getDiskId()
        {
            // GetVolumeInformation writes the volume serial number into this variable.
            int VolSerialNum = 0;
            // Both name buffers are 255 spaces long to match the sizes of 255 passed to the call.
            // VBByRefStr lets the native function write into them.
            string stringBuffer = new string(' ', 255);
            string NTFS_FS_Name = new string(' ', 255);
            // GetVolumeInformation needs the trailing backslash on the root path.
            string param1 = "C:\\";
            int param2 = 255;
            int maxfileLen = 0;
            // Of the call's outputs, only VolSerialNum is used below.
            GetVolumeInformation(ref param1, ref stringBuffer, 255, ref VolSerialNum,ref param2, ref maxfileLen, ref NTFS_FS_Name, 255);
            // X2 gives uppercase hex with at least two digits. A serial with its high bit set is
            // negative as an int and prints as eight two's-complement digits; for example, -1
            // gives "FFFFFFFF".
            string CPUID = VolSerialNum.ToString("X2");
            // The hex text is ASCII, so its bytes are the same in any ANSI code page. For example,
            // "FF" becomes bytes 0x46 0x46 and then "RkY=".
            return Convert.ToBase64String(Encoding.Default.GetBytes(CPUID));
        }
    }
}
