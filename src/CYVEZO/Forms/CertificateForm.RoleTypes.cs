using System;
using SqlSugar;

namespace CYVEZO.Forms
{
    partial class CertificateForm
    {

        public class udi_cer_character
        {
            /// <summary>
            /// id
            /// </summary>
            [SugarColumn(IsPrimaryKey = true,IsIdentity = false)]
            public int character_seq { get; set; }

            /// <summary>
            /// 公司id
            /// </summary>
            public int company_id { get; set; }

            /// <summary>
            /// 角色名称
            /// </summary>
            public string character_name { get; set; }

            /// <summary>
            /// 创建人
            /// </summary>
            public string create_user_id { get; set; }

            /// <summary>
            /// 创建时间
            /// </summary>
            public DateTime create_time { get; set; }
        }

        /// <summary>
        /// 角色菜单
        /// </summary>
        public class CharacterMenuDTO
        {
            /// <summary>
            /// id
            /// </summary>
            public int character_seq { get; set; }

            /// <summary>
            /// 角色名称
            /// </summary>
            public string character_name { get; set; }

            /// <summary>
            /// 菜单名称
            /// </summary>
            public string udi_cer_menu_Name { get; set; }

            /// <summary>
            /// 菜单编码
            /// </summary>
            public int udi_cer_menu_Code { get; set; }

            /// <summary>
            /// 父编码
            /// </summary>
            public int? udi_cer_menu_Par_Code { get; set; }
        }

    }
}
