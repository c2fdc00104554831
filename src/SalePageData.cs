/*
 * Generic wrapper for one page of a paged JSON result: Rows holds the items as T, alongside
 * integer counts and page numbers.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

public class SalePageData<T>
{
    [JsonProperty("count")]
    public int Count { get; set; }
    [JsonProperty("current_page_size")]
    public int CurrentPageSize { get; set; }
    [JsonProperty("page")]
    public int Page { get; set; }
    [JsonProperty("page_size")]
    public int PageSize { get; set; }
    [JsonProperty("rows")]
    public List<T> Rows { get; set; }
    [JsonProperty("total_page")]
    public int TotalPage { get; set; }
}
