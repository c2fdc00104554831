/*
 * Describes one material line as JSON for Newtonsoft.Json. Each property is bound to a key through
 * JsonProperty, so serializing writes those keys and deserializing fills the properties from them,
 * whatever the C# names are. The class has no behaviour and passes values through as given. The
 * decimal, int and bool members are value types, so an absent key leaves 0 or false, while string
 * and dictionary members stay null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

public class OffstoreMaterialEntity
{
    [JsonProperty("material_id")]
    public string MaterialId { get; set; }

    /// <summary>
    /// Money fields use decimal, so a value such as 12.30 keeps its exact decimal digits instead of
    /// picking up binary floating-point error. A JSON null for any of these non-nullable decimals
    /// makes deserialization throw rather than yield 0.
    /// </summary>
    [JsonProperty("price")]
    public decimal Price { get; set; }

    /// <summary>
    /// Qty is a string while InvQty and ReturnQty are decimals, so this quantity arrives and leaves
    /// as text, and no arithmetic or format check happens here.
    /// </summary>
    [JsonProperty("qty")]
    public string Qty { get; set; }

    [JsonProperty("stock_id")]
    public string StockId { get; set; }

    [JsonProperty("unit_id")]
    public string UnitId { get; set; }

    [JsonProperty("act_non_tax_amount")]
    public decimal ActNonTaxAmount { get; set; }

    [JsonProperty("act_tax_price")]
    public decimal ActTaxPrice { get; set; }

    [JsonProperty("all_amount")]
    public decimal AllAmount { get; set; }

    [JsonProperty("amount")]
    public decimal Amount { get; set; }

    [JsonProperty("aux_id1")]
    public string AuxId1 { get; set; }

    [JsonProperty("aux_id2")]
    public string AuxId2 { get; set; }

    [JsonProperty("aux_id3")]
    public string AuxId3 { get; set; }

    [JsonProperty("aux_id4")]
    public string AuxId4 { get; set; }

    [JsonProperty("aux_id5")]
    public string AuxId5 { get; set; }

    [JsonProperty("aux_number1")]
    public string AuxNumber1 { get; set; }

    [JsonProperty("aux_number2")]
    public string AuxNumber2 { get; set; }

    [JsonProperty("aux_number3")]
    public string AuxNumber3 { get; set; }

    [JsonProperty("aux_number4")]
    public string AuxNumber4 { get; set; }

    [JsonProperty("aux_number5")]
    public string AuxNumber5 { get; set; }

    [JsonProperty("aux_prop_id")]
    public string AuxPropId { get; set; }

    [JsonProperty("aux_prop_number")]
    public string AuxPropNumber { get; set; }

    /// <summary>
    /// The key contains a space, "aux_qty number", and JSON matching uses this exact text. A
    /// payload key spelled with an underscore in place of the space would not fill this property.
    /// </summary>
    [JsonProperty("aux_qty number")]
    public string AuxQtyNumber { get; set; }

    [JsonProperty("aux_unit_id")]
    public string AuxUnitId { get; set; }

    [JsonProperty("aux_unit_number")]
    public string AuxUnitNumber { get; set; }

    [JsonProperty("barcode")]
    public string Barcode { get; set; }

    [JsonProperty("base_unit_id")]
    public string BaseUnitId { get; set; }

    [JsonProperty("base_unit_number")]
    public string BaseUnitNumber { get; set; }

    [JsonProperty("batch_no")]
    public string BatchNo { get; set; }

    /// <summary>
    /// This key also has a space in it, and the same exact-text rule applies on both reading and
    /// writing.
    /// </summary>
    [JsonProperty("bill_dis_distribution number")]
    public string BillDisDistributionNumber { get; set; }

    [JsonProperty("cess")]
    public decimal Cess { get; set; }

    [JsonProperty("comment")]
    public string Comment { get; set; }

    [JsonProperty("cost")]
    public decimal Cost { get; set; }

    [JsonProperty("cur_settle_amount")]
    public decimal CurSettleAmount { get; set; }

    [JsonProperty("cus_bill_no")]
    public string CusBillNo { get; set; }

    /// <summary>
    /// Holds free-form extra fields as string pairs. It is null when the key is absent, and an
    /// empty JSON object gives an empty dictionary rather than null.
    /// </summary>
    [JsonProperty("custom_entity_field")]
    public Dictionary<string, string> CustomEntityField { get; set; }

    [JsonProperty("dis_amount")]
    public decimal DisAmount { get; set; }

    [JsonProperty("dis_price")]
    public decimal DisPrice { get; set; }

    [JsonProperty("dis_rate")]
    public decimal DisRate { get; set; }

    [JsonProperty("dis_tax_amount")]
    public decimal DisTaxAmount { get; set; }

    [JsonProperty("discount")]
    public decimal Discount { get; set; }

    [JsonProperty("divide_diff_amount")]
    public decimal DivideDiffAmount { get; set; }

    [JsonProperty("entry_settle_status")]
    public string EntrySettleStatus { get; set; }

    [JsonProperty("entry_status")]
    public string EntryStatus { get; set; }

    [JsonProperty("fee")]
    public decimal Fee { get; set; }

    [JsonProperty("fee_for")]
    public string FeeFor { get; set; }

    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("inv_base_qty")]
    public decimal InvBaseQty { get; set; }

    [JsonProperty("inv_qty")]
    public decimal InvQty { get; set; }

    /// <summary>
    /// Here the JSON key is PascalCase "IsFree" while the C# name is snake_case, the reverse of the
    /// other members. The key text, not the property name, is what appears in JSON.
    /// </summary>
    [JsonProperty("IsFree")]
    public bool is_free { get; set; }

    /// <summary>
    /// KfDate and ValidDate are strings, so dates pass through unparsed in whatever format the
    /// payload uses.
    /// </summary>
    [JsonProperty("kf_date")]
    public string KfDate { get; set; }

    /// <summary>
    /// Not nullable, so an absent key yields 0, which cannot be told apart from an explicit 0.
    /// </summary>
    [JsonProperty("kf_period")]
    public int KfPeriod { get; set; }

    [JsonProperty("kf_type")]
    public string KfType { get; set; }

    [JsonProperty("material_help_code")]
    public string MaterialHelpCode { get; set; }

    /// <summary>
    /// The material_is_* flags default to false when missing, so an absent flag reads the same as
    /// an explicit false.
    /// </summary>
    [JsonProperty("material_is_asst_attr")]
    public bool MaterialIsAsstAttr { get; set; }

    [JsonProperty("material_is_batch")]
    public bool MaterialIsBatch { get; set; }

    [JsonProperty("material_is_kf_period")]
    public bool MaterialIsKfPeriod { get; set; }

    [JsonProperty("material_is_multi_unit")]
    public bool MaterialIsMultiUnit { get; set; }

    [JsonProperty("material_is_serial")]
    public bool MaterialIsSerial { get; set; }

    [JsonProperty("material_model")]
    public string MaterialModel { get; set; }

    [JsonProperty("material_number")]
    public string MaterialNumber { get; set; }

    [JsonProperty("outside_material_number")]
    public string OutsideMaterialNumber { get; set; }

    [JsonProperty("outside_material_unit")]
    public string OutsideMaterialUnit { get; set; }

    [JsonProperty("pick_inspect_entry_id")]
    public string PickInspectEntryId { get; set; }

    [JsonProperty("pick_inspect_id")]
    public string PickInspectId { get; set; }

    [JsonProperty("picture")]
    public string Picture { get; set; }

    [JsonProperty("pre_dis_amount")]
    public decimal PreDisAmount { get; set; }

    [JsonProperty("pro_license")]
    public string ProLicense { get; set; }

    [JsonProperty("pro_place")]
    public string ProPlace { get; set; }

    [JsonProperty("pro_reg_no")]
    public string ProRegNo { get; set; }

    [JsonProperty("return_qty")]
    public decimal ReturnQty { get; set; }

    [JsonProperty("return_qty_unit")]
    public decimal ReturnQtyUnit { get; set; }

    [JsonProperty("scheme_id")]
    public string SchemeId { get; set; }

    /// <summary>
    /// An absent key leaves 0, which cannot be told apart from a line explicitly numbered 0.
    /// </summary>
    [JsonProperty("seq")]
    public int Seq { get; set; }

    /// <summary>
    /// A single string, not a collection, so whatever the payload puts under sn_list is kept as one
    /// text value.
    /// </summary>
    [JsonProperty("sn_list")]
    public string SnList { get; set; }

    [JsonProperty("sn_list_id")]
    public string SnListId { get; set; }

    [JsonProperty("sp_id")]
    public string SpId { get; set; }

    [JsonProperty("sp_number")]
    public string SpNumber { get; set; }

    [JsonProperty("src_bill_type_id")]
    public string SrcBillTypeId { get; set; }

    [JsonProperty("src_entry_id")]
    public string SrcEntryId { get; set; }

    [JsonProperty("src_inter_id")]
    public string SrcInterId { get; set; }

    [JsonProperty("stock_is_allow_freight")]
    public bool StockIsAllowFreight { get; set; }

    [JsonProperty("stock_number")]
    public string StockNumber { get; set; }

    [JsonProperty("tax_amount")]
    public decimal TaxAmount { get; set; }

    [JsonProperty("tax_price")]
    public decimal TaxPrice { get; set; }

    [JsonProperty("unit_cost")]
    public decimal UnitCost { get; set; }

    [JsonProperty("unit_number")]
    public string UnitNumber { get; set; }

    [JsonProperty("valid_date")]
    public string ValidDate { get; set; }
}
