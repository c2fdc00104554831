/*
 * Generic response envelope that Newtonsoft.Json fills from code, msg and data, with T chosen by
 * the caller; success means code is exactly 200, and a missing code reads as 0.
 */
using Newtonsoft.Json;

namespace CYVEZO.Bean
{
    public class KingdeeApiResponse<T>
    {
        [JsonProperty("code")]
        public int Code { get; set; }

        [JsonProperty("msg")]
        public string Message { get; set; }

        [JsonProperty("data")]
        public T Data { get; set; }

        public bool IsSuccess => Code == 200;
    }
}
