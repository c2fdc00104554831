/*
 * Holds one ERP production task bill header and its item lines. The header fields are all plain
 * strings, and SqlSugar maps them to a table named after the class, because no SugarTable
 * attribute is given. The id property is the only column marked as key.
 */
using System.Collections.Generic;
using SqlSugar;

namespace Entitys
{
    /// <summary>
    /// An ERP production task bill header (MoTaskbillData) with its item lines.
    /// </summary>
    public class production_order
    {
        /// <summary>
        /// id is the only key SqlSugar sees for this class, so two headers with the same id stand
        /// for the same row.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public string id { get; set; }
        public string auditor_id { get; set; }
        public string auditor_name { get; set; }
        public string auditor_number { get; set; }
        /// <summary>
        /// The time and date fields, such as audit_time, bill_date, close_time, create_time and
        /// modify_time, are strings. Comparing or sorting them goes by text order, not by date, so
        /// it matches time order only when every value uses one fixed, zero-padded format.
        /// </summary>
        public string audit_time { get; set; }
        public string bill_close_state { get; set; }
        public string bill_date { get; set; }
        public string bill_no { get; set; }
        public string bill_status { get; set; }
        public string close_id { get; set; }
        public string close_name { get; set; }
        public string close_number { get; set; }
        public string close_time { get; set; }
        public string create_time { get; set; }
        public string creator_id { get; set; }
        public string creator_name { get; set; }
        public string creatorid_number { get; set; }
        public string dept_id { get; set; }
        public string dept_name { get; set; }
        public string dept_number { get; set; }
        public string emp_id { get; set; }
        public string emp_name { get; set; }
        public string empid_number { get; set; }
        public string io_status { get; set; }
        public string modifier_id { get; set; }
        public string modifier_name { get; set; }
        public string modifier_number { get; set; }
        public string modify_time { get; set; }
        public string pick_ex_status { get; set; }
        public string pick_status { get; set; }
        public string realiostatus { get; set; }
        public string remark { get; set; }
        public string src_order_entry_seq { get; set; }
        public string trans_type_id { get; set; }
        public string trans_type_name { get; set; }
        public string trans_type_number { get; set; }
        public string custom_field { get; set; }
        /// <summary>
        /// The item lines ride on the header object. A null list and an empty list both leave the
        /// bill with no lines as far as this class goes.
        /// </summary>
        public List<material_entity> material_entity { get; set; }
    }
}
