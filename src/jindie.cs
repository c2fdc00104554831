/*
 * Calls a signed HTTP gateway whose base address comes from the jdy_api_url app setting, for app
 * authorization, token, list, detail and document-creation endpoints. Every public call goes
 * through one of the SendRequestAsync overloads. Each overload stamps a millisecond timestamp and
 * a nine-digit nonce and builds the fixed header set. It then signs the method, encoded path,
 * sorted parameters, nonce and timestamp with HMAC-SHA256 under the client secret, merges the
 * caller's headers and hands off to an ExecuteRequestAsync overload. Query calls send their
 * parameters on the URL, while creation calls serialize a body object to JSON and POST it.
 * KingdeeAuthToken runs PushAppAuthorize first, because it signs the token request with the key
 * pair that call returns.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using System.Windows.Forms;
using CYVEZO.Bean;


/// <summary>
/// Holds only the three credentials fixed at construction, so one instance can serve many calls.
/// Each call makes its own timestamp, nonce, header dictionary and WebClient, and no token or
/// response is kept between calls.
/// </summary>
public class jindie
{
    /// <summary>
    /// Sent as the app_key parameter by KingdeeAuthToken; apart from that, only a log line in
    /// GenerateAppSignature reads it.
    /// </summary>
    private readonly string _appKey;
    /// <summary>
    /// HMAC-SHA256 key for every request signature computed in GenerateSignature; a null value
    /// fails at the first request, when its UTF-8 conversion is attempted, not at construction.
    /// </summary>
    private readonly string _clientSecret;
    /// <summary>
    /// Sent unchanged as the X-Api-ClientID header on every request; it is not part of the signed
    /// text.
    /// </summary>
    private readonly string _clientId;
    /// <summary>
    /// Static, so all instances share it. At Info level it records timestamps, nonces, every
    /// outgoing header, each signing step and whole response bodies, so its output holds signatures
    /// and the app-token values that callers pass in.
    /// </summary>
    private static readonly log4net.ILog log = log4net.LogManager.GetLogger("金蝶调用");
    /// <summary>
    /// Read from app settings on every access, not once at construction. Each endpoint URL is this
    /// value followed by a fixed path, and GenerateSignature parses the result with new Uri, so the
    /// setting has to form an absolute URL once the path is appended.
    /// </summary>
    private static string baseUrl => ConfigurationManager.AppSettings["jdy_api_url"];


    /// <summary>
    /// Only stores the values; nothing is checked until a request is signed.
    /// </summary>
    public jindie(string appKey, string clientSecret, string clientId)
    {
        _appKey = appKey;
        _clientSecret = clientSecret;
        _clientId = clientId;
    }
    /// <summary>
    /// Signing pipeline for query-style calls; it returns the raw response body as text, without
    /// parsing. The same parameter dictionary is both signed here and sent by ExecuteRequestAsync,
    /// so every parameter has to be in it before the signature is computed.
    /// </summary>
    public async Task<string> SendRequestAsync(
       string method,
       string url,
       Dictionary<string, string> parameters = null,
       Dictionary<string, string> headers = null)
    {
        try
        {
          

            // 获取时间戳和随机数
            string timestamp = GenerateTimestamp();
            // The timestamp and nonce are made once and used both in the headers and in the signed
            // text. Making a new value for either one between those two uses would leave the
            // headers and the signature out of step.
            string nonce = GenerateNonce();
            log.Info("Timestamp: " + timestamp);
            log.Info("Nonce: " + nonce);
            // 准备请求参数
            var requestParams = parameters ?? new Dictionary<string, string>();
            // 构建完整请求头
            var requestHeaders = PrepareHeaders(timestamp, nonce);

            // 生成签名
            string signature = GenerateSignature(method, url, requestParams, timestamp, nonce);
            // The signature is added to the fresh header set from PrepareHeaders. A null
            // parameters argument has already become an empty dictionary here, which signs as an
            // empty third line.
            requestHeaders["X-Api-Signature"] = signature;
            log.Info("X-Api-Signature: " + signature);
            // 添加自定义头
            if (headers != null && headers.Count > 0)
            {
                foreach (var header in headers)
                {
                    // Caller headers are merged after signing and are not covered by the
                    // signature. A caller key equal to a default, for example X-Api-Signature,
                    // replaces the default, and null keys or values become empty strings.
                    requestHeaders[header.Key ?? ""] = header.Value ?? "";
                }
            }

            // 打印完整请求头
            log.Info("=== 请求头 ===");
            foreach (var header in requestHeaders)
            {
                log.Info($"{header.Key}: {header.Value}");
            }
            log.Info("=============");

            // 构建请求URL（GET请求参数放在URL中）
            
            
            var result = await ExecuteRequestAsync(url, method, requestParams, requestHeaders);


           

            return result;
        }
        catch (Exception ex)
        {
            // Any failure, including those already wrapped by ExecuteRequestAsync, is wrapped
            // again with the same prefix. Callers therefore see nested messages, and the first
            // exception can be reached through InnerException.
            log.Error($"HTTP请求失败: {ex.Message}", ex);
            throw new Exception($"HTTP请求失败: {ex.Message}", ex);
        }
    }
    /// <summary>
    /// Builds a new dictionary on each call, so changes made for one request never carry over to
    /// the next. X-Api-SignHeaders names the two headers whose values, under lowercase names, make
    /// up lines four and five of the text from BuildSignatureString. The JSON Content-Type is sent
    /// on GET requests too.
    /// </summary>
    private Dictionary<string, string> PrepareHeaders(string timestamp, string nonce)
    {
        return new Dictionary<string, string>
        {
            ["Content-Type"] = "application/json; charset=utf-8",
            ["X-Api-ClientID"] = _clientId,
            ["X-Api-Auth-Version"] = "2.0",
            ["X-Api-TimeStamp"] = timestamp,
            ["X-Api-Nonce"] = nonce,
            ["X-Api-SignHeaders"] = "X-Api-TimeStamp,X-Api-Nonce"
        };
    }

    /// <summary>
    /// Produces the X-Api-Signature value in eight logged steps. Worked case: a GET to the base URL
    /// plus /jdy/v2/pm/mo_taskbill_detail with id=7 gives the lines GET,
    /// %2Fjdy%2Fv2%2Fpm%2Fmo_taskbill_detail, id=7, x-api-nonce:N and x-api-timestamp:T, each
    /// ending in a newline. That text is hashed with HMAC under the client secret, written as hex,
    /// and the hex text is Base64-encoded.
    /// </summary>
    private string GenerateSignature(
        string method,
        string url,
        Dictionary<string, string> parameters,
        string timestamp,
        string nonce)
    {
        // 1. HTTP Method
        string httpMethod = method.ToUpper();
        // The method is upper-cased only for signing, so "get" and "GET" produce the same
        // signature.
        log.Info($"1. 请求方式: {httpMethod}");

        // 2. URI Resource (URL编码后)
        Uri uri = new Uri(url);
        // AbsolutePath leaves out scheme, host, port and any query string already in the URL, so
        // only the path is signed.
        log.Info($"2. 编码前路径: {uri.AbsolutePath}");
        // One encoding pass turns each slash into %2F, while letters, digits and underscores stay
        // as they are.
        string path = UrlEncodeWithUpperCase(uri.AbsolutePath);
        log.Info($"2. 编码后路径: {path}");

        // 3. 参数编码（两次URL编码）
        string encodedParams = ProcessParameters(parameters);
        // Parameter values here go through two encoding passes, and keys are used as they are. An
        // empty dictionary gives an empty string, which still becomes a line of its own.
        log.Info($"3. 编码后参数: {encodedParams}");

        // 4. Nonce行（固定消息头）
        string nonceLine = "x-api-nonce:" + nonce;
        // In the signed text the header names are written in lowercase, although the headers
        // themselves are sent with mixed case.
        log.Info($"4. Nonce行: {nonce}");

        // 5. Timestamp行（固定消息头）
        string timestampLine = "x-api-timestamp:" + timestamp;
        log.Info($"5. Timestamp行: {timestamp}");

        // 6. 构建签名字符串
        string signatureString = BuildSignatureString(
            httpMethod, path, encodedParams, nonceLine, timestampLine);

        // 打印原始签名字符串（用于调试，显示换行符）
        log.Info("=== 完整签名原文显示换行符 ===");
        log.Info(signatureString);
        log.Info("===================");

        log.Info("=== 完整签名原文显示换行符 ===");
        // The second dump writes each newline as the two characters \n, so all five line breaks,
        // including the trailing one, show up on a single log line.
        log.Info(signatureString.Replace("\n", "\\n"));
        log.Info("===================");

        // 7. 生成十六进制签名：使用第6步的原文
        string hexSignature = GenerateHexSignature(signatureString, _clientSecret);
        // GenerateHexSignature keys HMAC-SHA256 with the client secret. The 32-byte hash comes
        // back as 64 lowercase hex characters.
        log.Info($"7. 十六进制签名: {hexSignature}");

        // 8. Base64编码
        string finalSignature = Convert.ToBase64String(Encoding.UTF8.GetBytes(hexSignature));
        // The Base64 input is the hex text, not the raw hash. Its 64 ASCII bytes encode to 88
        // characters ending in ==.
        log.Info($"8. Base64编码后: {finalSignature}");

        return finalSignature;
    }

    /// <summary>
    /// The empty last entry makes Join put a newline after the timestamp line as well, so the text
    /// always ends in \n. With no parameters the third line is empty but still present, for example
    /// POST, then %2Fjdy%2Fv2%2Fscm%2Finv_product, an empty line, x-api-nonce:N and
    /// x-api-timestamp:T, each followed by \n.
    /// </summary>
    private string BuildSignatureString(
        string method,
        string path,
        string encodedParams,
        string nonceLine,
        string timestampLine)
    {
        // 按照签名规范：每行末尾加换行符
        var parts = new List<string>
        {
            method,          // 第1行：HTTP Method
            path,           // 第2行：URI Resource
            encodedParams,  // 第3行：编码参数
            nonceLine,      // 第4行：nonce
            timestampLine,  // 第5行：timestamp
            "" 
        };

        // 重要：整个字符串末尾也要加换行符
        return string.Join("\n", parts);
    }

    /// <summary>
    /// Builds the signed parameter line as key=value pairs joined with &amp;. The pairs are ordered
    /// by key with the default string comparer, so the order in which callers add entries does not
    /// change the result. Example: entries id=7 and a="x y" give a=x%2By&amp;id=7, because the
    /// space becomes + in the first pass and %2B in the second.
    /// </summary>
    private string ProcessParameters(Dictionary<string, string> parameters)
    {
        // Null and empty input both sign as an empty line, never as a missing one.
        if (parameters == null || parameters.Count == 0)
        {
            return "";
        }

        // 按参数名进行字典序排序
        var sortedParams = parameters.OrderBy(p => p.Key)
                                     .ToDictionary(p => p.Key, p => p.Value);

        // 构建编码参数字符串
        var encodedPairs = sortedParams.Select(p =>
            $"{p.Key}={DoubleUrlEncodeWithUpperCase(p.Value)}");

        return string.Join("&", encodedPairs);
    }

    /// <summary>
    /// One HttpUtility.UrlEncode pass, which writes spaces as + and escapes in lowercase hex,
    /// followed by upper-casing of those escapes. For example, /jdy/v2 becomes %2Fjdy%2Fv2. It
    /// encodes the signed path and each query-string value.
    /// </summary>
    private string UrlEncodeWithUpperCase(string value)
    {
        // Null and empty both return an empty string, so a null parameter value goes out as key=
        // in both the signature and the URL.
        if (string.IsNullOrEmpty(value))
            return string.Empty;

        // 第一次URL编码
        var firstEncoded = HttpUtility.UrlEncode(value);

        // 将编码后的十六进制转换为大写
        return ConvertEncodedCharsToUpper(firstEncoded);
    }

    /// <summary>
    /// Two encoding passes with upper-casing after each. A slash becomes %2f, then %2F, then %252F
    /// in the second pass, which the final upper-casing leaves as it is. A space becomes + and then
    /// %2B.
    /// </summary>
    private string DoubleUrlEncodeWithUpperCase(string value)
    {
        if (string.IsNullOrEmpty(value))
            return string.Empty;

        // 第一次URL编码
        var firstEncoded = HttpUtility.UrlEncode(value);

        // 第二次URL编码
        var secondEncoded = HttpUtility.UrlEncode(ConvertEncodedCharsToUpper(firstEncoded));

        // 将编码后的十六进制转换为大写
        return ConvertEncodedCharsToUpper(secondEncoded);
    }

    /// <summary>
    /// Walks the string once and upper-cases only the two characters after each %, so a%2fb becomes
    /// a%2Fb while letters outside the escapes keep their case.
    /// </summary>
    private string ConvertEncodedCharsToUpper(string encodedString)
    {
        if (string.IsNullOrEmpty(encodedString))
            return encodedString;

        var result = new StringBuilder();
        int i = 0;

        while (i < encodedString.Length)
        {
            // A % is treated as an escape only when at least two characters follow it; a % closer
            // to the end is copied as it is.
            if (encodedString[i] == '%' && i + 2 < encodedString.Length)
            {
                // 识别%XX格式的编码
                string hex = encodedString.Substring(i + 1, 2);
                // 将十六进制转换为大写
                string upperHex = hex.ToUpperInvariant();
                result.Append('%');
                result.Append(upperHex);
                // Moving past all three characters keeps the escape's own hex digits from being
                // looked at again.
                i += 3; // 跳过%XX
            }
            else
            {
                result.Append(encodedString[i]);
                i++;
            }
        }

        return result.ToString();
    }

    /// <summary>
    /// The key is the UTF-8 bytes of the secret. The result is always 64 lowercase hex characters,
    /// because the hash is 32 bytes and the dashes from BitConverter are removed.
    /// </summary>
    public string GenerateHexSignature(string signatureString, string appSecret)
    {
        // 使用HMAC-SHA256
        var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(appSecret));
        var hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(signatureString));

        // 转换为十六进制字符串（小写）
        return BitConverter.ToString(hash).Replace("-", "").ToLower();
    }

    /// <summary>
    /// Milliseconds since the Unix epoch in UTC, as decimal digits. The same string is sent in
    /// X-Api-TimeStamp and placed in the signed text.
    /// </summary>
    private string GenerateTimestamp()
    {
        // 返回 UTC 时间戳（毫秒级）
         
        var timestampMs = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        return timestampMs.ToString();

    }

    /// <summary>
    /// Four bytes from the platform's cryptographic generator form an unsigned value. Taking it
    /// modulo 900000000 gives 0 to 899999999, and adding 100000000 moves the range to 100000000 to
    /// 999999999, so the nonce always has nine digits. Example: 4000000000 mod 900000000 is
    /// 400000000, which gives 500000000.
    /// </summary>
    private string GenerateNonce()
    {
        // 生成9字符的随机数 例如：379212789
        using (var random = RandomNumberGenerator.Create())
        {
            var bytes = new byte[4];
            random.GetBytes(bytes);
            uint value = BitConverter.ToUInt32(bytes, 0);
            return (100000000 + value % 900000000).ToString();
        }
    }


    /// <summary>
    /// Turns the parameters into key=value pairs, each value encoded once, and appends them to the
    /// URL for every method. The pairs start with ? or, if the URL already has one, with &amp;, and
    /// an empty dictionary leaves the URL as it is. A new WebClient per call carries the merged
    /// headers and is disposed when the call ends.
    /// </summary>
    private async Task<string> ExecuteRequestAsync(
            string url,
            string method,
            Dictionary<string, string> parameters,
            Dictionary<string, string> headers)
    {
        // 构建查询字符串
        var queryString = string.Join("&",
            parameters.Select(p => $"{p.Key}={UrlEncodeWithUpperCase(p.Value)}"));

        // 处理 GET 请求参数
        if (!string.IsNullOrEmpty(queryString))
            url += (url.Contains("?") ? "&" : "?") + queryString;

        string result = null;

            using (var client = new WebClient())
            {
                // 添加请求头
                foreach (var header in headers)
                {
                     client.Headers[header.Key] = header.Value;
                }
            try
            {
               

                // Any method other than POST, compared after upper-casing, is sent as a GET
                // download.
                if (method.ToUpper() == "POST")
                {
                        // POST请求：参数写入Body
                    log.Info("url: " +url);
                    // For POST the same query text that was appended to the URL is also sent as
                    // the UTF-8 body.
                    byte[] postData = Encoding.UTF8.GetBytes(queryString);
                    
                        // UploadDataTaskAsync returns raw bytes, which are decoded here as UTF-8
                        // whatever charset the response declares.
                        var responseBytes = await client.UploadDataTaskAsync(url, "POST", postData);
                        result = Encoding.UTF8.GetString(responseBytes);

                        return result;
                }
                else
                {
                    // GET请求：使用URL查询字符串
                    log.Info("url: " + url);


                    result = await client.DownloadStringTaskAsync(new Uri(url));
                    return result;
                }
            }
            catch (WebException ex)
            {
                // 获取详细的错误响应
                var responseStream = ex.Response?.GetResponseStream();
                // A WebException that carries a response, such as an HTTP error status, has its
                // body read into the message of a new exception. With no response, for example
                // when the connection fails, the original exception is rethrown with its stack
                // intact.
                if (responseStream != null)
                {
                    var reader = new System.IO.StreamReader(responseStream);
                    string errorResponse = await reader.ReadToEndAsync();
                    log.Error($"HTTP错误: {ex.Status}, 响应: {errorResponse}", ex);
                    throw new Exception($"HTTP错误: {ex.Status}, 响应: {errorResponse}", ex);
                }
                else
                {
                    throw;
                }
            }
        }
             

        return result;
            
    }



    //授权权限控制
    public async Task<string> PushAppAuthorize()
    {
        // POSTs the single outerInstanceId parameter to push_app_authorize through the dictionary
        // overload, so the parameter is signed, put on the URL and sent as the body. The raw JSON
        // reply is what KingdeeAuthToken parses for its key pair.
        try
        {
            //用于授权设置
            var method = "POST";

            //正式地址
            string url =
                $"{baseUrl}/jdyconnector/app_management/push_app_authorize";

           


            // The request starts here and is awaited at the return. A failure therefore surfaces
            // at that await, still inside the try, and is logged and wrapped below.
            var response =  SendRequestAsync(
               method,
               url,
                 new Dictionary<string, string>
                 {
             {"outerInstanceId","YOUR_OUTER_INSTANCE_ID"},
                 }

            );
            


           log.Info("授权请求成功:");
            

            return await response;
        }
        catch (Exception ex)
        {
            // The message and any inner message are logged on their own lines, and then the whole
            // exception is logged and wrapped again.
            log.Error("授权请求失败:");
            log.Error(ex.Message);
            if (ex.InnerException != null)
            {
                log.Error("授权内部异常:");
                log.Error(ex.InnerException.Message);
            }
            log.Error($"授权API调用失败: {ex.Message}", ex);
            throw new Exception($"授权API调用失败: {ex.Message}", ex);
        }

    }


    //token
    public async Task<string> KingdeeAuthToken()
    {
        // Makes two signed calls in order. First PushAppAuthorize, whose reply supplies AppKey and
        // AppSecret, then a GET to kingdee_auth_token carrying app_key and app_signature. The
        // token reply is returned as raw text without parsing.
        try
        {
            var method = "GET";

            //正式地址
            string url =
                $"{baseUrl}/jdyconnector/app_management/kingdee_auth_token";

            // 构建请求参数
            var parameters = new Dictionary<string, string>();

            // The reply has to deserialize with Data as a list. A null Data makes the loop below
            // throw, and the catch at the end wraps that exception.
            KingdeeApiResponse<List<PushAuthData>> responses = JsonConvert.DeserializeObject<KingdeeApiResponse<List<PushAuthData>>>(await PushAppAuthorize());
            
            string appkey="";
            string appSecret = "";
            // When Data holds several entries, the pair from the last one is kept; an empty list
            // leaves both strings empty.
            foreach (var pd in responses.Data)
            {
                 appkey = pd.AppKey;
                 appSecret = pd.AppSecret;
            }
           
            log.Info("Token请求appkey:" + appkey);


            // The signature is computed from the pair returned by the authorize call, while the
            // app_key value added below is the one given to the constructor.
            string appSignature = GenerateAppSignature(appkey, appSecret);
            log.Info("Token请求appSignature:" + appSignature);

           

            // These are the only two parameters, so the signed line is
            // app_key=...&app_signature=... with both values double-encoded. The Base64 padding =
            // becomes %253D there.
            parameters.Add("app_key",_appKey);
            parameters.Add("app_signature", appSignature);



           var response =  SendRequestAsync(
               method,
               url,
               parameters,
               null

            );




            log.Info("Token请求成功:");


            return await response;
        }
        catch (Exception ex)
        {
            log.Error("Token请求失败:");
            log.Error(ex.Message);
            if (ex.InnerException != null)
            {
                log.Error("Token内部异常:");
                log.Error(ex.InnerException.Message);
            }
            log.Error($"TokenAPI调用失败: {ex.Message}", ex);
            throw new Exception($"TokenAPI调用失败: {ex.Message}", ex);
        }

    }

    /// <summary>
    /// Same HMAC, hex and Base64 chain as request signing, but keyed by the given secret and
    /// computed over the key text alone, so the result is always 88 characters. A failure is logged
    /// and rethrown unchanged.
    /// </summary>
    private string GenerateAppSignature(string appkey, string secret)
    {
        try
        {
            // 步骤1: 对appkey进行 HMAC-SHA256 哈希计算
            var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secret));
            var hashBytes = hmac.ComputeHash(Encoding.UTF8.GetBytes(appkey));
            // 步骤2: 将哈希值转为16进制字符串
            string hexSignature = BitConverter.ToString(hashBytes)
                                            .Replace("-", "")
                                            .ToLower();
            log.Info("app_key: " + _appKey);
            log.Info("app_key: " + appkey);
            log.Info("HMAC-SHA256 哈希: " + BitConverter.ToString(hashBytes));
            log.Info("十六进制: " + hexSignature);
            // 步骤3: 对16进制字符串进行 Base64 编码
            string appSignature = Convert.ToBase64String(Encoding.UTF8.GetBytes(hexSignature));
            log.Info("Base64编码: " + appSignature);
            return appSignature;
        }
        catch (Exception ex)
        {
            log.Error("生成 app_signature 失败: " + ex.Message);
            throw;
        }
    }



   

    //单据列表查询
    public async Task<string> MoTaskbill(string documentNumber, string startTime,string endTime,string doMain, string appToken,string billCloseState="", 
        string billState="")
    {
        // Fetches the production task list. documentNumber is sent as search, the two dates become
        // start_date and end_date, and the close and bill states pass straight through. The
        // remaining keys hold fixed values such as -1 or an empty string. A null argument becomes
        // an empty value during encoding instead of failing.
        try
        {
            var method = "GET";

            
           
            

  
            //正式地址
            string url =
                $"{baseUrl}/jdy/v2/pm/mo_taskbill";


            // 构建请求参数
            var parameters = new Dictionary<string, string>
            {
                {"begin_time", "-1"},
               { "bill_close_state", billCloseState},
                {"bill_status", billState},
                { "dept_id", "" },
                {"emp_id", ""},
                
            };
            // Both branches add end_date, so the key is always present and holds an empty value
            // when no end time is given; start_date below follows the same pattern.
            if (endTime!=null && endTime != "")
            {
                parameters.Add("end_date", endTime);
            }
            else
            {
                parameters.Add("end_date", "");
            }
            parameters.Add("end_time", "-1");
            parameters.Add("expire_time", "-1");

            parameters.Add("modify_end_time", "");
            parameters.Add("modify_start_time", "");
            // Paging is fixed at page 1 with 100 rows, so rows after the first hundred are never
            // requested by this method.
            parameters.Add("page", "1");

            parameters.Add("page_size", "100");
            parameters.Add("search",documentNumber);

            if (startTime!=null && startTime != "")
            {
                parameters.Add("start_date", startTime);
            }
            else
            {
                parameters.Add("start_date", "");
            }
                
            parameters.Add("start_time", "-1");
           
            // The token and router address go out as plain headers added after signing, so the
            // signature does not cover them; the other query methods below do the same.
            var headers = new Dictionary<string, string>
            {
                {"app-token", appToken},
                {"X-GW-Router-Addr", doMain}
            };

           

            // Awaited at once, so the success log and the body dump run only after the response
            // has arrived.
            var responseJsonMT = await SendRequestAsync(
                method,
                url,
                parameters, 
                headers);


            log.Info("生产工单列表请求成功:");
            log.Info(responseJsonMT);
            return  responseJsonMT;
        }
        catch (Exception ex)
        {
            log.Error("生产工单列表请求失败:");
            log.Error(ex.Message);
            if (ex.InnerException != null)
            {
                log.Error("生产工单列表内部异常:");
                log.Error(ex.InnerException.Message);
            }
            log.Error($"生产工单列表API调用失败: {ex.Message}", ex);
            throw new Exception($"生产工单列表API调用失败: {ex.Message}", ex);
        }

    }

    //单个工单查询
    public async Task<string> MoTaskbillDetail(string id,string doMain, string appToken)
    {
        // Fetches one production task by id. The single id parameter is signed and sent as
        // ?id=..., and the domain and token travel as headers, as in MoTaskbill.
        try
        {
            var method = "GET";




            //正式地址
            string url =
                $"{baseUrl}/jdy/v2/pm/mo_taskbill_detail";


            // 构建请求参数
            var parameters = new Dictionary<string, string>
            {
                {"id", id},

            };

            var headers = new Dictionary<string, string>
            {
                {"app-token", appToken},
                {"X-GW-Router-Addr", doMain}
            };



            var responseJsonMT = await SendRequestAsync(
                method,
                url,
                parameters,
                headers);


            log.Info("生产任务单详情请求成功:");
            log.Info(responseJsonMT);
            return responseJsonMT;
        }
        catch (Exception ex)
        {
            log.Error("生产任务单详情请求失败:");
            log.Error(ex.Message);
            if (ex.InnerException != null)
            {
                log.Error("生产任务单详情内部异常:");
                log.Error(ex.InnerException.Message);
            }
            log.Error($"生产任务单详情API调用失败: {ex.Message}", ex);
            throw new Exception($"生产任务单详情API调用失败: {ex.Message}", ex);
        }

    }

    //销售订单列表查询
    public async Task<string> MoSalebill(string documentNumber, string startTime, string endTime, string doMain, string appToken, string billCloseState = "",
       string billState = "")
    {
        // Sales order list query built like MoTaskbill: page 1 of 100 rows, with documentNumber as
        // bill_no and the dates as start_bill_date and end_bill_date, where ?? turns null into an
        // empty value. All other filters are sent empty, so the same 24 keys appear in both the
        // signature and the URL on every call.
        try
        {
            var method = "GET";





            //正式地址
            string url =
                $"{baseUrl}/jdy/v2/scm/sal_order";


            // 构建请求参数
            var parameters = new Dictionary<string, string>
            {
                {"bill_close_state", billCloseState},
                { "bill_no", documentNumber},
                {"bill_status", billState},
                { "create_end_time", "" },
                {"create_start_time", ""},
                {"customer_name", ""},
                { "customer_number", "" },
                {"dept_id", ""},
                {"dept_number", ""},
                { "emp_id", "" },
                {"emp_number", ""},
                {"end_bill_date", endTime ?? ""},
                {"io_status", ""},
                {"material_model", "" },
                {"material_name", "" },
                {"material_number", "" },
                {"modify_end_time", ""},
                {"modify_start_time", ""},
                {"page", "1"},
                {"page_size", "100"},
                {"real_io_status", ""},
                {"show_material_total", ""},
                {"start_bill_date", startTime ?? ""},
                {"total_fields", ""},
            };
           
            var headers = new Dictionary<string, string>
            {
                {"app-token", appToken},
                {"X-GW-Router-Addr", doMain}
            };



            var responseJsonMT = await SendRequestAsync(
                method,
                url,
                parameters,
                headers);


            log.Info("销售订单列表请求成功:");
            log.Info(responseJsonMT);
            return responseJsonMT;
        }
        catch (Exception ex)
        {
            log.Error("销售订单列表请求失败:");
            log.Error(ex.Message);
            if (ex.InnerException != null)
            {
                log.Error("销售订单列表内部异常:");
                log.Error(ex.InnerException.Message);
            }
            log.Error($"销售订单列表API调用失败: {ex.Message}", ex);
            throw new Exception($"销售订单列表API调用失败: {ex.Message}", ex);
        }

    }

    //销售订单单个查询
    public async Task<string> MoSalebillDetail(string id, string doMain, string appToken)
    {
        // Fetches one sales order by id on the sal_order_detail path, with the same flow as
        // MoTaskbillDetail.
        try
        {
            var method = "GET";




            //正式地址
            string url =
                $"{baseUrl}/jdy/v2/scm/sal_order_detail";


            // 构建请求参数
            var parameters = new Dictionary<string, string>
            {
                {"id", id},

            };

            var headers = new Dictionary<string, string>
            {
                {"app-token", appToken},
                {"X-GW-Router-Addr", doMain}
            };



            var responseJsonMT = await SendRequestAsync(
                method,
                url,
                parameters,
                headers);


            log.Info("销售订单详情请求成功:");
            log.Info(responseJsonMT);
            return responseJsonMT;
        }
        catch (Exception ex)
        {
            log.Error("销售订单详情请求失败:");
            log.Error(ex.Message);
            if (ex.InnerException != null)
            {
                log.Error("销售订单详情内部异常:");
                log.Error(ex.InnerException.Message);
            }
            log.Error($"销售订单详情API调用失败: {ex.Message}", ex);
            throw new Exception($"销售订单详情API调用失败: {ex.Message}", ex);
        }

    }
    //产品入库单单个查询
    public async Task<string> MoInstorebillDetail(string id, string doMain, string appToken)
    {
        // Sends its argument as bill_no in a GET to the inv_product path, the same path that
        // CreateTaskBill POSTs a body to. The two calls differ only in method and in whether the
        // data goes in the query or in a JSON body.
        try
        {
            var method = "GET";




            //正式地址
            string url =
                $"{baseUrl}/jdy/v2/scm/inv_product";


            // 构建请求参数
            var parameters = new Dictionary<string, string>
            {
                {"bill_no", id},

            };

            var headers = new Dictionary<string, string>
            {
                {"app-token", appToken},
                {"X-GW-Router-Addr", doMain}
            };



            var responseJsonMT = await SendRequestAsync(
                method,
                url,
                parameters,
                headers);


            log.Info("产品入库单详情请求成功:");
            log.Info(responseJsonMT);
            return responseJsonMT;
        }
        catch (Exception ex)
        {
            log.Error("产品入库单详情请求失败:");
            log.Error(ex.Message);
            if (ex.InnerException != null)
            {
                log.Error("产品入库单详情内部异常:");
                log.Error(ex.InnerException.Message);
            }
            log.Error($"产品入库单详情API调用失败: {ex.Message}", ex);
            throw new Exception($"产品入库单详情API调用失败: {ex.Message}", ex);
        }

    }

    //产品入库单详情
    public async Task<string> InstoreSheetDetail(string id, string doMain, string appToken)
    {
        // Fetches one product inbound document by id on the inv_product_detail path, with the same
        // signing and header flow as the other detail calls.
        try
        {
            var method = "GET";




            //正式地址
            string url =
                $"{baseUrl}/jdy/v2/scm/inv_product_detail";


            // 构建请求参数
            var parameters = new Dictionary<string, string>
            {
                {"id", id},

            };

            var headers = new Dictionary<string, string>
            {
                {"app-token", appToken},
                {"X-GW-Router-Addr", doMain}
            };



            var responseJsonMT = await SendRequestAsync(
                method,
                url,
                parameters,
                headers);


            log.Info("产品入库单详情请求成功:");
            log.Info(responseJsonMT);
            return responseJsonMT;
        }
        catch (Exception ex)
        {
            log.Error("产品入库单详情请求失败:");
            log.Error(ex.Message);
            if (ex.InnerException != null)
            {
                log.Error("产品入库单详情内部异常:");
                log.Error(ex.InnerException.Message);
            }
            log.Error($"产品入库单详情API调用失败: {ex.Message}", ex);
            throw new Exception($"产品入库单详情API调用失败: {ex.Message}", ex);
        }

    }
    //销售出库单详情
    public async Task<string> OffstoreSheetDetail(string id, string doMain, string appToken)
    {
        // Fetches one sales outbound document by id on the sal_out_bound_detail path. Its log and
        // error texts are the same as those of InstoreSheetDetail, so log lines alone do not show
        // which of the two calls ran.
        try
        {
            var method = "GET";




            //正式地址
            string url =
                $"{baseUrl}/jdy/v2/scm/sal_out_bound_detail";


            // 构建请求参数
            var parameters = new Dictionary<string, string>
            {
                {"id", id},

            };

            var headers = new Dictionary<string, string>
            {
                {"app-token", appToken},
                {"X-GW-Router-Addr", doMain}
            };



            var responseJsonMT = await SendRequestAsync(
                method,
                url,
                parameters,
                headers);


            log.Info("产品入库单详情请求成功:");
            log.Info(responseJsonMT);
            return responseJsonMT;
        }
        catch (Exception ex)
        {
            log.Error("产品入库单详情请求失败:");
            log.Error(ex.Message);
            if (ex.InnerException != null)
            {
                log.Error("产品入库单详情内部异常:");
                log.Error(ex.InnerException.Message);
            }
            log.Error($"产品入库单详情API调用失败: {ex.Message}", ex);
            throw new Exception($"产品入库单详情API调用失败: {ex.Message}", ex);
        }

    }



    //生产入库单创建
    public async Task<string> SendRequestAsync(
    string method,
    string url,
    Dictionary<string, string> parameters,
    Dictionary<string, string> headers,
        InstoreSave body)
    {
        // 获取时间戳和随机数
        try
        {


            // Body variant for InstoreSave. Signing and header merging match the dictionary
            // overload, and the signed text covers method, path, parameters, nonce and timestamp
            // but not the JSON body. With POST and a non-null body the JSON goes to the string
            // ExecuteRequestAsync; otherwise the call falls back to the query-string path and the
            // body is not sent.
            string timestamp = GenerateTimestamp();
            string nonce = GenerateNonce();
            log.Info("Timestamp: " + timestamp);
            log.Info("Nonce: " + nonce);
            // 准备请求参数
            var requestParams = parameters ?? new Dictionary<string, string>();
            // 构建完整请求头
            var requestHeaders = PrepareHeaders(timestamp, nonce);

            // 生成签名
            string signature = GenerateSignature(method, url, requestParams, timestamp, nonce);
            requestHeaders["X-Api-Signature"] = signature;
            log.Info("X-Api-Signature: " + signature);

            // 添加自定义头
            if (headers != null && headers.Count > 0)
            {
                foreach (var header in headers)
                {
                    requestHeaders[header.Key ?? ""] = header.Value ?? "";
                }
            }

            // 打印完整请求头
            log.Info("=== 请求头 ===");
            foreach (var header in requestHeaders)
            {
                log.Info($"{header.Key}: {header.Value}");
            }
            log.Info("=============");

            // The fourth argument picks between the two ExecuteRequestAsync overloads: a string
            // selects the body sender, a dictionary the query-string sender.
            if (method.ToUpper() == "POST" && body != null)
            {
                // 将请求体序列化为JSON字符串
                string bodyJson = JsonConvert.SerializeObject(body);

                // 发送请求并返回结果
                var result = await ExecuteRequestAsync(url, method, requestHeaders, bodyJson);
                return result;
            }
            else
            {
                // 如果不是POST或者没有提供body，使用原来的ExecuteRequestAsync方法
                var result = await ExecuteRequestAsync(url, method, requestParams, requestHeaders);
                return result;
            }



        }
        catch (Exception ex)
        {
            log.Error($"HTTP请求失败: {ex.Message}", ex);
            throw new Exception($"HTTP请求失败: {ex.Message}", ex);
        }
        
      
    }
    //销售出库单创建
    public async Task<string> SendRequestAsync(
   string method,
   string url,
   Dictionary<string, string> parameters,
   Dictionary<string, string> headers,
        OffstoreSave body)
    {
        // 获取时间戳和随机数
        try
        {


            // Same steps as the InstoreSave overload, differing only in the body type passed to
            // JsonConvert. The signing steps appear in four SendRequestAsync copies, so any change
            // to them has to be made in each.
            string timestamp = GenerateTimestamp();
            string nonce = GenerateNonce();
            log.Info("Timestamp: " + timestamp);
            log.Info("Nonce: " + nonce);
            // 准备请求参数
            var requestParams = parameters ?? new Dictionary<string, string>();
            // 构建完整请求头
            var requestHeaders = PrepareHeaders(timestamp, nonce);

            // 生成签名
            string signature = GenerateSignature(method, url, requestParams, timestamp, nonce);
            requestHeaders["X-Api-Signature"] = signature;
            log.Info("X-Api-Signature: " + signature);

            // 添加自定义头
            if (headers != null && headers.Count > 0)
            {
                foreach (var header in headers)
                {
                    requestHeaders[header.Key ?? ""] = header.Value ?? "";
                }
            }

            // 打印完整请求头
            log.Info("=== 请求头 ===");
            foreach (var header in requestHeaders)
            {
                log.Info($"{header.Key}: {header.Value}");
            }
            log.Info("=============");

            if (method.ToUpper() == "POST" && body != null)
            {
                // 将请求体序列化为JSON字符串
                string bodyJson = JsonConvert.SerializeObject(body);

                // 发送请求并返回结果
                var result = await ExecuteRequestAsync(url, method, requestHeaders, bodyJson);
                return result;
            }
            else
            {
                // 如果不是POST或者没有提供body，使用原来的ExecuteRequestAsync方法
                var result = await ExecuteRequestAsync(url, method, requestParams, requestHeaders);
                return result;
            }



        }
        catch (Exception ex)
        {
            log.Error($"HTTP请求失败: {ex.Message}", ex);
            throw new Exception($"HTTP请求失败: {ex.Message}", ex);
        }


    }
    //同步月计创建
    public async Task<string> SendRequestAsync(
string method,
string url,
Dictionary<string, string> parameters,
Dictionary<string, string> headers,
    SybBillId body)
    {
        // 获取时间戳和随机数
        try
        {


            // Body variant for SybBillId. JsonConvert runs with its default settings, so the JSON
            // names and null handling come from that type's own declarations.
            string timestamp = GenerateTimestamp();
            string nonce = GenerateNonce();
            log.Info("Timestamp: " + timestamp);
            log.Info("Nonce: " + nonce);
            // 准备请求参数
            var requestParams = parameters ?? new Dictionary<string, string>();
            // 构建完整请求头
            var requestHeaders = PrepareHeaders(timestamp, nonce);

            // 生成签名
            string signature = GenerateSignature(method, url, requestParams, timestamp, nonce);
            requestHeaders["X-Api-Signature"] = signature;
            log.Info("X-Api-Signature: " + signature);

            // 添加自定义头
            if (headers != null && headers.Count > 0)
            {
                foreach (var header in headers)
                {
                    requestHeaders[header.Key ?? ""] = header.Value ?? "";
                }
            }

            // 打印完整请求头
            log.Info("=== 请求头 ===");
            foreach (var header in requestHeaders)
            {
                log.Info($"{header.Key}: {header.Value}");
            }
            log.Info("=============");

            if (method.ToUpper() == "POST" && body != null)
            {
                // 将请求体序列化为JSON字符串
                string bodyJson = JsonConvert.SerializeObject(body);

                // 发送请求并返回结果
                var result = await ExecuteRequestAsync(url, method, requestHeaders, bodyJson);
                return result;
            }
            else
            {
                // 如果不是POST或者没有提供body，使用原来的ExecuteRequestAsync方法
                var result = await ExecuteRequestAsync(url, method, requestParams, requestHeaders);
                return result;
            }



        }
        catch (Exception ex)
        {
            log.Error($"HTTP请求失败: {ex.Message}", ex);
            throw new Exception($"HTTP请求失败: {ex.Message}", ex);
        }


    }



    /// <summary>
    /// 执行POST请求 - 专门用于POST请求
    /// </summary>
    private async Task<string> ExecuteRequestAsync(
        string url,
        string method,
        Dictionary<string, string> headers,
        string body)
    {
                 // Unlike the dictionary variant, this one sends the URL unchanged and the given
                 // text as the whole UTF-8 body. The body goes out under the JSON Content-Type
                 // that PrepareHeaders sets. With a method other than POST it downloads from the
                 // URL and the body is not sent.
                 string result = null;
                 using (var client = new WebClient())
                 {
                     // 添加请求头
                     foreach (var header in headers)
                     {
                          client.Headers[header.Key] = header.Value;
                     }
            try
            {
               

          if (method.ToUpper() == "POST")
                {
                        // POST请求：参数写入Body
                    log.Info("url: " +url);
                    byte[] postData = Encoding.UTF8.GetBytes(body);
                        

                        var responseBytes = await client.UploadDataTaskAsync(url, "POST", postData);
                        result = Encoding.UTF8.GetString(responseBytes);
                        return result;
                }
                else
                {
                    // GET请求：使用URL查询字符串
                    log.Info("url: " + url);

                  
                    result = await client.DownloadStringTaskAsync(new Uri(url));
                    return result;
                }
            }
            catch (WebException ex)
            {
                // 获取详细的错误响应
                var responseStream = ex.Response?.GetResponseStream();
                // Errors are handled as in the dictionary variant: a server response body is read
                // into the wrapped message; without one, the exception is rethrown.
                if (responseStream != null)
                {
                    var reader = new System.IO.StreamReader(responseStream);
                    string errorResponse = await reader.ReadToEndAsync();
                    log.Error($"HTTP错误: {ex.Status}, 响应: {errorResponse}", ex);
                    throw new Exception($"HTTP错误: {ex.Status}, 响应: {errorResponse}", ex);
                }
                else
                {
                    throw;
                }
            }

           

            return result;



        }   
    }



    //生产入库创建
  public async Task<string> CreateTaskBill(InstoreSave requestBody,string doMain, string appToken)
    {
        // Creates a product inbound document by POSTing the serialized InstoreSave to the
        // inv_product path. No query parameters are passed, so the signed parameter line is empty,
        // and the raw response text is returned.
        try
        {




            var method = "POST";

           

            //正式地址
            string url =
                $"{baseUrl}/jdy/v2/scm/inv_product";


            // 使用 SendRequestAsync 方法发起请求
            var response = SendRequestAsync(
                method,          // 请求方法作为第一个参数
                url,             // URL作为第二个参数
                null,            // parameters为null
                new Dictionary<string, string>
                {
            {"app-token", appToken},
            {"X-GW-Router-Addr", doMain}
                },               // headers 参数
                requestBody      // 创建单据所需的body参数
            );

            log.Info("创建工单请求成功:");

            return await response;

          
        }
        catch (Exception ex)
        {
            log.Error("创建工单请求失败:");
            log.Error(ex.Message);
            if (ex.InnerException != null)
            {
                log.Error("创建工单内部异常:");
                log.Error(ex.InnerException.Message);
            }
            log.Error($"创建工单API调用失败: {ex.Message}", ex);
            throw new Exception($"创建工单API调用失败: {ex.Message}", ex);
        }
    }

   
    //销售出库创建
  public async Task<string> CreateSaleOffStoreBill(OffstoreSave requestBody,string doMain, string appToken)
    {
        // Same flow as the InstoreSave CreateTaskBill, with an OffstoreSave body posted to the
        // sal_out_bound path. Its log and error texts are the same as those of CreateTaskBill.
        try
        {
            var method = "POST";

           

            //正式地址
            string url =
                $"{baseUrl}/jdy/v2/scm/sal_out_bound";

            var response = SendRequestAsync(
                method,          // 请求方法作为第一个参数
                url,             // URL作为第二个参数
                null,            // parameters为null
                new Dictionary<string, string>
                {
            {"app-token", appToken},
            {"X-GW-Router-Addr", doMain}
                },               // headers 参数
                requestBody      // 创建单据所需的body参数
            );

            log.Info("创建工单请求成功:");

            return await response;


        }
        catch (Exception ex)
        {
            log.Error("创建工单请求失败:");
            log.Error(ex.Message);
            if (ex.InnerException != null)
            {
                log.Error("创建工单内部异常:");
                log.Error(ex.InnerException.Message);
            }
            log.Error($"创建工单API调用失败: {ex.Message}", ex);
            throw new Exception($"创建工单API调用失败: {ex.Message}", ex);
        }
    }

    //同步月计开工报工
    public async Task<string> CreateTaskBill(SybBillId sybBillId, string doMain, string appToken)
    {
        // CreateTaskBill overload chosen when the argument is a SybBillId. It POSTs that object as
        // JSON to sys/bill_push through the SybBillId SendRequestAsync overload, with an empty
        // signed parameter line.
        try
        {

            var method = "POST";



            //正式地址
            string url =
                $"{baseUrl}/jdy/v2/sys/bill_push";

            var response = SendRequestAsync(
                method,          // 请求方法作为第一个参数
                url,             // URL作为第二个参数
                null,            // parameters为null
                new Dictionary<string, string>
                {
            {"app-token", appToken},
            {"X-GW-Router-Addr", doMain}
                },               // headers 参数
                sybBillId      // 创建单据所需的body参数
            );

            log.Info("创建工单请求成功:");

            return await response;


        }
        catch (Exception ex)
        {
            log.Error("创建工单请求失败:");
            log.Error(ex.Message);
            if (ex.InnerException != null)
            {
                log.Error("创建工单内部异常:");
                log.Error(ex.InnerException.Message);
            }
            log.Error($"创建工单API调用失败: {ex.Message}", ex);
            throw new Exception($"创建工单API调用失败: {ex.Message}", ex);
        }
    }


}
