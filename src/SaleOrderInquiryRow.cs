/*
 * Holds one row of a sale order listing as Json.NET reads it, with JsonProperty binding each
 * property to a snake_case key. Every value except CustomField is a string, including amounts,
 * quantities and dates, so callers parse them before doing arithmetic or date handling.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

public class SaleOrderInquiryRow
{
    [JsonProperty("audit_date")]
    public string AuditDate { get; set; }
    [JsonProperty("bill_close_state")]
    public string BillCloseState { get; set; }
    [JsonProperty("bill_date")]
    public string BillDate { get; set; }
    /// <summary>
    /// A string here, whereas SaleOrderDetail types the same key as decimal, so values from the two
    /// classes need parsing before they can be compared.
    /// </summary>
    [JsonProperty("bill_dis_amount")]
    public string BillDisAmount { get; set; }
    [JsonProperty("bill_dis_before_amount")]
    public string BillDisBeforeAmount { get; set; }
    [JsonProperty("bill_no")]
    public string BillNo { get; set; }
    [JsonProperty("bill_status")]
    public string BillStatus { get; set; }
    [JsonProperty("create_time")]
    public string CreateTime { get; set; }
    /// <summary>
    /// Null when the payload omits the key; values are read as strings.
    /// </summary>
    [JsonProperty("custom_field")]
    public Dictionary<string, string> CustomField { get; set; }

    [JsonProperty("customer_id")]
    public string CustomerId { get; set; }
    [JsonProperty("customer_name")]
    public string CustomerName { get; set; }
    [JsonProperty("customer_number")]
    public string CustomerNumber { get; set; }
    [JsonProperty("delivery_type")]
    public string DeliveryType { get; set; }
    [JsonProperty("dept_id")]
    public string DeptId { get; set; }
    [JsonProperty("dept_name")]
    public string DeptName { get; set; }
    [JsonProperty("dept_number")]
    public string DeptNumber { get; set; }
    [JsonProperty("emp_id")]
    public string EmpId { get; set; }
    [JsonProperty("emp_name")]
    public string EmpName { get; set; }
    [JsonProperty("emp_number")]
    public string EmpNumber { get; set; }
    [JsonProperty("id")]
    public string Id { get; set; }
    /// <summary>
    /// The C# name differs from the key. Renaming the property is harmless because JsonProperty
    /// fixes the key.
    /// </summary>
    [JsonProperty("io_status")]
    public string InputOutputStatus { get; set; }
    [JsonProperty("material_group")]
    public string MaterialGroup { get; set; }
    [JsonProperty("material_qty")]
    public string MaterialQty { get; set; }
    [JsonProperty("real_io_status")]
    public string RealInputOutputStatus { get; set; }
    [JsonProperty("settle_status")]
    public string SettleStatus { get; set; }

    [JsonProperty("total_amount")]
    public string TotalAmount { get; set; }
}
