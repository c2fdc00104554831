using SqlSugar;

namespace Entitys
{
    /// <summary>
    /// One field name (TmpFL) a print template can show.
    /// </summary>
    public class ysdtemplateinfo
    {
        [SugarColumn(IsPrimaryKey = true)]
        public string ID { get; set; }
        public string TemplateId { get; set; }
        public string TmpFL { get; set; }
    }
}
