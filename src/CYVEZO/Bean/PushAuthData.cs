/*
 * Receives a camelCase JSON object of account, instance and credential fields through
 * Newtonsoft.Json.
 */
using System;
using Newtonsoft.Json;

namespace CYVEZO.Bean
{
    public class PushAuthData
    {
        [JsonProperty("serviceId")]
        public string ServiceId { get; set; }

        [JsonProperty("accountId")]
        public string AccountId { get; set; }

        [JsonProperty("accountName")]
        public string AccountName { get; set; }

        [JsonProperty("domain")]
        public string Domain { get; set; }

        [JsonProperty("agreementCompanyName")]
        public string AgreementCompanyName { get; set; }

        [JsonProperty("groupName")]
        public string GroupName { get; set; }

        /// <summary>
        /// An int, so a missing status reads as 0 and a non-numeric one fails deserialization.
        /// </summary>
        [JsonProperty("status")]
        public int Status { get; set; }

        [JsonProperty("outerInstanceId")]
        public string OuterInstanceId { get; set; }

        [JsonProperty("clientId")]
        public string ClientId { get; set; }

        [JsonProperty("appKey")]
        public string AppKey { get; set; }

        [JsonProperty("appSecret")]
        public string AppSecret { get; set; }

        /// <summary>
        /// DateTime rather than string, so Newtonsoft.Json parses the value itself; a missing key
        /// leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty("instanceExpiresTime")]
        public DateTime InstanceExpiresTime { get; set; }
    }

}
