/*
 * Generic page wrapper: Rows holds one page of T items, and the int fields carry the paging
 * figures as sent; nothing here checks them against Rows, which is null when rows is absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CYVEZO.Bean
{
    public class PageData<T>
    {
        [JsonProperty("count")]
        public int Count { get; set; }

        [JsonProperty("cur_page_size")]
        public int CurrentPageSize { get; set; }

        [JsonProperty("page")]
        public int Page { get; set; }

        [JsonProperty("page_size")]
        public int PageSize { get; set; }

        [JsonProperty("rows")]
        public  List<T> Rows { get; set; }

        [JsonProperty("total_page")]
        public int TotalPage { get; set; }
    }
}
