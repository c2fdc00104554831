/*
 * Newtonsoft.Json mappings for a token payload, a generic response envelope with a typed data
 * slot, and small bodies carrying bill ids; the JsonProperty strings, not the property names,
 * decide which JSON keys are read and written.
 */
using Newtonsoft.Json;

public class AppTokenData
{
    [JsonProperty("uid")]
    public int UserId { get; set; }

    [JsonProperty("app-token")]
    public string AppToken { get; set; }

    [JsonProperty("access_token")]
    public string AccessToken { get; set; }
}

public class ApiResponse<T>
{
    [JsonProperty("errcode")]
    public int Errcode { get; set; }

    [JsonProperty("description")]
    public string Description { get; set; }

    [JsonProperty("data")]
    public T Data { get; set; }

    /// <summary>
    /// Success depends on the error code alone: 0 gives true and any other value false, while Data
    /// and Description are not checked.
    /// </summary>
    public bool IsSuccess => Errcode == 0;
}




public class SybBillId
{
    [JsonProperty("id")]
    public string Id { get; set; }
    [JsonProperty("source_bill")]
    public string SourceBill { get; set; }
    [JsonProperty("target_bill")]
    public string TargetBill { get; set; }
    [JsonProperty("merge_push")]
    public bool  MergePush { get; set; }
}
public class reqEntity
{
    [JsonProperty("id")]
    public string Id { get; set; }
}
