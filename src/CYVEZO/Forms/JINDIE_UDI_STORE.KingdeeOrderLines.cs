/*
 * Fetches production task orders or sales orders from a Kingdee cloud API for the order number
 * typed into cdgvJDSheet, and shows their material lines in the udv1 grid. Both search methods
 * follow the same sequence. They get a domain and app token, reusing them from TokenManager while
 * it reports them valid or otherwise requesting them through two authorization calls and caching
 * them. They fetch one page of order rows, then fetch each row's detail one call after another.
 * The details become SaleMaterialEntity rows whose aux_id1 is looked up in the di_number table,
 * and the shared udv1_data_list is rebuilt and rebound to the grid. Any exception ends in an error
 * dialog.
 */
using HZH_Controls;
using Newtonsoft.Json;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Speech.Synthesis;
using System.Windows.Forms;
using thinger.DataConvertLib;
using Entitys;
using CYVEZO.Bean;
using CYVEZO.Forms;

namespace CYVEZO.Forms
{
    public partial class JINDIE_UDI_STORE : UIForm
    {
        /// <summary>
        /// 金蝶接口查询生产任务单
        /// </summary>
        private async void SearchProductionOrderLines()
        {
            //统一定义方法异常爆错，造成程序进程关闭，整体try{}catch{};
            try
            {
                // A new client is built on each search from the form's appKey, clientSecret and
                // clientId and is used for every API call below. The token it needs is held
                // separately in TokenManager and in the doMain and appToken fields.
                jindie jdie = new jindie(appKey, clientSecret, clientId);

                // While TokenManager reports a valid token, the domain and token come from its
                // cache and both authorization requests are skipped. Otherwise they are requested
                // fresh and cached at the end of the else branch.
                if (TokenManager.IsTokenValid())
                {
                    // The doMain and appToken fields are written here so the list and detail calls
                    // further down can pass them.
                    doMain = TokenManager.GetDomain();
                    appToken = TokenManager.GetToken();
                }
                else
                {

                    //获取授权
                    var response = JsonConvert.DeserializeObject<KingdeeApiResponse<List<PushAuthData>>>(await jdie.PushAppAuthorize());

                    // When authorization fails, the method shows a dialog and returns before any
                    // order query, so the grid and its list keep their previous contents.
                    if (!response.IsSuccess)
                    {
                        this.ShowErrorDialog("授权请求失败,详情请查阅日志文件！");
                        return;
                    }

                    // Every entry overwrites doMain, so when the response lists several
                    // authorizations the domain of the last one is used. With an empty list,
                    // doMain keeps whatever value it held before.
                    foreach (var pa in response.Data)
                    {
                        doMain = pa.Domain;
                    }

                    //根据doMain再次请求appToken
                    var appResponse = JsonConvert.DeserializeObject<ApiResponse<AppTokenData>>(await jdie.KingdeeAuthToken());
                    var appData = appResponse.Data;
                    appToken = appData.AppToken;
                    // When this check fails, the method returns before SetToken, so nothing is
                    // cached and the next search repeats both authorization calls.
                    if (!appResponse.IsSuccess)
                    {
                        this.ShowErrorDialog("appToken获取失败,详情请查阅日志文件！");
                        return;
                    }
                    int expiresIn = 43200; // 过期时间为12小时（43200秒）
                    // Domain and token are cached as a pair, so a later search in either method
                    // that finds the cache valid restores both without calling the authorization
                    // endpoints again.
                    TokenManager.SetToken(appToken, doMain, expiresIn);
                }
                //生产订单查询
                var productionOrder = JsonConvert.DeserializeObject<ApiResponse<PageData<ProductionOrderRow>>>(await jdie.MoTaskbill(cdgvJDSheet.Text, "", "", doMain, appToken));


                // The list query passes the text of cdgvJDSheet as its first argument and empty
                // strings for the next two. Only IsSuccess is checked, and on failure the method
                // stops before touching the grid.
                if (!productionOrder.IsSuccess)
                {
                    this.ShowErrorDialog("生产任务单列表获取失败,详情请查阅日志文件！");
                    return;
                }

                // Only the rows of this one returned page are processed; no further pages are
                // requested here.
                PageData<ProductionOrderRow> pd = productionOrder.Data;

                List<production_order> polist = new List<production_order>();
                // Each row triggers its own detail request, awaited one after another, so the call
                // count grows with the page. For example, a page of 20 rows costs up to 21 calls
                // after authorization: 1 for the list and 20 for details.
                foreach (var por in pd.Rows)
                {
                    // Rows whose Id is null or empty are skipped without a message and never reach
                    // polist.
                    if (por.Id != null && por.Id != "")
                    {
                        //查询详情
                        var resp = JsonConvert.DeserializeObject<ApiResponse<MoTaskbillData>>(await jdie.MoTaskbillDetail(por.Id, doMain, appToken));

                        // A single failed detail request aborts the whole search. Orders already
                        // collected in polist are dropped and the grid keeps its previous rows.
                        if (!resp.IsSuccess)
                        {
                            this.ShowErrorDialog("生产任务单详情获取失败,详情请查阅日志文件！");
                            return;
                        }

                        // The detail payload is the source of every mapped field below; the list
                        // row is used only for its Id.
                        MoTaskbillData mtd = resp.Data;

                        #region 数据映射
                        // The order header is copied field by field from the API model into the
                        // production_order entity, so a new column needs an assignment both here
                        // and in the entity.
                        production_order po = new production_order()
                        {
                            auditor_id = mtd.AuditorId,
                            auditor_name = mtd.AuditorName,
                            auditor_number = mtd.AuditorNumber,
                            audit_time = mtd.AuditTime,
                            bill_close_state = mtd.BillCloseState,
                            bill_date = mtd.BillDate,
                            bill_no = mtd.BillNo,
                            bill_status = mtd.BillStatus,
                            close_id = mtd.CloseId,
                            close_name = mtd.CloseName,
                            close_number = mtd.CloseNumber,
                            close_time = mtd.CloseTime,
                            create_time = mtd.CreateTime,
                            creator_id = mtd.CreatorId,
                            creator_name = mtd.CreatorName,
                            creatorid_number = mtd.CreatorIdNumber,
                            dept_id = mtd.DeptId,
                            dept_name = mtd.DeptName,
                            dept_number = mtd.DeptNumber,
                            emp_id = mtd.EmpId,
                            emp_name = mtd.EmpName,
                            empid_number = mtd.EmpIdNumber,
                            id = mtd.Id,
                        };
                        // Only the first order detail processed fills txtPTSheet1, and only when
                        // the box is empty. A value left in the box from an earlier search is
                        // kept.
                        if (txtPTSheet1.Text == "")
                        {
                            txtPTSheet1.Text = mtd.Id;
                        }
                        po.io_status = mtd.IoStatus;
                        po.modifier_id = mtd.ModifierId;
                        po.modifier_name = mtd.ModifierName;
                        po.modifier_number = mtd.ModifierNumber;
                        po.modify_time = mtd.ModifyTime;
                        po.pick_ex_status = mtd.PickExStatus;
                        po.pick_status = mtd.PickStatus;
                        po.realiostatus = mtd.RealIoStatus;
                        po.remark = mtd.Remark;
                        po.src_order_entry_seq = mtd.SrcOrderEntrySeq;
                        po.trans_type_id = mtd.TransTypeId;
                        po.trans_type_name = mtd.TransTypeName;
                        po.trans_type_number = mtd.TransTypeNumber;
                        // The custom field object is flattened to a string by
                        // ProcessCustomFieldAsString, the same helper used for each material
                        // entry's custom field below.
                        po.custom_field = ProcessCustomFieldAsString(mtd.CustomField);

                        // Material entries are mapped only when the detail has at least one;
                        // otherwise po.material_entity is not assigned here.
                        if (mtd.MaterialEntity != null && mtd.MaterialEntity.Any())
                        {
                            // Each API material entry becomes a material_entity whose parent_id is
                            // the order's id. Its sub entries become sub_material_entity rows
                            // whose parent_id is the entry's own Id, which keeps the three levels
                            // linked by id. When SubMaterialEntity is null, the null-conditional
                            // chain makes sub_material_entity null instead of an empty list.
                            po.material_entity = mtd.MaterialEntity.Select(me => new material_entity()
                            {
                                id = me.Id,
                                parent_id = po.id,
                                auto_close_time = me.AutoCloseTime,
                                aux1_id = me.Aux1Id,
                                aux1_name = me.Aux1Name,
                                aux1_number = me.Aux1Number,
                                aux2_id = me.Aux2Id,
                                aux2_name = me.Aux2Name,
                                aux2_number = me.Aux2Number,
                                aux3_id = me.Aux3Id,
                                aux3_name = me.Aux3Name,
                                aux3_number = me.Aux3Number,
                                aux4_id = me.Aux4Id,
                                aux4_name = me.Aux4Name,
                                aux4_number = me.Aux4Number,
                                aux5_id = me.Aux5Id,
                                aux5_name = me.Aux5Name,
                                aux5_number = me.Aux5Number,
                                aux_coefficient = me.AuxCoefficient,
                                aux_qty = me.AuxQty,
                                aux_unit_id = me.AuxUnitId,
                                aux_unit_number = me.AuxUnitNumber,
                                aux_unit_type = me.AuxUnitType,
                                auxprop_id = me.AuxPropId,
                                auxprop_name = me.AuxPropName,
                                auxprop_sku_export = me.AuxPropSkuExport,
                                auxpropid_number = me.AuxPropIdNumber,
                                auxunitid_name = me.AuxUnitIdName,
                                barcode = me.Barcode,
                                base_qty = me.BaseQty,
                                base_unit_id = me.BaseUnitId,
                                base_unit_name = me.BaseUnitName,
                                base_unit_number = me.BaseUnitNumber,
                                batch_no = me.BatchNo,
                                bom_id = me.BomId,
                                bom_number = me.BomNumber,
                                caculate_coefficient = me.CaculateCoefficient,
                                closestate = me.CloseState,
                                coefficient = me.Coefficient,
                                comment = me.Comment,
                                conversion_rate = me.ConversionRate,
                                customer_id = me.CustomerId,
                                customer_name = me.CustomerName,
                                customer_number = me.CustomerNumber,
                                deffloat_qty = me.DefFloatQty,
                                deffloat_unit_id = me.DefFloatUnitId,
                                deffloat_unit_name = me.DefFloatUnitName,
                                deffloat_unit_number = me.DefFloatUnitNumber,
                                entry_ios_tatus = me.EntryIoStatus,
                                entry_realio_status = me.EntryRealIoStatus,
                                entry_status = me.EntryStatus,
                                exp_valid_qty = me.ExpValidQty,
                                gross_weight = me.GrossWeight,
                                hclose_qty = me.HCloseQty,
                                in_base_qty = me.InBaseQty,
                                in_base_qty2 = me.InBaseQty2,
                                in_deffloat_qty = me.InDefFloatQty,
                                in_deffloat_qty2 = me.InDefFloatQty2,
                                in_qty = me.InQty,
                                in_qty2 = me.InQty2,
                                input_coefficient = me.InputCoefficient,
                                instant_qty = me.InstantQty,
                                inv_baseqty = me.InvBaseQty,
                                inv_baseqty2 = me.InvBaseQty2,
                                inv_qty = me.InvQty,
                                is_main = me.IsMain,
                                is_sub = me.IsSub,
                                key_base_qty = me.KeyBaseQty,
                                key_qty = me.KeyQty,
                                kfdate = me.KfDate,
                                kfperiod = me.KfPeriod,
                                kftype = me.KfType,
                                material_id = me.MaterialId,
                                material_model = me.MaterialModel,
                                material_name = me.MaterialName,
                                material_number = me.MaterialNumber,
                                net_weight = me.NetWeight,
                                out_stock_status = me.OutStockStatus,
                                package = me.Package,
                                picked_base_qty = me.PickedBaseQty,
                                picked_qty = me.PickedQty,
                                picture = me.Picture,
                                plan_commit_date = me.PlanCommitDate,
                                plan_finish_date = me.PlanFinishDate,
                                pro_license = me.ProLicense,
                                pro_place = me.ProPlace,
                                pro_reg_no = me.ProRegNo,
                                qty = me.Qty,
                                real_in_baseqty = me.RealInBaseQty,
                                real_in_qty = me.RealInQty,
                                real_out_stock_status = me.RealOutStockStatus,
                                real_unin_qty = me.RealUnInQty,
                                return_base_qty = me.ReturnBaseQty,
                                return_baseq_qty2 = me.ReturnBaseQty2,
                                return_deffloat_qty2 = me.ReturnDefFloatQty2,
                                return_qty = me.ReturnQty,
                                return_qty2 = me.ReturnQty2,
                                returndeffloatqty = me.ReturnDefFloatQty,
                                sale_order_no = me.SaleOrderNo,
                                seq = me.Seq,
                                sp_id = me.SpId,
                                sp_name = me.SpName,
                                sp_number = me.SpNumber,
                                src_bill_no = me.SrcBillNo,
                                src_entry_id = me.SrcEntryId,
                                src_inter_id = me.SrcInterId,
                                src_order_entry_id = me.SrcOrderEntryId,
                                src_order_entry_seq = me.SrcOrderEntrySeq,
                                src_orderinter_id = me.SrcOrderInterId,
                                src_seq = me.SrcSeq,
                                stock_id = me.StockId,
                                stock_name = me.StockName,
                                stock_number = me.StockNumber,
                                un_io_inqty = me.UnIoInQty,
                                unin_qty = me.UnInQty,
                                unit_id = me.UnitId,
                                unit_name = me.UnitName,
                                unit_number = me.UnitNumber,
                                unit_type = me.UnitType,
                                valid_date = me.ValidDate,
                                volume = me.Volume,
                                volume_unit_id = me.VolumeUnitId,
                                volume_unit_name = me.VolumeUnitName,
                                volume_unit_number = me.VolumeUnitNumber,
                                weight_unit_id = me.WeightUnitId,
                                weight_unit_name = me.WeightUnitName,
                                weight_unit_number = me.WeightUnitNumber,
                                custom_entity_field = ProcessCustomFieldAsString(me.CustomEntityField),
                                sub_material_entity = me.SubMaterialEntity?.Select(sme => new sub_material_entity()
                                {
                                    id = sme.Id,
                                    parent_id = me.Id,
                                    base_qty_loss = sme.BaseQtyLoss,
                                    bom_user_define1 = sme.BomUserDefine1,
                                    bom_user_define2 = sme.BomUserDefine2,
                                    bom_user_define3 = sme.BomUserDefine3,
                                    deffloat_qty_loss = sme.DefFloatQtyLoss,
                                    den_qty_scrap = sme.DenQtyScrap,
                                    fixloss = sme.FixLoss,
                                    fixloss_scrap = sme.FixLossScrap,
                                    is_keyitem = sme.IsKeyItem,
                                    issue_pattern = sme.IssuePattern,
                                    material_note = sme.MaterialNote,
                                    must_qty = sme.MustQty,
                                    num_qty_scrap = sme.NumQtyScrap,
                                    qty_loss = sme.QtyLoss,
                                    real_base_out_qty = sme.RealBaseOutQty,
                                    real_un_out_qty = sme.RealUnOutQty,
                                    seq = sme.Seq,
                                    station = sme.Station,
                                    std_base_qty_scrap = sme.StdBaseQtyScrap,
                                    std_qty_scrap = sme.StdQtyScrap,
                                    sub_aux1_id = sme.SubAux1Id,
                                    sub_aux1_name = sme.SubAux1Name,
                                    sub_aux1_number = sme.SubAux1Number,
                                    sub_aux2_id = sme.SubAux2Id,
                                    sub_aux2_name = sme.SubAux2Name,
                                    sub_aux2_number = sme.SubAux2Number,
                                    sub_aux3_id = sme.SubAux3Id,
                                    sub_aux3_name = sme.SubAux3Name,
                                    sub_aux3_number = sme.SubAux3Number,
                                    sub_aux4_id = sme.SubAux4Id,
                                    sub_aux4_name = sme.SubAux4Name,
                                    sub_aux4_number = sme.SubAux4Number,
                                    sub_aux5_id = sme.SubAux5Id,
                                    sub_aux5_name = sme.SubAux5Name,
                                    sub_aux5_number = sme.SubAux5Number,
                                    sub_aux_coefficient = sme.SubAuxCoefficient,
                                    sub_aux_unit_id = sme.SubAuxUnitId,
                                    sub_aux_unit_name = sme.SubAuxUnitName,
                                    sub_aux_unit_number = sme.SubAuxUnitNumber,
                                    sub_aux_unit_type = sme.SubAuxUnitType,
                                    sub_auxprop_id = sme.SubAuxPropId,
                                    sub_auxprop_name = sme.SubAuxPropName,
                                    sub_auxprop_number = sme.SubAuxPropNumber,
                                    sub_auxqty = sme.SubAuxQty,
                                    sub_barcode = sme.SubBarcode,
                                    sub_base_must_qty = sme.SubBaseMustQty,
                                    sub_base_out_qty = sme.SubBaseOutQty,
                                    sub_base_out_qty2 = sme.SubBaseOutQty2,
                                    sub_base_qty = sme.SubBaseQty,
                                    sub_baseunit_id = sme.SubBaseUnitId,
                                    sub_baseunit_name = sme.SubBaseUnitName,
                                    sub_baseunit_number = sme.SubBaseUnitNumber,
                                    sub_batchno = sme.SubBatchNo,
                                    sub_caculate_coefficient = sme.SubCaculateCoefficient,
                                    sub_closes_tate = sme.SubCloseState,
                                    sub_coefficient = sme.SubCoefficient,
                                    sub_conversion_rate = sme.SubConversionRate,
                                    sub_deffloat_out_qty = sme.SubDefFloatOutQty,
                                    sub_deffloat_out_qty2 = sme.SubDefFloatOutQty2,
                                    sub_deffloat_qty = sme.SubDefFloatQty,
                                    sub_deffloat_unit_id = sme.SubDefFloatUnitId,
                                    sub_deffloat_unit_number = sme.SubDefFloatUnitNumber,
                                    sub_deffloatunitid_name = sme.SubDefFloatUnitIdName,
                                    sub_entry_status = sme.SubEntryStatus,
                                    sub_gross_weight = sme.SubGrossWeight,
                                    sub_input_coefficient = sme.SubInputCoefficient,
                                    sub_inv_base_qty = sme.SubInvBaseQty,
                                    sub_inv_qty = sme.SubInvQty,
                                    sub_kfperiod = sme.SubKfPeriod,
                                    sub_material_id = sme.SubMaterialId,
                                    sub_material_model = sme.SubMaterialModel,
                                    sub_material_name = sme.SubMaterialName,
                                    sub_material_number = sme.SubMaterialNumber,
                                    sub_net_weight = sme.SubNetWeight,
                                    sub_out_qty = sme.SubOutQty,
                                    sub_out_qty2 = sme.SubOutQty2,
                                    sub_package = sme.SubPackage,
                                    sub_picture = sme.SubPicture,
                                    sub_prolicense = sme.SubProLicense,
                                    sub_proplace = sme.SubProPlace,
                                    sub_proregno = sme.SubProRegNo,
                                    sub_qty = sme.SubQty,
                                    sub_real_base_return_qty = sme.SubRealBaseReturnQty,
                                    sub_real_base_returnqty2 = sme.SubRealBaseReturnQty2,
                                    sub_real_out_qty = sme.SubRealOutQty,
                                    sub_real_return_qty = sme.SubRealReturnQty,
                                    sub_real_return_qty2 = sme.SubRealReturnQty2,
                                    sub_return_deffloat_qty = sme.SubReturnDefFloatQty,
                                    sub_rt_deffloatqty2 = sme.SubRtDefFloatQty2,
                                    sub_sp_id = sme.SubSpId,
                                    sub_sp_name = sme.SubSpName,
                                    sub_sp_number = sme.SubSpNumber,
                                    sub_stock_id = sme.SubStockId,
                                    sub_stock_name = sme.SubStockName,
                                    sub_stock_number = sme.SubStockNumber,
                                    sub_total_netweight = sme.SubTotalNetWeight,
                                    sub_totalgrossweight = sme.SubTotalGrossWeight,
                                    sub_totalvolume = sme.SubTotalVolume,
                                    sub_unit_id = sme.SubUnitId,
                                    sub_unit_name = sme.SubUnitName,
                                    sub_unit_number = sme.SubUnitNumber,
                                    sub_unit_type = sme.SubUnitType,
                                    sub_volume = sme.SubVolume,
                                    sub_volume_unit_id = sme.SubVolumeUnitId,
                                    sub_volume_unit_name = sme.SubVolumeUnitName,
                                    sub_volume_unit_number = sme.SubVolumeUnitNumber,
                                    sub_weight_unit_id = sme.SubWeightUnitId,
                                    sub_weight_unit_name = sme.SubWeightUnitName,
                                    sub_weight_unit_number = sme.SubWeightUnitNumber,
                                    un_out_qty = sme.UnOutQty,
                                    unio_out_qty = sme.UnIoOutQty,
                                }).ToList()
                            }).ToList();
                        }
                        // The order is added only for rows with a non-empty Id, after its detail
                        // and entries have been mapped.
                        polist.Add(po);
                    }


                        #endregion
                    }

                // The shared grid list is cleared only after every detail call succeeded, so a
                // search that returned early keeps the rows from the previous search.
                udv1_data_list.Clear();
                // The whole di_number table is read once into memory and searched for each entry,
                // instead of querying the database once per material line.
                var di_number_list = db.Queryable<di_number>().ToList(); //返回一个列表
                foreach (production_order po in polist)
                {
                   
                    // Orders and their entries are walked in list order, so grid rows follow the
                    // order of the API page and of each order's entries.
                    foreach (material_entity me in po.material_entity)
                    {
                        // The entry's aux1_id is overwritten with the di of the first di_number
                        // row whose number equals the material number, or null when none matches.
                        // This replaces the value copied from the API. For example, material
                        // number M-01 with a table row (number M-01, di X) gives aux1_id X.
                        me.aux1_id = di_number_list
                            .Where(it => it.number == me.material_number)
                            .Select(it => it.di)
                            .FirstOrDefault();
                        // Only the columns the grid shows are copied into a SaleMaterialEntity.
                        // That is the type the sales search also puts into udv1_data_list, so both
                        // searches feed the grid the same row shape.
                        SaleMaterialEntity saleMaterialEntity = new SaleMaterialEntity();

                        saleMaterialEntity.material_name = me.material_name;  //物料名称
                        // This carries the di looked up just above, not the auxiliary value the
                        // API returned.
                        saleMaterialEntity.aux_id1 = me.aux1_id;  //辅助属性
                        saleMaterialEntity.qty = me.qty;  //需求数量
                        saleMaterialEntity.batch_no = me.batch_no;  //批次
                        // The entry id is kept so a grid row can be traced back to its
                        // material_entity.
                        saleMaterialEntity.id = me.id;
                        saleMaterialEntity.material_id = me.material_id;  //物料编码
                        saleMaterialEntity.stock_id = me.stock_id;  //仓库编码
                        saleMaterialEntity.unit_id = me.unit_id;  //单位编码
                        udv1_data_list.Add(saleMaterialEntity);
                    }


                }

                // Setting DataSource to null first drops the grid's binding, so assigning the same
                // udv1_data_list instance again rebinds it and shows the rebuilt rows.
                udv1.DataSource = null;
                udv1.DataSource = udv1_data_list;
            }
            catch (Exception ex)
            {
                // An exception from the awaited calls, JSON deserialization, the database query or
                // the mapping ends here with its message shown, and results gathered so far are
                // not displayed.
                this.ShowErrorDialog("错误：" + ex.Message);
                return;
            }
        }


        /// <summary>
        /// 金蝶接口查询销售订单
        /// </summary>
        private async void SearchSalesOrderLines()
        {
            //统一定义方法异常爆错，造成程序进程关闭，整体try{}catch{};
            try
            {
                // Same client setup and token path as the production search; the cached domain and
                // token are shared between the two searches.
                jindie jdie = new jindie(appKey, clientSecret, clientId);

                // A token cached by either search is reused here while TokenManager still reports
                // it valid.
                if (TokenManager.IsTokenValid())
                {
                    doMain = TokenManager.GetDomain();
                    appToken = TokenManager.GetToken();
                }
                else
                {

                    //获取授权
                    var response = JsonConvert.DeserializeObject<KingdeeApiResponse<List<PushAuthData>>>(await jdie.PushAppAuthorize());

                    // A failed authorization returns before any sales query, leaving the grid
                    // unchanged.
                    if (!response.IsSuccess)
                    {
                        this.ShowErrorDialog("授权请求失败,详情请查阅日志文件！");
                        return;
                    }

                    // As in the production search, the last listed authorization decides doMain,
                    // and an empty list keeps the previous value.
                    foreach (var pa in response.Data)
                    {
                        doMain = pa.Domain;
                    }

                    //根据doMain再次请求appToken
                    var appResponse = JsonConvert.DeserializeObject<ApiResponse<AppTokenData>>(await jdie.KingdeeAuthToken());
                    var appData = appResponse.Data;
                    appToken = appData.AppToken;
                    // A failure here returns before SetToken, so the next search tries
                    // authorization again.
                    if (!appResponse.IsSuccess)
                    {
                        this.ShowErrorDialog("appToken获取失败,详情请查阅日志文件！");
                        return;
                    }
                    int expiresIn = 43200; // 过期时间为12小时（43200秒）
                    TokenManager.SetToken(appToken, doMain, expiresIn);
                }
                //调取金蝶接口查询销售订单列表
                var soi = JsonConvert.DeserializeObject<ApiResponse<SalePageData<SaleOrderInquiryRow>>>(await jdie.MoSalebill(cdgvJDSheet.Text, "", "", doMain, appToken));
                // The sales list query uses the same order-number text and empty arguments, but
                // deserializes into SalePageData of SaleOrderInquiryRow.
                if (!soi.IsSuccess)
                {
                    this.ShowErrorDialog("销售订单列表获取失败,详情请查阅日志文件！");
                    return;
                }
                SalePageData<SaleOrderInquiryRow> so = soi.Data;


                List<SaleOrderDetail> sodlist = new List<SaleOrderDetail>();
                // Rows are processed one by one with a detail call per non-empty Id; rows with a
                // null or empty Id are skipped.
                foreach (var resp in so.Rows)
                {
                    if (resp.Id != null && resp.Id != "")
                    {
                        //查询详情
                        var sid = JsonConvert.DeserializeObject<ApiResponse<SaleOrderDetail>>(await jdie.MoSalebillDetail(resp.Id, doMain, appToken));

                        // One failed detail call ends the search without changing the grid, and
                        // details already fetched are dropped.
                        if (!sid.IsSuccess)
                        {
                            this.ShowErrorDialog("销售订单详情获取失败,详情请查阅日志文件！");
                            return;
                        }
                        SaleOrderDetail so2 = sid.Data;

                        #region 数据映射
                        // sod ends up referring to the same object as so2, so the list holds the
                        // deserialized details themselves and no fields are copied.
                        SaleOrderDetail sod = new SaleOrderDetail();
                        sod = so2;
                        // The first detail fills txtPTSheet1 with the order Id and txtPTSheet2
                        // with its CustomerId, but only while txtPTSheet1 is empty; later orders
                        // do not overwrite them.
                        if (txtPTSheet1.Text == "")
                        {
                            txtPTSheet1.Text = so2.Id;
                            txtPTSheet2.Text = so2.CustomerId;
                        }
                        sodlist.Add(sod);
                        #endregion
                    }
                }

                // Cleared only after all detail calls succeeded, matching the production search.
                udv1_data_list.Clear();
                // The di_number table is loaded once for the whole lookup loop below.
                var di_number_list = db.Queryable<di_number>().ToList(); //返回一个列表
                foreach (SaleOrderDetail so_order in sodlist)
                {
                    // The API's own SaleMaterialEntity objects go into the grid list directly,
                    // without the field-by-field copy the production search needs, so changes made
                    // here alter the fetched details too.
                    foreach (SaleMaterialEntity me in so_order.MaterialEntity)
                    {
                        // aux_id1 is replaced by the di of the first di_number row whose number
                        // matches material_number, or null when there is no match.
                        me.aux_id1 = di_number_list
                            .Where(it => it.number == me.material_number)
                            .Select(it => it.di)
                            .FirstOrDefault();
                        udv1_data_list.Add(me);
                    }
                }

                // Rebinding through null refreshes the grid with the rebuilt list, as in the
                // production search.
                udv1.DataSource = null;
                udv1.DataSource = udv1_data_list;

            }
            catch (Exception ex)
            {
                // Failures anywhere in the search end in this dialog instead of propagating out of
                // the async void method, and collected results are not shown.
                this.ShowErrorDialog("错误：" + ex.Message);
                return;
            }
        }

        /// <summary>
        /// Designer-style disposal: the components container is released only on an explicit
        /// Dispose call and only when it exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base form's disposal runs in both cases, after the container has been released.
            base.Dispose(disposing);
        }
    }
}
