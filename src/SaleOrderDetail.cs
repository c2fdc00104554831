/*
 * Holds one sale order as a Json.NET data object. JsonProperty ties each property to a snake_case
 * JSON key, so the C# names can change freely but the keys must match the payload exactly. The
 * order header carries customer, department, employee, auditor and two address blocks, contact and
 * dispatcher. Line items, payments, customer-borne fees, attachments and cost fees hang off it as
 * nested objects or lists. Amounts are split between string and decimal properties, so callers
 * must parse the string ones themselves. No logic runs here: values only come in and go out
 * through serialization.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

public class SaleOrderDetail
{
    /// <summary>
    /// Kept as a string, unlike LastDebt, so it arrives unparsed. A JSON number here is turned into
    /// its text form on deserialization, and callers must parse it before doing arithmetic.
    /// </summary>
    [JsonProperty("all_debt")]
    public string AllDebt { get; set; }

    /// <summary>
    /// An integer that sits apart from AttachmentsUrl; nothing in this class keeps the two
    /// consistent.
    /// </summary>
    [JsonProperty("attachments")]
    public int Attachments { get; set; }

    [JsonProperty("attachments_url")]
    public List<Attachments> AttachmentsUrl { get; set; }

    /// <summary>
    /// Times and dates in this class are plain strings, kept exactly as the JSON sends them.
    /// Sorting or comparing them is ordinal text comparison unless they are parsed first.
    /// </summary>
    [JsonProperty("audit_time")]
    public string AuditTime { get; set; }

    [JsonProperty("auditor_id")]
    public string AuditorId { get; set; }

    [JsonProperty("auditor_name")]
    public string AuditorName { get; set; }

    [JsonProperty("auditor_number")]
    public string AuditorNumber { get; set; }

    [JsonProperty("bill_close_state")]
    public string BillCloseState { get; set; }

    [JsonProperty("bill_date")]
    public string BillDate { get; set; }

    /// <summary>
    /// Decimal properties accept a JSON number or a numeric string. A missing key leaves 0, while
    /// an explicit null fails to convert into this non-nullable type.
    /// </summary>
    [JsonProperty("bill_dis_amount")]
    public decimal BillDisAmount { get; set; }

    [JsonProperty("bill_dis_rate")]
    public decimal BillDisRate { get; set; }

    [JsonProperty("bill_no")]
    public string BillNo { get; set; }

    [JsonProperty("bill_status")]
    public string BillStatus { get; set; }

    [JsonProperty("contact_address")]
    public string ContactAddress { get; set; }

    [JsonProperty("contact_city_id")]
    public string ContactCityId { get; set; }

    [JsonProperty("contact_city_name")]
    public string ContactCityName { get; set; }

    [JsonProperty("contact_city_number")]
    public string ContactCityNumber { get; set; }

    [JsonProperty("contact_country_id")]
    public string ContactCountryId { get; set; }

    [JsonProperty("contact_country_name")]
    public string ContactCountryName { get; set; }

    [JsonProperty("contact_country_number")]
    public string ContactCountryNumber { get; set; }

    [JsonProperty("contact_district_id")]
    public string ContactDistrictId { get; set; }

    [JsonProperty("contact_district_name")]
    public string ContactDistrictName { get; set; }

    [JsonProperty("contact_district_number")]
    public string ContactDistrictNumber { get; set; }

    [JsonProperty("contact_info")]
    public string ContactInfo { get; set; }

    [JsonProperty("contact_linkman")]
    public string ContactLinkman { get; set; }

    [JsonProperty("contact_phone")]
    public string ContactPhone { get; set; }

    [JsonProperty("contact_province_id")]
    public string ContactProvinceId { get; set; }

    [JsonProperty("contact_province_name")]
    public string ContactProvinceName { get; set; }

    [JsonProperty("contact_province_number")]
    public string ContactProvinceNumber { get; set; }

    [JsonProperty("cost_fee")]
    public decimal CostFee { get; set; }

    /// <summary>
    /// A single nested object, unlike the list-shaped entries such as CusBearFeeEntry; it stays
    /// null when the key is absent.
    /// </summary>
    [JsonProperty("cost_fee_entity")]
    public CostFeeEntity CostFeeEntity { get; set; }

    [JsonProperty("create_time")]
    public string CreateTime { get; set; }

    [JsonProperty("creator_id")]
    public string CreatorId { get; set; }

    [JsonProperty("creator_name")]
    public string CreatorName { get; set; }

    [JsonProperty("creator_number")]
    public string CreatorNumber { get; set; }

    [JsonProperty("currency_id")]
    public string CurrencyId { get; set; }

    [JsonProperty("cus_bear_fee_entry")]
    public List<CusBearFeeEntry> CusBearFeeEntry { get; set; }

    /// <summary>
    /// Free-form extra fields keyed by the JSON object's own keys. Values are read as strings, and
    /// the dictionary is null if the payload omits the key.
    /// </summary>
    [JsonProperty("custom_field")]
    public Dictionary<string, string> CustomField { get; set; }

    [JsonProperty("customer_id")]
    public string CustomerId { get; set; }

    [JsonProperty("customer_name")]
    public string CustomerName { get; set; }

    [JsonProperty("customer_number")]
    public string CustomerNumber { get; set; }

    [JsonProperty("delivery_type_id")]
    public string DeliveryTypeId { get; set; }

    [JsonProperty("dept_id")]
    public string DeptId { get; set; }

    [JsonProperty("dept_name")]
    public string DeptName { get; set; }

    [JsonProperty("dept_number")]
    public string DeptNumber { get; set; }

    [JsonProperty("dispatcher_address")]
    public string DispatcherAddress { get; set; }

    [JsonProperty("dispatcher_city_id")]
    public string DispatcherCityId { get; set; }

    [JsonProperty("dispatcher_city_name")]
    public string DispatcherCityName { get; set; }

    [JsonProperty("dispatcher_city_number")]
    public string DispatcherCityNumber { get; set; }

    [JsonProperty("dispatcher_country_id")]
    public string DispatcherCountryId { get; set; }

    [JsonProperty("dispatcher_country_name")]
    public string DispatcherCountryName { get; set; }

    [JsonProperty("dispatcher_country_number")]
    public string DispatcherCountryNumber { get; set; }

    [JsonProperty("dispatcher_district_id")]
    public string DispatcherDistrictId { get; set; }

    [JsonProperty("dispatcher_district_name")]
    public string DispatcherDistrictName { get; set; }

    [JsonProperty("dispatcher_district_number")]
    public string DispatcherDistrictNumber { get; set; }

    [JsonProperty("dispatcher_linkman")]
    public string DispatcherLinkman { get; set; }

    [JsonProperty("dispatcher_phone")]
    public string DispatcherPhone { get; set; }

    [JsonProperty("dispatcher_province_id")]
    public string DispatcherProvinceId { get; set; }

    [JsonProperty("dispatcher_province_name")]
    public string DispatcherProvinceName { get; set; }

    [JsonProperty("dispatcher_province_number")]
    public string DispatcherProvinceNumber { get; set; }

    [JsonProperty("due_date")]
    public string DueDate { get; set; }

    [JsonProperty("emp_id")]
    public string EmpId { get; set; }

    [JsonProperty("emp_name")]
    public string EmpName { get; set; }

    [JsonProperty("emp_number")]
    public string EmpNumber { get; set; }

    /// <summary>
    /// Decimal keeps the sent rate without binary floating-point rounding.
    /// </summary>
    [JsonProperty("exchange_rate")]
    public decimal ExchangeRate { get; set; }

    /// <summary>
    /// Decimal rather than string like the other ids, so a non-numeric value in this key fails
    /// deserialization instead of being stored.
    /// </summary>
    [JsonProperty("f_logistics_id")]
    public decimal FLogisticsId { get; set; }

    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("io_amount")]
    public string IoAmount { get; set; }

    [JsonProperty("io_status")]
    public string IoStatus { get; set; }
    [JsonProperty("ivc_status")]
    public string IvcStatus { get; set; }

    [JsonProperty("ivc_type")]
    public string IvcType { get; set; }

    [JsonProperty("last_debt")]
    public decimal LastDebt { get; set; }
    /// <summary>
    /// Line items of the order. As with the other lists, an absent key leaves null rather than an
    /// empty list, so check before iterating.
    /// </summary>
    [JsonProperty("material_entity")]
    public List<SaleMaterialEntity> MaterialEntity { get; set; }
    [JsonProperty("modifier_id")]
    public string ModifierId { get; set; }
    [JsonProperty("modifier_name")]
    public string ModifierName { get; set; }
    [JsonProperty("modifier_number")]
    public string ModifierNumber { get; set; }
    [JsonProperty("modify_time")]
    public string ModifyTime { get; set; }
    /// <summary>
    /// 付款信息
    /// </summary>
    [JsonProperty("payment_entry")]
    public List<PaymentEntry> PaymentEntry { get; set; }
    [JsonProperty("recevice_delivery")]
    public string ReceviceDelivery { get; set; }
    [JsonProperty("remark")]
    public string Remark { get; set; }
    [JsonProperty("setting_term_id")]
    public string SettingTermId { get; set; }
    [JsonProperty("setting_term_name")]
    public string SettingTermName { get; set; }
    [JsonProperty("setting_term_number")]
    public string SettingTermNumber { get; set; }
    [JsonProperty("settle_customer_id")]
    public string SettleCustomerId { get; set; }
    [JsonProperty("settle_customer_number")]
    public string SettleCustomerNumber { get; set; }
    /// <summary>
    /// Typed decimal, so the payload must send a number or a numeric string here.
    /// </summary>
    [JsonProperty("subsist_info")]
    public decimal SubsistInfo { get; set; }
    /// <summary>
    /// TotalAmount and TotalUnSettleAmount are decimal, while TotalDeposit and TotalPreSettleAmount
    /// below are strings, so mixing them in arithmetic needs parsing first.
    /// </summary>
    [JsonProperty("total_amount")]
    public decimal TotalAmount { get; set; }
    [JsonProperty("total_deposit")]
    public string TotalDeposit { get; set; }
    [JsonProperty("total_pre_settle_amount")]
    public string TotalPreSettleAmount { get; set; }
    [JsonProperty("total_pre_settle_status")]
    public string TotalPreSettleStatus { get; set; }
    [JsonProperty("total_un_settle_amount")]
    public decimal TotalUnSettleAmount { get; set; }
    /// <summary>
    /// A string like IoAmount; parse both before comparing or adding them.
    /// </summary>
    [JsonProperty("un_io_amount")]
    public string UnIoAmount { get; set; }
}
