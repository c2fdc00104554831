/*
 * Moves DI records between a local MySQL database, reached through SqlSugar, and a remote
 * JSON-over-HTTP service whose base address comes from the udi_nmpa_url setting. Every public
 * entry point except diImport first calls getToken. getToken writes a fresh access token into the
 * application's config file, and later requests read it back from AppSettings. UDISave sends local
 * udi_di rows, with package, storage and clinical child lists built by the three query helpers,
 * and stores the returned record keys in udi_di_saved. UDISubmit then publishes those keys and
 * records them in udi_di_submitted. UDIGet pulls records page by page through UDIGetPage and
 * replaces the local download tables, and diImport writes an already fetched list the same way.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SqlSugar;
using Entitys;
using CYVEZO.Utilities;
using Sunny.UI;
using HZH_Controls;
using log4net;
using System.Threading;

namespace CYVEZO.Utilities
{
    /// <summary>
    /// All members are static, and each method opens its own SqlSugarClient, so no connection or
    /// object is shared between calls. The only state carried from one call to the next is the
    /// token and its time, which live in the appSettings section of the executable's config file.
    /// </summary>
    class UDIUpload
    {
        /// <summary>
        /// The logger is registered under the Program type, so these entries appear under that
        /// logger's name rather than under UDIUpload.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(Program));
        /// <summary>
        /// This is a computed property, so the base address is read from AppSettings on every
        /// request rather than cached once.
        /// </summary>
        private static string url => ConfigurationManager.AppSettings["udi_nmpa_url"];

        /// <summary>
        /// token获取
        /// </summary>
        private static void getToken()
        {
            //获取当前token
            string date = ConfigurationManager.AppSettings["URLDate"].ToString();//token获取时间
            // Both settings are read with ToString(), so a missing URLDate or URLToken key throws
            // before any request is sent; a token must therefore already be configured before the
            // first call.
            string UId = ConfigurationManager.AppSettings["URLToken"].ToString();

            Encoding encoding = Encoding.UTF8;
            // DefaultConnectionLimit is a process-wide ServicePointManager setting, so assigning
            // it here also raises the limit for every later HTTP connection the application makes.
            ServicePointManager.DefaultConnectionLimit = 200;

            //调用api获取对象
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}/token/get", url));
            // The timeout is in milliseconds: 300 * 1000 = 300000 ms, which is five minutes before
            // GetRequestStream or GetResponse give up.
            request.Timeout = 300 * 1000;
            request.Method = "POST";

            // The request body carries the company credentials from three settings. Serialized, it
            // looks like {"appId":"…","appSecret":"…","TYSHXYDM":"…"}.
            JObject jo1 = new JObject();
            jo1.Add("appId", ConfigurationManager.AppSettings["udi_cer_company_appId"].ToString());
            jo1.Add("appSecret", ConfigurationManager.AppSettings["udi_cer_company_appSecret"].ToString());
            jo1.Add("TYSHXYDM", ConfigurationManager.AppSettings["udi_cer_company_TYSHXYDM"].ToString());

            string json = JsonConvert.SerializeObject(jo1);
            byte[] bytes = Encoding.UTF8.GetBytes(json);

            // ContentLength must be set from the byte array and not from the string length,
            // because UTF-8 characters outside ASCII take several bytes. It must also be set
            // before GetRequestStream is opened.
            request.ContentLength = bytes.Length;
            request.ContentType = "application/json";
            using (Stream reqstream = request.GetRequestStream())
            {
                reqstream.Write(bytes, 0, bytes.Length);
            }

            // For an HTTP error status, GetResponse throws a WebException instead of returning.
            // That exception propagates to the calling entry point, which rethrows it with only
            // its message.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);

            // The service signals success only with returnCode 1. Any other code aborts the token
            // refresh, and returnMsg becomes the exception text.
            JObject jObject = (JObject)JsonConvert.DeserializeObject(sr.ReadToEnd().ToString());
            if (jObject != null && jObject.GetValue("returnCode").ToInt() != 1)
            {
                throw new Exception((jObject.GetValue("returnMsg")).ToString());
            }
            else
            {
                //修改配置文件的两个值
                Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // currentTime and accessToken from the response overwrite URLDate and URLToken.
                // Every later request in this class reads URLToken again, so they all pick up this
                // value.
                cfg.AppSettings.Settings["URLDate"].Value = (jObject.GetValue("currentTime")).ToString();
                cfg.AppSettings.Settings["URLToken"].Value = (jObject.GetValue("accessToken")).ToString();

                // Save with Modified writes only the changed settings back to the executable's
                // .config file, so the process needs write access to that file. RefreshSection is
                // then required because ConfigurationManager caches appSettings; without it, later
                // reads of URLToken would still return the old token.
                cfg.Save(ConfigurationSaveMode.Modified);

                // 强制重新载入配置文件的AppSettings节点
                ConfigurationManager.RefreshSection("appSettings");
            }
        }



        /// <summary>
        /// dI信息上传保存
        /// </summary>
        /// <returns></returns>
        public static bool UDISave(List<string> diList)
        {
            // UDISave uploads the listed DIs one request at a time and returns the outcome of the
            // last request. Any exception, including one from getToken, is caught and rethrown as
            // a plain Exception that carries only the original message, so callers lose the
            // original type and stack trace.
            try
            {
                // A null or empty list skips the token refresh and all requests, and the method
                // returns true.
                if (diList != null
                    && diList.Count > 0)
                {
                    // The token is refreshed before any upload, so every request in the loop below
                    // sends the value that was just stored in the config file.
                    getToken();//获取最新的token


                    // This single client serves the udi_di query, the udi_di_saved storage and the
                    // udi_log inserts for the whole method.
                    SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = false
                    });
                    //上传不用区分新增和修改
                    List<uploadClass> uploadClassList = new List<uploadClass>();

                    // Contains on the list becomes an IN filter on ZXXSDYCPBS. Codes with no
                    // matching udi_di row simply produce no upload and no error.
                    List<udi_di> udi_DisList = db.Queryable<udi_di>().Where(it => diList.Contains(it.ZXXSDYCPBS)).ToList();
                    if (udi_DisList != null
                        && udi_DisList.Count > 0)
                    {
                        //根据diList  循环查询主表 子表，
                        //填充新的uploadclass对象
                        //放入uploadClassList集合
                        foreach (udi_di udi_DisDetails in udi_DisList)
                        {
                            // Each database row becomes a fresh uploadClass that is filled by
                            // name-based reflection and then given its three child lists.
                            uploadClass uploadClasss = new uploadClass();
                            // The properties of udi_di are walked, and each one is copied only
                            // when uploadClass has a property with exactly the same name. Other
                            // udi_di properties are ignored, and uploadClass-only properties keep
                            // their defaults.
                            PropertyInfo[] properties = typeof(udi_di).GetProperties();
                            foreach (PropertyInfo propertyInfo in properties)
                            {
                                string value = propertyInfo.GetValue(udi_DisDetails) == null ? null : propertyInfo.GetValue(udi_DisDetails).ToString();
                                PropertyInfo sourceProperty = typeof(uploadClass).GetProperty(propertyInfo.Name);
                                if (sourceProperty != null)
                                {
                                    // The raw property value is copied, not its string form. A
                                    // same-named property whose type cannot accept that value
                                    // makes SetValue throw, which aborts the whole upload through
                                    // the catch below.
                                    sourceProperty.SetValue(uploadClasss, propertyInfo.GetValue(udi_DisDetails));
                                }
                            }
                            // A null SYDYCPBS is sent as an empty string, so the JSON carries ""
                            // rather than null for that field.
                            uploadClasss.SYDYCPBS = uploadClasss.SYDYCPBS == null ? "" : uploadClasss.SYDYCPBS;
                            // Each literal percent sign in TSCCHCZTJ is replaced with its
                            // URL-encoded form. For example, "below 30%" becomes "below 30%25". A
                            // null or empty value is sent as "".
                            uploadClasss.TSCCHCZTJ = (uploadClasss.TSCCHCZTJ).IsNullOrEmpty() ? "" : uploadClasss.TSCCHCZTJ.Replace("%", "%25");
                            // Each child list is looked up by the DI code. A helper returns null
                            // when no rows exist, and that null is serialized into the request as
                            // is.
                            uploadClasss.devicePackage = queryDevicePackages(udi_DisDetails.ZXXSDYCPBS);
                            uploadClasss.deviceStorage = queryDeviceStorages(udi_DisDetails.ZXXSDYCPBS);
                            uploadClasss.deviceClinical = queryDeviceClinicals(udi_DisDetails.ZXXSDYCPBS);
                            uploadClassList.Add(uploadClasss);
                        }
                    }

                    //准备执行DI信息保存   传入di集合 
                    JObject jo = new JObject();
                    JArray array = new JArray();
                    // errorList is rebuilt from each response's errorList array. After the loop it
                    // therefore reflects only the last DI sent.
                    List<string> errorList = new List<string>();
                    // One POST is made per DI. A batch of n codes costs n requests, and also at
                    // least n × 5 seconds because of the pause below.
                    foreach (uploadClass uploadClasss in uploadClassList)
                    {
                        // The company code of the uploaded item is kept as a fallback for success
                        // entries that do not echo TYSHXYDM back.
                        string TYSHXYDM = uploadClasss.TYSHXYDM;
                        JObject jObject = new JObject();
                        {
                            jObject.Add("uploadType", "add");
                            // dataSet is still a JSON array, but it always holds exactly one item:
                            // {"uploadType":"add","dataSet":[{…}]}.
                            jObject.Add("dataSet", JToken.Parse(JsonConvert.SerializeObject(new List<uploadClass>() { uploadClasss })));
                        }
                        Encoding encoding = Encoding.UTF8;
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}/company/identifier/save", url));
                        request.Timeout = 300 * 1000;
                        request.Method = "POST";
                        request.ContentType = "application/json";
                        // The token goes in an accessToken header, read from the setting that
                        // getToken just refreshed.
                        request.Headers.Add("accessToken", ConfigurationManager.AppSettings["URLToken"].ToString());
                        ServicePointManager.DefaultConnectionLimit = 200;

                        string param = "params=" + JsonConvert.SerializeObject(jObject);
                        // The "params=" string built on the previous line is replaced, so the body
                        // sent here is plain JSON matching the application/json content type.
                        param = JsonConvert.SerializeObject(jObject);
                        log.Debug(param);
                        byte[] bs = Encoding.UTF8.GetBytes(param);
                        request.ContentLength = bs.Length;
                        using (Stream reqStream = request.GetRequestStream())
                        {
                            reqStream.Write(bs, 0, bs.Length);
                        }
                        // The thread waits five seconds after the body is written and before the
                        // response is read. This blocks the calling thread, so a UI caller freezes
                        // for that time on every DI.
                        Thread.Sleep(5000);
                        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                        StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);

                        // jo always points at the latest response. The return value after the loop
                        // is decided by this variable, so only the last DI's result counts.
                        jObject = (JObject)JsonConvert.DeserializeObject(sr.ReadToEnd().ToString());
                        jo = jObject;
                        // Entries in errorList use the lowercase key zxxsdycpbs, unlike the
                        // uppercase keys read from successList below.
                        if (jObject.ContainsKey("errorList"))
                        {
                            array = jObject.GetValue("errorList") as JArray;
                            errorList = new List<string>();
                            foreach (JObject info in array)
                            {
                                errorList.Add((info.GetValue("zxxsdycpbs")).ToString());
                            }
                        }
                        log.Debug((jObject).ToString());

                        // On a failure code the whole response is shown in an error box, and the
                        // user may save it as a text file. Processing then continues with the next
                        // DI instead of stopping.
                        if (jObject != null && jObject.GetValue("returnCode").ToInt() != 1)
                        {
                            UIMessageBox.ShowError((jObject).ToString());
                            // SaveFileDialog needs a thread that can show WinForms dialogs, which
                            // is an STA thread, so this method must run on such a thread.
                            SaveFileDialog n_fileDialog = new SaveFileDialog();
                            n_fileDialog.Title = "保存log文件";
                            n_fileDialog.Filter = "text(*.txt)|*.txt";
                            n_fileDialog.FilterIndex = 1;
                            n_fileDialog.AddExtension = true;
                            n_fileDialog.RestoreDirectory = true;
                            // The format uses hh, which is the 12-hour clock. A response at
                            // 14:05:09 gets 020509 as its time part, the same as one at 02:05:09.
                            n_fileDialog.FileName = DateTime.Now.ToString("yyyyMMddhhmmss");
                            if (n_fileDialog.ShowDialog() == DialogResult.OK)
                            {
                                string filePath = n_fileDialog.FileName.ToString();
                                FileUtility.DownloadFileString(filePath, (jObject).ToString());
                            }
                        }
                        else
                        {
                            // A success response must contain a successList array. If it does not,
                            // the as-cast gives null and the foreach throws, which ends the whole
                            // upload.
                            array = jObject.GetValue("successList") as JArray;
                            List<udi_di_saved> saveds = new List<udi_di_saved>();
                            foreach (JObject info in array)
                            {
                                //把本次上传的di列表的信息存到已保存列表
                                //用上传时的TYSHXYDM   防止极端情况两个租户相同的di都不在同一个企业下相同di的情况
                                if (info.ContainsKey("TYSHXYDM"))
                                {
                                    // When the service returns TYSHXYDM, that value is stored, so
                                    // a saved row belongs to the company the service reports.
                                    saveds.Add(new udi_di_saved
                                    {
                                        deviceRecordKey = (info.GetValue("deviceRecordKey")).ToString(),
                                        TYSHXYDM = (info.GetValue("TYSHXYDM")).ToString(),
                                        ZXXSDYCPBS = (info.GetValue("ZXXSDYCPBS")).ToString()
                                    });
                                }
                                else
                                {
                                    // Without TYSHXYDM in the entry, the company code of the
                                    // uploaded item is used, so the three fields of udi_di_saved
                                    // are always filled.
                                    saveds.Add(new udi_di_saved
                                    {
                                        deviceRecordKey = (info.GetValue("deviceRecordKey")).ToString(),
                                        TYSHXYDM = TYSHXYDM,
                                        ZXXSDYCPBS = (info.GetValue("ZXXSDYCPBS")).ToString()
                                    });
                                }
                            }

                            // Storageable inserts or updates the saved rows by primary key. If at
                            // least one row was affected, continue skips the log block below. The
                            // log block is therefore reached only after an error response, or when
                            // storing changed no rows.
                            if (db.Storageable(saveds).ExecuteCommand() > 0)
                            {
                                continue;
                            }
                        }

                        //记录上传日志
                        List<udi_log> udi_Logs = new List<udi_log>();
                        // The log block writes one udi_log row for every DI in udi_DisList, not
                        // just the current one. For example, with three DIs where one upload
                        // fails, that failure alone produces three log rows.
                        string diskId = AttributeModule.getDiskId();
                        foreach (udi_di di in udi_DisList)
                        {
                            // detail is "DI" followed by the code, and page_name marks these rows
                            // as coming from the upload page.
                            string content = "DI" + di.ZXXSDYCPBS;
                            udi_log udiLog = new udi_log
                            {
                                op_user_id = System.Configuration.ConfigurationManager.AppSettings["UserName"].ToString(),
                                op_time = DateTime.Now,
                                page_name = "DI上传",
                                disk_id = diskId,
                                detail = content
                            };
                            udi_Logs.Add(udiLog);
                        }
                        db.Insertable(udi_Logs).ExecuteCommand();
                    }

                    // Only the last response decides the result. For example, if the first DI
                    // fails and the second succeeds, the method returns true; the first failure
                    // was shown only through the error box.
                    if (jo != null && jo.GetValue("returnCode").ToInt() != 1)
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            // This value is also returned when diList was null or empty and nothing was sent.
            return true;
        }

        /// <summary>
        ///  di发布 数据准备
        /// </summary>
        /// <returns></returns>
        public static bool UDISubmit(List<string> diList)
        {
            // UDISubmit publishes DIs that UDISave stored earlier, one deviceRecordKey per
            // request. Exceptions are rethrown with only their message, as in UDISave.
            try
            {
                int refreshi = 0;
                // A null or empty list sends nothing and returns true.
                if (diList != null
                    && diList.Count > 0)
                {
                    getToken();//获取最新的token

                    SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = false
                    });
                    //先取出保存状态的di列表
                    //根据di信息查询di保存的唯一标识
                    List<udi_di_saved> udi_Di_Saveds = db.Queryable<udi_di_saved>().Where(it => diList.Contains(it.ZXXSDYCPBS)).ToList();
                    // Keys come only from udi_di_saved. A DI that was never saved produces no
                    // request, and a DI with several saved rows produces one request per row.
                    List<string> deviceRecordKeyList = new List<string>();
                    if (udi_Di_Saveds != null
                        && udi_Di_Saveds.Count > 0)
                    {
                        foreach (udi_di_saved udi_Di_Saved in udi_Di_Saveds)
                        {
                            // A row with a null deviceRecordKey makes ToString() throw, which
                            // aborts the whole submission.
                            string deviceRecordKey = udi_Di_Saved.deviceRecordKey.ToString();
                            deviceRecordKeyList.Add(deviceRecordKey);
                        }
                    }

                    //准备执行DI信息发布   传入di集合 
                    JObject jo = new JObject();
                    JArray array = new JArray();
                    //DI保存信息只返回购消毒等。。各种ID都不返回  所以得保存后的唯一标识 做di的发布
                    foreach (string deviceRecordKey in deviceRecordKeyList)
                    {
                        // The body always holds a one-element array:
                        // {"deviceRecordKeyList":["<key>"]}.
                        List<string> deviceRecordKeys = new List<string>();
                        {
                            deviceRecordKeys.Add(deviceRecordKey);
                        }
                        JObject jObject = new JObject();
                        {
                            jObject.Add("deviceRecordKeyList", JToken.Parse(JsonConvert.SerializeObject(deviceRecordKeys)));
                        }
                        Encoding encoding = Encoding.UTF8;
                        // The submit endpoint takes record keys rather than DI data, which is why
                        // the keys saved by UDISave are a prerequisite.
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}/company/identifier/submit", url));
                        request.Timeout = 300 * 1000;
                        request.Method = "POST";
                        request.ContentType = "application/json";
                        request.Headers.Add("accessToken", ConfigurationManager.AppSettings["URLToken"].ToString());
                        ServicePointManager.DefaultConnectionLimit = 200;

                        string param = "params=" + JsonConvert.SerializeObject(jObject);
                        // As in UDISave, the "params=" form is overwritten, and the body is plain
                        // JSON.
                        param = JsonConvert.SerializeObject(jObject);
                        log.Debug(param);
                        byte[] bs = Encoding.UTF8.GetBytes(param);
                        request.ContentLength = bs.Length;
                        using (Stream reqStream = request.GetRequestStream())
                        {
                            reqStream.Write(bs, 0, bs.Length);
                        }
                        // The same five-second blocking pause applies before each response is
                        // read, so n keys take at least n × 5 seconds.
                        Thread.Sleep(5000);
                        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                        StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);

                        jObject = (JObject)JsonConvert.DeserializeObject(sr.ReadToEnd().ToString());
                        // jo keeps only the most recent response, and the check after the loop
                        // uses it.
                        jo = jObject;
                        log.Debug((jObject).ToString());
                        // A failure is reported to the user with an optional saved log file, and
                        // the loop moves on to the next key.
                        if (jObject != null && jObject.GetValue("returnCode").ToInt() != 1)
                        {
                            UIMessageBox.ShowError((jObject).ToString());
                            SaveFileDialog n_fileDialog = new SaveFileDialog();
                            n_fileDialog.Title = "保存log文件";
                            n_fileDialog.Filter = "text(*.txt)|*.txt";
                            n_fileDialog.FilterIndex = 1;
                            n_fileDialog.AddExtension = true;
                            n_fileDialog.RestoreDirectory = true;
                            n_fileDialog.FileName = DateTime.Now.ToString("yyyyMMddhhmmss");
                            if (n_fileDialog.ShowDialog() == DialogResult.OK)
                            {
                                string filePath = n_fileDialog.FileName.ToString();
                                FileUtility.DownloadFileString(filePath, (jObject).ToString());
                            }
                        }
                        else
                        {
                            //发布成功将发布key和di关系重新存入发布关系列表   方便后续再发布前 作同步时查询di当前状态  不必循环发送查询
                            List<udi_di_submitted> submitteds = new List<udi_di_submitted>();
                            // Find returns the first saved row with this key. A duplicate key in
                            // udi_di_saved therefore maps to whichever matching row comes first in
                            // the query result.
                            udi_di_saved udi_Di_Saved = udi_Di_Saveds.Find(it => it.deviceRecordKey == deviceRecordKey);
                            submitteds.Add(new udi_di_submitted
                            {
                                deviceRecordKey = udi_Di_Saved.deviceRecordKey,
                                ZXXSDYCPBS = udi_Di_Saved.ZXXSDYCPBS,
                                TYSHXYDM = udi_Di_Saved.TYSHXYDM
                            });
                            // Storageable inserts or updates the submitted row by primary key, so
                            // publishing the same key twice does not fail on a duplicate.
                            db.Storageable(submitteds).ExecuteCommand();
                            //记录上传日志
                            List<udi_log> udi_Logs = new List<udi_log>();
                            // The disk id is read once per successful key. One log row is written
                            // per submitted row, which here is always exactly one.
                            string diskId = AttributeModule.getDiskId();
                            foreach (udi_di_submitted submitted in submitteds)
                            {
                                string content = "DI" + submitted.ZXXSDYCPBS;
                                udi_log udiLog = new udi_log
                                {
                                    op_user_id = System.Configuration.ConfigurationManager.AppSettings["UserName"].ToString(),
                                    op_time = DateTime.Now,
                                    page_name = "DI发布",
                                    disk_id = diskId,
                                    detail = content
                                };
                                udi_Logs.Add(udiLog);
                            }
                            db.Insertable(udi_Logs).ExecuteCommand();
                        }
                    }

                    // Only the last response is checked, and it is read without a null test. The
                    // result therefore reflects the final key alone, just as in UDISave.
                    if (jo.GetValue("returnCode").ToInt() != 1)
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return true;
        }

        /// <summary>
        /// 查询主DI的包装信息
        /// </summary>
        /// <param name="di"></param>
        /// <returns></returns>
        private static List<JObject> queryDevicePackages(string di)
        {
            // queryDevicePackages returns null instead of an empty list when no package row
            // exists, and callers pass that null on unchanged. Nested package levels are flattened
            // into one list.
            List<JObject> devicePackages = null;
            // A short-lived client is opened just for this query and disposed right after it. The
            // recursive calls below each open and close their own client.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = false
            });
            // Package rows are matched on their di column, which holds either the DI code or, at
            // deeper levels, a package identifier.
            List<udi_di_devicepackage> udiDevicePackages = db.Queryable<udi_di_devicepackage>().Where(it => it.di == di).ToList();
            db.Dispose();
            List<JObject> lowerList = new List<JObject>();

            if (udiDevicePackages != null
                && udiDevicePackages.Count > 0)
            {
                foreach (udi_di_devicepackage udiDevicePackage in udiDevicePackages)
                {
                    // The upload uses uppercase keys such as BZCPBS, while the download path reads
                    // lowercase keys such as bzcpbs.
                    JObject packageInfos = new JObject();
                    packageInfos.Add("BZCPBS", udiDevicePackage.BZCPBS);
                    packageInfos.Add("BZNHXYJBZCPBS", udiDevicePackage.BZNHXYJBZCPBS);
                    packageInfos.Add("BZNHXYJCPBSSL", udiDevicePackage.BZNHXYJCPBSSL);
                    packageInfos.Add("CPBZJB", udiDevicePackage.CPBZJB);
                    lowerList.Add(packageInfos);
                    // Each package identifier is queried again as if it were a DI, to find the
                    // next packaging level. For example, if DI A has package P1, and a row with di
                    // = P1 has package P2, the result is [P1, P2] in depth-first order. The
                    // recursion stops only at a level that has no rows.
                    List<JObject> packageInfoLowerList = queryDevicePackages(udiDevicePackage.BZCPBS);
                    if (packageInfoLowerList != null && packageInfoLowerList.Count > 0)
                    {
                        // The nested level is queried twice: once for the test above and once here
                        // to take the rows. Each deeper level therefore costs two extra database
                        // round trips.
                        lowerList.AddRange(queryDevicePackages(udiDevicePackage.BZCPBS));
                    }
                }
                // devicePackages stays null unless at least one row was found.
                if (lowerList != null && lowerList.Count > 0)
                {
                    devicePackages = new List<JObject>();
                    devicePackages.AddRange(lowerList);
                }
            }
            return devicePackages;
        }

        /// <summary>
        /// 查询主DI的储存信息
        /// </summary>
        /// <param name="di"></param>
        /// <returns></returns>
        private static List<JObject> queryDeviceStorages(string di)
        {
            // queryDeviceStorages returns null when the DI has no storage rows; otherwise it
            // returns one JSON object per row, with the keys CCHCZTJ, ZDZ, ZGZ and JLDW.
            List<JObject> deviceStorages = null;
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = false
            });
            // The client is disposed immediately after the query, before the JSON objects are
            // built from the materialized list.
            List<udi_di_devicestorage> udiDeviceStorages = db.Queryable<udi_di_devicestorage>().Where(it => it.di == di).ToList();
            db.Dispose();
            if (udiDeviceStorages != null
                && udiDeviceStorages.Count > 0)
            {
                deviceStorages = new List<JObject>();
                foreach (udi_di_devicestorage udiDeviceStorage in udiDeviceStorages)
                {
                    JObject packageInfos = new JObject();
                    packageInfos.Add("CCHCZTJ", udiDeviceStorage.CCHCZTJ);
                    packageInfos.Add("ZDZ", udiDeviceStorage.ZDZ);
                    packageInfos.Add("ZGZ", udiDeviceStorage.ZGZ);
                    packageInfos.Add("JLDW", udiDeviceStorage.JLDW);
                    deviceStorages.Add(packageInfos);
                }
            }
            return deviceStorages;
        }

        /// <summary>
        /// 查询主DI的临床信息
        /// </summary>
        /// <param name="di"></param>
        /// <returns></returns>
        private static List<JObject> queryDeviceClinicals(string di)
        {
            // queryDeviceClinicals returns null when the DI has no clinical rows; otherwise it
            // returns one JSON object per row, with the keys LCSYCCLX, CCZ and CCDW.
            List<JObject> deviceClinicals = null;
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                DbType = SqlSugar.DbType.MySql,
                IsAutoCloseConnection = false
            });
            // As in the other helpers, the query is fully materialized with ToList() before the
            // client is disposed.
            List<udi_di_deviceclinical> udiDeviceClinicals = db.Queryable<udi_di_deviceclinical>().Where(it => it.di == di).ToList();
            db.Dispose();
            if (udiDeviceClinicals != null
                && udiDeviceClinicals.Count > 0)
            {
                deviceClinicals = new List<JObject>();
                foreach (udi_di_deviceclinical udiDeviceClinical in udiDeviceClinicals)
                {
                    JObject packageInfos = new JObject();
                    packageInfos.Add("LCSYCCLX", udiDeviceClinical.LCSYCCLX);
                    packageInfos.Add("CCZ", udiDeviceClinical.CCZ);
                    packageInfos.Add("CCDW", udiDeviceClinical.CCDW);
                    deviceClinicals.Add(packageInfos);
                }
            }
            return deviceClinicals;
        }



        /// <summary>
        /// 未完全成功时的DI更新
        /// </summary>
        /// <param name="udi_Di"></param>
        /// <returns></returns>
        public static bool UDISaveUpdate(udi_di udi_Di)
        {
            // UDISaveUpdate resends a single DI together with its saved deviceRecordKey. It
            // returns true on success, throws on any failure code, and returns false only for a
            // null argument.
            try
            {
                // A null argument skips the token refresh and the request, and falls through to
                // return false.
                if (udi_Di != null)
                {
                    getToken();//获取最新的token

                    SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = false
                    });
                    //上传不用区分新增和修改
                    List<uploadClass> uploadClassList = new List<uploadClass>();

                    // The single record is wrapped in a list, so the same shaping loop as in
                    // UDISave can be reused.
                    List<udi_di> udi_DisList = new List<udi_di>() { udi_Di };
                    if (udi_DisList != null
                        && udi_DisList.Count > 0)
                    {
                        //根据diList  循环查询主表 子表，
                        //填充新的uploadclass对象
                        //放入uploadClassList集合
                        foreach (udi_di udi_DisDetails in udi_DisList)
                        {
                            uploadClass uploadClasss = new uploadClass();
                            // Unlike UDISave, every udi_di PropertyInfo is applied directly to the
                            // uploadClass instance. Reflection accepts this only when uploadClass
                            // is a udi_di; otherwise SetValue throws and the exception is
                            // rethrown.
                            PropertyInfo[] properties = typeof(udi_di).GetProperties();
                            foreach (PropertyInfo propertyInfo in properties)
                            {
                                propertyInfo.SetValue(uploadClasss, propertyInfo.GetValue(udi_DisDetails));
                            }
                            // A udi_di_saved row must already exist for this DI. Without one the
                            // lookup yields no row, reading deviceRecordKey fails, and the update
                            // is aborted. If several rows match, the first returned is used.
                            uploadClasss.deviceRecordKey = db.Queryable<udi_di_saved>().Where(it => it.ZXXSDYCPBS == udi_DisDetails.ZXXSDYCPBS).First().deviceRecordKey;
                            uploadClasss.devicePackage = queryDevicePackages(udi_DisDetails.ZXXSDYCPBS);
                            uploadClasss.deviceStorage = queryDeviceStorages(udi_DisDetails.ZXXSDYCPBS);
                            uploadClasss.deviceClinical = queryDeviceClinicals(udi_DisDetails.ZXXSDYCPBS);
                            uploadClassList.Add(uploadClasss);
                        }
                    }
                    //数据准备完毕  准备发送请求
                    JObject jo = new JObject();
                    // In this request the token travels inside the body as an accessToken field,
                    // not as a header.
                    jo.Add("accessToken", ConfigurationManager.AppSettings["URLToken"].ToString());
                    // dataSet is serialized as an array, even though it always contains exactly
                    // this one DI.
                    jo.Add("dataSet", JToken.Parse(JsonConvert.SerializeObject(uploadClassList)));

                    Encoding encoding = Encoding.UTF8;
                    //调用api获取对象
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}/company/identifier/save", url));
                    // No Timeout is set here, so HttpWebRequest's default of 100 seconds applies
                    // instead of the 300 seconds used elsewhere.
                    request.Method = "POST";
                    request.Accept = "text/html, application/xhtml+xml, *";
                    request.ContentType = "application/x-www-form-urlencoded";
                    // The body is form-style: the literal text "params=" followed by the whole
                    // JSON object, matching the form-urlencoded content type set above.
                    string param = "params=" + JsonConvert.SerializeObject(jo);
                    // The log line contains only the dataSet part, so the accessToken field in the
                    // body is not written to the debug log.
                    log.Debug("params=" + JsonConvert.SerializeObject(jo.GetValue("dataSet")));
                    byte[] bs = Encoding.UTF8.GetBytes(param);
                    request.ContentLength = bs.Length;
                    using (Stream reqStream = request.GetRequestStream())
                    {
                        reqStream.Write(bs, 0, bs.Length);
                    }
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);

                    JObject jObject = (JObject)JsonConvert.DeserializeObject(sr.ReadToEnd().ToString());
                    log.Debug((jObject).ToString());
                    // On a failure code, the entire response text becomes the exception message,
                    // which the catch then rethrows again by message.
                    if (jObject != null && jObject.GetValue("returnCode").ToInt() != 1)
                    {
                        throw new Exception((jObject).ToString());
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return false;
        }

        //成功返回信息中的数据将收集为downloadClass的list集合     再此集合中将循环遍历到每个downloadClass对象
        //通过其中的zxxsdycpbs   这个list集合将所有di相关数据插入到对应表中
        //假设失败   需要捕获异常抛给主线程上层函数做异常数据反馈   //成功和失败都需要记录日志
        //返回空集合则返回false    查询成功插入数据成功则返回成功
        public static bool UDIGet(int x, DateTime startTime, DateTime endTime)
        {
            // UDIGet downloads every DI with the given status and time range, and replaces the
            // local download tables for each code it receives. It returns false when nothing was
            // fetched, and exceptions are rethrown with only their message.
            try
            {
                getToken();//获取最新的token
                // Fetching starts at page 1. UDIGetPage follows the later pages itself, so this
                // list holds every page concatenated in page order.
                List<downloadClass> downloadClassList = UDIGetPage(x, startTime, endTime, 1);
                // A null result, which UDIGetPage returns after reporting zero records, and an
                // empty list both skip the database work and lead to false.
                if (downloadClassList != null &&
                downloadClassList.Count > 0)
                {
                    SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = false
                    });
                    // Each code is handled as delete-then-store, with each statement as its own
                    // command. An exception midway leaves the earlier codes already replaced and
                    // the later ones untouched.
                    foreach (downloadClass udi_Download_Di in downloadClassList)
                    {
                        //di存储
                        db.Deleteable<udi_download_di>().Where(it => it.ZXXSDYCPBS == udi_Download_Di.ZXXSDYCPBS).ExecuteCommand();
                        // The main row was deleted just before, so Storageable always inserts
                        // here. downloadClass is passed where udi_download_di is expected.
                        db.Storageable<udi_download_di>(udi_Download_Di).ExecuteCommand();

                        //储存条件存储
                        db.Deleteable<udi_download_di_devicestorage>().Where(it => it.di == udi_Download_Di.ZXXSDYCPBS).ExecuteCommand();
                        // The old storage rows were removed unconditionally, so a record with no
                        // storage entries ends up with none locally.
                        if (udi_Download_Di.deviceStorage != null && udi_Download_Di.deviceStorage.Count > 0)
                        {
                            foreach (JObject device_Storage in udi_Download_Di.deviceStorage)
                            {
                                // Child objects from the service use lowercase keys. Each listed
                                // key must be present, because ToString() on a missing value
                                // throws.
                                udi_download_di_devicestorage udi_Download_device_Storage = new udi_download_di_devicestorage
                                {
                                    di = udi_Download_Di.ZXXSDYCPBS,
                                    CCHCZTJ = (device_Storage.GetValue("cchcztj")).ToString(),
                                    ZDZ = Ext.ToInt((device_Storage.GetValue("zdz"))),
                                    ZGZ = Ext.ToInt((device_Storage.GetValue("zgz"))),
                                    JLDW = (device_Storage.GetValue("jldw")).ToString()
                                };
                                // One command is sent per child row, so a record with k storage
                                // entries costs k round trips.
                                db.Storageable(udi_Download_device_Storage).ExecuteCommand();
                            }
                        }

                        //包装信息存储
                        db.Deleteable<udi_download_di_devicepackage>().Where(it => it.di == udi_Download_Di.ZXXSDYCPBS).ExecuteCommand();
                        // The same delete-then-refill pattern applies to packages. Every package
                        // row is keyed to the DI code, not to its parent package.
                        if (udi_Download_Di.devicePackage != null && udi_Download_Di.devicePackage.Count > 0)
                        {
                            foreach (JObject device_Package in udi_Download_Di.devicePackage)
                            {
                                // The package identifiers are copied as text, and only the
                                // quantity bznhxyjcpbssl is converted with Ext.ToInt.
                                udi_download_di_devicepackage udi_Download_device_Package = new udi_download_di_devicepackage
                                {
                                    di = udi_Download_Di.ZXXSDYCPBS,
                                    BZCPBS = (device_Package.GetValue("bzcpbs")).ToString(),
                                    BZNHXYJBZCPBS = (device_Package.GetValue("bznhxyjbzcpbs")).ToString(),
                                    BZNHXYJCPBSSL = Ext.ToInt((device_Package.GetValue("bznhxyjcpbssl"))),
                                    CPBZJB = (device_Package.GetValue("cpbzjb")).ToString()
                                };
                                db.Storageable(udi_Download_device_Package).ExecuteCommand();
                            }
                        }

                        //临床信息存储
                        db.Deleteable<udi_download_di_deviceclinical>().Where(it => it.di == udi_Download_Di.ZXXSDYCPBS).ExecuteCommand();
                        // Clinical rows follow the same pattern: they are cleared for this code
                        // first, then refilled from the downloaded list.
                        if (udi_Download_Di.deviceClinical != null && udi_Download_Di.deviceClinical.Count > 0)
                        {
                            foreach (JObject device_Clinical in udi_Download_Di.deviceClinical)
                            {
                                // Of the clinical fields, only the size value ccz is converted to
                                // a number.
                                udi_download_di_deviceclinical udi_Download_Device_Clinical = new udi_download_di_deviceclinical
                                {
                                    di = udi_Download_Di.ZXXSDYCPBS,
                                    LCSYCCLX = (device_Clinical.GetValue("lcsycclx")).ToString(),
                                    CCZ = Ext.ToInt((device_Clinical.GetValue("ccz"))),
                                    CCDW = (device_Clinical.GetValue("ccdw")).ToString()
                                };
                                db.Storageable(udi_Download_Device_Clinical).ExecuteCommand();
                            }
                        }

                        //取数完成   将取数记录存入日志表
                        string content = "下载DI" + udi_Download_Di.ZXXSDYCPBS;
                        // The disk id is read again for each DI, and exactly one udi_log row is
                        // written per downloaded code.
                        string diskId = AttributeModule.getDiskId();
                        udi_log udi_Log = new udi_log
                        {
                            op_user_id = System.Configuration.ConfigurationManager.AppSettings["UserName"].ToString(),
                            op_time = DateTime.Now,
                            page_name = "DI下载",
                            disk_id = diskId,
                            detail = content
                        };
                        db.Insertable(udi_Log).ExecuteCommand();
                    }
                    // true is returned once every downloaded record has been stored and logged.
                    return true;
                }
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
            // This is reached only when the fetch returned null or an empty list.
            return false;
        }

        public static void diImport(List<downloadClass> downloadClassList)
        {
            // diImport stores an already fetched list using the same delete-and-store steps as
            // UDIGet, but without a token refresh and without writing udi_log rows. Exceptions are
            // rethrown with only their message.
            try
            {
                // A null or empty list does nothing and raises no error.
                if (downloadClassList != null &&
                    downloadClassList.Count > 0)
                {
                    SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = false
                    });
                    foreach (downloadClass udi_Download_Di in downloadClassList)
                    {
                        //di存储
                        db.Deleteable<udi_download_di>().Where(it => it.ZXXSDYCPBS == udi_Download_Di.ZXXSDYCPBS).ExecuteCommand();
                        // As in UDIGet, the delete just before means this call always inserts a
                        // fresh main row for the code.
                        db.Storageable<udi_download_di>(udi_Download_Di).ExecuteCommand();

                        //储存条件存储
                        db.Deleteable<udi_download_di_devicestorage>().Where(it => it.di == udi_Download_Di.ZXXSDYCPBS).ExecuteCommand();
                        // The storage rows for the code are replaced in full; an empty or null
                        // list leaves the code with none.
                        if (udi_Download_Di.deviceStorage != null && udi_Download_Di.deviceStorage.Count > 0)
                        {
                            foreach (JObject device_Storage in udi_Download_Di.deviceStorage)
                            {
                                udi_download_di_devicestorage udi_Download_device_Storage = new udi_download_di_devicestorage
                                {
                                    di = udi_Download_Di.ZXXSDYCPBS,
                                    CCHCZTJ = (device_Storage.GetValue("cchcztj")).ToString(),
                                    ZDZ = Ext.ToInt((device_Storage.GetValue("zdz"))),
                                    ZGZ = Ext.ToInt((device_Storage.GetValue("zgz"))),
                                    JLDW = (device_Storage.GetValue("jldw")).ToString()
                                };
                                db.Storageable(udi_Download_device_Storage).ExecuteCommand();
                            }
                        }

                        //包装信息存储
                        db.Deleteable<udi_download_di_devicepackage>().Where(it => it.di == udi_Download_Di.ZXXSDYCPBS).ExecuteCommand();
                        // Package rows are rebuilt from the list, each one keyed to the DI code.
                        if (udi_Download_Di.devicePackage != null && udi_Download_Di.devicePackage.Count > 0)
                        {
                            foreach (JObject device_Package in udi_Download_Di.devicePackage)
                            {
                                udi_download_di_devicepackage udi_Download_device_Package = new udi_download_di_devicepackage
                                {
                                    di = udi_Download_Di.ZXXSDYCPBS,
                                    BZCPBS = (device_Package.GetValue("bzcpbs")).ToString(),
                                    BZNHXYJBZCPBS = (device_Package.GetValue("bznhxyjbzcpbs")).ToString(),
                                    BZNHXYJCPBSSL = Ext.ToInt((device_Package.GetValue("bznhxyjcpbssl"))),
                                    CPBZJB = (device_Package.GetValue("cpbzjb")).ToString()
                                };
                                db.Storageable(udi_Download_device_Package).ExecuteCommand();
                            }
                        }

                        //临床信息存储
                        db.Deleteable<udi_download_di_deviceclinical>().Where(it => it.di == udi_Download_Di.ZXXSDYCPBS).ExecuteCommand();
                        // Clinical rows are rebuilt the same way, using the lowercase keys of the
                        // downloaded JSON.
                        if (udi_Download_Di.deviceClinical != null && udi_Download_Di.deviceClinical.Count > 0)
                        {
                            foreach (JObject device_Clinical in udi_Download_Di.deviceClinical)
                            {
                                udi_download_di_deviceclinical udi_Download_Device_Clinical = new udi_download_di_deviceclinical
                                {
                                    di = udi_Download_Di.ZXXSDYCPBS,
                                    LCSYCCLX = (device_Clinical.GetValue("lcsycclx")).ToString(),
                                    CCZ = Ext.ToInt((device_Clinical.GetValue("ccz"))),
                                    CCDW = (device_Clinical.GetValue("ccdw")).ToString()
                                };
                                db.Storageable(udi_Download_Device_Clinical).ExecuteCommand();
                            }
                        }
                    }
                }


            }catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        //获取需要遍历的DI数据   
        //privitive       x 表示状态    2 已发布 3 已保存 5 待补录(DI准备发布时用3查询，正式发布时用  精准的已发布状态 2
        public static List<downloadClass> UDIGetPage(int x, DateTime startTime,DateTime endTime,int currentPageNumber)
        {
            // UDIGetPage fetches one page, converts each device into a downloadClass, attaches its
            // child arrays, and then recurses for the remaining pages. It returns null for zero
            // records, after showing a message box.
            try
            {
                // Every page waits 2.6 seconds before its request. Later pages wait another second
                // below, so each extra page adds at least 3.6 seconds.
                Thread.Sleep(2600);//接口访问频率要求
                //成功连接接口的情况下，收集遍历到的di以外的数据集合
                List<downloadClass> backupList = new List<downloadClass>();
                //先传参数请求接口   

                JObject jo = new JObject();
                // The body looks like
                // {"deviceStatus":3,"startTime":"…","endTime":"…","currentPageNumber":1}. The
                // times use HH, the 24-hour clock, so 14:05 is sent as 14 and not 02.
                jo.Add("deviceStatus", x);
                jo.Add("startTime", startTime.ToString("yyyy-MM-dd HH:mm:ss"));
                jo.Add("endTime", endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                jo.Add("currentPageNumber", currentPageNumber);

                Encoding encoding = Encoding.UTF8;
                //调用api获取对象
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("{0}/company/identifier/get", url));
                // The page request allows 600000 ms, which is ten minutes, double the timeout of
                // the other calls.
                request.Timeout = 600 * 1000;
                request.Method = "POST";
                request.ContentType = "application/json";
                request.Headers.Add("accessToken", ConfigurationManager.AppSettings["URLToken"].ToString());
                ServicePointManager.DefaultConnectionLimit = 200;

                // This request is sent as plain JSON with the token in a header; it has no
                // "params=" prefix.
                string param = JsonConvert.SerializeObject(jo);
                log.Debug(param);
                byte[] bs = Encoding.UTF8.GetBytes(param);
                request.ContentLength = bs.Length;
                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(bs, 0, bs.Length);
                }


                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);

                JObject jObject = (JObject)JsonConvert.DeserializeObject(sr.ReadToEnd().ToString());
                log.Debug((jObject).ToString());
                // A failure code throws with the full response text. When this happens on a later
                // page, the pages already collected are discarded along with it.
                if (jObject != null && jObject.GetValue("returnCode").ToInt() != 1)
                {
                    throw new Exception((jObject).ToString());
                }
                else
                {
                    // Only a totalRecordCount of at least 1 enters the parsing branch; zero is
                    // handled in the else branch below.
                    if (jObject != null && jObject.GetValue("totalRecordCount").ToInt() >= 1)
                    {
                        List<udi_di> udi_DiList = new List<udi_di>();
                        JObject dataSet = jObject.GetValue("dataSet") as JObject;
                        // The response must contain a dataSet object with a deviceInfo array. If
                        // either is missing, the code throws before any record is built.
                        JArray deviceInfos = dataSet.GetValue("deviceInfo") as JArray;
                        foreach (JObject deviceInfo in deviceInfos)
                        {
                            string strsalelableflag = string.Empty;
                            downloadClass downloadClasss = new downloadClass();

                            // deviceRecordKey is the link used below to attach packingInfo,
                            // storageInfo and clinicalInfo entries to this record.
                            downloadClasss.deviceRecordKey = (deviceInfo.GetValue("deviceRecordKey")).ToString();

                            downloadClasss.ZXXSDYCPBS = (deviceInfo.GetValue("zxxsdycpbs")).ToString();
                            downloadClasss.ZXXSDYZSYDYDSL = Ext.ToInt((deviceInfo.GetValue("zxxsdyzsydydsl")));
                            downloadClasss.SYDYCPBS = (deviceInfo.GetValue("sydycpbs")).ToString();
                            downloadClasss.CPBSBMTXMC = (deviceInfo.GetValue("cpbsbmtxmc")).ToString();
                            downloadClasss.SFYBTZJBS = Ext.ToInt((deviceInfo.GetValue("sfybtzjbs")));
                            downloadClasss.BTCPBSYZXXSDYCPBSSFYZ = Ext.ToInt((deviceInfo.GetValue("btcpbsyzxxsdycpbssfyz")));
                            downloadClasss.BTCPBS = (deviceInfo.GetValue("btcpbs")).ToString();
                            strsalelableflag = string.Empty;
                            // The flags are appended in a fixed order (1, 2, 3, 4), whatever order
                            // the texts appear in bszt. For example, a bszt containing the
                            // one-dimensional-code text and RFID becomes "1,3". Text matching none
                            // of the four markers gives "".
                            if (((deviceInfo.GetValue("bszt")).ToString()).Contains("一维码"))
                            {
                                strsalelableflag = "1";
                            }
                            if (((deviceInfo.GetValue("bszt")).ToString()).Contains("二维码"))
                            {
                                if (strsalelableflag.IsNullOrEmpty())
                                {
                                    strsalelableflag = "2";
                                }
                                else
                                {
                                    strsalelableflag += ",2";
                                }
                            }
                            if (((deviceInfo.GetValue("bszt")).ToString()).Contains("RFID"))
                            {
                                if (strsalelableflag.IsNullOrEmpty())
                                {
                                    strsalelableflag = "3";
                                }
                                else
                                {
                                    strsalelableflag += ",3";
                                }
                            }
                            if (((deviceInfo.GetValue("bszt")).ToString()).Contains("其他"))
                            {
                                if (strsalelableflag.IsNullOrEmpty())
                                {
                                    strsalelableflag = "4";
                                }
                                else
                                {
                                    strsalelableflag += ",4";
                                }
                            }
                            downloadClasss.BSZT = strsalelableflag;
                            // Yes/no fields compare exactly with "是". Any other text, including an
                            // empty string, is stored as 0.
                            if (((deviceInfo.GetValue("sfyzcbayz")).ToString()).Equals("是"))
                            {
                                downloadClasss.SFYZCBAYZ = 1;
                            }
                            else
                            {
                                downloadClasss.SFYZCBAYZ = 0;
                            }
                            downloadClasss.ZCBACPBS = (deviceInfo.GetValue("zcbacpbs")).ToString();
                            // DateTime.Parse uses the current culture. A date it cannot read
                            // throws, which aborts the whole fetch and not just this record.
                            downloadClasss.CPBSFBRQ = DateTime.Parse((deviceInfo.GetValue("cpbsfbrq")).ToString());
                            downloadClasss.CPMCTYMC = (deviceInfo.GetValue("cpmctymc")).ToString();
                            downloadClasss.SPMC = (deviceInfo.GetValue("spmc")).ToString();
                            downloadClasss.GGXH = (deviceInfo.GetValue("ggxh")).ToString();
                            downloadClasss.SFWBLZTLCP = Ext.ToInt((deviceInfo.GetValue("sfwblztlcp")));
                            downloadClasss.CPMS = (deviceInfo.GetValue("cpms")).ToString();
                            downloadClasss.CPHHHBH = (deviceInfo.GetValue("cphhhbh")).ToString();
                            // Only the exact text "器械" maps to 1; every other value, including
                            // empty, becomes 2.
                            if (((deviceInfo.GetValue("cplx")).ToString()).Equals("器械"))
                            {
                                downloadClasss.CPLX = 1;
                            }
                            else
                            {
                                downloadClasss.CPLX = 2;
                            }
                            downloadClasss.FLBM = (deviceInfo.GetValue("flbm")).ToString();
                            downloadClasss.YFLBM = (deviceInfo.GetValue("yflbm")).ToString();
                            downloadClasss.YLQXZCRBARMC = (deviceInfo.GetValue("ylqxzcrbarmc")).ToString();
                            downloadClasss.YLQXZCRBARYWMC = (deviceInfo.GetValue("ylqxzcrbarywmc")).ToString();
                            downloadClasss.TYSHXYDM = (deviceInfo.GetValue("tyshxydm")).ToString();
                            downloadClasss.ZCZBHHZBAPZBH = (deviceInfo.GetValue("zczbhhzbapzbh")).ToString();
                            // Only the exact text "设备" maps to 1; anything else becomes 0.
                            if (((deviceInfo.GetValue("hchzsb")).ToString()).Equals("设备"))
                            {
                                downloadClasss.HCHZSB = 1;
                            }
                            else
                            {
                                downloadClasss.HCHZSB = 0;
                            }
                            downloadClasss.SFBJWYCXSY = Ext.ToInt((deviceInfo.GetValue("sfbjwycxsy")));
                            // An empty zdcfsycs leaves ZDCFSYCS at whatever default downloadClass
                            // gives it, instead of converting an empty value.
                            if (!((deviceInfo.GetValue("zdcfsycs")).ToString()).IsNullOrEmpty())
                            {
                                downloadClasss.ZDCFSYCS = Ext.ToInt((deviceInfo.GetValue("zdcfsycs")));
                            }
                            if (((deviceInfo.GetValue("sfwwjbz")).ToString()).Equals("是"))
                            {
                                downloadClasss.SFWWJBZ = 1;
                            }
                            else
                            {
                                downloadClasss.SFWWJBZ = 0;
                            }
                            if (((deviceInfo.GetValue("syqsfxyjxmj")).ToString()).Equals("是"))
                            {
                                downloadClasss.SYQSFXYJXMJ = 1;
                            }
                            else
                            {
                                downloadClasss.SYQSFXYJXMJ = 0;
                            }
                            downloadClasss.MJFS = (deviceInfo.GetValue("mjfs")).ToString();
                            downloadClasss.YBBM = (deviceInfo.GetValue("ybbm")).ToString();
                            //核磁共振兼容性
                            if ((deviceInfo.GetValue("cgzmraqxgxx")).ToString().IsNullOrEmpty())
                            {

                            }
                            else if (((deviceInfo.GetValue("cgzmraqxgxx")).ToString()).Equals("安全"))
                            {
                                // The matches are exact, so "条件安全" reaches the 1 branch and is not
                                // caught by the 安全 test. An empty value leaves CGZMRAQXGXX unset,
                                // and unrecognised text becomes 3.
                                downloadClasss.CGZMRAQXGXX = 0;
                            }
                            else if (((deviceInfo.GetValue("cgzmraqxgxx")).ToString()).Equals("条件安全"))
                            {
                                downloadClasss.CGZMRAQXGXX = 1;
                            }
                            else if (((deviceInfo.GetValue("cgzmraqxgxx")).ToString()).Equals("不安全"))
                            {
                                downloadClasss.CGZMRAQXGXX = 2;
                            }
                            else
                            {
                                downloadClasss.CGZMRAQXGXX = 3;
                            }
                            downloadClasss.TSCCHCZTJ = (deviceInfo.GetValue("tscchcztj")).ToString();
                            downloadClasss.TSCCSM = (deviceInfo.GetValue("tsccsm")).ToString();
                            if (((deviceInfo.GetValue("scbssfbhph")).ToString()).Equals("是"))
                            {
                                downloadClasss.SCBSSFBHPH = 1;
                            }
                            else
                            {
                                downloadClasss.SCBSSFBHPH = 0;
                            }
                            if (((deviceInfo.GetValue("scbssfbhxlh")).ToString()).Equals("是"))
                            {
                                downloadClasss.SCBSSFBHXLH = 1;
                            }
                            else
                            {
                                downloadClasss.SCBSSFBHXLH = 0;
                            }
                            if (((deviceInfo.GetValue("scbssfbhscrq")).ToString()).Equals("是"))
                            {
                                downloadClasss.SCBSSFBHSCRQ = 1;
                            }
                            else
                            {
                                downloadClasss.SCBSSFBHSCRQ = 0;
                            }

                            if (((deviceInfo.GetValue("scbssfbhsxrq")).ToString()).Equals("是"))
                            {
                                downloadClasss.SCBSSFBHSXRQ = 1;
                            }
                            else
                            {
                                downloadClasss.SCBSSFBHSXRQ = 0;
                            }
                            downloadClasss.QTXXDWZLJ = (deviceInfo.GetValue("qtxxdwzlj")).ToString();
                            downloadClasss.TSRQ = (deviceInfo.GetValue("tsrq")).ToString();
                            // bgsm is the only field checked with TryGetValue, so its absence is
                            // tolerated. All other fields are read with GetValue(...).ToString()
                            // and must be present in every deviceInfo entry.
                            if (deviceInfo.TryGetValue("bgsm", out JToken bgsm))
                            {
                                if (!((deviceInfo.GetValue("bgsm")).ToString()).IsNullOrEmpty())
                                {
                                    downloadClasss.BGSM = (deviceInfo.GetValue("bgsm")).ToString();
                                }
                            }
                            downloadClasss.BSSJZT = (deviceInfo.GetValue("bssjzt")).ToString();

                            // The child lists start empty here, so the attach steps below can call
                            // Add without null checks. Records without child entries therefore
                            // carry empty lists rather than null.
                            downloadClasss.devicePackage = new List<JObject>();
                            downloadClasss.deviceStorage = new List<JObject>();
                            downloadClasss.deviceClinical = new List<JObject>();
                            backupList.Add(downloadClasss);
                        }
                        // packingInfo must be present as an array. A missing one makes the as-cast
                        // null, and Count then throws.
                        JArray packingInfos = dataSet.GetValue("packingInfo") as JArray;
                        //组装   包装列表
                        if (packingInfos.Count > 0)
                        {
                            foreach (JObject packingInfo in packingInfos)
                            {
                                // Each entry goes to the first record with the same
                                // deviceRecordKey on this page. Entries whose key matches no
                                // record on the page are dropped.
                                if (backupList.Find(it => it.deviceRecordKey == (packingInfo.GetValue("deviceRecordKey")).ToString()) != null)
                                {
                                    backupList.Find(it => it.deviceRecordKey == (packingInfo.GetValue("deviceRecordKey")).ToString()).devicePackage.Add(packingInfo);
                                }
                            }
                        }
                        // Storage entries are attached by the same key rule, with the same
                        // requirement that the array be present.
                        JArray storageInfos = dataSet.GetValue("storageInfo") as JArray;
                        //组装储存条件列表
                        if (storageInfos.Count > 0)
                        {
                            foreach (JObject storageInfo in storageInfos)
                            {
                                if (backupList.Find(it => it.deviceRecordKey == (storageInfo.GetValue("deviceRecordKey")).ToString()) != null)
                                {
                                    backupList.Find(it => it.deviceRecordKey == (storageInfo.GetValue("deviceRecordKey")).ToString()).deviceStorage.Add(storageInfo);
                                }
                            }
                        }
                        // Clinical entries follow the same rule; the whole JSON entry is kept,
                        // including its deviceRecordKey field.
                        JArray clinicalInfos = dataSet.GetValue("clinicalInfo") as JArray;
                        //组装临床列表    
                        if (clinicalInfos.Count > 0)
                        {
                            foreach (JObject clinicalInfo in clinicalInfos)
                            {
                                if (backupList.Find(it => it.deviceRecordKey == (clinicalInfo.GetValue("deviceRecordKey")).ToString()) != null)
                                {
                                    backupList.Find(it => it.deviceRecordKey == (clinicalInfo.GetValue("deviceRecordKey")).ToString()).deviceClinical.Add(clinicalInfo);
                                }
                            }
                        }

                        // For example, with totalPageCount 3, page 1 calls page 2, which calls
                        // page 3. Each call appends the deeper pages' records after its own, so
                        // the final list is in page order.
                        if (jObject != null && (jObject.GetValue("totalPageCount")).ToInt() > currentPageNumber)
                        {
                            currentPageNumber = currentPageNumber+1;
                            // This extra second is added on top of the 2.6-second wait at the
                            // start of the next call.
                            Thread.Sleep(1000);
                            backupList.AddRange(UDIGetPage(x, startTime, endTime, currentPageNumber));
                        }
                        // The list returned holds this page's records followed by those of all
                        // later pages.
                        return backupList;
                    }
                    else
                    {
                        // Zero records shows a message box and then returns null, so this method
                        // must also run where WinForms UI can be shown.
                        if (jObject != null && (jObject.GetValue("totalRecordCount")).ToInt() == 0)
                        {
                            UIMessageBox.ShowError("所选日期范围内没有符合条件的数据");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Recursive calls wrap their exceptions again at each level, but the text stays
                // the same because only Message is passed on.
                throw new Exception(ex.Message);
            }
            // This is reached after the zero-record message, when the response was null, or when
            // totalRecordCount was neither at least 1 nor 0.
            return null;
        }
    }
}
