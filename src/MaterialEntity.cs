/*
 * Maps one material line of a bill, as JSON, onto properties through Newtonsoft.Json. Quantities,
 * weights and coefficients are decimal, sequence and period fields are int, the is_sub flag is
 * bool, and ids, names, numbers, statuses and dates are plain text. The class holds no logic:
 * values come only from the serializer or the caller. A key missing from the JSON leaves its
 * property at the type default, so null, 0 or false can mean either that the key was absent or
 * that it was sent with that value. Unless the caller's settings say otherwise, every property is
 * written back out, including unset ones.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using CYVEZO.Bean;

public class MaterialEntity
{
    /// <summary>
    /// Kept as text with no parsing or format check, like plan_commit_date, plan_finish_date,
    /// kfdate and valid_date, so its format is whatever the JSON carries.
    /// </summary>
    [JsonProperty("auto_close_time")]
    public string AutoCloseTime { get; set; }

    /// <summary>
    /// Each of the five aux groups carries an id, a name and a number as text, under keys aux1_id
    /// through aux5_number.
    /// </summary>
    [JsonProperty("aux1_id")]
    public string Aux1Id { get; set; }

    [JsonProperty("aux1_name")]
    public string Aux1Name { get; set; }

    [JsonProperty("aux1_number")]
    public string Aux1Number { get; set; }

    [JsonProperty("aux2_id")]
    public string Aux2Id { get; set; }

    [JsonProperty("aux2_name")]
    public string Aux2Name { get; set; }

    [JsonProperty("aux2_number")]
    public string Aux2Number { get; set; }

    [JsonProperty("aux3_id")]
    public string Aux3Id { get; set; }

    [JsonProperty("aux3_name")]
    public string Aux3Name { get; set; }

    [JsonProperty("aux3_number")]
    public string Aux3Number { get; set; }

    [JsonProperty("aux4_id")]
    public string Aux4Id { get; set; }

    [JsonProperty("aux4_name")]
    public string Aux4Name { get; set; }

    [JsonProperty("aux4_number")]
    public string Aux4Number { get; set; }

    [JsonProperty("aux5_id")]
    public string Aux5Id { get; set; }

    [JsonProperty("aux5_name")]
    public string Aux5Name { get; set; }

    [JsonProperty("aux5_number")]
    public string Aux5Number { get; set; }

    /// <summary>
    /// Json.NET accepts a JSON number or a numeric string for a decimal, but a JSON null for any
    /// decimal, int or bool property stops deserialization with an error, because these types are
    /// not nullable.
    /// </summary>
    [JsonProperty("aux_coefficient")]
    public decimal AuxCoefficient { get; set; }

    [JsonProperty("aux_qty")]
    public decimal AuxQty { get; set; }

    [JsonProperty("aux_unit_id")]
    public string AuxUnitId { get; set; }

    [JsonProperty("aux_unit_number")]
    public string AuxUnitNumber { get; set; }

    [JsonProperty("aux_unit_type")]
    public string AuxUnitType { get; set; }

    /// <summary>
    /// Binds to auxprop_id, and AuxPropIdNumber and AuxUnitIdName below bind to auxpropid_number
    /// and auxunitid_name. Only the JsonProperty string decides the key, so the C# names can change
    /// freely, but changing a string leaves that value unread.
    /// </summary>
    [JsonProperty("auxprop_id")]
    public string AuxPropId { get; set; }

    [JsonProperty("auxprop_name")]
    public string AuxPropName { get; set; }

    [JsonProperty("auxprop_sku_export")]
    public string AuxPropSkuExport { get; set; }

    [JsonProperty("auxpropid_number")]
    public string AuxPropIdNumber { get; set; }

    [JsonProperty("auxunitid_name")]
    public string AuxUnitIdName { get; set; }

    [JsonProperty("barcode")]
    public string Barcode { get; set; }

    [JsonProperty("base_qty")]
    public decimal BaseQty { get; set; }

    [JsonProperty("base_unit_id")]
    public string BaseUnitId { get; set; }

    [JsonProperty("base_unit_name")]
    public string BaseUnitName { get; set; }

    [JsonProperty("base_unit_number")]
    public string BaseUnitNumber { get; set; }

    [JsonProperty("batch_no")]
    public string BatchNo { get; set; }

    [JsonProperty("bom_id")]
    public string BomId { get; set; }

    [JsonProperty("bom_number")]
    public string BomNumber { get; set; }

    /// <summary>
    /// Binds to the key caculate_coefficient exactly as spelled. By default a differently spelled
    /// key is ignored and this stays 0.
    /// </summary>
    [JsonProperty("caculate_coefficient")]
    public decimal CaculateCoefficient { get; set; }

    [JsonProperty("closestate")]
    public string CloseState { get; set; }

    [JsonProperty("coefficient")]
    public decimal Coefficient { get; set; }

    [JsonProperty("comment")]
    public string Comment { get; set; }

    /// <summary>
    /// Unlike the decimal coefficients, conversion_rate is held as text, so a JSON number arrives
    /// as its string form and no arithmetic is done on it here.
    /// </summary>
    [JsonProperty("conversion_rate")]
    public string ConversionRate { get; set; }

    /// <summary>
    /// Extra fields keyed by field name, with text values; the dictionary is null when the key is
    /// absent.
    /// </summary>
    [JsonProperty("custom_entity_field")]
    public Dictionary<string, string> CustomEntityField { get; set; }

    [JsonProperty("customer_id")]
    public string CustomerId { get; set; }

    [JsonProperty("customer_name")]
    public string CustomerName { get; set; }

    [JsonProperty("customer_number")]
    public string CustomerNumber { get; set; }

    [JsonProperty("deffloat_qty")]
    public decimal DefFloatQty { get; set; }

    [JsonProperty("deffloat_unit_id")]
    public string DefFloatUnitId { get; set; }

    [JsonProperty("deffloat_unit_name")]
    public string DefFloatUnitName { get; set; }

    [JsonProperty("deffloat_unit_number")]
    public string DefFloatUnitNumber { get; set; }

    /// <summary>
    /// Reads the key entry_ios_tatus as written, so looking for the property name in the JSON will
    /// not find this value.
    /// </summary>
    [JsonProperty("entry_ios_tatus")]
    public string EntryIoStatus { get; set; }

    [JsonProperty("entry_realio_status")]
    public string EntryRealIoStatus { get; set; }

    [JsonProperty("entry_status")]
    public string EntryStatus { get; set; }

    [JsonProperty("exp_valid_qty")]
    public decimal ExpValidQty { get; set; }

    [JsonProperty("gross_weight")]
    public decimal GrossWeight { get; set; }

    [JsonProperty("hclose_qty")]
    public decimal HCloseQty { get; set; }

    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("in_base_qty")]
    public decimal InBaseQty { get; set; }

    [JsonProperty("in_base_qty2")]
    public decimal InBaseQty2 { get; set; }

    [JsonProperty("in_deffloat_qty")]
    public decimal InDefFloatQty { get; set; }

    [JsonProperty("in_deffloat_qty2")]
    public decimal InDefFloatQty2 { get; set; }

    [JsonProperty("in_qty")]
    public decimal InQty { get; set; }

    [JsonProperty("in_qty2")]
    public decimal InQty2 { get; set; }

    [JsonProperty("input_coefficient")]
    public decimal InputCoefficient { get; set; }

    [JsonProperty("instant_qty")]
    public decimal InstantQty { get; set; }

    [JsonProperty("inv_baseqty")]
    public decimal InvBaseQty { get; set; }

    [JsonProperty("inv_baseqty2")]
    public decimal InvBaseQty2 { get; set; }

    [JsonProperty("inv_qty")]
    public decimal InvQty { get; set; }

    [JsonProperty("is_main")]
    public string IsMain { get; set; }

    /// <summary>
    /// is_main is text but is_sub is bool, so is_sub needs a JSON true or false, or a string
    /// Json.NET can read as one. InstoreMaterialEntity sends is_sub as the text Y or N instead.
    /// </summary>
    [JsonProperty("is_sub")]
    public bool IsSub { get; set; }

    [JsonProperty("key_base_qty")]
    public decimal KeyBaseQty { get; set; }

    [JsonProperty("key_qty")]
    public decimal KeyQty { get; set; }

    /// <summary>
    /// The keys kfdate, kfperiod and kftype have no underscores, whereas InstoreMaterialEntity uses
    /// kf_date, kf_period and kf_type, so these values do not carry across by serializing one class
    /// and reading the other.
    /// </summary>
    [JsonProperty("kfdate")]
    public string KfDate { get; set; }

    [JsonProperty("kfperiod")]
    public int KfPeriod { get; set; }

    [JsonProperty("kftype")]
    public string KfType { get; set; }

    [JsonProperty("material_id")]
    public string MaterialId { get; set; }

    [JsonProperty("material_model")]
    public string MaterialModel { get; set; }

    [JsonProperty("material_name")]
    public string MaterialName { get; set; }

    [JsonProperty("material_number")]
    public string MaterialNumber { get; set; }

    [JsonProperty("net_weight")]
    public decimal NetWeight { get; set; }

    [JsonProperty("out_stock_status")]
    public string OutStockStatus { get; set; }

    [JsonProperty("package")]
    public string Package { get; set; }

    [JsonProperty("picked_base_qty")]
    public decimal PickedBaseQty { get; set; }

    [JsonProperty("picked_qty")]
    public decimal PickedQty { get; set; }

    [JsonProperty("picture")]
    public string Picture { get; set; }

    [JsonProperty("plan_commit_date")]
    public string PlanCommitDate { get; set; }

    [JsonProperty("plan_finish_date")]
    public string PlanFinishDate { get; set; }

    [JsonProperty("pro_license")]
    public string ProLicense { get; set; }

    [JsonProperty("pro_place")]
    public string ProPlace { get; set; }

    [JsonProperty("pro_reg_no")]
    public string ProRegNo { get; set; }

    [JsonProperty("qty")]
    public decimal Qty { get; set; }

    [JsonProperty("real_in_baseqty")]
    public decimal RealInBaseQty { get; set; }

    [JsonProperty("real_in_qty")]
    public decimal RealInQty { get; set; }

    [JsonProperty("real_out_stock_status")]
    public string RealOutStockStatus { get; set; }

    [JsonProperty("real_unin_qty")]
    public decimal RealUnInQty { get; set; }

    [JsonProperty("return_base_qty")]
    public decimal ReturnBaseQty { get; set; }

    /// <summary>
    /// Binds to return_baseq_qty2, and the keys return_deffloat_qty2 and returndeffloatqty below
    /// differ in underscore use; each is matched exactly as spelled.
    /// </summary>
    [JsonProperty("return_baseq_qty2")]
    public decimal ReturnBaseQty2 { get; set; }

    [JsonProperty("return_deffloat_qty2")]
    public decimal ReturnDefFloatQty2 { get; set; }

    [JsonProperty("return_qty")]
    public decimal ReturnQty { get; set; }

    [JsonProperty("return_qty2")]
    public decimal ReturnQty2 { get; set; }

    [JsonProperty("returndeffloatqty")]
    public decimal ReturnDefFloatQty { get; set; }

    [JsonProperty("sale_order_no")]
    public string SaleOrderNo { get; set; }

    /// <summary>
    /// Seq and SrcSeq are read as integers, but SrcOrderEntrySeq is text and arrives unconverted.
    /// </summary>
    [JsonProperty("seq")]
    public int Seq { get; set; }

    [JsonProperty("sp_id")]
    public string SpId { get; set; }

    [JsonProperty("sp_name")]
    public string SpName { get; set; }

    [JsonProperty("sp_number")]
    public string SpNumber { get; set; }

    [JsonProperty("src_bill_no")]
    public string SrcBillNo { get; set; }

    [JsonProperty("src_entry_id")]
    public string SrcEntryId { get; set; }

    [JsonProperty("src_inter_id")]
    public string SrcInterId { get; set; }

    [JsonProperty("src_order_entry_id")]
    public string SrcOrderEntryId { get; set; }

    [JsonProperty("src_order_entry_seq")]
    public string SrcOrderEntrySeq { get; set; }

    [JsonProperty("src_orderinter_id")]
    public string SrcOrderInterId { get; set; }

    [JsonProperty("src_seq")]
    public int SrcSeq { get; set; }

    [JsonProperty("stock_id")]
    public string StockId { get; set; }

    [JsonProperty("stock_name")]
    public string StockName { get; set; }

    [JsonProperty("stock_number")]
    public string StockNumber { get; set; }

    /// <summary>
    /// Nested lines under this one; the list is null when the key is absent, so code walking it
    /// must allow for a missing list as well as an empty one.
    /// </summary>
    [JsonProperty("sub_material_entity")]
    public List<SubMaterialEntity> SubMaterialEntity { get; set; }

    [JsonProperty("un_io_inqty")]
    public decimal UnIoInQty { get; set; }

    [JsonProperty("unin_qty")]
    public decimal UnInQty { get; set; }

    [JsonProperty("unit_id")]
    public string UnitId { get; set; }

    [JsonProperty("unit_name")]
    public string UnitName { get; set; }

    [JsonProperty("unit_number")]
    public string UnitNumber { get; set; }

    [JsonProperty("unit_type")]
    public string UnitType { get; set; }

    [JsonProperty("valid_date")]
    public string ValidDate { get; set; }

    /// <summary>
    /// Volume and the weights are bare decimals. Their units appear only in the separate
    /// volume_unit and weight_unit id, name and number fields, and no conversion happens here.
    /// </summary>
    [JsonProperty("volume")]
    public decimal Volume { get; set; }

    [JsonProperty("volume_unit_id")]
    public string VolumeUnitId { get; set; }

    [JsonProperty("volume_unit_name")]
    public string VolumeUnitName { get; set; }

    [JsonProperty("volume_unit_number")]
    public string VolumeUnitNumber { get; set; }

    [JsonProperty("weight_unit_id")]
    public string WeightUnitId { get; set; }

    [JsonProperty("weight_unit_name")]
    public string WeightUnitName { get; set; }

    [JsonProperty("weight_unit_number")]
    public string WeightUnitNumber { get; set; }
}
