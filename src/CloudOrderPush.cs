using System.Collections.Generic;
using Newtonsoft.Json;

/// <summary>
/// 采购入库单保存请求模型
/// </summary>
public class InstoreSave
{
    /// <summary>
    /// 单据日期
    /// </summary>
    [JsonProperty("bill_date")]
    public string BillDate { get; set; }

    /// <summary>
    /// 验收员内码
    /// </summary>
    [JsonProperty("acceptor_id")]
    public string AcceptorId { get; set; }

    /// <summary>
    /// 附件列表
    /// </summary>
    [JsonProperty("attachments_url")]
    public List<AttachmentsUrl> AttachmentsUrl { get; set; }

    /// <summary>
    /// 单据编号
    /// </summary>
    [JsonProperty("bill_no")]
    public string BillNo { get; set; }

    /// <summary>
    /// 收货供应商内码
    /// </summary>
    [JsonProperty("bill_sp_id")]
    public string BillSpId { get; set; }

    /// <summary>
    /// 收货仓库内码
    /// </summary>
    [JsonProperty("bill_stock_id")]
    public string BillStockId { get; set; }

    /// <summary>
    /// 币别内码
    /// </summary>
    [JsonProperty("currency_id")]
    public string CurrencyId { get; set; }

    /// <summary>
    /// 单据自定义字段 key为自定义字段名
    /// </summary>
    [JsonProperty("custom_field")]
    public Dictionary<string, string> CustomField { get; set; }

    /// <summary>
    /// 部门内码 传部门ID
    /// </summary>
    [JsonProperty("dept_id")]
    public string DeptId { get; set; }

    /// <summary>
    /// 员工内码 传员工ID
    /// </summary>
    [JsonProperty("emp_id")]
    public string EmpId { get; set; }

    /// <summary>
    /// 采购入库单内码
    /// </summary>
    [JsonProperty("id")]
    public string Id { get; set; }

    /// <summary>
    /// 多标签标识
    /// </summary>
    [JsonProperty("mul_bill_label")]
    public List<MulBillLabel> MulBillLabel { get; set; }

    /// <summary>
    /// 操作类型 - 保存操作=Save
    /// </summary>
    [JsonProperty("operation_key")]
    public string OperationKey { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    [JsonProperty("remark")]
    public string Remark { get; set; }

    /// <summary>
    /// 明细项
    /// </summary>
    [JsonProperty("material_entity")]
    public List<InstoreMaterialEntity> MaterialEntity { get; set; }
}

/// <summary>
/// 采购入库单明细项
/// </summary>
public class InstoreMaterialEntity
{
    /// <summary>
    /// 物料内码
    /// </summary>
    [JsonProperty("material_id")]
    public string MaterialId { get; set; }

    /// <summary>
    /// 数量
    /// </summary>
    [JsonProperty("qty")]
    public string Qty { get; set; }

    /// <summary>
    /// 仓库内码
    /// </summary>
    [JsonProperty("stock_id")]
    public string StockId { get; set; }

    /// <summary>
    /// 单位内码
    /// </summary>
    [JsonProperty("unit_id")]
    public string UnitId { get; set; }

    /// <summary>
    /// 辅助属性1内码
    /// </summary>
    [JsonProperty("aux_id1")]
    public string AuxId1 { get; set; }

    /// <summary>
    /// 辅助属性2内码
    /// </summary>
    [JsonProperty("aux_id2")]
    public string AuxId2 { get; set; }

    /// <summary>
    /// 辅助属性3内码
    /// </summary>
    [JsonProperty("aux_id3")]
    public string AuxId3 { get; set; }

    /// <summary>
    /// 辅助属性4内码
    /// </summary>
    [JsonProperty("aux_id4")]
    public string AuxId4 { get; set; }

    /// <summary>
    /// 辅助属性5内码
    /// </summary>
    [JsonProperty("aux_id5")]
    public string AuxId5 { get; set; }

    /// <summary>
    /// 辅助属性内码
    /// </summary>
    [JsonProperty("aux_prop_id")]
    public string AuxPropId { get; set; }

    /// <summary>
    /// 辅助数量
    /// </summary>
    [JsonProperty("aux_qty")]
    public decimal AuxQty { get; set; }

    /// <summary>
    /// 辅助单位内码
    /// </summary>
    [JsonProperty("aux_unit_id")]
    public string AuxUnitId { get; set; }

    /// <summary>
    /// 批号
    /// </summary>
    [JsonProperty("batch_no")]
    public string BatchNo { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    [JsonProperty("comment")]
    public string Comment { get; set; }

    /// <summary>
    /// 单价
    /// </summary>
    [JsonProperty("cost")]
    public decimal Cost { get; set; }

    /// <summary>
    /// 明细自定义字段 key为自定义字段名
    /// </summary>
    [JsonProperty("custom_entity_field")]
    public Dictionary<string, string> CustomEntityField { get; set; }

    /// <summary>
    /// 单据体内码
    /// </summary>
    [JsonProperty("id")]
    public string Id { get; set; }

    /// <summary>
    /// 组合件标识 N=否;Y=是
    /// </summary>
    [JsonProperty("is_sub")]
    public string IsSub { get; set; }

    /// <summary>
    /// 有效期至
    /// </summary>
    [JsonProperty("kf_date")]
    public string KfDate { get; set; }

    /// <summary>
    /// 保质期
    /// </summary>
    [JsonProperty("kf_period")]
    public int KfPeriod { get; set; }

    /// <summary>
    /// 保质期单位 保质期单位
    /// </summary>
    [JsonProperty("kf_type")]
    public string KfType { get; set; }

    /// <summary>
    /// 生产许可证编号
    /// </summary>
    [JsonProperty("pro_license")]
    public string ProLicense { get; set; }

    /// <summary>
    /// 产地
    /// </summary>
    [JsonProperty("pro_place")]
    public string ProPlace { get; set; }

    /// <summary>
    /// 注销证备案号
    /// </summary>
    [JsonProperty("pro_reg_no")]
    public string ProRegNo { get; set; }

    /// <summary>
    /// 序列号列表
    /// </summary>
    [JsonProperty("sn_list")]
    public string SnList { get; set; }

    /// <summary>
    /// 供应商内码
    /// </summary>
    [JsonProperty("sp_id")]
    public string SpId { get; set; }

    /// <summary>
    /// 来源单类型
    /// </summary>
    [JsonProperty("src_bill_type_id")]
    public string SrcBillTypeId { get; set; }

    /// <summary>
    /// 来源单分录内码
    /// </summary>
    [JsonProperty("src_entry_id")]
    public string SrcEntryId { get; set; }

    /// <summary>
    /// 来源单内码
    /// </summary>
    [JsonProperty("src_inter_id")]
    public string SrcInterId { get; set; }

    /// <summary>
    /// 源订单号
    /// </summary>
    [JsonProperty("src_order_bill_no")]
    public string SrcOrderBillNo { get; set; }

    /// <summary>
    /// 源订单行号
    /// </summary>
    [JsonProperty("src_order_seq")]
    public int SrcOrderSeq { get; set; }

    /// <summary>
    /// 单位成本
    /// </summary>
    [JsonProperty("unit_cost")]
    public decimal UnitCost { get; set; }

    /// <summary>
    /// 有效期
    /// </summary>
    [JsonProperty("valid_date")]
    public string ValidDate { get; set; }
}

/// <summary>
/// 多标签标识
/// </summary>
public class MulBillLabel
{
    /// <summary>
    /// 单据编号
    /// </summary>
    [JsonProperty("number")]
    public string Number { get; set; }

    /// <summary>
    /// 单据内码
    /// </summary>
    [JsonProperty("id")]
    public string Id { get; set; }
}

/// <summary>
/// 附件URL
/// </summary>
public class AttachmentsUrl
{
    /// <summary>
    /// 附件名称
    /// </summary>
    [JsonProperty("name")]
    public string Name { get; set; }

    /// <summary>
    /// 面板标识
    /// </summary>
    [JsonProperty("panel")]
    public string Panel { get; set; }

    /// <summary>
    /// 附件的URL地址
    /// </summary>
    [JsonProperty("url")]
    public string Url { get; set; }
}




/// <summary>
/// One page of the purchase receipt list. The property names keep the service's snake_case
/// spelling, so callers have to use them as written.
/// </summary>
public class InstoreRef
{
    [JsonProperty("count")]
    public int count { get; set; }
    [JsonProperty("cur_page_size")]
    public int cur_page_size { get; set; }
    [JsonProperty("page")]
    public int page { get; set; }
    [JsonProperty("page_size")]
    public int page_size { get; set; }
    /// <summary>
    /// Stays null when the reply has no rows key, so check for null before looping.
    /// </summary>
    [JsonProperty("rows")]
    public List<InstoreRefRows> rows { get; set; }
    [JsonProperty("total_page")]
    public int total_page { get; set; }
}

/// <summary>
/// A summary row for one receipt in the list.
/// </summary>
public class InstoreRefRows
{
    [JsonProperty("bill_date")]
    public string bill_date { get; set; }
    [JsonProperty("bill_no")]
    public string bill_no { get; set; }
    /// <summary>
    /// The property name has a stray "U" prefix but the key binds through the attribute. Renaming
    /// the property changes every caller, not the JSON.
    /// </summary>
    [JsonProperty("bill_status")]
    public string Ubill_status { get; set; }
    [JsonProperty("create_time")]
    public string create_time { get; set; }
    [JsonProperty("dept_id")]
    public string dept_id { get; set; }
    [JsonProperty("dept_name")]
    public string dept_name { get; set; }
    [JsonProperty("dept_number")]
    public string dept_number { get; set; }
    [JsonProperty("emp_id")]
    public string emp_id { get; set; }
    [JsonProperty("emp_name")]
    public string emp_name { get; set; }
    [JsonProperty("emp_number")]
    public string emp_number { get; set; }
    [JsonProperty("id")]
    public string id { get; set; }
    [JsonProperty("remark")]
    public string remark { get; set; }
}


/// <summary>
/// Result of creating purchase receipts. It holds the new ids and a map from each id to its
/// document number.
/// </summary>
public class InstoreSheetCreateRef
{
    /// <summary>
    /// Both members are null when the reply omits them, so check before use.
    /// </summary>
    [JsonProperty("id_number_map")]
    public Dictionary<string, string> id_number_map { get; set; }
    [JsonProperty("ids")]
    public List<string> ids { get; set; }
}
