/*
 * Carries one row of material data as a SqlSugar entity whose string key is the id property, and
 * tells listeners through PropertyChanged each time any property is assigned. Every setter follows
 * the same pattern: write the backing field, then call OnPropertyChanged with the property's name
 * as a literal string. No setter checks its input, compares it with the old value or updates any
 * other property. Related values, such as an id and its matching name or number, change only when
 * each one is set on its own.
 */
using System.ComponentModel;

namespace Entitys
{
    /// <summary>
    /// Implementing INotifyPropertyChanged lets data binding and other listeners subscribe to the
    /// PropertyChanged event declared below and learn by name which property changed.
    /// </summary>
    public class sub_material_entity : INotifyPropertyChanged
    {
        /// <summary>
        /// Only the properties below read or write these backing fields; writing a field directly
        /// would skip the change notification.
        /// </summary>
        private string _id;
        private string _parent_id;
        /// <summary>
        /// Decimal fields start at zero, so on a newly constructed entity an unassigned quantity
        /// cannot be told apart from one set to zero.
        /// </summary>
        private decimal _base_qty_loss;
        private string _bom_user_define1;
        private string _bom_user_define2;
        private string _bom_user_define3;
        private decimal _deffloat_qty_loss;
        private decimal _den_qty_scrap;
        private decimal _fixloss;
        private decimal _fixloss_scrap;
        /// <summary>
        /// Defaults to false until assigned.
        /// </summary>
        private bool _is_keyitem;
        private string _issue_pattern;
        private string _material_note;
        private decimal _must_qty;
        private decimal _num_qty_scrap;
        private decimal _qty_loss;
        private decimal _real_base_out_qty;
        private decimal _real_un_out_qty;
        /// <summary>
        /// A nullable int, unlike the decimal fields: it stays null until assigned, which separates
        /// a value that was never set from an explicit 0.
        /// </summary>
        private int? _seq;
        private string _station;
        private decimal _std_base_qty_scrap;
        private decimal _std_qty_scrap;
        private string _sub_aux1_id;
        private string _sub_aux1_name;
        private string _sub_aux1_number;
        private string _sub_aux2_id;
        private string _sub_aux2_name;
        private string _sub_aux2_number;
        private string _sub_aux3_id;
        private string _sub_aux3_name;
        private string _sub_aux3_number;
        private string _sub_aux4_id;
        private string _sub_aux4_name;
        private string _sub_aux4_number;
        private string _sub_aux5_id;
        private string _sub_aux5_name;
        private string _sub_aux5_number;
        private decimal _sub_aux_coefficient;
        private string _sub_aux_unit_id;
        private string _sub_aux_unit_name;
        private string _sub_aux_unit_number;
        private string _sub_aux_unit_type;
        private string _sub_auxprop_id;
        private string _sub_auxprop_name;
        private string _sub_auxprop_number;
        private decimal _sub_auxqty;
        private string _sub_barcode;
        private decimal _sub_base_must_qty;
        private decimal _sub_base_out_qty;
        private decimal _sub_base_out_qty2;
        private decimal _sub_base_qty;
        private string _sub_baseunit_id;
        private string _sub_baseunit_name;
        private string _sub_baseunit_number;
        private string _sub_batchno;
        private decimal _sub_caculate_coefficient;
        private string _sub_closes_tate;
        private decimal _sub_coefficient;
        /// <summary>
        /// Stored as a string, while the coefficient fields around it are decimals, so any
        /// arithmetic with it needs an explicit parse first.
        /// </summary>
        private string _sub_conversion_rate;
        private decimal _sub_deffloat_out_qty;
        private decimal _sub_deffloat_out_qty2;
        private decimal _sub_deffloat_qty;
        /// <summary>
        /// Declared decimal, while the other id fields are strings; code that copies or compares
        /// ids across fields must convert this one.
        /// </summary>
        private decimal _sub_deffloat_unit_id;
        private string _sub_deffloat_unit_number;
        private string _sub_deffloatunitid_name;
        private string _sub_entry_status;
        private decimal _sub_gross_weight;
        private decimal _sub_input_coefficient;
        private decimal _sub_inv_base_qty;
        private decimal _sub_inv_qty;
        /// <summary>
        /// Also nullable, with the same null-until-set behaviour as _seq.
        /// </summary>
        private int? _sub_kfperiod;
        private string _sub_material_id;
        private string _sub_material_model;
        private string _sub_material_name;
        private string _sub_material_number;
        private decimal _sub_net_weight;
        private decimal _sub_out_qty;
        private decimal _sub_out_qty2;
        private string _sub_package;
        private string _sub_picture;
        private string _sub_prolicense;
        private string _sub_proplace;
        private string _sub_proregno;
        private decimal _sub_qty;
        private decimal _sub_real_base_return_qty;
        private decimal _sub_real_base_returnqty2;
        private decimal _sub_real_out_qty;
        private decimal _sub_real_return_qty;
        private decimal _sub_real_return_qty2;
        private decimal _sub_return_deffloat_qty;
        private decimal _sub_rt_deffloatqty2;
        private string _sub_sp_id;
        private string _sub_sp_name;
        private string _sub_sp_number;
        private string _sub_stock_id;
        private string _sub_stock_name;
        private string _sub_stock_number;
        private decimal _sub_total_netweight;
        private decimal _sub_totalgrossweight;
        private decimal _sub_totalvolume;
        private string _sub_unit_id;
        private string _sub_unit_name;
        private string _sub_unit_number;
        private string _sub_unit_type;
        private decimal _sub_volume;
        private string _sub_volume_unit_id;
        private string _sub_volume_unit_name;
        private string _sub_volume_unit_number;
        private string _sub_weight_unit_id;
        private string _sub_weight_unit_name;
        private string _sub_weight_unit_number;
        private decimal _un_out_qty;
        private decimal _unio_out_qty;

        /// <summary>
        /// Parameterless and empty, so every field keeps its default: null strings, zero decimals,
        /// false and null ints. A public parameterless constructor lets code that builds instances
        /// by reflection, such as an ORM filling query results, create the object before setting
        /// its properties.
        /// </summary>
        public sub_material_entity()
        {
        }

        /// <summary>
        /// The attribute tells SqlSugar that id is the primary key. With no IsIdentity flag the
        /// database does not generate it, so the value assigned here is the one written on insert
        /// and used to find the row on update or delete.
        /// </summary>
        [SqlSugar.SugarColumn(IsPrimaryKey = true)]
        public string id { get => _id; set { _id = value; OnPropertyChanged("id"); } }
        /// <summary>
        /// From here on, every setter repeats the pattern of id: store the value, then notify with
        /// a literal name. That literal must stay identical to the property name because listeners
        /// match on the string; renaming a property without changing its literal leaves listeners
        /// waiting on the old name.
        /// </summary>
        public string parent_id { get => _parent_id; set { _parent_id = value; OnPropertyChanged("parent_id"); } }
        /// <summary>
        /// Decimal assignment keeps the exact value given. No rounding, scaling or sign check
        /// happens here, so negative or very precise quantities pass through unchanged.
        /// </summary>
        public decimal base_qty_loss { get => _base_qty_loss; set { _base_qty_loss = value; OnPropertyChanged("base_qty_loss"); } }
        public string bom_user_define1 { get => _bom_user_define1; set { _bom_user_define1 = value; OnPropertyChanged("bom_user_define1"); } }
        public string bom_user_define2 { get => _bom_user_define2; set { _bom_user_define2 = value; OnPropertyChanged("bom_user_define2"); } }
        public string bom_user_define3 { get => _bom_user_define3; set { _bom_user_define3 = value; OnPropertyChanged("bom_user_define3"); } }
        public decimal deffloat_qty_loss { get => _deffloat_qty_loss; set { _deffloat_qty_loss = value; OnPropertyChanged("deffloat_qty_loss"); } }
        public decimal den_qty_scrap { get => _den_qty_scrap; set { _den_qty_scrap = value; OnPropertyChanged("den_qty_scrap"); } }
        public decimal fixloss { get => _fixloss; set { _fixloss = value; OnPropertyChanged("fixloss"); } }
        public decimal fixloss_scrap { get => _fixloss_scrap; set { _fixloss_scrap = value; OnPropertyChanged("fixloss_scrap"); } }
        /// <summary>
        /// The event fires even when the assigned bool equals the value already held, so code that
        /// sets false again still triggers a notification.
        /// </summary>
        public bool is_keyitem { get => _is_keyitem; set { _is_keyitem = value; OnPropertyChanged("is_keyitem"); } }
        public string issue_pattern { get => _issue_pattern; set { _issue_pattern = value; OnPropertyChanged("issue_pattern"); } }
        public string material_note { get => _material_note; set { _material_note = value; OnPropertyChanged("material_note"); } }
        public decimal must_qty { get => _must_qty; set { _must_qty = value; OnPropertyChanged("must_qty"); } }
        public decimal num_qty_scrap { get => _num_qty_scrap; set { _num_qty_scrap = value; OnPropertyChanged("num_qty_scrap"); } }
        public decimal qty_loss { get => _qty_loss; set { _qty_loss = value; OnPropertyChanged("qty_loss"); } }
        public decimal real_base_out_qty { get => _real_base_out_qty; set { _real_base_out_qty = value; OnPropertyChanged("real_base_out_qty"); } }
        public decimal real_un_out_qty { get => _real_un_out_qty; set { _real_un_out_qty = value; OnPropertyChanged("real_un_out_qty"); } }
        /// <summary>
        /// Assigning null is allowed and raises the event just as a number does.
        /// </summary>
        public int? seq { get => _seq; set { _seq = value; OnPropertyChanged("seq"); } }
        public string station { get => _station; set { _station = value; OnPropertyChanged("station"); } }
        public decimal std_base_qty_scrap { get => _std_base_qty_scrap; set { _std_base_qty_scrap = value; OnPropertyChanged("std_base_qty_scrap"); } }
        public decimal std_qty_scrap { get => _std_qty_scrap; set { _std_qty_scrap = value; OnPropertyChanged("std_qty_scrap"); } }
        /// <summary>
        /// Each aux group is an id/name/number triple of independent string properties. Setting
        /// sub_aux1_id does not touch sub_aux1_name or sub_aux1_number, and each raises its own
        /// notification, so filling one group fires three events.
        /// </summary>
        public string sub_aux1_id { get => _sub_aux1_id; set { _sub_aux1_id = value; OnPropertyChanged("sub_aux1_id"); } }
        public string sub_aux1_name { get => _sub_aux1_name; set { _sub_aux1_name = value; OnPropertyChanged("sub_aux1_name"); } }
        public string sub_aux1_number { get => _sub_aux1_number; set { _sub_aux1_number = value; OnPropertyChanged("sub_aux1_number"); } }
        public string sub_aux2_id { get => _sub_aux2_id; set { _sub_aux2_id = value; OnPropertyChanged("sub_aux2_id"); } }
        public string sub_aux2_name { get => _sub_aux2_name; set { _sub_aux2_name = value; OnPropertyChanged("sub_aux2_name"); } }
        public string sub_aux2_number { get => _sub_aux2_number; set { _sub_aux2_number = value; OnPropertyChanged("sub_aux2_number"); } }
        public string sub_aux3_id { get => _sub_aux3_id; set { _sub_aux3_id = value; OnPropertyChanged("sub_aux3_id"); } }
        public string sub_aux3_name { get => _sub_aux3_name; set { _sub_aux3_name = value; OnPropertyChanged("sub_aux3_name"); } }
        public string sub_aux3_number { get => _sub_aux3_number; set { _sub_aux3_number = value; OnPropertyChanged("sub_aux3_number"); } }
        public string sub_aux4_id { get => _sub_aux4_id; set { _sub_aux4_id = value; OnPropertyChanged("sub_aux4_id"); } }
        public string sub_aux4_name { get => _sub_aux4_name; set { _sub_aux4_name = value; OnPropertyChanged("sub_aux4_name"); } }
        public string sub_aux4_number { get => _sub_aux4_number; set { _sub_aux4_number = value; OnPropertyChanged("sub_aux4_number"); } }
        public string sub_aux5_id { get => _sub_aux5_id; set { _sub_aux5_id = value; OnPropertyChanged("sub_aux5_id"); } }
        public string sub_aux5_name { get => _sub_aux5_name; set { _sub_aux5_name = value; OnPropertyChanged("sub_aux5_name"); } }
        public string sub_aux5_number { get => _sub_aux5_number; set { _sub_aux5_number = value; OnPropertyChanged("sub_aux5_number"); } }
        /// <summary>
        /// Set independently of sub_aux_unit_id and its companions; nothing here recalculates any
        /// quantity when it changes.
        /// </summary>
        public decimal sub_aux_coefficient { get => _sub_aux_coefficient; set { _sub_aux_coefficient = value; OnPropertyChanged("sub_aux_coefficient"); } }
        public string sub_aux_unit_id { get => _sub_aux_unit_id; set { _sub_aux_unit_id = value; OnPropertyChanged("sub_aux_unit_id"); } }
        public string sub_aux_unit_name { get => _sub_aux_unit_name; set { _sub_aux_unit_name = value; OnPropertyChanged("sub_aux_unit_name"); } }
        public string sub_aux_unit_number { get => _sub_aux_unit_number; set { _sub_aux_unit_number = value; OnPropertyChanged("sub_aux_unit_number"); } }
        public string sub_aux_unit_type { get => _sub_aux_unit_type; set { _sub_aux_unit_type = value; OnPropertyChanged("sub_aux_unit_type"); } }
        public string sub_auxprop_id { get => _sub_auxprop_id; set { _sub_auxprop_id = value; OnPropertyChanged("sub_auxprop_id"); } }
        public string sub_auxprop_name { get => _sub_auxprop_name; set { _sub_auxprop_name = value; OnPropertyChanged("sub_auxprop_name"); } }
        public string sub_auxprop_number { get => _sub_auxprop_number; set { _sub_auxprop_number = value; OnPropertyChanged("sub_auxprop_number"); } }
        public decimal sub_auxqty { get => _sub_auxqty; set { _sub_auxqty = value; OnPropertyChanged("sub_auxqty"); } }
        public string sub_barcode { get => _sub_barcode; set { _sub_barcode = value; OnPropertyChanged("sub_barcode"); } }
        public decimal sub_base_must_qty { get => _sub_base_must_qty; set { _sub_base_must_qty = value; OnPropertyChanged("sub_base_must_qty"); } }
        /// <summary>
        /// Paired quantities such as sub_base_out_qty and sub_base_out_qty2 are separate fields;
        /// neither setter reads or updates the other.
        /// </summary>
        public decimal sub_base_out_qty { get => _sub_base_out_qty; set { _sub_base_out_qty = value; OnPropertyChanged("sub_base_out_qty"); } }
        public decimal sub_base_out_qty2 { get => _sub_base_out_qty2; set { _sub_base_out_qty2 = value; OnPropertyChanged("sub_base_out_qty2"); } }
        public decimal sub_base_qty { get => _sub_base_qty; set { _sub_base_qty = value; OnPropertyChanged("sub_base_qty"); } }
        public string sub_baseunit_id { get => _sub_baseunit_id; set { _sub_baseunit_id = value; OnPropertyChanged("sub_baseunit_id"); } }
        public string sub_baseunit_name { get => _sub_baseunit_name; set { _sub_baseunit_name = value; OnPropertyChanged("sub_baseunit_name"); } }
        public string sub_baseunit_number { get => _sub_baseunit_number; set { _sub_baseunit_number = value; OnPropertyChanged("sub_baseunit_number"); } }
        public string sub_batchno { get => _sub_batchno; set { _sub_batchno = value; OnPropertyChanged("sub_batchno"); } }
        public decimal sub_caculate_coefficient { get => _sub_caculate_coefficient; set { _sub_caculate_coefficient = value; OnPropertyChanged("sub_caculate_coefficient"); } }
        public string sub_closes_tate { get => _sub_closes_tate; set { _sub_closes_tate = value; OnPropertyChanged("sub_closes_tate"); } }
        public decimal sub_coefficient { get => _sub_coefficient; set { _sub_coefficient = value; OnPropertyChanged("sub_coefficient"); } }
        /// <summary>
        /// Accepts any string, including null or text that is not a number.
        /// </summary>
        public string sub_conversion_rate { get => _sub_conversion_rate; set { _sub_conversion_rate = value; OnPropertyChanged("sub_conversion_rate"); } }
        public decimal sub_deffloat_out_qty { get => _sub_deffloat_out_qty; set { _sub_deffloat_out_qty = value; OnPropertyChanged("sub_deffloat_out_qty"); } }
        public decimal sub_deffloat_out_qty2 { get => _sub_deffloat_out_qty2; set { _sub_deffloat_out_qty2 = value; OnPropertyChanged("sub_deffloat_out_qty2"); } }
        public decimal sub_deffloat_qty { get => _sub_deffloat_qty; set { _sub_deffloat_qty = value; OnPropertyChanged("sub_deffloat_qty"); } }
        /// <summary>
        /// Being decimal, this property reports 0 rather than null before it is set.
        /// </summary>
        public decimal sub_deffloat_unit_id { get => _sub_deffloat_unit_id; set { _sub_deffloat_unit_id = value; OnPropertyChanged("sub_deffloat_unit_id"); } }
        public string sub_deffloat_unit_number { get => _sub_deffloat_unit_number; set { _sub_deffloat_unit_number = value; OnPropertyChanged("sub_deffloat_unit_number"); } }
        public string sub_deffloatunitid_name { get => _sub_deffloatunitid_name; set { _sub_deffloatunitid_name = value; OnPropertyChanged("sub_deffloatunitid_name"); } }
        public string sub_entry_status { get => _sub_entry_status; set { _sub_entry_status = value; OnPropertyChanged("sub_entry_status"); } }
        public decimal sub_gross_weight { get => _sub_gross_weight; set { _sub_gross_weight = value; OnPropertyChanged("sub_gross_weight"); } }
        public decimal sub_input_coefficient { get => _sub_input_coefficient; set { _sub_input_coefficient = value; OnPropertyChanged("sub_input_coefficient"); } }
        public decimal sub_inv_base_qty { get => _sub_inv_base_qty; set { _sub_inv_base_qty = value; OnPropertyChanged("sub_inv_base_qty"); } }
        public decimal sub_inv_qty { get => _sub_inv_qty; set { _sub_inv_qty = value; OnPropertyChanged("sub_inv_qty"); } }
        /// <summary>
        /// Reports null until assigned, like seq.
        /// </summary>
        public int? sub_kfperiod { get => _sub_kfperiod; set { _sub_kfperiod = value; OnPropertyChanged("sub_kfperiod"); } }
        public string sub_material_id { get => _sub_material_id; set { _sub_material_id = value; OnPropertyChanged("sub_material_id"); } }
        public string sub_material_model { get => _sub_material_model; set { _sub_material_model = value; OnPropertyChanged("sub_material_model"); } }
        public string sub_material_name { get => _sub_material_name; set { _sub_material_name = value; OnPropertyChanged("sub_material_name"); } }
        public string sub_material_number { get => _sub_material_number; set { _sub_material_number = value; OnPropertyChanged("sub_material_number"); } }
        public decimal sub_net_weight { get => _sub_net_weight; set { _sub_net_weight = value; OnPropertyChanged("sub_net_weight"); } }
        public decimal sub_out_qty { get => _sub_out_qty; set { _sub_out_qty = value; OnPropertyChanged("sub_out_qty"); } }
        public decimal sub_out_qty2 { get => _sub_out_qty2; set { _sub_out_qty2 = value; OnPropertyChanged("sub_out_qty2"); } }
        public string sub_package { get => _sub_package; set { _sub_package = value; OnPropertyChanged("sub_package"); } }
        public string sub_picture { get => _sub_picture; set { _sub_picture = value; OnPropertyChanged("sub_picture"); } }
        public string sub_prolicense { get => _sub_prolicense; set { _sub_prolicense = value; OnPropertyChanged("sub_prolicense"); } }
        public string sub_proplace { get => _sub_proplace; set { _sub_proplace = value; OnPropertyChanged("sub_proplace"); } }
        public string sub_proregno { get => _sub_proregno; set { _sub_proregno = value; OnPropertyChanged("sub_proregno"); } }
        /// <summary>
        /// When an entity is filled one field at a time, each assignment notifies separately. A
        /// listener attached before loading therefore runs once per property set, not once per
        /// entity.
        /// </summary>
        public decimal sub_qty { get => _sub_qty; set { _sub_qty = value; OnPropertyChanged("sub_qty"); } }
        public decimal sub_real_base_return_qty { get => _sub_real_base_return_qty; set { _sub_real_base_return_qty = value; OnPropertyChanged("sub_real_base_return_qty"); } }
        public decimal sub_real_base_returnqty2 { get => _sub_real_base_returnqty2; set { _sub_real_base_returnqty2 = value; OnPropertyChanged("sub_real_base_returnqty2"); } }
        public decimal sub_real_out_qty { get => _sub_real_out_qty; set { _sub_real_out_qty = value; OnPropertyChanged("sub_real_out_qty"); } }
        public decimal sub_real_return_qty { get => _sub_real_return_qty; set { _sub_real_return_qty = value; OnPropertyChanged("sub_real_return_qty"); } }
        public decimal sub_real_return_qty2 { get => _sub_real_return_qty2; set { _sub_real_return_qty2 = value; OnPropertyChanged("sub_real_return_qty2"); } }
        public decimal sub_return_deffloat_qty { get => _sub_return_deffloat_qty; set { _sub_return_deffloat_qty = value; OnPropertyChanged("sub_return_deffloat_qty"); } }
        public decimal sub_rt_deffloatqty2 { get => _sub_rt_deffloatqty2; set { _sub_rt_deffloatqty2 = value; OnPropertyChanged("sub_rt_deffloatqty2"); } }
        public string sub_sp_id { get => _sub_sp_id; set { _sub_sp_id = value; OnPropertyChanged("sub_sp_id"); } }
        public string sub_sp_name { get => _sub_sp_name; set { _sub_sp_name = value; OnPropertyChanged("sub_sp_name"); } }
        public string sub_sp_number { get => _sub_sp_number; set { _sub_sp_number = value; OnPropertyChanged("sub_sp_number"); } }
        public string sub_stock_id { get => _sub_stock_id; set { _sub_stock_id = value; OnPropertyChanged("sub_stock_id"); } }
        public string sub_stock_name { get => _sub_stock_name; set { _sub_stock_name = value; OnPropertyChanged("sub_stock_name"); } }
        public string sub_stock_number { get => _sub_stock_number; set { _sub_stock_number = value; OnPropertyChanged("sub_stock_number"); } }
        public decimal sub_total_netweight { get => _sub_total_netweight; set { _sub_total_netweight = value; OnPropertyChanged("sub_total_netweight"); } }
        public decimal sub_totalgrossweight { get => _sub_totalgrossweight; set { _sub_totalgrossweight = value; OnPropertyChanged("sub_totalgrossweight"); } }
        public decimal sub_totalvolume { get => _sub_totalvolume; set { _sub_totalvolume = value; OnPropertyChanged("sub_totalvolume"); } }
        public string sub_unit_id { get => _sub_unit_id; set { _sub_unit_id = value; OnPropertyChanged("sub_unit_id"); } }
        public string sub_unit_name { get => _sub_unit_name; set { _sub_unit_name = value; OnPropertyChanged("sub_unit_name"); } }
        public string sub_unit_number { get => _sub_unit_number; set { _sub_unit_number = value; OnPropertyChanged("sub_unit_number"); } }
        public string sub_unit_type { get => _sub_unit_type; set { _sub_unit_type = value; OnPropertyChanged("sub_unit_type"); } }
        public decimal sub_volume { get => _sub_volume; set { _sub_volume = value; OnPropertyChanged("sub_volume"); } }
        public string sub_volume_unit_id { get => _sub_volume_unit_id; set { _sub_volume_unit_id = value; OnPropertyChanged("sub_volume_unit_id"); } }
        public string sub_volume_unit_name { get => _sub_volume_unit_name; set { _sub_volume_unit_name = value; OnPropertyChanged("sub_volume_unit_name"); } }
        public string sub_volume_unit_number { get => _sub_volume_unit_number; set { _sub_volume_unit_number = value; OnPropertyChanged("sub_volume_unit_number"); } }
        public string sub_weight_unit_id { get => _sub_weight_unit_id; set { _sub_weight_unit_id = value; OnPropertyChanged("sub_weight_unit_id"); } }
        public string sub_weight_unit_name { get => _sub_weight_unit_name; set { _sub_weight_unit_name = value; OnPropertyChanged("sub_weight_unit_name"); } }
        public string sub_weight_unit_number { get => _sub_weight_unit_number; set { _sub_weight_unit_number = value; OnPropertyChanged("sub_weight_unit_number"); } }
        public decimal un_out_qty { get => _un_out_qty; set { _un_out_qty = value; OnPropertyChanged("un_out_qty"); } }
        /// <summary>
        /// unio_out_qty and un_out_qty are distinct fields; setting one leaves the other unchanged.
        /// </summary>
        public decimal unio_out_qty { get => _unio_out_qty; set { _unio_out_qty = value; OnPropertyChanged("unio_out_qty"); } }


        /// <summary>
        /// Null until a handler subscribes. Handlers run synchronously on the thread that calls the
        /// setter, before the setter returns.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected and virtual, so a subclass can override it to react to every property change.
        /// An override that does not call the base version stops PropertyChanged from being raised.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The null-conditional invoke reads the delegate once, so with no subscribers nothing
            // happens, and a handler removed at the same moment does not cause a null reference
            // here.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
