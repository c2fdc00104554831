/*
 * Describes a cost-fee payload for Newtonsoft.Json: a wrapper holds a list of FeeRecord rows, and
 * each row carries amounts, tax, a currency, a pay type and a supplier. Each reference appears as
 * id, name and number strings side by side, so one record carries both a key and its display text.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

 /// <summary>
 /// A null fee_records list is written as JSON null, and JSON without that key leaves the list
 /// null, so check for null before iterating.
 /// </summary>
 public class CostFeeEntity {
        [JsonProperty("fee_records")]
        public List<FeeRecord> fee_records {
            get;
            set;
        
    	}
    }
 public class FeeRecord
{
    /// <summary>
    /// Amount, cess and tax fields are decimal, so with default settings an unset value is written
    /// as 0 rather than left out. exchange_rate is a string, so it travels as text.
    /// </summary>
    [JsonProperty("all_amount")]
    public decimal all_amount { get; set; }

    [JsonProperty("all_amount_for")]
    public decimal all_amount_for { get; set; }

    [JsonProperty("amount")]
    public decimal amount { get; set; }

    [JsonProperty("amount_for")]
    public decimal amount_for { get; set; }

    [JsonProperty("cess")]
    public decimal cess { get; set; }

    [JsonProperty("comment")]
    public string comment { get; set; }

    [JsonProperty("currency_id")]
    public string currency_id { get; set; }

    [JsonProperty("currency_name")]
    public string currency_name { get; set; }

    [JsonProperty("currency_number")]
    public string currency_number { get; set; }

    [JsonProperty("exchange_rate")]
    public string exchange_rate { get; set; }

    [JsonProperty("id")]
    public string id { get; set; }

    [JsonProperty("pay_type_id")]
    public string pay_type_id { get; set; }

    [JsonProperty("pay_type_name")]
    public string pay_type_name { get; set; }

    [JsonProperty("pay_type_number")]
    public string pay_type_number { get; set; }

    [JsonProperty("supplier_id")]
    public string supplier_id { get; set; }

    [JsonProperty("supplier_name")]
    public string supplier_name { get; set; }

    [JsonProperty("supplier_number")]
    public string supplier_number { get; set; }

    [JsonProperty("tax_amount")]
    public decimal tax_amount { get; set; }
}
