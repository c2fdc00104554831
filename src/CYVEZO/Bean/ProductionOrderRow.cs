/*
 * Binds one JSON record of header fields to string properties via Newtonsoft.Json attributes. It
 * uses the same keys as MoTaskbillData's header, without custom_field, material_entity or
 * src_order_entry_seq, and gives several properties longer C# names for those keys. All values,
 * times and statuses included, are kept as received text, and any key missing from the JSON leaves
 * its property null.
 */
using Newtonsoft.Json;

namespace CYVEZO.Bean
{
   public class ProductionOrderRow
    {
        [JsonProperty("audit_time")]
        public string AuditTime { get; set; }

        [JsonProperty("auditor_id")]
        public string AuditorId { get; set; }

        [JsonProperty("auditor_name")]
        public string AuditorName { get; set; }

        [JsonProperty("auditor_number")]
        public string AuditorNumber { get; set; }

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
        /// Same creatorid_number key that MoTaskbillData binds to CreatorIdNumber, so a copy
        /// between the two types by property name would miss it.
        /// </summary>
        [JsonProperty("creatorid_number")]
        public string CreatorNumber { get; set; }

        /// <summary>
        /// Department and employee properties are renamed in C# only; the JSON keys stay dept_* and
        /// emp_*.
        /// </summary>
        [JsonProperty("dept_id")]
        public string DepartmentId { get; set; }

        [JsonProperty("dept_name")]
        public string DepartmentName { get; set; }

        [JsonProperty("dept_number")]
        public string DepartmentNumber { get; set; }

        [JsonProperty("emp_id")]
        public string EmployeeId { get; set; }

        [JsonProperty("emp_name")]
        public string EmployeeName { get; set; }

        [JsonProperty("empid_number")]
        public string EmployeeNumber { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// InputOutputStatus binds io_status; realiostatus further down is a separate key with its
        /// own property.
        /// </summary>
        [JsonProperty("io_status")]
        public string InputOutputStatus { get; set; }

        [JsonProperty("modifier_id")]
        public string ModifierId { get; set; }

        [JsonProperty("modifier_name")]
        public string ModifierName { get; set; }

        [JsonProperty("modifier_number")]
        public string ModifierNumber { get; set; }

        [JsonProperty("modify_time")]
        public string ModifyTime { get; set; }

        /// <summary>
        /// Bound from pick_ex_status; when tracing data, search by the attribute key rather than
        /// the property name.
        /// </summary>
        [JsonProperty("pick_ex_status")]
        public string PickExecuteStatus { get; set; }

        [JsonProperty("pick_status")]
        public string PickStatus { get; set; }

        [JsonProperty("realiostatus")]
        public string RealIoStatus { get; set; }

        [JsonProperty("remark")]
        public string Remark { get; set; }

        [JsonProperty("trans_type_id")]
        public string TransactionTypeId { get; set; }

        [JsonProperty("trans_type_name")]
        public string TransactionTypeName { get; set; }

        [JsonProperty("trans_type_number")]
        public string TransactionTypeNumber { get; set; }
    }

}
