/*
 * Maps one JSON record onto properties through Newtonsoft.Json attributes, so each C# name can
 * differ from its snake_case key. Dates, times and statuses stay as the raw strings received, and
 * callers parse them themselves. A key missing from the JSON leaves its property null. Two members
 * hold nested data: a string-to-string dictionary and a list of MaterialEntity objects.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CYVEZO.Bean
{
   public class MoTaskbillData
    {
        /// <summary>
        /// Kept as text; no date parsing happens here, so the format is whatever the JSON sent.
        /// </summary>
        [JsonProperty("audit_time")]
        public string AuditTime { get; set; }

        [JsonProperty("auditor_id")]
        public string AuditorId { get; set; }

        [JsonProperty("auditor_name")]
        public string AuditorName { get; set; }

        [JsonProperty("auditor_number")]
        public string AuditorNumber { get; set; }

        /// <summary>
        /// Status fields are plain strings, so any comparison must match the exact text the service
        /// returns.
        /// </summary>
        [JsonProperty("bill_close_state")]
        public string BillCloseState { get; set; }

        [JsonProperty("bill_date")]
        public string BillDate { get; set; }

        [JsonProperty("bill_no")]
        public string BillNo { get; set; }

        [JsonProperty("bill_status")]
        public string BillStatus { get; set; }

        [JsonProperty("close_id")]
        public string CloseId { get; set; }

        [JsonProperty("close_name")]
        public string CloseName { get; set; }

        [JsonProperty("close_number")]
        public string CloseNumber { get; set; }

        [JsonProperty("close_time")]
        public string CloseTime { get; set; }

        [JsonProperty("create_time")]
        public string CreateTime { get; set; }

        [JsonProperty("creator_id")]
        public string CreatorId { get; set; }

        [JsonProperty("creator_name")]
        public string CreatorName { get; set; }

        /// <summary>
        /// The key creatorid_number binds to CreatorIdNumber; ProductionOrderRow binds the same key
        /// to CreatorNumber.
        /// </summary>
        [JsonProperty("creatorid_number")]
        public string CreatorIdNumber { get; set; }

        /// <summary>
        /// Free-form key/value pairs; a nested object or array as a value makes deserialization
        /// into string fail.
        /// </summary>
        [JsonProperty("custom_field")]
        public Dictionary<string, string> CustomField { get; set; }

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

        [JsonProperty("empid_number")]
        public string EmpIdNumber { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("io_status")]
        public string IoStatus { get; set; }

        /// <summary>
        /// Nested rows deserialized as MaterialEntity objects; null, not an empty list, when the
        /// key is missing.
        /// </summary>
        [JsonProperty("material_entity")]
        public List<MaterialEntity> MaterialEntity { get; set; }

        [JsonProperty("modifier_id")]
        public string ModifierId { get; set; }

        [JsonProperty("modifier_name")]
        public string ModifierName { get; set; }

        [JsonProperty("modifier_number")]
        public string ModifierNumber { get; set; }

        [JsonProperty("modify_time")]
        public string ModifyTime { get; set; }

        [JsonProperty("pick_ex_status")]
        public string PickExStatus { get; set; }

        [JsonProperty("pick_status")]
        public string PickStatus { get; set; }

        [JsonProperty("realiostatus")]
        public string RealIoStatus { get; set; }

        [JsonProperty("remark")]
        public string Remark { get; set; }

        /// <summary>
        /// Present here but not in ProductionOrderRow, which otherwise binds the same header keys.
        /// </summary>
        [JsonProperty("src_order_entry_seq")]
        public string SrcOrderEntrySeq { get; set; }

        [JsonProperty("trans_type_id")]
        public string TransTypeId { get; set; }

        [JsonProperty("trans_type_name")]
        public string TransTypeName { get; set; }

        [JsonProperty("trans_type_number")]
        public string TransTypeNumber { get; set; }

    }

}
