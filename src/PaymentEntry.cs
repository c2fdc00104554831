using Newtonsoft.Json;

/// <summary>
/// One payment line of an order; property names copy the JSON keys in snake case, and amounts stay
/// strings.
/// </summary>
public class PaymentEntry
{
    /// <summary>
    /// 主键
    /// </summary>
    [JsonProperty("id")]
    public string id { get; set; }

    /// <summary>
    /// 付款金额
    /// </summary>
    [JsonProperty("pay_amount")]
    public string pay_amount { get; set; }

    /// <summary>
    /// 付款备注
    /// </summary>
    [JsonProperty("pay_comment")]
    public string pay_comment { get; set; }

    /// <summary>
    /// 付款方式id
    /// </summary>
    [JsonProperty("pay_type_id")]
    public string pay_type_id { get; set; }

    /// <summary>
    /// 付款方式名称
    /// </summary>
    [JsonProperty("pay_type_name")]
    public string pay_type_name { get; set; }

    /// <summary>
    /// 行号
    /// </summary>
    [JsonProperty("seq")]
    public int seq { get; set; }

    /// <summary>
    /// 结算账户id
    /// </summary>
    [JsonProperty("settle_account_id")]
    public string settle_account_id { get; set; }

    /// <summary>
    /// 结算账户名称
    /// </summary>
    [JsonProperty("settle_account_name")]
    public string settle_account_name { get; set; }

    /// <summary>
    /// 交易号
    /// </summary>
    [JsonProperty("trans_number")]
    public string trans_number { get; set; }
}
