/*
 * Describes one sales material line for JSON. It carries ids, numbers and names for the material,
 * units, stock, aux properties and sp, plus quantities, prices, taxes, discounts, batch and kf
 * data, serial lists, and links to a source bill. Every property is a plain get/set member mapped
 * to a snake_case key. Nothing here computes anything: amount is not derived from qty and price,
 * and base_qty is not derived from qty and coefficient. The one dictionary, CustomEntityField,
 * carries extra fields keyed by name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

/// <summary>
/// Every decimal, int and bool here has a non-null default of 0 or false. With default settings,
/// each line is therefore written with all of them, and a key absent from incoming JSON cannot be
/// told apart from an explicit 0 or false.
/// </summary>
public class SaleMaterialEntity
    {
        [JsonProperty("aux_qty")]
        public decimal aux_qty { get; set; }

        [JsonProperty("aux_unit_id")]
        public string aux_unit_id { get; set; }

        /// <summary>
        /// Defaults to false, so a line is sent as not free unless set.
        /// </summary>
        [JsonProperty("is_free")]
        public bool is_free { get; set; }

        [JsonProperty("material_id")]
        public string material_id { get; set; }

        /// <summary>
        /// Related figures are not linked: setting qty to 10 and price to 2.5 leaves amount at 0
        /// until amount is set as well.
        /// </summary>
        [JsonProperty("price")]
        public decimal price { get; set; }

        [JsonProperty("qty")]
        public decimal qty { get; set; }

        [JsonProperty("stock_id")]
        public string stock_id { get; set; }

        [JsonProperty("tax_price")]
        public decimal tax_price { get; set; }

        [JsonProperty("unit_id")]
        public string unit_id { get; set; }
        [JsonProperty("act_non_tax_amount")]
        public decimal act_non_tax_amount { get; set; }
        [JsonProperty("act_tax_price")]
        public decimal act_tax_price { get; set; }
        [JsonProperty("all_amount")]
        public decimal all_amount { get; set; }
        [JsonProperty("amount")]
        public decimal amount { get; set; }

        [JsonProperty("aux_coefficient")]
        public decimal aux_coefficient { get; set; }
        /// <summary>
        /// The three numbered aux id, name and number triples are fixed slots; a fourth cannot be
        /// carried without adding properties.
        /// </summary>
        [JsonProperty("aux_id1")]
        public string aux_id1 { get; set; }
        [JsonProperty("aux_id2")]
        public string aux_id2 { get; set; }
        [JsonProperty("aux_id3")]
        public string aux_id3 { get; set; }
        [JsonProperty("aux_name1")]
        public string aux_name1 { get; set; }
        [JsonProperty("aux_name2")]
        public string aux_name2 { get; set; }
        [JsonProperty("aux_name3")]
        public string aux_name3 { get; set; }
        [JsonProperty("aux_number1")]
        public string aux_number1 { get; set; }
        [JsonProperty("aux_number2")]
        public string aux_number2 { get; set; }
        [JsonProperty("aux_number3")]
        public string aux_number3 { get; set; }
        [JsonProperty("aux_prop_id")]
        public string aux_prop_id { get; set; }
        [JsonProperty("aux_prop_name")]
        public string aux_prop_name { get; set; }
        [JsonProperty("aux_prop_number")]
        public string aux_prop_number { get; set; }
        [JsonProperty("aux_unit_name")]
        public string aux_unit_name { get; set; }
        [JsonProperty("aux_unit_number")]
        public string aux_unit_number { get; set; }

        [JsonProperty("barcode")]
        public string barcode { get; set; }
        [JsonProperty("base_qty")]
        public decimal base_qty { get; set; }
        [JsonProperty("base_unit_id")]
        public string base_unit_id { get; set; }
        [JsonProperty("base_unit_name")]
        public string base_unit_name { get; set; }
        [JsonProperty("base_unit_number")]
        public string base_unit_number { get; set; }

        /// <summary>
        /// batch_no is free text, and nothing here ties an empty batch_no to material_is_batch
        /// being false.
        /// </summary>
        [JsonProperty("batch_no")]
        public string batch_no { get; set; }
        /// <summary>
        /// This amount is a string among decimal neighbours, so it is written as a JSON string;
        /// conversion_rate below is text in the same way.
        /// </summary>
        [JsonProperty("bill_dis_before_amount")]
        public string bill_dis_before_amount { get; set; }

        [JsonProperty("bill_dis_distribution")]
        public decimal bill_dis_distribution { get; set; }

        [JsonProperty("cess")]
        public decimal cess { get; set; }

        [JsonProperty("coefficient")]
        public decimal coefficient { get; set; }

        [JsonProperty("comment")]
        public string comment { get; set; }

        [JsonProperty("conversion_rate")]
        public string conversion_rate { get; set; }

        [JsonProperty("cost")]
        public decimal cost { get; set; }

        [JsonProperty("cur_settle_amount")]
        public decimal cur_settle_amount { get; set; }

        [JsonProperty("cus_bill_no")]
        public string cus_bill_no { get; set; }
        /// <summary>
        /// Unlike its snake_case neighbours, this property is PascalCase in C#; the JSON key is
        /// still custom_entity_field because of the attribute. Its entries become properties of
        /// that JSON object, and a null dictionary is written as null.
        /// </summary>
        [JsonProperty("custom_entity_field")]
        public Dictionary<string,string> CustomEntityField { get; set; }

        /// <summary>
        /// delivery_date, kf_date, valid_date and src_bill_date are strings, so their format is
        /// whatever the caller supplies; no DateTime parsing happens here.
        /// </summary>
        [JsonProperty("delivery_date")]
        public string delivery_date { get; set; }

        [JsonProperty("dis_amount")]
        public decimal dis_amount { get; set; }

        [JsonProperty("dis_price")]
        public decimal dis_price { get; set; }



        [JsonProperty("dis_rate")]
        public decimal dis_rate { get; set; }

        [JsonProperty("dis_tax_amount")]
        public decimal dis_tax_amount { get; set; }

        [JsonProperty("discount")]
        public decimal discount { get; set; }

        [JsonProperty("divide_diff_amount")]
        public decimal divide_diff_amount { get; set; }

        [JsonProperty("entry_settle_status")]
        public string entry_settle_status { get; set; }

        [JsonProperty("fee")]
        public decimal fee { get; set; }

        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("inv_base_qty")]
        public decimal inv_base_qty { get; set; }

        [JsonProperty("inv_qty")]
        public decimal inv_qty { get; set; }

        [JsonProperty("kf_date")]
        public string kf_date { get; set; }

        /// <summary>
        /// kf_period is an int, so 0 is sent when it is unset; kf_type and kf_date beside it are
        /// strings.
        /// </summary>
        [JsonProperty("kf_period")]
        public int kf_period { get; set; }

        [JsonProperty("kf_type")]
        public string kf_type { get; set; }

        [JsonProperty("material_help_code")]
        public string material_help_code { get; set; }

        /// <summary>
        /// The five material_is_ flags each default to false, and none of them controls which other
        /// fields are written.
        /// </summary>
        [JsonProperty("material_is_asst_attr")]
        public bool material_is_asst_attr { get; set; }

        [JsonProperty("material_is_batch")]
        public bool material_is_batch { get; set; }

        [JsonProperty("material_is_kf_period")]
        public bool material_is_kf_period { get; set; }

        [JsonProperty("material_is_multi_unit")]
        public bool material_is_multi_unit { get; set; }

        [JsonProperty("material_is_serial")]
        public bool material_is_serial { get; set; }

        [JsonProperty("material_model")]
        public string material_model { get; set; }

        [JsonProperty("material_name")]
        public string material_name { get; set; }

        [JsonProperty("material_number")]
        public string material_number { get; set; }

        [JsonProperty("out_base_qty")]
        public decimal out_base_qty { get; set; }

        [JsonProperty("out_qty")]
        public decimal out_qty { get; set; }

        [JsonProperty("outside_material_number")]
        public string outside_material_number { get; set; }

        [JsonProperty("outside_material_unit")]
        public string outside_material_unit { get; set; }

        [JsonProperty("picture")]
        public string picture { get; set; }

        [JsonProperty("pre_dis_amount")]
        public decimal pre_dis_amount { get; set; }

        [JsonProperty("pro_license")]
        public string pro_license { get; set; }

        [JsonProperty("pro_place")]
        public string pro_place { get; set; }

        [JsonProperty("pro_reg_no")]
        public string pro_reg_no { get; set; }

        [JsonProperty("real_out_qty")]
        public decimal real_out_qty { get; set; }

        [JsonProperty("real_un_out_qty")]
        public decimal real_un_out_qty { get; set; }

        [JsonProperty("return_qty")]
        public decimal return_qty { get; set; }

        [JsonProperty("return_qty_unit")]
        public decimal return_qty_unit { get; set; }

        /// <summary>
        /// seq and src_seq default to 0, and nothing here numbers lines, so a list built without
        /// setting seq sends every row as 0.
        /// </summary>
        [JsonProperty("seq")]
        public int seq { get; set; }

        /// <summary>
        /// sn_list and sn_list_id are single strings rather than lists; any separator inside them
        /// is not interpreted here.
        /// </summary>
        [JsonProperty("sn_list")]
        public string sn_list { get; set; }

        [JsonProperty("sn_list_id")]
        public string sn_list_id { get; set; }

        [JsonProperty("sp_id")]
        public string sp_id { get; set; }

        [JsonProperty("sp_name")]
        public string sp_name { get; set; }

        [JsonProperty("sp_number")]
        public string sp_number { get; set; }

        /// <summary>
        /// The src_ fields link the line to a source bill by date, number, type, entry, inter id,
        /// order and seq, as plain values with no lookup.
        /// </summary>
        [JsonProperty("src_bill_date")]
        public string src_bill_date { get; set; }

        [JsonProperty("src_bill_no")]
        public string src_bill_no { get; set; }

        [JsonProperty("src_bill_type_id")]
        public string src_bill_type_id { get; set; }

        [JsonProperty("src_bill_type_name")]
        public string src_bill_type_name { get; set; }

        [JsonProperty("src_bill_type_number")]
        public string src_bill_type_number { get; set; }

        [JsonProperty("src_entry_id")]
        public string src_entry_id { get; set; }

        [JsonProperty("src_inter_id")]
        public string src_inter_id { get; set; }

        [JsonProperty("src_order_id")]
        public string src_order_id { get; set; }

        [JsonProperty("src_seq")]
        public int src_seq { get; set; }

        [JsonProperty("stock_is_allow_freight")]
        public bool stock_is_allow_freight { get; set; }

        [JsonProperty("stock_name")]
        public string stock_name { get; set; }

        [JsonProperty("stock_number")]
        public string stock_number { get; set; }

        [JsonProperty("tax_amount")]
        public decimal tax_amount { get; set; }

        /// <summary>
        /// un_out_qty, out_qty, real_out_qty and real_un_out_qty are separate decimals, and this
        /// class enforces no relation among them or with qty.
        /// </summary>
        [JsonProperty("un_out_qty")]
        public decimal un_out_qty { get; set; }

        /// <summary>
        /// unit_cost and cost are independent decimals, so cost is not recomputed from unit_cost
        /// times qty.
        /// </summary>
        [JsonProperty("unit_cost")]
        public decimal unit_cost { get; set; }

        [JsonProperty("unit_name")]
        public string unit_name { get; set; }

        [JsonProperty("unit_number")]
        public string unit_number { get; set; }

        /// <summary>
        /// valid_date is the last field and, like the other dates, is plain text written under its
        /// own key.
        /// </summary>
        [JsonProperty("valid_date")]
        public string valid_date { get; set; }


}
