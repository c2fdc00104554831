/*
 * Maps one JSON entry of quantity, unit and reference fields onto properties through
 * Newtonsoft.Json attributes, one property per key. Quantities, coefficients, weights and volumes
 * are decimal, so values keep exact base-10 digits and sums of them pick up no binary rounding;
 * ids, names, numbers and statuses are strings. A key missing from the JSON leaves a decimal at 0,
 * an int at 0, a bool false and a string null, so a zero here cannot tell an absent value from a
 * real zero.
 */
using Newtonsoft.Json;

namespace CYVEZO.Bean
{
   public class SubMaterialEntity
    {
        /// <summary>
        /// Like every decimal, int or bool property here, a JSON null for this key makes
        /// Newtonsoft.Json throw, since these types are not nullable.
        /// </summary>
        [JsonProperty("base_qty_loss")]
        public decimal BaseQtyLoss { get; set; }

        /// <summary>
        /// Three numbered free-text slots bound to bom_user_define1 to bom_user_define3; each stays
        /// null when absent.
        /// </summary>
        [JsonProperty("bom_user_define1")]
        public string BomUserDefine1 { get; set; }

        [JsonProperty("bom_user_define2")]
        public string BomUserDefine2 { get; set; }

        [JsonProperty("bom_user_define3")]
        public string BomUserDefine3 { get; set; }

        [JsonProperty("deffloat_qty_loss")]
        public decimal DefFloatQtyLoss { get; set; }

        [JsonProperty("den_qty_scrap")]
        public decimal DenQtyScrap { get; set; }

        [JsonProperty("fixloss")]
        public decimal FixLoss { get; set; }

        [JsonProperty("fixloss_scrap")]
        public decimal FixLossScrap { get; set; }

        /// <summary>
        /// Id is a string, so an id is kept as the text received, not converted to a number.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// A bool: a missing key reads as false, the same as an explicit false.
        /// </summary>
        [JsonProperty("is_keyitem")]
        public bool IsKeyItem { get; set; }

        [JsonProperty("issue_pattern")]
        public string IssuePattern { get; set; }

        [JsonProperty("material_note")]
        public string MaterialNote { get; set; }

        /// <summary>
        /// must_qty, the real_* quantities and un_out_qty are separate keys with no arithmetic
        /// between them in this class, so any relation among them holds only if the service sends
        /// consistent values.
        /// </summary>
        [JsonProperty("must_qty")]
        public decimal MustQty { get; set; }

        [JsonProperty("num_qty_scrap")]
        public decimal NumQtyScrap { get; set; }

        [JsonProperty("qty_loss")]
        public decimal QtyLoss { get; set; }

        [JsonProperty("real_base_out_qty")]
        public decimal RealBaseOutQty { get; set; }

        [JsonProperty("real_un_out_qty")]
        public decimal RealUnOutQty { get; set; }

        /// <summary>
        /// Seq is an int; a missing key gives 0, which is indistinguishable from a real first
        /// position numbered 0.
        /// </summary>
        [JsonProperty("seq")]
        public int Seq { get; set; }

        [JsonProperty("station")]
        public string Station { get; set; }

        [JsonProperty("std_base_qty_scrap")]
        public decimal StdBaseQtyScrap { get; set; }

        [JsonProperty("std_qty_scrap")]
        public decimal StdQtyScrap { get; set; }

        /// <summary>
        /// Five aux slots follow, sub_aux1 through sub_aux5, each bound as an id, name and number
        /// string triple; every property is read on its own, so a triple can arrive partly filled.
        /// </summary>
        [JsonProperty("sub_aux1_id")]
        public string SubAux1Id { get; set; }

        [JsonProperty("sub_aux1_name")]
        public string SubAux1Name { get; set; }

        [JsonProperty("sub_aux1_number")]
        public string SubAux1Number { get; set; }

        [JsonProperty("sub_aux2_id")]
        public string SubAux2Id { get; set; }

        [JsonProperty("sub_aux2_name")]
        public string SubAux2Name { get; set; }

        [JsonProperty("sub_aux2_number")]
        public string SubAux2Number { get; set; }

        [JsonProperty("sub_aux3_id")]
        public string SubAux3Id { get; set; }

        [JsonProperty("sub_aux3_name")]
        public string SubAux3Name { get; set; }

        [JsonProperty("sub_aux3_number")]
        public string SubAux3Number { get; set; }

        [JsonProperty("sub_aux4_id")]
        public string SubAux4Id { get; set; }

        [JsonProperty("sub_aux4_name")]
        public string SubAux4Name { get; set; }

        [JsonProperty("sub_aux4_number")]
        public string SubAux4Number { get; set; }

        [JsonProperty("sub_aux5_id")]
        public string SubAux5Id { get; set; }

        [JsonProperty("sub_aux5_name")]
        public string SubAux5Name { get; set; }

        [JsonProperty("sub_aux5_number")]
        public string SubAux5Number { get; set; }

        /// <summary>
        /// Coefficients are decimal, unlike sub_conversion_rate further down, which is bound as a
        /// string.
        /// </summary>
        [JsonProperty("sub_aux_coefficient")]
        public decimal SubAuxCoefficient { get; set; }

        /// <summary>
        /// Unit references follow the same id, name and number pattern, and this set also carries a
        /// type string.
        /// </summary>
        [JsonProperty("sub_aux_unit_id")]
        public string SubAuxUnitId { get; set; }

        [JsonProperty("sub_aux_unit_name")]
        public string SubAuxUnitName { get; set; }

        [JsonProperty("sub_aux_unit_number")]
        public string SubAuxUnitNumber { get; set; }

        [JsonProperty("sub_aux_unit_type")]
        public string SubAuxUnitType { get; set; }

        [JsonProperty("sub_auxprop_id")]
        public string SubAuxPropId { get; set; }

        [JsonProperty("sub_auxprop_name")]
        public string SubAuxPropName { get; set; }

        [JsonProperty("sub_auxprop_number")]
        public string SubAuxPropNumber { get; set; }

        [JsonProperty("sub_auxqty")]
        public decimal SubAuxQty { get; set; }

        [JsonProperty("sub_barcode")]
        public string SubBarcode { get; set; }

        [JsonProperty("sub_base_must_qty")]
        public decimal SubBaseMustQty { get; set; }

        /// <summary>
        /// Several quantities come as a pair, a plain key and one ending in 2, here
        /// sub_base_out_qty and sub_base_out_qty2; they bind to separate properties and nothing in
        /// this class keeps them in step.
        /// </summary>
        [JsonProperty("sub_base_out_qty")]
        public decimal SubBaseOutQty { get; set; }

        [JsonProperty("sub_base_out_qty2")]
        public decimal SubBaseOutQty2 { get; set; }

        [JsonProperty("sub_base_qty")]
        public decimal SubBaseQty { get; set; }

        [JsonProperty("sub_baseunit_id")]
        public string SubBaseUnitId { get; set; }

        [JsonProperty("sub_baseunit_name")]
        public string SubBaseUnitName { get; set; }

        [JsonProperty("sub_baseunit_number")]
        public string SubBaseUnitNumber { get; set; }

        /// <summary>
        /// Kept as text, so a batch value such as 007 keeps its leading zeros.
        /// </summary>
        [JsonProperty("sub_batchno")]
        public string SubBatchNo { get; set; }

        [JsonProperty("sub_caculate_coefficient")]
        public decimal SubCaculateCoefficient { get; set; }

        [JsonProperty("sub_closes_tate")]
        public string SubCloseState { get; set; }

        [JsonProperty("sub_coefficient")]
        public decimal SubCoefficient { get; set; }

        /// <summary>
        /// Bound as a string, so callers must parse it before using it in any calculation with the
        /// decimal coefficients.
        /// </summary>
        [JsonProperty("sub_conversion_rate")]
        public string SubConversionRate { get; set; }

        [JsonProperty("sub_deffloat_out_qty")]
        public decimal SubDefFloatOutQty { get; set; }

        [JsonProperty("sub_deffloat_out_qty2")]
        public decimal SubDefFloatOutQty2 { get; set; }

        [JsonProperty("sub_deffloat_qty")]
        public decimal SubDefFloatQty { get; set; }

        [JsonProperty("sub_deffloat_unit_id")]
        public decimal SubDefFloatUnitId { get; set; }

        [JsonProperty("sub_deffloat_unit_number")]
        public string SubDefFloatUnitNumber { get; set; }

        [JsonProperty("sub_deffloatunitid_name")]
        public string SubDefFloatUnitIdName { get; set; }

        [JsonProperty("sub_entry_status")]
        public string SubEntryStatus { get; set; }

        /// <summary>
        /// Per-entry gross and net weights and the totals further down are independent fields; no
        /// total is computed from the per-entry values here.
        /// </summary>
        [JsonProperty("sub_gross_weight")]
        public decimal SubGrossWeight { get; set; }

        [JsonProperty("sub_input_coefficient")]
        public decimal SubInputCoefficient { get; set; }

        [JsonProperty("sub_inv_base_qty")]
        public decimal SubInvBaseQty { get; set; }

        [JsonProperty("sub_inv_qty")]
        public decimal SubInvQty { get; set; }

        /// <summary>
        /// SubKfPeriod is an int, so a missing key gives 0.
        /// </summary>
        [JsonProperty("sub_kfperiod")]
        public int SubKfPeriod { get; set; }

        /// <summary>
        /// Material reference: id, model, name and number strings, each bound from its own key.
        /// </summary>
        [JsonProperty("sub_material_id")]
        public string SubMaterialId { get; set; }

        [JsonProperty("sub_material_model")]
        public string SubMaterialModel { get; set; }

        [JsonProperty("sub_material_name")]
        public string SubMaterialName { get; set; }

        [JsonProperty("sub_material_number")]
        public string SubMaterialNumber { get; set; }

        [JsonProperty("sub_net_weight")]
        public decimal SubNetWeight { get; set; }

        [JsonProperty("sub_out_qty")]
        public decimal SubOutQty { get; set; }

        [JsonProperty("sub_out_qty2")]
        public decimal SubOutQty2 { get; set; }

        [JsonProperty("sub_package")]
        public string SubPackage { get; set; }

        /// <summary>
        /// Whatever string the service sends for sub_picture is kept unchanged; no decoding happens
        /// here.
        /// </summary>
        [JsonProperty("sub_picture")]
        public string SubPicture { get; set; }

        [JsonProperty("sub_prolicense")]
        public string SubProLicense { get; set; }

        [JsonProperty("sub_proplace")]
        public string SubProPlace { get; set; }

        [JsonProperty("sub_proregno")]
        public string SubProRegNo { get; set; }

        [JsonProperty("sub_qty")]
        public decimal SubQty { get; set; }

        /// <summary>
        /// Return quantities, like the out quantities, come as plain and 2-suffixed keys bound
        /// separately.
        /// </summary>
        [JsonProperty("sub_real_base_return_qty")]
        public decimal SubRealBaseReturnQty { get; set; }

        [JsonProperty("sub_real_base_returnqty2")]
        public decimal SubRealBaseReturnQty2 { get; set; }

        [JsonProperty("sub_real_out_qty")]
        public decimal SubRealOutQty { get; set; }

        [JsonProperty("sub_real_return_qty")]
        public decimal SubRealReturnQty { get; set; }

        [JsonProperty("sub_real_return_qty2")]
        public decimal SubRealReturnQty2 { get; set; }

        [JsonProperty("sub_return_deffloat_qty")]
        public decimal SubReturnDefFloatQty { get; set; }

        [JsonProperty("sub_rt_deffloatqty2")]
        public decimal SubRtDefFloatQty2 { get; set; }

        /// <summary>
        /// The sp and stock references each bind an id, name and number string.
        /// </summary>
        [JsonProperty("sub_sp_id")]
        public string SubSpId { get; set; }

        [JsonProperty("sub_sp_name")]
        public string SubSpName { get; set; }

        [JsonProperty("sub_sp_number")]
        public string SubSpNumber { get; set; }

        [JsonProperty("sub_stock_id")]
        public string SubStockId { get; set; }

        [JsonProperty("sub_stock_name")]
        public string SubStockName { get; set; }

        [JsonProperty("sub_stock_number")]
        public string SubStockNumber { get; set; }

        /// <summary>
        /// Totals are read as sent; the class never multiplies a per-entry weight or volume by a
        /// quantity to derive them.
        /// </summary>
        [JsonProperty("sub_total_netweight")]
        public decimal SubTotalNetWeight { get; set; }

        [JsonProperty("sub_totalgrossweight")]
        public decimal SubTotalGrossWeight { get; set; }

        [JsonProperty("sub_totalvolume")]
        public decimal SubTotalVolume { get; set; }

        [JsonProperty("sub_unit_id")]
        public string SubUnitId { get; set; }

        [JsonProperty("sub_unit_name")]
        public string SubUnitName { get; set; }

        [JsonProperty("sub_unit_number")]
        public string SubUnitNumber { get; set; }

        [JsonProperty("sub_unit_type")]
        public string SubUnitType { get; set; }

        [JsonProperty("sub_volume")]
        public decimal SubVolume { get; set; }

        [JsonProperty("sub_volume_unit_id")]
        public string SubVolumeUnitId { get; set; }

        [JsonProperty("sub_volume_unit_name")]
        public string SubVolumeUnitName { get; set; }

        [JsonProperty("sub_volume_unit_number")]
        public string SubVolumeUnitNumber { get; set; }

        [JsonProperty("sub_weight_unit_id")]
        public string SubWeightUnitId { get; set; }

        [JsonProperty("sub_weight_unit_name")]
        public string SubWeightUnitName { get; set; }

        [JsonProperty("sub_weight_unit_number")]
        public string SubWeightUnitNumber { get; set; }

        /// <summary>
        /// Like the other out quantities, read as sent and never derived from must_qty minus an out
        /// quantity.
        /// </summary>
        [JsonProperty("un_out_qty")]
        public decimal UnOutQty { get; set; }

        [JsonProperty("unio_out_qty")]
        public decimal UnIoOutQty { get; set; }
    }

}
