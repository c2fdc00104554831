/*
 * Builds the JSON shape of a bill record for Newtonsoft.Json. OffstoreSave is the root. It carries
 * header fields such as dates, customer, department, employee, contact address and totals, plus
 * nested lists for material lines, attachment URLs, cost fees with receive rows, cus_bear fees,
 * payments, express records and vrp delivery rows. Each property maps to a fixed snake_case key
 * through JsonProperty, so renaming a C# property leaves the wire format unchanged, but editing an
 * attribute string changes it. The nested types hold data only, and nothing here validates ids,
 * codes or amounts.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

/// <summary>
/// Value-typed members (decimal, bool) default to 0 or false and, with default settings, are always
/// written. Leaving CostFee, TotalAmount or IgnoreWarn unset therefore still sends 0 or false.
/// Reference members left unset are written as null.
/// </summary>
public class OffstoreSave
{
    [JsonProperty("bill_date")]
    public string BillDate { get; set; }

    /// <summary>
    /// customer_id and customer_number further down are independent strings, and nothing here
    /// checks that they name the same customer; the same holds for dept_id and dept_number.
    /// </summary>
    [JsonProperty("customer_id")]
    public string CustomerId { get; set; }

    /// <summary>
    /// A null list is written as null, and JSON without material_entity leaves this property null
    /// after deserializing, so iterate it only after a null check.
    /// </summary>
    [JsonProperty("material_entity")]
    public List<OffstoreMaterialEntity> MaterialEntity { get; set; }

    /// <summary>
    /// 应收应付单分摊规则。(0：按金额分摊;1：按数量分摊;2：按价格分摊;9：不分摊)
    /// </summary>		
    [JsonProperty("allocate_rule")]
    public string AllocateRule { get; set; }

    [JsonProperty("attachments_url")]
    public List<OffstoreAttachmentsUrl> AttachmentsUrl { get; set; }
 
    /// <summary>
    /// bill_dis_amount is a string while bill_dis_rate is a decimal, so they are sent as a JSON
    /// string and a JSON number respectively.
    /// </summary>
    [JsonProperty("bill_dis_amount")]
    public string BillDisAmount { get; set; }

    [JsonProperty("bill_dis_rate")]
    public decimal BillDisRate { get; set; }

    [JsonProperty("bill_no")]
    public string BillNo { get; set; }

    [JsonProperty("bill_sp_id")]
    public string BillSpId { get; set; }

    [JsonProperty("bill_stock_id")]
    public string BillStockId { get; set; }

    [JsonProperty("contact_address")]
    public string ContactAddress { get; set; }

    [JsonProperty("contact_city_id")]
    public string ContactCityId { get; set; }

    [JsonProperty("contact_country_id")]
    public string ContactCountryId { get; set; }

    [JsonProperty("contact_district_id")]
    public string ContactDistrictId { get; set; }

    [JsonProperty("contact_linkman")]
    public string ContactLinkman { get; set; }

    [JsonProperty("contact_phone")]
    public string ContactPhone { get; set; }

    [JsonProperty("contact_province_id")]
    public string ContactProvinceId { get; set; }

    /// <summary>
    /// CostFee is a single decimal, and the itemized rows live in the cost_fee_entity property;
    /// nothing in this class ties the total to the sum of the rows.
    /// </summary>
    [JsonProperty("cost_fee")]
    public decimal CostFee { get; set; }

    /// <summary>
    /// The property is named CostFeeEntity but its type is OffstoreCostFeeEntity, with CostFeeRows
    /// rows, not the CostFeeEntity class with FeeRecord rows.
    /// </summary>
    [JsonProperty("cost_fee_entity")]
    public OffstoreCostFeeEntity CostFeeEntity { get; set; }
   

    [JsonProperty("currency_id")]
    public string CurrencyId { get; set; }

    /// <summary>
    /// The cus_bear amount, status, currency and exchange rate are all strings, so a rate such as
    /// "6.5" travels as text and is not parsed here.
    /// </summary>
    [JsonProperty("cus_bear_amount")]
    public string CusBearAmount { get; set; }

    [JsonProperty("cus_bear_fee_entry")]
    public List< OffstoreCusBearFeeEntry> CusBearFeeEntry { get; set; }

    [JsonProperty("cus_bear_fee_status")]
    public string CusBearFeeStatus { get; set; }

    [JsonProperty("cus_currency_id")]
    public string CusCurrencyId { get; set; }

    [JsonProperty("cus_exchange_rate")]
    public string CusExchangeRate { get; set; }

    /// <summary>
    /// Each dictionary entry becomes one property of the custom_field JSON object; key "a" with
    /// value "1" yields {"a":"1"}. Dictionary rejects a duplicate key on Add, and a null dictionary
    /// is written as null.
    /// </summary>
    [JsonProperty("custom_field")]
    public Dictionary<string,string> CustomField { get; set; }

    [JsonProperty("customer_number")]
    public string CustomerNumber { get; set; }

    [JsonProperty("deduction_balance")]
    public decimal DeductionBalance { get; set; }

    [JsonProperty("delivery_type_id")]
    public string DeliveryTypeId { get; set; }

    [JsonProperty("dept_id")]
    public string DeptId { get; set; }

    [JsonProperty("dept_number")]
    public string DeptNumber { get; set; }

    [JsonProperty("diff_amount")]
    public decimal DiffAmount { get; set; }

    [JsonProperty("due_date")]
    public string DueDate { get; set; }

    [JsonProperty("emp_id")]
    public string EmpId { get; set; }

    /// <summary>
    /// The JSON key is empid_number, with no underscore between emp and id, unlike emp_id above;
    /// serialization writes this exact key.
    /// </summary>
    [JsonProperty("empid_number")]
    public string EmpIdNumber { get; set; }

    /// <summary>
    /// The property shares its name with the ExpressEntity class, which C# allows; the declared
    /// type still resolves to that class.
    /// </summary>
    [JsonProperty("express_entity")]
    public List<ExpressEntity> ExpressEntity { get; set; }

    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("ignore_warn")]
    public bool IgnoreWarn { get; set; }

    [JsonProperty("input_coefficient_option")]
    public string InputCoefficientOption { get; set; }

    [JsonProperty("operation_key")]
    public string OperationKey { get; set; }

    /// <summary>
    /// Payment rows hold pay_amount as a string, and nothing here sums them or compares them with
    /// TotalAmount.
    /// </summary>
    [JsonProperty("payment_entry")]
    public List< OffstorePaymentEntry> PaymentEntry { get; set; }

    [JsonProperty("remark")]
    public string Remark { get; set; }

    [JsonProperty("reverse_condition_calculate")]
    public bool ReverseConditionCalculate { get; set; }

    [JsonProperty("setting_term_id")]
    public string SettingTermId { get; set; }

    [JsonProperty("total_amount")]
    public decimal TotalAmount { get; set; }

    [JsonProperty("total_ins_amount")]
    public decimal TotalInsAmount { get; set; }

    [JsonProperty("total_un_settle_amount")]
    public decimal TotalUnSettleAmount { get; set; }

    /// <summary>
    /// As with ExpressEntity, the property name matches its element class name, and the declared
    /// type resolves to the VrpEntity class.
    /// </summary>
    [JsonProperty("vrp_entity")]
    public List<VrpEntity> VrpEntity { get; set; }
}
/// <summary>
/// Carries only url, unlike Attachments, which also has panel. Deserializing an Attachments-shaped
/// object into this type keeps url and drops panel, because Newtonsoft ignores unknown keys by
/// default.
/// </summary>
public class OffstoreAttachmentsUrl
{
        [JsonProperty("url")]
        public string Url {
            get;
            set;
        
    	}
}

/// <summary>
/// del_ids is one string rather than a list, and its contents are neither split nor checked here.
/// </summary>
public class OffstoreCostFeeEntity
{
        [JsonProperty("del_ids")]
        public string DelIds {
            get;
            set;
        
    	}
        [JsonProperty("fee_records")]
        public List< CostFeeRows> fee_records {
            get;
            set;
        
    	}
}

/// <summary>
/// Compared with FeeRecord, this row drops the name and number text fields and adds a linked bill
/// number, pacct_type_id, a settle supplier and a nested list of receive rows. The added properties
/// are PascalCase in C#, which affects only C# code, not the JSON keys.
/// </summary>
public class CostFeeRows
{
        [JsonProperty("all_amount")]
        public decimal all_amount {
            get;
            set;
        
    	}
        [JsonProperty("all_amount_for")]
        public decimal all_amount_for {
            get;
            set;
        
    	}
        [JsonProperty("amount")]
        public decimal amount {
            get;
            set;
        
    	}
        [JsonProperty("amount_for")]
        public decimal amount_for {
            get;
            set;
        
    	}
        [JsonProperty("cess")]
        public decimal cess {
            get;
            set;
        
    	}
        [JsonProperty("comment")]
        public string comment {
            get;
            set;
        
    	}
        [JsonProperty("currency_id")]
        public string currency_id {
            get;
            set;
        
    	}
        [JsonProperty("exchange_rate")]
        public string exchange_rate {
            get;
            set;
        
    	}
        [JsonProperty("id")]
        public string id {
            get;
            set;
        
    	}
        [JsonProperty("linked_bill_no")]
        public string LinkedBillNo {
            get;
            set;
        
    	}
        [JsonProperty("pacct_type_id")]
        public string PacctTypeId {
            get;
            set;
        
    	}
        /// <summary>
        /// Each ReceiveInfoRows pairs a pay type and a settle account with a receive_amount string;
        /// nothing here totals the rows against all_amount.
        /// </summary>
        [JsonProperty("receive_info_entity")]
        public List< ReceiveInfoRows> ReceiveInfoEntity {
            get;
            set;
        
    	}
        [JsonProperty("settle_supplier_id")]
        public string SettleSupplierId {
            get;
            set;
        
    	}
        [JsonProperty("supplier_id")]
        public string SupplierId {
            get;
            set;
        
    	}
        [JsonProperty("tax_amount")]
        public decimal tax_amount {
            get;
            set;
        
    	}
}

public class ReceiveInfoRows
{
        [JsonProperty("pay_type_id")]
        public string PayTypeId {
            get;
            set;
        
    	}
        [JsonProperty("receive_amount")]
        public string ReceiveAmount {
            get;
            set;
        
    	}
        [JsonProperty("settle_account_id")]
        public string SettleAccountId {
            get;
            set;
        
    	}
}

/// <summary>
/// Keeps three of CusBearFeeEntry's five keys and omits income_name and total_amount, so
/// deserializing a full entry into this type drops those two values.
/// </summary>
public class OffstoreCusBearFeeEntry
{
    /// <summary>
        /// 内部公式设置时,取收入金额
        /// </summary>		
        [JsonProperty("income_amount")]
        public string income_amount {
            get;
            set;
        
    	}
        [JsonProperty("income_comment")]
        public string income_comment {
            get;
            set;
        
    	}
        /// <summary>
        /// 内部公式设置时,取收入项目
        /// </summary>		
        [JsonProperty("income_name_id")]
        public string income_name_id {
            get;
            set;
        
    	}
}

/// <summary>
/// Seq is an int, so a row whose Seq is never set is sent with seq 0; delivery_time is text with no
/// date parsing here.
/// </summary>
public class ExpressEntity
{
        [JsonProperty("delivery_bill_no")]
        public string DeliveryBillNo {
            get;
            set;
        
    	}
        [JsonProperty("delivery_time")]
        public string DeliveryTime {
            get;
            set;
        
    	}
        [JsonProperty("express_company_id")]
        public string ExpressCompanyId {
            get;
            set;
        
    	}
        [JsonProperty("express_company_number")]
        public string ExpressCompanyNumber {
            get;
            set;
        
    	}
        [JsonProperty("id")]
        public string Id {
            get;
            set;
        
    	}
        [JsonProperty("seq")]
        public int Seq {
            get;
            set;
        
    	}
}

public class OffstorePaymentEntry
{
        [JsonProperty("pay_amount")]
        public string pay_amount {
            get;
            set;
        
    	}
        [JsonProperty("pay_comment")]
        public string pay_comment {
            get;
            set;
        
    	}
        [JsonProperty("pay_type_id")]
        public string pay_type_id {
            get;
            set;
        
    	}
        [JsonProperty("settle_account_id")]
        public string settle_account_id {
            get;
            set;
        
    	}
}

/// <summary>
/// Deliveryman and driver are lists of VrpCommon, each holding only a number string, so every
/// person is referenced by number alone.
/// </summary>
public class VrpEntity
{
        [JsonProperty("delivery_remark")]
        public string DeliveryRemark {
            get;
            set;
        
    	}
        [JsonProperty("deliveryman")]
        public List<VrpCommon> Deliveryman {
            get;
            set;
        
    	}
        [JsonProperty("driver")]
        public List<VrpCommon> Driver {
            get;
            set;
        
    	}
        [JsonProperty("id")]
        public string Id {
            get;
            set;
        
    	}
        [JsonProperty("vehicle_id")]
        public string VehicleId {
            get;
            set;
        
    	}
        [JsonProperty("vrp_delivery_time")]
        public string VrpDeliveryTime {
            get;
            set;
        
    	}
}
/// <summary>
/// A one-key object, so each list element serializes as {"number": value}.
/// </summary>
public class VrpCommon
{
    [JsonProperty("number")]
    public string Number { get; set; }
}
