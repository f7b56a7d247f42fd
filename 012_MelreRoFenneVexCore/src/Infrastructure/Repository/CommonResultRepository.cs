using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// The transport to the back-end. Every request carries the merchant key, a timestamp and a
    /// signature, md5(key + timestamp + secret); the reply is {"status","message","data"}, where
    /// status 10000 is success.
    /// </summary>
    public class CommonResultRepository
    {
        private const int TimeoutMilliseconds = 15000;

        /// <summary>
        /// The signed parameter set of one request; callers add their own parameters to it.
        /// </summary>
        public Dictionary<string, string> GetParameters(string key, string secret)
        {
            string timestamp = UnixTimeUtil.GetUnixTime(DateTime.Now).ToString();
            return new Dictionary<string, string>
            {
                { "appkey", key ?? string.Empty },
                { "timestamp", timestamp },
                { "sign", EncryptUtil.Md5((key ?? string.Empty) + timestamp + (secret ?? string.Empty)) }
            };
        }

        /// <summary>
        /// Sends the parameters as a form (isPost) or a query string and reads the reply. A
        /// transport failure or an unreadable reply gives status -1 with the error's message.
        /// </summary>
        public CommonResult Request(string url, Dictionary<string, string> parameters, bool isPost)
        {
            try
            {
                string query = string.Join("&", (parameters ?? new Dictionary<string, string>())
                    .Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)));
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(isPost || query.Length == 0 ? url : url + (url.Contains("?") ? "&" : "?") + query);
                request.Proxy = null;
                request.Timeout = TimeoutMilliseconds;
                request.Method = isPost ? "POST" : "GET";
                if (isPost)
                {
                    byte[] body = Encoding.UTF8.GetBytes(query);
                    request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }
                string text;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
                JObject reply = JObject.Parse(text);
                JToken data = reply["data"];
                return new CommonResult()
                {
                    Status = reply.Value<int?>("status") ?? -1,
                    Message = reply.Value<string>("message"),
                    Data = data == null || data.Type == JTokenType.Null ? null : (data.Type == JTokenType.String ? data.Value<string>() : data.ToString(Formatting.None)),
                    Body = text
                };
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("请求失败：" + url, ex);
                return new CommonResult() { Status = -1, Message = "网络请求失败：" + ex.Message, Body = string.Empty };
            }
        }

        /// <summary>
        /// Request, with the reply's data read as T on success and the reply's message as the error
        /// otherwise.
        /// </summary>
        public ResultModel<T> Request<T>(string url, Dictionary<string, string> parameters, bool isPost)
        {
            CommonResult result = Request(url, parameters, isPost);
            if (!result.IsSuccess)
            {
                return ResultModel<T>.Error(result.Message);
            }
            try
            {
                T data = typeof(T) == typeof(string) ? (T)(object)result.Data : (result.Data == null ? default(T) : JsonConvert.DeserializeObject<T>(result.Data));
                return ResultModel<T>.Success(data, result.Message);
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("解析返回数据失败：" + url, ex);
                return ResultModel<T>.Error("返回数据格式错误");
            }
        }
    }
}
