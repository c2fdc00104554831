/*
 * Runs a lookup-and-post screen against a remote billing service, reached through the jindie
 * client, and against a MySQL table that maps DI codes to material numbers, reached through
 * SqlSugar. Each remote action first gets a domain and app token, either reusing the pair cached
 * in TokenManager or authorizing again and caching the new pair. The list buttons fill the hidden
 * combo grids cdgv2 and cdgv4. Picking a row there fills txt2 or txt4 and runs the matching
 * search, which loads full bill details, keeps the first bill's ids in txt21, txt41 and txt42, and
 * lists its lines in udv2. PushForward then builds an inbound or outbound bill from the selected
 * udv2 row plus those kept ids. Production details also go through createCode, which pairs each
 * material line with a DI from the database and shows the result in udv1.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SqlSugar;
using System.Security.Cryptography;
using System.Configuration;
using Newtonsoft.Json;
using System.Data;
using Entitys;
using CYVEZO.Bean;


namespace CYVEZO.Forms
{
    public partial class JINDIE_INFO_HIS : UIForm
    {
        /// <summary>
        /// Client for the MySQL database. The connection string comes from the app setting named
        /// here. With IsAutoCloseConnection set, SqlSugar opens and closes the connection around
        /// each operation, so no method here manages it. The DI buttons and createCode read the
        /// di_number table through this client.
        /// </summary>
        SqlSugarClient db = new SqlSugarClient(new ConnectionConfig { ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(), DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true });
        /// <summary>
        /// Each remote action replaces this with a new client built from the three credentials
        /// before its login step. Nothing here keeps a client between actions.
        /// </summary>
        jindie jindie = null;
        /// <summary>
        /// These three are filled by the Load handler from app settings. Every jindie client is
        /// built from them, so they must be set before any remote button is used.
        /// </summary>
        string appKey = "";
        string clientSecret = "";
        string clientId = "";
        /// <summary>
        /// Domain and token shared by every later remote call. Each login block sets them, either
        /// from the TokenManager cache or from a fresh authorization.
        /// </summary>
        string doMain = "";
        string appToken = "";
        /// <summary>
        /// One list instance that createCode clears and refills for each production search, and
        /// then binds to udv1.
        /// </summary>
        List<udv1_data> udv1_data_list = new List<udv1_data>();
        public JINDIE_INFO_HIS()
        {
            // The designer-built controls must exist before the Load handler, which is attached
            // next, can run.
            InitializeComponent();
            this.Load += JINDIE_INFO_HIS_Load;
        }
        /// <summary>
        /// Checks the three credentials in order: appKey, then clientSecret, then clientId. Only
        /// the first missing or empty one is reported before the form closes. For example, with
        /// both appKey and clientId absent, the user sees only the appKey message.
        /// </summary>
        void JINDIE_INFO_HIS_Load(object sender, EventArgs e)
        {
            // The null-conditional gives null when a key is absent from the config, and "" when it
            // is present but blank. That is why each check below tests both.
            appKey = ConfigurationManager.AppSettings["appKey"]?.ToString();
            clientSecret = ConfigurationManager.AppSettings["clientSecret"]?.ToString();
            clientId = ConfigurationManager.AppSettings["clientId"]?.ToString();
            if (appKey == null || appKey == "") 
            { 
                this.ShowErrorDialog("请在配置文件中设置金蝶appKey！");
                // The return after Close stops the later checks from showing a second dialog on a
                // form that is already closing.
                this.Close();
                return; 
            }
            if (clientSecret == null || clientSecret == "")
            {
                this.ShowErrorDialog("请在配置文件中设置金蝶clientSecret！");
                this.Close();
                return;
            }
            if (clientId == null || clientId == "")
            {
                this.ShowErrorDialog("请在配置文件中设置金蝶clientId！");
                this.Close();
                return;
            }
        }
        /// <summary>
        /// Performs the same login sequence that is copied inline into the other remote handlers,
        /// but without a wait form or try/catch. Because it is async void, a caller cannot await
        /// it, so the caller cannot know when doMain and appToken are ready.
        /// </summary>
        private async void JinDieLogin()
        {
            jindie = new jindie(appKey, clientSecret, clientId);
            // Cache hit: the stored domain and token are reused, and no network call is made.
            if (TokenManager.IsTokenValid())
            {
                doMain = TokenManager.GetDomain();
                appToken = TokenManager.GetToken();
            }
            else
            {
                // The authorization reply is parsed as KingdeeApiResponse over a list of
                // PushAuthData. Its IsSuccess flag decides whether the token request goes ahead.
                string pushResult = await jindie.PushAppAuthorize();
                var pushResponse = JsonConvert.DeserializeObject<KingdeeApiResponse<List<PushAuthData>>>(pushResult);
                if (!pushResponse.IsSuccess)
                {
                    this.ShowErrorDialog("授权请求失败,详情请查阅日志文件！");
                    return; 
                }
                // When the list holds several entries, doMain ends with the last entry's Domain.
                // When the list is empty, doMain keeps its previous value.
                foreach (var pa in pushResponse.Data)
                {
                    doMain = pa.Domain;
                }
                // The token request runs only after authorization succeeds. Its reply is parsed as
                // ApiResponse<AppTokenData>.
                string tokenResult = await jindie.KingdeeAuthToken();
                var tokenResponse = JsonConvert.DeserializeObject<ApiResponse<AppTokenData>>(tokenResult);
                AppTokenData atd = tokenResponse.Data;
                appToken = atd.AppToken;
                if (!tokenResponse.IsSuccess)
                {
                    this.ShowErrorDialog("appToken获取失败,详情请查阅日志文件！");
                    return; 
                }
                // The token and domain are stored together with this expiry value. Later logins
                // that find IsTokenValid true take the cache path above and skip both requests.
                int expiresIn = 43200;
                TokenManager.SetToken(appToken, doMain, expiresIn);
            }
        }
        /// <summary>
        /// Turns a custom-field value of unknown shape into JSON text. Null, blank and unrecognized
        /// input give "{}". Worked examples: "  abc " becomes {"value":"abc"}. "\"{\"a\":1}\""
        /// loses its outer quotes and comes back as {"a":1}. "{bad}" fails to parse and becomes
        /// {"value":"{bad}"}. An int such as 5 gives "{}".
        /// </summary>
        private string ProcessCustomFieldAsString(object customField)
        {
            // Null input gives an empty JSON object rather than null, so the stored column always
            // holds JSON text.
            if (customField == null) return "{}";

            try
            {
                // 情况1：如果是字符串
                if (customField is string str)
                {
                    // 1.1 空字符串或无效值
                    if (string.IsNullOrWhiteSpace(str) ||
                        str == "Invalid value." ||
                        str.Trim() == "\"\"" ||
                        str.Trim() == "''")
                    {
                        // Reached for whitespace-only text, the literal "Invalid value.", and a
                        // bare pair of double or single quotes after trimming.
                        return "{}";
                    }

                    // 1.2 清理字符串：去除首尾的空白
                    string cleanedStr = str.Trim();

                    // 1.3 如果包裹在引号内（如 "\"\"RE202303221441592052"\""）
                    if (cleanedStr.StartsWith("\"") && cleanedStr.EndsWith("\""))
                    {
                        // Removes exactly one quote from each end, so "\"abc\"" becomes abc. A
                        // lone quote character matches both tests at length 1. Substring(1, -1)
                        // then throws, and the outer catch returns "{}".
                        cleanedStr = cleanedStr.Substring(1, cleanedStr.Length - 2);
                    }

                    // 1.4 尝试解析为JSON对象
                    try
                    {
                        // 如果清理后看起来像JSON对象或数组，尝试解析
                        if ((cleanedStr.StartsWith("{") && cleanedStr.EndsWith("}")) ||
                            (cleanedStr.StartsWith("[") && cleanedStr.EndsWith("]")))
                        {
                            // 尝试反序列化验证是否是有效的JSON
                            var parsed = JsonConvert.DeserializeObject(cleanedStr);
                            // The parse above only checks that the text is valid JSON. The trimmed
                            // text is returned as it is, not re-serialized, so its original
                            // spacing and key order are kept.
                            return cleanedStr;
                        }
                        else
                        {
                            // 不是有效的JSON对象，将其作为普通字符串的值
                            return JsonConvert.SerializeObject(new { value = cleanedStr });
                        }
                    }
                    catch (JsonException)
                    {
                        // 解析失败，将其作为值
                        return JsonConvert.SerializeObject(new { value = cleanedStr });
                    }
                }

                // 情况2：如果是字典
                if (customField is Dictionary<string, string> strDict)
                {
                    // A string-to-string dictionary serializes directly to a flat JSON object.
                    return JsonConvert.SerializeObject(strDict);
                }

                // Needs its own check, because a Dictionary<string,string> does not match
                // Dictionary<string,object>, and each shape is tried in turn.
                if (customField is Dictionary<string, object> objDict)
                {
                    return JsonConvert.SerializeObject(objDict);
                }

                // 情况3：如果是其他类型，尝试作为IDictionary处理
                if (customField is System.Collections.IDictionary dict)
                {
                    // Copies any other non-generic dictionary into string keys. Keys that print
                    // the same collide, and the last one wins. For example, int 1 and string "1"
                    // both become "1", and the later value overwrites the earlier one.
                    var convertedDict = new Dictionary<string, object>();
                    foreach (var key in dict.Keys)
                    {
                        convertedDict[key.ToString()] = dict[key];
                    }
                    return JsonConvert.SerializeObject(convertedDict);
                }

                // 默认返回空对象
                return "{}";
            }
            catch (Exception ex)
            {
                // 如果出现异常，记录日志并返回空对象
                Console.WriteLine($"CustomField 处理失败: {ex.Message}, 原始数据: {customField}");
                // Any other failure is written to the console and still produces "{}", so callers
                // never see an exception from this method.
                return "{}";
            }
        }
        /// <summary>
        /// Builds the udv1 rows from the first production order only. An empty list shows an error.
        /// More than one order shows a notice and then uses polist[0]. For every material line of
        /// that order, a row is added with its number, name, model and qty, plus the DI found for
        /// that material number.
        /// </summary>
        public void createCode(object sender, List<Entitys.production_order> polist)
        {
            if (polist.Count == 0)
            {
                this.ShowErrorDialog("金蝶返回数据未查询到生产任务单！");
            }
            else
            {
                // The notice is shown, but processing goes on with the first order, so the
                // remaining orders are ignored here even though udv2 lists their lines.
                if (polist.Count > 1)
                {
                    this.ShowInfoDialog("查询到多条生产任务单，将会取第一条生成UDI码！");
                }
                production_order po = polist[0];
                List<material_entity> meList = po.material_entity;
                if (meList.Count == 0)
                {
                    this.ShowErrorDialog("金蝶返回数据未查询到生产任务单明细！");
                }
                else
                {
                    // Rows from an earlier search are dropped before new ones are added, so udv1
                    // never mixes two searches.
                    udv1_data_list.Clear();
                    // Loads the whole di_number table once and matches each line in memory,
                    // instead of sending one query per material line.
                    List<di_number> diList = db.Queryable<di_number>().ToList();
                    foreach (var me in meList)
                    {
                        // Takes the first mapping whose number equals the material number. When
                        // there is no match, FirstOrDefault gives null and the DI cell stays
                        // empty.
                        string di = diList.Where(it => it.number == me.material_number).Select(it => it.di).FirstOrDefault();
                        udv1_data ud = new udv1_data();
                        ud.material_number = me.material_number;
                        ud.material_name = me.material_name;
                        ud.material_model = me.material_model;
                        ud.qty = me.qty;
                        ud.di = di;
                        udv1_data_list.Add(ud);
                    }
                    // The same list instance is bound each time, with contents replaced by the
                    // loop above.
                    udv1.DataSource = udv1_data_list;
                }
            }
        }
        /// <summary>
        /// Posts a document built from the row selected in udv2. Mode 1 creates a product inbound
        /// bill, which needs btnSearch1 to have run first for its columns and txt21. Mode 2 creates
        /// a sales outbound bill, which needs btnSearch2 first for its 商品id and 单价 columns and for
        /// txt41 and txt42. Mode 3 asks for the sales order in txt41 to be pushed down to an
        /// outbound bill.
        /// </summary>
        private async void PushForward(int mode = 3)
        {
            // mode(1:入库;2:出库;3:单据下推)
            this.ShowWaitForm("正在同步金蝶工单");
            // Covers the login, the cell lookups and the remote calls. A missing column name, for
            // example running mode 1 after a sales search, ends here as an error dialog.
            try
            {
                #region 登录
                jindie = new jindie(appKey, clientSecret, clientId);
                if (TokenManager.IsTokenValid())
                {
                    doMain = TokenManager.GetDomain();
                    appToken = TokenManager.GetToken();
                }
                else
                {
                    string pushResult = await jindie.PushAppAuthorize();
                    var pushResponse = JsonConvert.DeserializeObject<KingdeeApiResponse<List<PushAuthData>>>(pushResult);
                    if (!pushResponse.IsSuccess)
                    {
                        // Each early return hides the wait form first, so the error dialog is not
                        // left behind a wait screen.
                        this.HideWaitForm();
                        this.ShowErrorDialog("授权请求失败,详情请查阅日志文件！");
                        return; 
                    }
                    foreach (var pa in pushResponse.Data)
                    {
                        doMain = pa.Domain;
                    }
                    string tokenResult = await jindie.KingdeeAuthToken();
                    var tokenResponse = JsonConvert.DeserializeObject<ApiResponse<AppTokenData>>(tokenResult);
                    AppTokenData atd = tokenResponse.Data;
                    appToken = atd.AppToken;
                    if (!tokenResponse.IsSuccess)
                    {
                        this.HideWaitForm();
                        this.ShowErrorDialog("appToken获取失败,详情请查阅日志文件！");
                        return; 
                    }
                    int expiresIn = 43200;
                    TokenManager.SetToken(appToken, doMain, expiresIn);
                }
                #endregion
                if (mode == 1) //产品入库单
                {
                    // A single-line inbound bill dated today in yyyy-MM-dd form, for example
                    // 2024-05-06. Every cell is read from udv2's first selected row by the header
                    // text that btnSearch1_Click gave the column.
                    InstoreSave requestBody = new InstoreSave()
                    {
                        BillDate = DateTime.Now.ToString("yyyy-MM-dd"),
                        MaterialEntity = new List<InstoreMaterialEntity>()
                       {
                           new InstoreMaterialEntity()
                           {
                            // The header names must match btnSearch1_Click exactly. SrcBillTypeId
                            // together with SrcEntryId (the line id) and SrcInterId (the task bill
                            // id kept in txt21) links the new bill back to its source line.
                            MaterialId = udv2.SelectedRows[0].Cells["商品编码id"].Value.ToString(),
                            Qty = udv2.SelectedRows[0].Cells["数量"].Value.ToString(),
                            StockId = udv2.SelectedRows[0].Cells["仓库id"].Value.ToString(),
                            UnitId = udv2.SelectedRows[0].Cells["单位id"].Value.ToString(),
                            BatchNo = udv2.SelectedRows[0].Cells["批次号"].Value.ToString(),
                            SrcBillTypeId = "mo_task_bill",
                            SrcEntryId = udv2.SelectedRows[0].Cells["分录id"].Value.ToString(),
                            SrcInterId = txt21.Text
                           }
                       }
                    };
                    // The reply carries the ids of the created bill, which are needed to read back
                    // its bill number.
                    string result = await jindie.CreateTaskBill(requestBody, doMain, appToken);
                    var response = JsonConvert.DeserializeObject<ApiResponse<InstoreSheetCreateRef>>(result);
                    if (!response.IsSuccess)
                    { 
                        this.HideWaitForm();
                        this.ShowErrorDialog("产品入库单保存失败,详情请查阅日志文件！");
                        return; 
                    }
                    InstoreSheetCreateRef isc = response.Data;
                    // Only the first returned id is used for the detail request.
                    string id = isc.ids[0];
                    string result1 = await jindie.InstoreSheetDetail(id, doMain, appToken);
                    var response1 = JsonConvert.DeserializeObject<ApiResponse<MoBillbillData>>(result1);
                    if (!response1.IsSuccess)
                    { 
                        this.HideWaitForm();
                        this.ShowErrorDialog("产品入库单获取失败,详情请查阅日志文件！");
                        return; 
                    }
                    MoBillbillData mbd = response1.Data;
                    // Shows the bill number of the new inbound bill in the read-only txt3.
                    txt3.Text = mbd.BillNo;
                    this.ShowSuccessTip("产品入库单" + txt3.Text + "创建成功");
                }
                else if (mode == 2) //销售出库单
                {
                    // Line amount is price times quantity taken from the selected row. For
                    // example, 12.5 and 4 give 50.
                    decimal amount = udv2.SelectedRows[0].Cells["单价"].Value.ToString().ToDecimal() * udv2.SelectedRows[0].Cells["数量"].Value.ToString().ToDecimal();
                    // CustomerId comes from txt42, which btnSearch2_Click fills from the first
                    // sales order it loaded.
                    OffstoreSave requestBody = new OffstoreSave()
                    {
                        BillDate = DateTime.Now.ToString("yyyy-MM-dd"),
                        CustomerId = txt42.Text,
                        MaterialEntity = new List<OffstoreMaterialEntity>()
                   {
                       new OffstoreMaterialEntity()
                       {
                        // These columns exist only after btnSearch2_Click. Price and TaxPrice are
                        // both set from the same 单价 cell. The source type, line id and order id in
                        // txt41 tie the outbound bill to the sales order line.
                        MaterialId = udv2.SelectedRows[0].Cells["商品id"].Value.ToString(),
                        Price = udv2.SelectedRows[0].Cells["单价"].Value.ToString().ToDecimal(),
                        TaxPrice = udv2.SelectedRows[0].Cells["单价"].Value.ToString().ToDecimal(),
                        Qty = udv2.SelectedRows[0].Cells["数量"].Value.ToString(),
                        StockId = udv2.SelectedRows[0].Cells["仓库id"].Value.ToString(),
                        UnitId = udv2.SelectedRows[0].Cells["单位id"].Value.ToString(),
                        BatchNo = udv2.SelectedRows[0].Cells["批次号"].Value.ToString(),
                        SrcBillTypeId = "sal_bill_order",
                        SrcEntryId = udv2.SelectedRows[0].Cells["分录id"].Value.ToString(),
                        SrcInterId = txt41.Text
                       }
                   }
                    };
                    // As in mode 1, a successful save returns ids, and the first id is then read
                    // back for its bill number.
                    string result = await jindie.CreateSaleOffStoreBill(requestBody, doMain, appToken);
                    var response = JsonConvert.DeserializeObject<ApiResponse<OffstoreSheetCreateRef>>(result);
                    if (!response.IsSuccess) 
                    { 
                        this.HideWaitForm();
                        this.ShowErrorDialog("销售出库单保存失败,详情请查阅日志文件！");
                        return; 
                    }
                    OffstoreSheetCreateRef isc = response.Data;
                    string id = isc.ids[0];
                    string result1 = await jindie.OffstoreSheetDetail(id, doMain, appToken);
                    var response1 = JsonConvert.DeserializeObject<ApiResponse<MoBillbillData>>(result1);
                    if (!response1.IsSuccess)
                    { 
                        this.HideWaitForm();
                        this.ShowErrorDialog("销售出库单获取失败,详情请查阅日志文件！");
                        return; 
                    }
                    MoBillbillData mbd = response1.Data;
                    // Shows the bill number of the new outbound bill in the read-only txt5.
                    txt5.Text = mbd.BillNo;
                    this.ShowSuccessTip("销售出库单" + txt5.Text + "创建成功");
                }
                else if (mode == 3)
                {
                    // Push-down request from the sal_bill_order bill type to sal_bill_outbound for
                    // the order id kept in txt41. This branch stores the reply in result3 without
                    // parsing it and shows no tip. Only an exception reaches the user, through the
                    // catch.
                    SybBillId sybBillId = new SybBillId() { SourceBill = "sal_bill_order", TargetBill = "sal_bill_outbound", Id = txt41.Text };
                    string result3 = await jindie.CreateTaskBill(sybBillId, doMain, appToken);
                }
            }
            catch (Exception ex)
            {
                // Any exception in the login or posting steps ends here, and its message is shown
                // to the user.
                this.HideWaitForm();
                this.ShowErrorDialog("错误：" + ex.Message);
            }
            // Runs after a normal finish and after the catch. The early returns above skip it
            // because they hide the wait form themselves.
            this.HideWaitForm();
        }
        /// <summary>
        /// Opens the DI picker modally. Only when the picker reports isSet does this copy the
        /// chosen DI into txtDI and look up its material number. When no di_number row matches,
        /// txt1 keeps its previous text and no tip is shown.
        /// </summary>
        private void btnDI_Click(object sender, EventArgs e)
        {
            DI_CHOOSE dc = new DI_CHOOSE();
            dc.ShowDialog();
            if (dc.isSet)
            {
                txtDI.Text = dc.DI;
                Entitys.di_number di_number = db.Queryable<Entitys.di_number>().Where(x => x.di == dc.DI).First();
                if (di_number != null)
                {
                    txt1.Text = di_number.number;
                    // Shows the mapping's expirationDate followed by 年 (years).
                    this.ShowInfoTip("当前DI有效期" + di_number.expirationDate + "年");
                }
            }
        }
        /// <summary>
        /// Does the same lookup as btnDI_Click, but for a DI typed into txtDI.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e) //商品编码查询
        {
            // Returns without a lookup when the DI field txtDI is empty.
            if (txtDI.Text == "") { return; }
            Entitys.di_number di_number = db.Queryable<Entitys.di_number>().Where(x => x.di == txtDI.Text).First();
            if (di_number != null)
            {
                txt1.Text = di_number.number;
                this.ShowInfoTip("当前DI有效期" + di_number.expirationDate + "年");
            }
        }
        /// <summary>
        /// Lists every production task bill, with all filters left blank, into the drop-down grid
        /// cdgv2. Only the id and bill number of each row are kept, so a pick in cdgv2 triggers
        /// btnSearch1 to load the full details.
        /// </summary>
        private async void btn1_Click(object sender, EventArgs e) //生产任务单查询按钮
        {
            try
            {
                #region 登录
                jindie = new jindie(appKey, clientSecret, clientId);
                if (TokenManager.IsTokenValid())
                {
                    doMain = TokenManager.GetDomain();
                    appToken = TokenManager.GetToken();
                }
                else
                {
                    string pushResult = await jindie.PushAppAuthorize();
                    var pushResponse = JsonConvert.DeserializeObject<KingdeeApiResponse<List<PushAuthData>>>(pushResult);
                    if (!pushResponse.IsSuccess) 
                    {
                        this.ShowErrorDialog("授权请求失败,详情请查阅日志文件！");
                        return; 
                    }
                    foreach (var pa in pushResponse.Data)
                    {
                        doMain = pa.Domain;
                    }
                    string tokenResult = await jindie.KingdeeAuthToken();
                    var tokenResponse = JsonConvert.DeserializeObject<ApiResponse<AppTokenData>>(tokenResult);
                    AppTokenData atd = tokenResponse.Data;
                    appToken = atd.AppToken;
                    if (!tokenResponse.IsSuccess) 
                    { 
                        this.ShowErrorDialog("appToken获取失败,详情请查阅日志文件！");
                        return; 
                    }
                    int expiresIn = 43200;
                    TokenManager.SetToken(appToken, doMain, expiresIn);
                }
                #endregion
                // In btnSearch1_Click the first argument carries the bill-number filter. Here it
                // and the other filters are blank.
                string result = await jindie.MoTaskbill("", "", "", doMain, appToken, "", "");
                var response = JsonConvert.DeserializeObject<ApiResponse<PageData<ProductionOrderRow>>>(result);
                if (!response.IsSuccess) 
                { 
                    this.ShowErrorDialog("生产任务单列表获取失败,详情请查阅日志文件");
                    return; 
                } 
                PageData<ProductionOrderRow> pd = response.Data;
                List<Entitys.production_order> polist = new List<Entitys.production_order>();
                foreach (var por in pd.Rows)
                {
                    // Rows without an id are skipped, because a later detail lookup would have
                    // nothing to use.
                    if (por.Id == null || por.Id == "") continue;
                    Entitys.production_order po = new Entitys.production_order();
                    po.id = por.Id;
                    po.bill_no = por.BillNo;
                    polist.Add(po);
                }
                // Sorts by string comparison, not numerically. For example, "MO10" sorts before
                // "MO9" because '1' comes before '9'.
                polist.Sort((x, y) => x.bill_no.CompareTo(y.bill_no));
                cdgv2.Show();
                // Columns are rebuilt on each click, so repeated clicks do not stack duplicates.
                // The header text 生产任务单号 must match what the cdgv2 handlers read.
                cdgv2.DataGridView.Columns.Clear();
                cdgv2.DataGridView.AddColumn("生产任务单号", "bill_no", 100);
                cdgv2.DataGridView.AddColumn("生产任务单ID", "id", 100);
                cdgv2.DataGridView.AutoGenerateColumns = false;
                cdgv2.ShowFilter = false;
                cdgv2.FilterColumnName = "生产任务单号";
                // The old binding is cleared before the new list is attached, so the grid is built
                // from the fresh rows.
                cdgv2.DataGridView.DataSource = null;
                cdgv2.DataGridView.DataSource = polist;
                cdgv2.DataGridView.Init();
            }
            catch (Exception ex)
            {
                this.ShowErrorDialog("错误: " + ex.Message);
            }
        }
        /// <summary>
        /// Posts a product inbound bill for the selected udv2 row. It needs a prior production task
        /// search.
        /// </summary>
        private void btnOper1_Click(object sender, EventArgs e) //产品入库单
        {
            PushForward(1);
        }
        /// <summary>
        /// Row shape shown in udv1. No columns are added for udv1, so the grid builds its columns
        /// from these public properties.
        /// </summary>
        public class udv1_data
        {
            public string material_number { get; set; }
            public string material_name { get; set; }
            public string material_model { get; set; }
            /// <summary>
            /// The quantity is copied as-is from the material line's qty.
            /// </summary>
            public decimal qty { get; set; }
            public string di { get; set; }
        }

        /// <summary>
        /// Lists every sales order into cdgv4 with blank filters. Like btn1_Click, it keeps only
        /// the id and bill number of each row for the picker.
        /// </summary>
        private async void btn2_Click(object sender, EventArgs e) //销售订单查询
        {
            try
            {
                #region 登录
                jindie = new jindie(appKey, clientSecret, clientId);
                if (TokenManager.IsTokenValid())
                {
                    doMain = TokenManager.GetDomain();
                    appToken = TokenManager.GetToken();
                }
                else
                {
                    string pushResult = await jindie.PushAppAuthorize();
                    var pushResponse = JsonConvert.DeserializeObject<KingdeeApiResponse<List<PushAuthData>>>(pushResult);
                    if (!pushResponse.IsSuccess)
                    {
                        this.ShowErrorDialog("授权请求失败,详情请查阅日志文件！");
                        return; 
                    }
                    foreach (var pa in pushResponse.Data)
                    {
                        doMain = pa.Domain;
                    }
                    string tokenResult = await jindie.KingdeeAuthToken();
                    var tokenResponse = JsonConvert.DeserializeObject<ApiResponse<AppTokenData>>(tokenResult);
                    AppTokenData atd = tokenResponse.Data;
                    appToken = atd.AppToken;
                    if (!tokenResponse.IsSuccess)
                    { 
                        this.ShowErrorDialog("appToken获取失败,详情请查阅日志文件！");
                        return; 
                    }
                    int expiresIn = 43200;
                    TokenManager.SetToken(appToken, doMain, expiresIn);
                }
                #endregion
                string result = await jindie.MoSalebill("", "","", doMain, appToken, "", "");
                var response = JsonConvert.DeserializeObject<ApiResponse<SalePageData<SaleOrderInquiryRow>>>(result);
                if (!response.IsSuccess) 
                { 
                    this.ShowErrorDialog("销售订单列表获取失败,详情请查阅日志文件！");
                    return; 
                } 
                SalePageData<SaleOrderInquiryRow> soi = response.Data;
                List<SaleOrderDetail> sodlist = new List<SaleOrderDetail>();
                foreach (var sr in soi.Rows)
                {
                    if (sr.Id == null || sr.Id == "") continue;
                    SaleOrderDetail sod = new SaleOrderDetail();
                    sod.Id = sr.Id;
                    sod.BillNo = sr.BillNo;
                    sodlist.Add(sod);
                }
                // Sorted the same way as the production list, by string comparison of BillNo.
                sodlist.Sort((x, y) => x.BillNo.CompareTo(y.BillNo));
                cdgv4.Show();
                cdgv4.DataGridView.Columns.Clear();
                // The header text 销售订单号 must match what the cdgv4 handlers read.
                cdgv4.DataGridView.AddColumn("销售订单号", "BillNo", 100);
                cdgv4.DataGridView.AddColumn("销售订单ID", "Id", 100);
                cdgv4.DataGridView.AutoGenerateColumns = false;
                cdgv4.ShowFilter = false;
                cdgv4.FilterColumnName = "销售订单号";
                cdgv4.DataGridView.DataSource = null;
                cdgv4.DataGridView.DataSource = sodlist;
                cdgv4.DataGridView.Init();
            }
            catch (Exception ex)
            {
                this.ShowErrorDialog("错误: " + ex.Message);
            }
        }
        /// <summary>
        /// Clears txt2, and if cdgv2 has a selected row, copies its bill number and runs the
        /// production search. btnSearch1_Click is async void, so Hide runs as soon as the search
        /// reaches its first await, not after it finishes.
        /// </summary>
        private void cdgv2_SelectIndexChange(object sender, int index) //生产任务单ComboDataGridView选中事件
        {
            txt2.Text = "";
            if (cdgv2.DataGridView.SelectedRows.Count > 0)
            {
                txt2.Text = cdgv2.DataGridView.SelectedRows[0].Cells["生产任务单号"].Value.ToString();
                btnSearch1_Click(null, null);
                cdgv2.Hide();
            }
        }
        /// <summary>
        /// Same as the index handler, but takes the row passed in value. Values that are not rows
        /// leave txt2 empty and start no search.
        /// </summary>
        private void cdgv2_ValueChanged(object sender, object value) //生产任务单ComboDataGridView选中事件
        {
            txt2.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow p = (DataGridViewRow)value;
                txt2.Text = p.Cells["生产任务单号"].Value.ToString();
                btnSearch1_Click(null, null);
                cdgv2.Hide();
            }
        }
        /// <summary>
        /// Loads the production task bills that match txt2. It fetches each bill's full detail in
        /// turn, maps it and its lines into production_order and material_entity objects, passes
        /// them to createCode for udv1, and lists every line in udv2 for posting.
        /// </summary>
        private async void btnSearch1_Click(object sender, EventArgs e) //生产任务单号查询
        {
            // An empty bill number stops here, before any login or remote call.
            if (txt2.Text == "")
            {
                this.ShowErrorDialog("请输入生产任务单号！");
                return;
            }
            try
            {
                #region 登录
                jindie = new jindie(appKey, clientSecret, clientId);
                if (TokenManager.IsTokenValid())
                {
                    doMain = TokenManager.GetDomain();
                    appToken = TokenManager.GetToken();
                }
                else
                {
                    string pushResult = await jindie.PushAppAuthorize();
                    var pushResponse = JsonConvert.DeserializeObject<KingdeeApiResponse<List<PushAuthData>>>(pushResult);
                    if (!pushResponse.IsSuccess)
                    {
                        this.ShowErrorDialog("授权请求失败,详情请查阅日志文件！");
                        return; 
                    }
                    foreach (var pa in pushResponse.Data)
                    {
                        doMain = pa.Domain;
                    }
                    string tokenResult = await jindie.KingdeeAuthToken();
                    var tokenResponse = JsonConvert.DeserializeObject<ApiResponse<AppTokenData>>(tokenResult);
                    AppTokenData atd = tokenResponse.Data;
                    appToken = atd.AppToken;
                    if (!tokenResponse.IsSuccess)
                    {
                        this.ShowErrorDialog("appToken获取失败,详情请查阅日志文件！");
                        return; 
                    }
                    int expiresIn = 43200;
                    TokenManager.SetToken(appToken, doMain, expiresIn);
                }
                #endregion
                // txt2 goes in as the bill-number filter, so the result can hold more than one
                // bill.
                string result = await jindie.MoTaskbill(txt2.Text, "", "", doMain, appToken, "", "");
                var response = JsonConvert.DeserializeObject<ApiResponse<PageData<ProductionOrderRow>>>(result);
                if (!response.IsSuccess)
                { 
                    this.ShowErrorDialog("生产任务单列表获取失败,详情请查阅日志文件！");
                    return; 
                } 
                PageData<ProductionOrderRow> pd = response.Data;
                List<Entitys.production_order> polist = new List<Entitys.production_order>();
                // Cleared before the loop, so the check inside keeps the first bill's id from this
                // search and not an id from an earlier one.
                txt21.Text = "";
                foreach (var por in pd.Rows)
                {
                    if (por.Id == null || por.Id == "") continue;
                    Entitys.production_order po = new Entitys.production_order();
                    #region 根据单号查询详细信息
                    // One detail request per bill, awaited one at a time. A failed detail aborts
                    // the whole search, and neither grid is updated.
                    string result1 = await jindie.MoTaskbillDetail(por.Id, doMain, appToken);
                    var response1 = JsonConvert.DeserializeObject<ApiResponse<MoTaskbillData>>(result1);
                    if (!response1.IsSuccess)
                    {
                        this.ShowErrorDialog("生产任务单详情获取失败,详情请查阅日志文件！");
                        return;
                    }
                    MoTaskbillData mtd = response1.Data;
                    // Copies the header fields one by one from the detail into the entity, with
                    // the remote names mapped to the entity's snake_case names.
                    po.auditor_id = mtd.AuditorId;
                    po.auditor_name = mtd.AuditorName;
                    po.auditor_number = mtd.AuditorNumber;
                    po.audit_time = mtd.AuditTime;
                    po.bill_close_state = mtd.BillCloseState;
                    po.bill_date = mtd.BillDate;
                    po.bill_no = mtd.BillNo;
                    po.bill_status = mtd.BillStatus;
                    po.close_id = mtd.CloseId;
                    po.close_name = mtd.CloseName;
                    po.close_number = mtd.CloseNumber;
                    po.close_time = mtd.CloseTime;
                    po.create_time = mtd.CreateTime;
                    po.creator_id = mtd.CreatorId;
                    po.creator_name = mtd.CreatorName;
                    po.creatorid_number = mtd.CreatorIdNumber;
                    po.dept_id = mtd.DeptId;
                    po.dept_name = mtd.DeptName;
                    po.dept_number = mtd.DeptNumber;
                    po.emp_id = mtd.EmpId;
                    po.emp_name = mtd.EmpName;
                    po.empid_number = mtd.EmpIdNumber;
                    po.id = mtd.Id;
                    // Only set while txt21 is empty. The first order loaded keeps its id, and
                    // later rows do not replace it.
                    if (txt21.Text == "")
                    {
                        txt21.Text = mtd.Id;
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
                    // 解析 custom_field 为 JSON 字符串
                    po.custom_field = ProcessCustomFieldAsString(mtd.CustomField);

                    // Lines are mapped only when the detail has any. Otherwise material_entity
                    // keeps whatever production_order starts with.
                    if (mtd.MaterialEntity != null && mtd.MaterialEntity.Any())
                    {
                        // Each line records its bill's id as parent_id, and each sub-line records
                        // its line's Id. The ?. on SubMaterialEntity gives a null sub-list when
                        // the detail has none.
                        po.material_entity = mtd.MaterialEntity.Select(me => new Entitys.material_entity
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
                            sub_material_entity = me.SubMaterialEntity?.Select(sme => new Entitys.sub_material_entity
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
                                unio_out_qty = sme.UnIoOutQty
                            }).ToList()
                        }).ToList();
                    }
                    // Added after its lines are mapped, so createCode and the udv2 loop see
                    // complete orders.
                    polist.Add(po);
                    #endregion
                }
                // udv1 shows the first order only, while the loop below puts the lines of every
                // loaded order into udv2.
                createCode(sender, polist);
                // Flattens the lines of all orders into one list for udv2, in the order the orders
                // were loaded.
                List<Entitys.material_entity> udv2_data_list = new List<Entitys.material_entity>();
                foreach (var po in polist)
                {
                    foreach (var me in po.material_entity)
                    {
                        udv2_data_list.Add(me);
                    }
                }
                // Column headers are the names PushForward mode 1 reads: 商品编码id, 数量, 分录id, 仓库id,
                // 单位id, 批次号. 分录id is bound to the line's own id.
                udv2.Columns.Clear();
                udv2.AddColumn("商品编码id", "material_id"); udv2.AddColumn("商品名称", "material_name"); udv2.AddColumn("批次号", "batch_no");
                udv2.AddColumn("数量", "qty"); udv2.AddColumn("分录id", "id"); udv2.AddColumn("仓库id", "stock_id"); udv2.AddColumn("单位id", "unit_id");
                // Init runs on the fresh columns before the data is bound.
                udv2.Init();
                udv2.DataSource = udv2_data_list;
                // Pre-selects the first line, so a post can run without the user clicking a row.
                udv2.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                this.ShowErrorDialog("错误：" + ex.Message);
            }
        }
        /// <summary>
        /// Loads the sales orders that match txt4. It fetches each order's detail in turn, keeps
        /// the first order's id and customer id for posting, and lists every order line in udv2
        /// with price columns.
        /// </summary>
        private async void btnSearch2_Click(object sender, EventArgs e) //销售订单查询
        {
            // An empty order number stops here, before any login or remote call.
            if (txt4.Text == "")
            {
                this.ShowErrorDialog("请输入销售订单号！");
                return;
            }
            try
            {
                #region 登录
                jindie = new jindie(appKey, clientSecret, clientId);
                if (TokenManager.IsTokenValid())
                {
                    doMain = TokenManager.GetDomain();
                    appToken = TokenManager.GetToken();
                }
                else
                {
                    string pushResult = await jindie.PushAppAuthorize();
                    var pushResponse = JsonConvert.DeserializeObject<KingdeeApiResponse<List<PushAuthData>>>(pushResult);
                    if (!pushResponse.IsSuccess) 
                    {
                        this.ShowErrorDialog("授权请求失败,详情请查阅日志文件！");
                        return; 
                    }
                    foreach (var pa in pushResponse.Data)
                    {
                        doMain = pa.Domain;
                    }
                    string tokenResult = await jindie.KingdeeAuthToken();
                    var tokenResponse = JsonConvert.DeserializeObject<ApiResponse<AppTokenData>>(tokenResult);
                    AppTokenData atd = tokenResponse.Data;
                    appToken = atd.AppToken;
                    if (!tokenResponse.IsSuccess)
                    {
                        this.ShowErrorDialog("appToken获取失败,详情请查阅日志文件！");
                        return; 
                    }
                    int expiresIn = 43200;
                    TokenManager.SetToken(appToken, doMain, expiresIn);
                }
                #endregion
                // txt4 goes in as the bill-number filter.
                string result = await jindie.MoSalebill(txt4.Text, "", "", doMain, appToken, "", "");
                var response = JsonConvert.DeserializeObject<ApiResponse<SalePageData<SaleOrderInquiryRow>>>(result);
                if (!response.IsSuccess) 
                {
                    this.ShowErrorDialog("销售订单列表获取失败,详情请查阅日志文件！");
                    return; 
                }
                SalePageData<SaleOrderInquiryRow> soi = response.Data;
                List<SaleOrderDetail> sodlist = new List<SaleOrderDetail>();
                // Both are cleared before the loop, so the check inside picks the first order of
                // this search.
                txt41.Text = "";
                txt42.Text = "";
                foreach (var sr in soi.Rows)
                {
                    if (sr.Id == null || sr.Id == "") continue;
                    // One detail request per order. A failure aborts the search, and udv2 keeps
                    // its previous contents.
                    string result1 = await jindie.MoSalebillDetail(sr.Id, doMain, appToken);
                    var response1 = JsonConvert.DeserializeObject<ApiResponse<SaleOrderDetail>>(result1);
                    if (!response1.IsSuccess) 
                    {
                        this.ShowErrorDialog("销售订单详情获取失败,详情请查阅日志文件！");
                        return; 
                    }
                    SaleOrderDetail so = response1.Data;
                    // sod is then pointed at the same deserialized object as so, so the list holds
                    // the detail objects themselves.
                    SaleOrderDetail sod = new SaleOrderDetail();
                    sod = so;
                    // Only the first order of this query fills txt41 and txt42.
                    if (txt41.Text == "")
                    {
                        txt41.Text = so.Id;
                        txt42.Text = so.CustomerId;
                    }
                    sodlist.Add(sod);
                }
                // Flattens the MaterialEntity lines of every loaded order into one list for udv2.
                List<SaleMaterialEntity> udv2_data_list = new List<SaleMaterialEntity>();
                foreach (var so in sodlist)
                {
                    foreach (var me in so.MaterialEntity)
                    {
                        udv2_data_list.Add(me);
                    }
                }
                // These headers include 商品id and 单价, which PushForward mode 2 reads. Mode 1's
                // 商品编码id header is not added here.
                udv2.Columns.Clear();
                udv2.AddColumn("商品id", "material_id"); udv2.AddColumn("商品名称", "material_name"); udv2.AddColumn("批次号", "batch_no"); 
                udv2.AddColumn("数量", "qty"); udv2.AddColumn("单价", "price");
                udv2.AddColumn("分录id", "id"); udv2.AddColumn("仓库id", "stock_id"); udv2.AddColumn("单位id", "unit_id");
                udv2.Init();
                udv2.DataSource = udv2_data_list;
                // Pre-selects the first line so it can be posted directly.
                udv2.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                this.ShowErrorDialog("错误：" + ex.Message);
            }
        }
        /// <summary>
        /// Posts a sales outbound bill for the selected udv2 row. It needs a prior sales order
        /// search.
        /// </summary>
        private void btnOper2_Click(object sender, EventArgs e) //销售出库单
        {
            PushForward(2);
        }

        /// <summary>
        /// Requests the push-down for the sales order id kept in txt41.
        /// </summary>
        private void btnOper3_Click(object sender, EventArgs e) //单据下推
        {
            PushForward(3);
        }

        /// <summary>
        /// Clears txt4, and if cdgv4 has a selected row, copies its order number, starts the sales
        /// search and hides the picker. Like the cdgv2 handler, Hide runs once the search first
        /// awaits.
        /// </summary>
        private void cdgv4_SelectIndexChange(object sender, int index) //销售订单ComboDataGridView选中事件
        {
            txt4.Text = "";
            if (cdgv4.DataGridView.SelectedRows.Count > 0)
            {
                txt4.Text = cdgv4.DataGridView.SelectedRows[0].Cells["销售订单号"].Value.ToString();
                btnSearch2_Click(null, null);
                cdgv4.Hide();
            }
        }
        /// <summary>
        /// Takes the row passed in value. Values that are not rows leave txt4 empty and start no
        /// search.
        /// </summary>
        private void cdgv4_ValueChanged(object sender, object value) //销售订单ComboDataGridView选中事件
        {
            txt4.Text = "";
            if (value != null && value is DataGridViewRow)
            {
                DataGridViewRow p = (DataGridViewRow)value;
                txt4.Text = p.Cells["销售订单号"].Value.ToString();
                btnSearch2_Click(null, null);
                cdgv4.Hide();
            }
        }
    }
}
