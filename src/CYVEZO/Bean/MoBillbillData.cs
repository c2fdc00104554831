/*
 * Holds the bill_no and id strings read from one JSON object by Newtonsoft.Json; either stays null
 * when its key is absent.
 */
using Newtonsoft.Json;

namespace CYVEZO.Bean
{
    public class MoBillbillData
    {
        [JsonProperty("bill_no")]
        public string BillNo { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }
    }
}
