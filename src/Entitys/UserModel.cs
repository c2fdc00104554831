using System;
using SqlSugar;

namespace Entitys
{
    /// <summary>
    /// A user of the stock database (ERP DB).
    /// </summary>
    [SugarTable("hy_user")]
    public class UserModel
    {
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public Int64 HY_User_Id { get; set; }
        public string HY_User_Name { get; set; }
    }
}
