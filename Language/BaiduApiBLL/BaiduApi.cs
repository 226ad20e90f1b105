/*
 * Translates one piece of text through a remote HTTP translation API, and describes the languages
 * the rest of the program works with. ExcuteTranlateText signs the request with BuildSign, over
 * the app id, the text, a random salt and the secret key. It sends a GET with those values in the
 * query string, deserializes the JSON reply into ResultDto and its ResultItem list, and returns
 * the first translated string or null. LanguageKeys pairs a display title with the API's language
 * code in BaiduLanguageKeys; LanguageHelper uses only the titles, as column headers of its word
 * sheet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Newtonsoft;
using Newtonsoft.Json;

namespace Language.BaiduApiBLL
{
    /// <summary>
    /// appId and secretKey are public mutable fields, so callers set them before calling
    /// ExcuteTranlateText; both feed the signature, and appId is also sent in the query.
    /// </summary>
    public class BaiduTranslateBLL
    {
        /// <summary>
        /// 百度提供的API,以后根据需求会定制性支持，如果以后收费要加限流操作
        /// </summary>
        public string appId = "YOUR_APP_ID";

        /// <summary>
        /// 密钥
        /// </summary>
        public string secretKey = "YOUR_SECRET_KEY";

        /// <summary>
        /// The address ends with '?', so ExcuteTranlateText appends the first parameter without a
        /// separator.
        /// </summary>
        public string apiUrl = @"http://api.fanyi.baidu.com/api/trans/vip/translate?";//接口地址


        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string BuildSign(string str)
        {
            // The hash is taken over the UTF-8 bytes, so the same text gives the same signature
            // whatever the machine's code page.
            MD5 md5 = MD5.Create();
            // 将字符串转换为字节数组  
            byte[] fromData = Encoding.UTF8.GetBytes(str); 
            // Hash运算
            byte[] targetData = md5.ComputeHash(fromData);
            // 将运算结果转换为字符串 
            StringBuilder byte2String = new StringBuilder();
            foreach (byte b in targetData)
            {
                // "x2" pads each byte to two lowercase hex digits, e.g. 0x0A becomes "0a", so the
                // 16 hash bytes always give 32 characters.
                byte2String.Append(b.ToString("x2")); 
            }

            return byte2String.ToString();
        }



        /// <summary>
        /// 执行翻译操作
        /// </summary>
        /// <param name="srcText"></param>
        /// <returns></returns>
        public string ExcuteTranlateText(string srcText, string srcLanguage, string targetLanguage)
        {
            // Null comes back both for a failed call and for a reply without translations, so
            // callers cannot tell the reason from the return value.
            try
            {
                //1,拼接url
                Random random = new Random();
                // The salt is a number from 0 to 99999 as decimal text; the same string goes into
                // the signature and the query.
                string salt = random.Next(100000).ToString();

                //生成签名字符串
                string sign = BuildSign(appId + srcText + salt + secretKey);

                //组建请求url地址
                string url = apiUrl;
                // The signature above is computed on the raw srcText, while the query carries its
                // URL-encoded form, where spaces become '+' and non-ASCII characters become %XX
                // UTF-8 bytes.
                url = url + "q=" + HttpUtility.UrlEncode(srcText);//需要翻译的文字
                // Language codes are appended unencoded, so they are meant to be plain codes like
                // LanguageKeys' Key values ("en", "zh"), not the Title strings.
                url = url + "&from=" + srcLanguage;//翻译前的语言
                url = url + "&to=" + targetLanguage;//翻译后的目标语言
                url = url + "&appid=" + appId;
                url = url + "&salt=" + salt;
                url = url + "&sign=" + sign;

                //2,请求Url，返回数据
                HttpWebRequest wReq = (HttpWebRequest)WebRequest.Create(url);
                //设置请求参数
                wReq.Method = "GET";
                wReq.ContentType = "text/html;charset=UTF-8";
                wReq.UserAgent = null;
                // Timeout is in milliseconds, so a reply slower than 6 seconds throws and ends in
                // the catch below.
                wReq.Timeout = 6000;
                //发送请求
                HttpWebResponse wResp = (HttpWebResponse)wReq.GetResponse();
                //读取响应内容
                Stream respStream = wResp.GetResponseStream();                   //声明一个StreamReader流，由WebResponse对象的GetResponseStream方法返回。   
                StreamReader reader = new StreamReader(respStream, Encoding.GetEncoding("utf-8"));
                string responseText = reader.ReadToEnd();
                reader.Close(); respStream.Close();
                // Every raw reply, error replies included, is written to the console before
                // parsing.
                Console.WriteLine(targetLanguage + ":" + responseText);

                //示例： 
                //{
                //    "from":"zh",
                //"to":"en",
                //"trans_result":
                //    [
                //        {
                //            "src":"窕窈烄炅痳朰",
                //    "dst":"Tiao Tiao Yao Liu"
                //        }
                //    ]
                //}


                //字符串转  Newtonsoft
                ResultDto resultDto = JsonConvert.DeserializeObject<ResultDto>(responseText);
                // A reply that parses but has no trans_result, or an empty one, returns null, the
                // same as a failed request.
                if (resultDto == null || resultDto.trans_result == null || resultDto.trans_result.Count == 0)
                {
                    return null;
                }

                // Only the first item's dst is returned; any further items in trans_result are
                // ignored.
                return resultDto.trans_result[0].dst;
            }
            catch (Exception)
            {
                // A failed request gives no translation, as an error reply does.
                return null;
            }
        }
    }

    public class BaiduTranslateBLLDto
    {
        public BaiduTranslateBLLDto()
        {
        }
    }

    /// <summary>
    /// Property names match the JSON field names in the reply, so JsonConvert fills them without
    /// attributes; fields the reply lacks stay null.
    /// </summary>
    public class ResultDto
    {
        //{
        //    "from":"zh",
        //"to":"en",
        //"trans_result":
        //    [
        //        {
        //            "src":"窕窈烄炅痳朰",
        //    "dst":"Tiao Tiao Yao Liu"
        //        }
        //    ]
        //}

        /// <summary>
        /// 翻译前的语言
        /// </summary>
        public string from { get; set; }

        /// <summary>
        /// 翻译之后的语言
        /// </summary>
        public string to { get; set; }

        /// <summary>
        /// 翻译之后的文字
        /// </summary>
        public List<ResultItem> trans_result { get; set; }
    }

    /// <summary>
    /// One entry of trans_result: src is the text that was sent, dst its translation.
    /// </summary>
    public class ResultItem
    {
        /// <summary>
        /// 翻译前的文字
        /// </summary>
        public string src { get; set; }

        /// <summary>
        /// 翻译之后的文字
        /// </summary>
        public string dst { get; set; }
    }

    /// <summary>
    /// 语言种类关键词
    /// </summary>
    public class LanguageKeys
    {
        /// <summary>
        /// 中文简体
        /// </summary>
        public static BaiduLanguageKeys 中文
        {
            get
            {
                // Each getter builds a new BaiduLanguageKeys, so the static properties never share
                // an instance, and changing Title or Key on one result affects no other.
                return new BaiduLanguageKeys("中文", "zh");//zh:中文
            }
        }

        /// <summary>
        /// 英文
        /// </summary>
        public static BaiduLanguageKeys 英文
        {
            get
            {
                return new BaiduLanguageKeys("English", "en");//en:英文
            }
        }


        /// <summary>
        /// 土耳其
        /// </summary>
        public static BaiduLanguageKeys 土耳其
        {
            get
            {
                return new BaiduLanguageKeys("T ürkiye", "tr");//tr:土耳其
            }
        }

        /// <summary>
        /// 泰语
        /// </summary>
        public static BaiduLanguageKeys 泰语
        {
            get
            {
                return new BaiduLanguageKeys("ภาษาไทย", "th");//th:泰语
            }
        }

        /// <summary>
        /// 俄语
        /// </summary>
        public static BaiduLanguageKeys 俄语
        {
            get
            {
                return new BaiduLanguageKeys("Русский язык", "ru");//ru:俄语
            }
        }

        /// <summary>
        /// 韩语
        /// </summary>
        public static BaiduLanguageKeys 韩语
        {
            get
            {
                return new BaiduLanguageKeys("러시아어", "kor");//kor:韩语
            }
        }

        /// <summary>
        /// 日语
        /// </summary>
        public static BaiduLanguageKeys 日语
        {
            get
            {
                return new BaiduLanguageKeys("日本語", "jp");//jp:日语
            }
        }

        /// <summary>
        /// 法语
        /// </summary>
        public static BaiduLanguageKeys 法语
        {
            get
            {
                return new BaiduLanguageKeys("Français", "fra");//fra:法语
            }
        }

        /// <summary>
        /// 阿拉伯
        /// </summary>
        public static BaiduLanguageKeys 阿拉伯语
        {
            get
            {
                return new BaiduLanguageKeys("بالعربية", "ara");//ara:阿拉伯
            }
        }

        /// <summary>
        /// 越南
        /// </summary>
        public static BaiduLanguageKeys 越南语
        {
            get
            {
                return new BaiduLanguageKeys("Tiếng Việt", "vie");//vie:越南
            }
        }

        /// <summary>
        /// 印地语
        /// </summary>
        public static BaiduLanguageKeys 印地语
        {
            get
            {
                return new BaiduLanguageKeys("Hindi language", "hi");//hi:印地语
            }
        }
    }


    /// <summary>
    /// Title is the text LanguageHelper writes as a sheet column header and matches against its
    /// LanguageKey; Key is a short code such as "en", of the kind ExcuteTranlateText sends as from
    /// and to.
    /// </summary>
    public class BaiduLanguageKeys
    {
        public BaiduLanguageKeys(string title, string baiduKey)
        {
            Title = title;
            Key = baiduKey;
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 百度提供的关键词
        /// </summary>
        public string Key { get; set; }
    }
}
