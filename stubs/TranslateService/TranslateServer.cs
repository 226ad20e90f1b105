// Stand-in for the translation web service that BaiduTranslateBLL.ExcuteTranlateText calls: a GET with
// q, from, to, appid, salt and sign (lower-case hex MD5 of appid + q + salt + secret, UTF-8), answered with
// {"from","to","trans_result":[{"src","dst"}]} from a word table (lines "to<TAB>src<TAB>dst"; a text not in it
// stays as it is), or with {"error_code","error_msg"} when the appid or the sign is wrong.
using Newtonsoft.Json;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;

namespace TranslateService
{
    public class TranslateServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _appId;
        private readonly string _secretKey;
        private readonly string[] _words;

        /// <summary>
        /// prefix如 http://127.0.0.1:8090/
        /// </summary>
        public TranslateServer(string prefix, string appId, string secretKey, string[] wordLines)
        {
            this._listener.Prefixes.Add(prefix);
            this._appId = appId;
            this._secretKey = secretKey;
            this._words = wordLines;
        }

        public void Start()
        {
            this._listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext ctx = this._listener.GetContext();
                        byte[] body = Encoding.UTF8.GetBytes(this.Answer(ctx.Request.RawUrl));
                        ctx.Response.ContentType = "application/json; charset=utf-8";
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                        ctx.Response.Close();
                    }
                }
                catch (Exception) { }//停止监听
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            this._listener.Close();
        }

        private string Answer(string rawUrl)
        {
            NameValueCollection query = HttpUtility.ParseQueryString(rawUrl.Contains("?") ? rawUrl.Substring(rawUrl.IndexOf('?') + 1) : "", Encoding.UTF8);
            string q = query["q"] ?? "", to = query["to"];
            if (query["appid"] != this._appId)
            {
                return JsonConvert.SerializeObject(new { error_code = "52003", error_msg = "UNAUTHORIZED USER" });
            }
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(this._appId + q + query["salt"] + this._secretKey));
            if (query["sign"] != string.Concat(hash.Select(b => b.ToString("x2"))))
            {
                return JsonConvert.SerializeObject(new { error_code = "54001", error_msg = "Invalid Sign" });
            }
            // 每行一个结果
            var items = q.Split('\n').Select(src => new
            {
                src,
                dst = this._words.Select(u => u.Split('\t')).Where(u => u.Length == 3 && u[0] == to && u[1] == src).Select(u => u[2]).FirstOrDefault() ?? src,
            });
            return JsonConvert.SerializeObject(new { from = query["from"], to, trans_result = items });
        }
    }
}
