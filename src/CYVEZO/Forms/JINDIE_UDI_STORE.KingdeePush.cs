/*
 * Pushes scanned UDI quantities from this form to a remote ERP service as either a product receipt
 * or a sales outbound bill, and fills the picker from which the user chooses the source order. The
 * shared field flag chooses the branch in every dispatching method: 1 means production task bills
 * and receipts, -1 means sales orders and outbound bills, and any other value does nothing in
 * them. JindieLoad has to run first, because it reads the appKey, clientSecret and clientId that
 * every jindie client here is built from, sets up the picker and the udv1 grid, and starts the
 * order list load. Choosing an order calls JindieSearch, which clears the two text boxes and hands
 * off to the line search for the current flag. PushForward then turns per-DI scanned totals from
 * cK_STORE_SCK_DetailModelList into bill lines for the udv1_data_list rows, and it reports the
 * outcome through push_state.
 */
using Entitys;
using CYVEZO.Bean;
using HZH_Controls;
using Newtonsoft.Json;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYVEZO.Forms;

namespace CYVEZO.Forms
{
    /// <summary>
    /// 京蝶的产品入库或销售订单
    /// </summary>
    public partial class JINDIE_UDI_STORE : UIForm
    {
        // 辅助方法：处理自定义字段
        private string ProcessCustomFieldAsString(object customField)
        {
            // 处理 null 情况
            if (customField == null)
            {
                // A null field becomes an empty JSON object. Every return path yields either a
                // literal or serializer output, so callers always get JSON text and never null.
                return "{}";
            }

            // The outer try catches any exception from the branches below and turns it into a
            // console line and the "{}" fallback.
            try
            {
                // 尝试根据类型处理
                if (customField is string str)
                {
                    // 检查空值或无效值
                    if (string.IsNullOrWhiteSpace(str) ||
                        str == "Invalid value." ||
                        str.Trim() == "\"\"" ||
                        str.Trim() == "''")
                    {
                        // After trimming, blank text, the literal Invalid value. marker and a bare
                        // pair of double or single quotes all count as no data.
                        return "{}";
                    }

                    // 清理字符串
                    string cleanedStr = str.Trim();

                    // 移除可能的外层引号
                    if (cleanedStr.StartsWith("\"") && cleanedStr.EndsWith("\""))
                    {
                        // Only one layer of surrounding double quotes is removed, so a quoted
                        // object such as "{"a":1}" becomes {"a":1} and can be checked as JSON
                        // below. A lone double-quote character passes both checks, Substring(1,
                        // -1) throws, and the outer catch returns "{}".
                        cleanedStr = cleanedStr.Substring(1, cleanedStr.Length - 2);
                    }

                    // This try catches only JsonException. Text that looks like an object or array
                    // but does not parse is wrapped as a plain value instead of being rejected,
                    // and other exceptions go to the outer catch.
                    try
                    {
                        // 1. 尝试直接解析为 JSON
                        if (cleanedStr.StartsWith("{") && cleanedStr.EndsWith("}"))
                        {
                            // 验证是否真的是有效的JSON
                            JsonConvert.DeserializeObject(cleanedStr);
                            // The parse result is discarded because it only validates the text.
                            // The trimmed, unquoted text itself is returned unchanged.
                            return cleanedStr;
                        }

                        // 2. 检查是否是数组格式
                        if (cleanedStr.StartsWith("[") && cleanedStr.EndsWith("]"))
                        {
                            JsonConvert.DeserializeObject(cleanedStr);
                            // A valid array is returned as is, so the result can be a JSON array
                            // rather than an object.
                            return cleanedStr;
                        }

                        // 3. 简单字符串 - 转换为JSON字符串
                        return JsonConvert.SerializeObject(new { value = cleanedStr });
                    }
                    catch (JsonException)
                    {
                        // 如果解析失败，将原始字符串包装为JSON字符串
                        return JsonConvert.SerializeObject(new { value = cleanedStr });
                    }
                }
                else if (customField is Dictionary<string, string> dict)
                {
                    // A string-to-string dictionary serializes directly as a JSON object.
                    return JsonConvert.SerializeObject(dict);
                }
                else if (customField is Dictionary<string, object> dictObj)
                {
                    // Values of any type are left to the serializer, so nested objects become
                    // nested JSON.
                    return JsonConvert.SerializeObject(dictObj);
                }
                else if (customField is System.Collections.IDictionary idict)
                {
                    // Other dictionaries are copied into a string-keyed map through
                    // key.ToString(). Keys 1 and "1" therefore collide, and the one enumerated
                    // later overwrites the earlier value.
                    var tempDict = new Dictionary<string, object>();
                    foreach (var key in idict.Keys)
                    {
                        tempDict[key.ToString()] = idict[key];
                    }
                    return JsonConvert.SerializeObject(tempDict);
                }

                // Any other type, such as a list or a number, is not serialized and yields the
                // empty object.
                return "{}";
            }
            catch (Exception ex)
            {
                // The failure is only written to the console. The caller sees the same "{}" as for
                // empty input and cannot tell the two apart.
                Console.WriteLine($"CustomField 处理失败: {ex.Message}, 原始数据: {customField}");
                return "{}";
            }
        }

        /// <summary>
        /// Runs the push for the current flag behind a wait form and returns push_state. push_state
        /// is reset to false first and is set true only on the last step of a successful push, so
        /// an early return or a caught exception inside a push method yields false. A flag other
        /// than 1 or -1 pushes nothing and returns false.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> PushForward()
        {
            push_state = false;
            // The wait form stays up across both awaited network calls, and it is hidden again
            // after the push method has finished.
            this.ShowWaitForm("正在同步金蝶关联单");
            if (flag == 1)
            {
                await PushProductReceipt();
            }
            else if (flag == -1)
            {
                await PushSalesOutbound();
            }

            this.HideWaitForm();
            return push_state;
        }

        /// <summary>
        /// Checks, before anything is pushed, that the scanned total for each ERP line's DI does
        /// not exceed that line's quantity. The total adds Count times the absolute INOUT of every
        /// matching detail row, so rows in either direction count as positive: counts 5 and 3 with
        /// INOUT 1 and -1 give 8. If two ERP lines share a DI, each is compared against the full
        /// total. The check stops at the first excess, and an empty list returns true.
        /// </summary>
        private bool CheckPushForward()
        {
            foreach (SaleMaterialEntity m in udv1_data_list)
            {
                int qty = m.qty.ToInt();
                int qty2 = cK_STORE_SCK_DetailModelList
                    .Where(it => it.HY_CK_STORE_SCK_DETAIL_01 == m.aux_id1)
                    .Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count.GetValueOrDefault() * Math.Abs(it.HY_CK_STORE_SCK_DETAIL_INOUT));
                if (qty < qty2)
                {
                    // The dialog reports qty2 as the entered quantity and qty as the ERP line
                    // quantity, which is the reverse of their order in the comparison above.
                    this.ShowErrorDialog("当前单录入产品数量超过金蝶对应单数量，请确认后删除！DI：" + m.aux_id1 + " 录入数量："+ qty2 + " 金蝶数量："+ qty, false);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Saves a product receipt against the selected production task bill, then reads the saved
        /// bill back so its bill number can be shown. Any failed response shows a dialog and
        /// returns with push_state still false.
        /// </summary>
        private async System.Threading.Tasks.Task PushProductReceipt()
        {
            try
            {
                // The token block below reuses the domain and token cached in TokenManager while
                // they are valid. Otherwise it authorizes, fetches a new app token and caches
                // both, leaving doMain and appToken set on the form for the bill calls further
                // down.
                jindie jindie = new jindie(appKey, clientSecret, clientId);
                if (TokenManager.IsTokenValid())
                {
                    // 使用缓存的 token
                    doMain = TokenManager.GetDomain();
                    appToken = TokenManager.GetToken();

                }
                else
                {
                    // 获取新的 token
                    String PushAppAuthorize_response = await  jindie.PushAppAuthorize();
                    // 反序列化
                    KingdeeApiResponse<List<PushAuthData>> authResponse = JsonConvert.DeserializeObject<KingdeeApiResponse<List<PushAuthData>>>(PushAppAuthorize_response);

                    // 检查响应状态
                    if (!authResponse.IsSuccess)
                    {
                        this.ShowErrorDialog("授权请求失败,详情请查阅日志文件！", false);
                        return;
                    }

                    foreach (PushAuthData pa in authResponse.Data)
                    {
                        // If several authorization entries come back, the last one's domain wins.
                        // An empty list leaves doMain unchanged.
                        doMain = pa.Domain;
                    }

                    // 调用获取appToken的方法
                    string KingdeeAuthToken_response = await  jindie.KingdeeAuthToken();
                    var response = JsonConvert.DeserializeObject<ApiResponse<AppTokenData>>(KingdeeAuthToken_response);
                    AppTokenData atd = response.Data;
                    // appToken is assigned before the success check, so after a failed request the
                    // field holds whatever Data carried, possibly null. The cache is not updated
                    // in that case because the method returns first.
                    appToken = atd?.AppToken;

                    // 检查响应状态
                    if (!response.IsSuccess)
                    {
                        this.ShowErrorDialog("appToken获取失败,详情请查阅日志文件！", false);
                        return;
                    }

                    // 及时更新最新的token信息
                    // 获取过期时间（默认12小时，有些计算用秒）
                    int expiresIn = 43200;
                    // The cache is written only after both requests succeed, so later loads and
                    // pushes on this form skip authorization until TokenManager reports the token
                    // invalid. 43200 is 12 × 3600.
                    TokenManager.SetToken(appToken, doMain, expiresIn);
                }

                

                // Each line from udv1_data_list becomes at most one receipt line.
                List<InstoreMaterialEntity> instore_material_entity_list = new List<InstoreMaterialEntity>();
                foreach (SaleMaterialEntity m in udv1_data_list)
                {
                    // INOUT keeps its sign here, so inbound and outbound rows offset each other:
                    // counts 5 with INOUT 1 and 2 with INOUT -1 give 3. A total of zero or less
                    // adds no line.
                    int qty = cK_STORE_SCK_DetailModelList
                        .Where(it => it.HY_CK_STORE_SCK_DETAIL_01 == m.aux_id1)
                        .Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count.GetValueOrDefault() * it.HY_CK_STORE_SCK_DETAIL_INOUT);
                    if (qty > 0)
                    {
                        // SrcEntryId links the line to its source entry, and SrcInterId takes
                        // whatever txtPTSheet1 holds. That box must therefore contain the source
                        // bill reference when this runs, because JindieSearch clears it.
                        var instore_material_entity = new InstoreMaterialEntity
                        {

                            MaterialId = m.material_id,
                            Qty = qty.ToString(),
                            StockId = m.stock_id,
                            UnitId = m.unit_id,
                            BatchNo = m.batch_no,
                            SrcBillTypeId = "mo_task_bill",
                            SrcEntryId = m.id,
                            SrcInterId = txtPTSheet1.Text,
                        };
                        instore_material_entity_list.Add(instore_material_entity);
                    };
                }

                // The bill date is the local current date as yyyy-MM-dd. The request is sent even
                // when no line qualified.
                var requestBody = new InstoreSave
                {

                    BillDate = DateTime.Now.ToString("yyyy-MM-dd"),
                    MaterialEntity = instore_material_entity_list,
                };

                // The service response is deserialized, and its IsSuccess is the only success
                // signal checked. Transport errors surface as exceptions and reach the catch
                // below.
                string CreateTaskBill_response = await  jindie.CreateTaskBill(requestBody, doMain, appToken);
                ApiResponse<InstoreSheetCreateRef> response1 = JsonConvert.DeserializeObject<ApiResponse<InstoreSheetCreateRef>>(CreateTaskBill_response);
                if (!response1.IsSuccess)
                {
                    this.ShowErrorDialog("产品入库单保存失败,详情请查阅日志文件！", false);
                    return;
                }
                InstoreSheetCreateRef isc = response1.Data;
                // Only the first returned id is used. The detail request that follows is made to
                // obtain the bill number for the success tip.
                var id = isc.ids[0]; //提取保存成功的产品入库单ID
                //查看产品入库单详情 
                string InstoreSheetDetail_response = await  jindie.InstoreSheetDetail(id, doMain, appToken);
                ApiResponse<MoBillbillData> response3 = JsonConvert.DeserializeObject<ApiResponse<MoBillbillData>>(InstoreSheetDetail_response);
                if (!response3.IsSuccess)
                {
                    this.ShowErrorDialog("产品入库单获取失败,详情请查阅日志文件！", false);
                    return;
                }
                MoBillbillData mbd = response3.Data;
                this.ShowSuccessTip("产品入库单" + mbd.BillNo + "创建成功", 10000, true);
                // Setting push_state after the read-back means a receipt that saved but could not
                // be read back still reports failure to PushForward.
                push_state = true;
            }
            catch (Exception e)
            {
                // Any exception, including one from parsing or from reading ids[0], leaves
                // push_state false, so PushForward returns false.
                this.HideWaitForm();
                this.ShowErrorDialog("错误：" + e.Message, false);
            }
        }

        /// <summary>
        /// Follows the same steps as PushProductReceipt, but saves an outbound bill against the
        /// selected sales order. It differs in the price fields, in the customer taken from
        /// txtPTSheet2, in the sal_bill_order source type, and in using absolute INOUT values.
        /// </summary>
        private async System.Threading.Tasks.Task PushSalesOutbound()
        {
            try
            {
                // Authorization and token caching work exactly as in PushProductReceipt and share
                // the same TokenManager cache.
                jindie jindie = new jindie(appKey, clientSecret, clientId);
                if (TokenManager.IsTokenValid())
                {
                    // 使用缓存的 token
                    doMain = TokenManager.GetDomain();
                    appToken = TokenManager.GetToken();

                }
                else
                {
                    // 获取新的 token
                    String PushAppAuthorize_response = await  jindie.PushAppAuthorize();
                    // 反序列化
                    KingdeeApiResponse<List<PushAuthData>> authResponse = JsonConvert.DeserializeObject<KingdeeApiResponse<List<PushAuthData>>>(PushAppAuthorize_response);

                    // 检查响应状态
                    if (!authResponse.IsSuccess)
                    {
                        this.ShowErrorDialog("授权请求失败,详情请查阅日志文件！", false);
                        return;
                    }

                    foreach (PushAuthData pa in authResponse.Data)
                    {
                        // As in the receipt push, the last authorization entry sets the domain.
                        doMain = pa.Domain;
                    }

                    // 调用获取appToken的方法
                    string KingdeeAuthToken_response = await  jindie.KingdeeAuthToken();
                    var response = JsonConvert.DeserializeObject<ApiResponse<AppTokenData>>(KingdeeAuthToken_response);
                    AppTokenData atd = response.Data;
                    // As in the receipt push, appToken is set before the success check and is not
                    // cached on failure.
                    appToken = atd?.AppToken;

                    // 检查响应状态
                    if (!response.IsSuccess)
                    {
                        this.ShowErrorDialog("appToken获取失败,详情请查阅日志文件！", false);
                        return;
                    }

                    // 及时更新最新的token信息
                    // 获取过期时间（默认12小时，有些计算用秒）
                    int expiresIn = 43200;
                    TokenManager.SetToken(appToken, doMain, expiresIn);
                }


                // Each line from udv1_data_list becomes at most one outbound line.
                List<OffstoreMaterialEntity> offstore_material_entity_list = new List<OffstoreMaterialEntity>();
                foreach (SaleMaterialEntity m in udv1_data_list)
                {
                    // INOUT is taken as an absolute value here, so all matching rows add up:
                    // counts 5 with INOUT 1 and 2 with INOUT -1 give 7. This is the same total
                    // that CheckPushForward compares against the order quantity.
                    int qty = cK_STORE_SCK_DetailModelList
                        .Where(it => it.HY_CK_STORE_SCK_DETAIL_01 == m.aux_id1)
                        .Sum(it => it.HY_CK_STORE_SCK_DETAIL_Count.GetValueOrDefault()*Math.Abs(it.HY_CK_STORE_SCK_DETAIL_INOUT));
                    if (qty > 0)
                    {
                        // Price and TaxPrice are copied from the ERP line as they are. SrcInterId
                        // again comes from txtPTSheet1.
                        var offstore_material_entity = new OffstoreMaterialEntity
                        {
                            MaterialId = m.material_id,
                            Price = m.price,
                            TaxPrice = m.tax_price,
                            Qty = qty.ToString(),
                            StockId = m.stock_id,
                            UnitId = m.unit_id,
                            BatchNo = m.batch_no,
                            SrcBillTypeId = "sal_bill_order",
                            SrcEntryId = m.id,
                            SrcInterId = txtPTSheet1.Text,
                        };
                        offstore_material_entity_list.Add(offstore_material_entity);
                    };
                }
                
                // CustomerId is the text of txtPTSheet2, which JindieSearch also clears before the
                // line search runs.
                var requestBody = new OffstoreSave
                {
                    BillDate = DateTime.Now.ToString("yyyy-MM-dd"),
                    CustomerId = txtPTSheet2.Text,
                    MaterialEntity = offstore_material_entity_list,
                };

                string CreateSaleOffStoreBill_response = await  jindie.CreateSaleOffStoreBill(requestBody, doMain, appToken);
                ApiResponse<OffstoreSheetCreateRef> response1 = JsonConvert.DeserializeObject<ApiResponse<OffstoreSheetCreateRef>>(CreateSaleOffStoreBill_response);
                // 检查响应状态
                if (!response1.IsSuccess)
                {
                    this.ShowErrorDialog("销售出库单保存失败,详情请查阅日志文件！", false);
                    return;
                }
                OffstoreSheetCreateRef isc = response1.Data;
                // Only the first returned id is read back.
                var id = isc.ids[0];
                //查看产品出库单详情
                string OffstoreSheetDetail_response = await  jindie.OffstoreSheetDetail(id, doMain, appToken);
                ApiResponse<MoBillbillData> response3 = JsonConvert.DeserializeObject<ApiResponse<MoBillbillData>>(OffstoreSheetDetail_response);
                // 检查响应状态
                if (!response3.IsSuccess)
                {
                    this.ShowErrorDialog("销售出库单获取失败,详情请查阅日志文件！", false);
                    return;
                }
                MoBillbillData mbd = response3.Data;
                this.ShowSuccessTip("销售出库单" + mbd.BillNo + "创建成功", 10000, true);
                // As with the receipt, only a successful read-back sets push_state.
                push_state = true;
            }
            catch (Exception e)
            {
                this.HideWaitForm();
                this.ShowErrorDialog("错误：" + e.Message, false);
            }

        }

        /// <summary>
        /// Loads the three credentials from the application settings and then builds the picker and
        /// the line grid for the current flag. The checks run in the order appKey, clientSecret,
        /// clientId, so only the first missing or empty value is reported. After Close is called,
        /// none of the setup below runs.
        /// </summary>
        private void JindieLoad()
        {
            //先加载appkey，若为空请先设置appkey
            appKey = ConfigurationManager.AppSettings["appKey"]?.ToString();
            clientSecret = ConfigurationManager.AppSettings["clientSecret"]?.ToString();
            clientId = ConfigurationManager.AppSettings["clientId"]?.ToString();

            if (appKey == null || appKey == "")
            {
                this.ShowErrorDialog("请在配置文件中设置金蝶appKey！", false);
                Close();
            }
            else if (clientSecret == null || clientSecret == "")
            {
                this.ShowErrorDialog("请在配置文件中设置金蝶clientSecret！", false);
                Close();
            }
            else if (clientId == null || clientId == "")
            {
                this.ShowErrorDialog("请在配置文件中设置金蝶clientId！", false);
                Close();
            }
            else
            {
                //加载搜索框
                if (flag == 1)
                {
                    // For flag 1 the picker binds bill_no and id, the property names of
                    // production_order. The column named 单号 is also the one the selection handlers
                    // read.
                    lblJDSheet.Text = "生产任务单号";
                    cdgvJDSheet.DataGridView.AddColumn("单号", "bill_no", 100, DataGridViewContentAlignment.MiddleCenter, true);
                    cdgvJDSheet.DataGridView.Columns["单号"].HeaderText = "生产任务单号";
                    cdgvJDSheet.DataGridView.AddColumn("ID", "id", 100, DataGridViewContentAlignment.MiddleCenter, true);
                    cdgvJDSheet.DataGridView.Columns["ID"].HeaderText = "生产任务单ID";
                    cdgvJDSheet.DataGridView.AutoGenerateColumns = false;
                    cdgvJDSheet.ShowFilter = false;
                    cdgvJDSheet.FilterColumnName = "单号";
                    cdgvJDSheet.DataGridView.Init();
                    // LoadProductionOrders is async void and is not awaited, so the udv1 setup
                    // below runs while the order list may still be loading.
                    LoadProductionOrders();
                }
                else if (flag == -1)
                {
                    // For -1 the data names change to BillNo and Id to match SaleOrderDetail. The
                    // column names stay 单号 and ID, so the handlers work for both flags.
                    lblJDSheet.Text = "销售订单号";
                    cdgvJDSheet.DataGridView.AddColumn("单号", "BillNo", 100, DataGridViewContentAlignment.MiddleCenter, true);
                    cdgvJDSheet.DataGridView.Columns["单号"].HeaderText = "销售订单号";
                    cdgvJDSheet.DataGridView.AddColumn("ID", "Id", 100, DataGridViewContentAlignment.MiddleCenter, true);
                    cdgvJDSheet.DataGridView.Columns["ID"].HeaderText = "销售订单ID";
                    cdgvJDSheet.DataGridView.AutoGenerateColumns = false;
                    cdgvJDSheet.ShowFilter = false;
                    cdgvJDSheet.FilterColumnName = "单号";
                    cdgvJDSheet.DataGridView.Init();
                    LoadSalesOrders();
                }
                //加载表格
                udv1.Columns.Clear();
                // udv1 is rebuilt for either flag, even when flag is neither 1 nor -1. Its data
                // names are the fields of SaleMaterialEntity that the push methods read.
                udv1.AddColumn("商品名称", "material_name", 100, DataGridViewContentAlignment.MiddleCenter, true);
                udv1.AddColumn("DI", "aux_id1", 100, DataGridViewContentAlignment.MiddleCenter, true);
                udv1.AddColumn("数量", "qty", 100, DataGridViewContentAlignment.MiddleCenter, true);
                udv1.AddColumn("批次号", "batch_no", 100, DataGridViewContentAlignment.MiddleCenter, true);
                udv1.AddColumn("分录id", "id", 100, DataGridViewContentAlignment.MiddleCenter, true);
                udv1.AddColumn("商品编码id", "material_id", 100, DataGridViewContentAlignment.MiddleCenter, true);
                udv1.AddColumn("仓库id", "stock_id", 100, DataGridViewContentAlignment.MiddleCenter, true);
                udv1.AddColumn("单位id", "unit_id", 100, DataGridViewContentAlignment.MiddleCenter, true);
                udv1.Init();
            }
        }
        /// <summary>
        /// Fetches production task bills, skips rows with a null or empty Id, and lists the rest in
        /// the picker sorted by bill number. Being async void, it must catch its own errors, which
        /// it does in the catch below.
        /// </summary>
        private async void LoadProductionOrders()
        {
            // 重建连接
            try
            {
                jindie jindie = new jindie(appKey, clientSecret, clientId);
                if (TokenManager.IsTokenValid())
                {
                    // 使用缓存的 token
                    doMain = TokenManager.GetDomain();
                    appToken = TokenManager.GetToken();

                }
                else
                {
                    // 获取新的 token
                    String PushAppAuthorize_response = await  jindie.PushAppAuthorize();
                    // 反序列化
                    KingdeeApiResponse<List<PushAuthData>> authResponse = JsonConvert.DeserializeObject<KingdeeApiResponse<List<PushAuthData>>>(PushAppAuthorize_response);

                    // 检查响应状态
                    if (!authResponse.IsSuccess)
                    {
                        this.ShowErrorDialog("授权请求失败,详情请查阅日志文件！", false);
                        return;
                    }

                    // The last authorization entry sets doMain, as in the push methods.
                    foreach (PushAuthData pa in authResponse.Data)
                    {
                        doMain = pa.Domain;
                    }

                    // 调用获取appToken的方法
                    string KingdeeAuthToken_response = await  jindie.KingdeeAuthToken();
                    var response = JsonConvert.DeserializeObject<ApiResponse<AppTokenData>>(KingdeeAuthToken_response);
                    AppTokenData atd = response.Data;
                    appToken = atd?.AppToken;

                    // 检查响应状态
                    if (!response.IsSuccess)
                    {
                        this.ShowErrorDialog("appToken获取失败,详情请查阅日志文件！", false);
                        return;
                    }

                    // 6. 及时更新最新的token信息
                    // 获取过期时间（默认12小时，有些计算用秒）
                    int expiresIn = 43200;
                    // The cache written here is the one the push methods later reuse.
                    TokenManager.SetToken(appToken, doMain, expiresIn);
                }

                // The three empty strings and the two "C" values are passed to jindie.MoTaskbill
                // unchanged. Only the Rows of this single response are listed, and no further
                // pages are requested.
                string MoTaskbill_response = await  jindie.MoTaskbill("", "", "", doMain, appToken, "C", "C");
                // 解析JSON
                ApiResponse<PageData<ProductionOrderRow>> response1 = JsonConvert.DeserializeObject<ApiResponse<PageData<ProductionOrderRow>>>(MoTaskbill_response);
                // 检查响应状态
                if (!response1.IsSuccess)
                {
                    this.ShowErrorDialog("生产任务单列表获取失败,详情请查阅日志文件", false);
                    return;
                }
                PageData<ProductionOrderRow> pd = response1.Data;
                List<production_order> polist = new List<production_order>();
                foreach (ProductionOrderRow por in pd.Rows)
                {
                    // Rows without an Id are skipped because the Id is the value a bill is later
                    // linked by.
                    if (por.Id == null || por.Id == "")
                    {
                        continue;
                    }
                    production_order po = new production_order();
                    po.id = por.Id;
                    po.bill_no = por.BillNo;
                    polist.Add(po);
                }
                // The list is sorted in descending order by string comparison, so "MO010" comes
                // before "MO009". A null bill_no throws here and ends in the error dialog below.
                polist.Sort((x, y) => y.bill_no.CompareTo(x.bill_no));
                // 初始化下拉框
                cdgvJDSheet.DataGridView.DataSource = null;
                // The new list replaces whatever the picker showed before.
                cdgvJDSheet.DataGridView.DataSource = polist;
            }
            catch (Exception e)
            {
                this.ShowErrorDialog("错误: " + e.Message, false);
            }
        }
        /// <summary>
        /// Same flow as LoadProductionOrders, but for sales orders; errors must be caught inside
        /// because the method is async void.
        /// </summary>
        private async void LoadSalesOrders()
        {
            // 重建连接
            try
            {
                jindie jindie = new jindie(appKey, clientSecret, clientId);
                if (TokenManager.IsTokenValid())
                {
                    // 使用缓存的 token
                    doMain = TokenManager.GetDomain();
                    appToken = TokenManager.GetToken();
                }
                else
                {
                    // 获取新的 token
                    String PushAppAuthorize_response = await  jindie.PushAppAuthorize();
                    // 反序列化
                    KingdeeApiResponse<List<PushAuthData>> authResponse = JsonConvert.DeserializeObject<KingdeeApiResponse<List<PushAuthData>>>(PushAppAuthorize_response);

                    // 检查响应状态
                    if (!authResponse.IsSuccess)
                    {
                        this.ShowErrorDialog("授权请求失败,详情请查阅日志文件！", false);
                        return;
                    }

                    foreach (PushAuthData pa in authResponse.Data)
                    {
                        doMain = pa.Domain;
                    }

                    // 调用获取appToken的方法
                    string KingdeeAuthToken_response = await  jindie.KingdeeAuthToken();
                    var response = JsonConvert.DeserializeObject<ApiResponse<AppTokenData>>(KingdeeAuthToken_response);
                    AppTokenData atd = response.Data;
                    appToken = atd?.AppToken;

                    // 检查响应状态
                    if (!response.IsSuccess)
                    {
                        this.ShowErrorDialog("appToken获取失败,详情请查阅日志文件！", false);
                        return;
                    }

                    // 6. 及时更新最新的token信息
                    // 获取过期时间（默认12小时，有些计算用秒）
                    int expiresIn = 43200;
                    TokenManager.SetToken(appToken, doMain, expiresIn);
                }

                // The arguments match those of the production call. Only this one response's Rows
                // are listed.
                string MoSalebill_response = await jindie.MoSalebill("", "", "", doMain, appToken, "C", "C");
                // 解析JSON
                ApiResponse<SalePageData<SaleOrderInquiryRow>> response1 = JsonConvert.DeserializeObject<ApiResponse<SalePageData<SaleOrderInquiryRow>>>(MoSalebill_response);
                // 检查响应状态
                if (!response1.IsSuccess)
                {
                    this.ShowErrorDialog("销售订单列表获取失败,详情请查阅日志文件！", false);
                    return;
                }
                SalePageData<SaleOrderInquiryRow> soi = response1.Data;
                List<SaleOrderDetail> sodlist = new List<SaleOrderDetail>();
                foreach (SaleOrderInquiryRow sr in soi.Rows)
                {
                    // Sales rows without an Id are skipped, as production rows are.
                    if(sr.Id == null || sr.Id == "")
                    {
                        continue;
                    }
                    SaleOrderDetail sod = new SaleOrderDetail();
                    sod.Id = sr.Id;
                    sod.BillNo = sr.BillNo;
                    sodlist.Add(sod);
                }
                // Sorted in descending order by BillNo, and a null BillNo throws into the catch
                // below.
                sodlist.Sort((x,y) => y.BillNo.CompareTo(x.BillNo));
                // 初始化下拉框
                cdgvJDSheet.DataGridView.DataSource = null;
                cdgvJDSheet.DataGridView.DataSource = sodlist;

            }
            catch (Exception e)
            {
                this.ShowErrorDialog("错误: " + e.Message, false);
            }
        }

        /// <summary>
        /// The text is cleared first, so when no row is selected it stays empty and no search runs.
        /// Otherwise the 单号 cell of the first selected row is shown and its lines are searched.
        /// </summary>
        private void cdgvJDSheet_SelectIndexChange(object sender, int index)
        {
            cdgvJDSheet.Text = "";
            if(cdgvJDSheet.DataGridView.SelectedRows.Count > 0)
            {
                cdgvJDSheet.Text = cdgvJDSheet.DataGridView.SelectedRows[0].Cells["单号"].Value.ToString();
                JindieSearch();
            }
        }

        /// <summary>
        /// Does the same work as the selection handler, but works from the row that is passed in. A
        /// null value, or one that is not a DataGridViewRow, leaves the text empty and skips the
        /// search.
        /// </summary>
        private void cdgvJDSheet_ValueChanged(object sender, object value)
        {
            cdgvJDSheet.Text = "";
            if (value != null && value is DataGridViewRow dr)
            {
                cdgvJDSheet.Text = dr.Cells["单号"].Value.ToString();
                JindieSearch();
            }
        }

        /// <summary>
        /// Both text boxes are cleared before dispatching. The push methods read them as the source
        /// bill reference and the customer, so they stay empty unless the line search refills them.
        /// A flag other than 1 or -1 only clears them.
        /// </summary>
        private void JindieSearch()
        {
            txtPTSheet1.Text = "";
            txtPTSheet2.Text = "";
            if (flag == 1)
            {
                SearchProductionOrderLines();
            }
            else if(flag == -1)
            {
                SearchSalesOrderLines();
            }
        }
    }
}
