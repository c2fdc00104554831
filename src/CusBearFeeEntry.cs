/*
 * Models one cus_bear fee line as five JSON string fields: an income item id and name, an amount,
 * a total amount and a comment.
 */
using Newtonsoft.Json;

/// <summary>
/// Every amount here is a string, so no numeric parsing, formatting or rounding happens in this
/// class. With default settings, a null value is written as JSON null.
/// </summary>
public class CusBearFeeEntry {

        /// <summary>
        /// 内部公式设置时,取收入金额
        /// </summary>		
        [JsonProperty("income_amount")]
        public string income_amount {
            get;
            set;
        
    	}
        [JsonProperty("income_comment")]
        public string income_comment {
            get;
            set;
        
    	}
        [JsonProperty("income_name")]
        public string income_name {
            get;
            set;
        
    	}
        /// <summary>
        /// 内部公式设置时,取收入项目
        /// </summary>		
        [JsonProperty("income_name_id")]
        public string income_name_id {
            get;
            set;
        
    	}
        /// <summary>
        /// 内部公式设置时,取价税合计总金额
        /// </summary>		
        [JsonProperty("total_amount")]
        public string total_amount {
            get;
            set;
        
    	}
    }
