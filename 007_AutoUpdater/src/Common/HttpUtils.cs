/*
 * Sends a form-encoded POST built from a dictionary and returns the raw response, which the caller
 * must read and dispose.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace AutoUpdater.Common
{
    public class HttpUtils
    {
        public static readonly HttpUtils Instance = new HttpUtils();

        /// <summary>POSTs the parameters as a form (application/x-www-form-urlencoded) and returns the response.</summary>
        public HttpWebResponse CreatePostHttpResponse(string url, IDictionary<string, string> parameters, int timeout, string userAgent, Encoding requestEncoding, CookieCollection cookies)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.Timeout = timeout;
            if (!string.IsNullOrEmpty(userAgent))
            {
                request.UserAgent = userAgent;
            }
            if (cookies != null)
            {
                // A cookie container is created only when cookies are given; otherwise none is
                // attached.
                request.CookieContainer = new CookieContainer();
                request.CookieContainer.Add(cookies);
            }
            // With no parameters the body is never written, and the request is sent without
            // content.
            if (parameters != null && parameters.Count > 0)
            {
                // Only values are URL-encoded while keys go as given; for example {"a": "x y"}
                // becomes "a=x+y". requestEncoding must be non-null here.
                string form = string.Join("&", parameters.Select(p => p.Key + "=" + WebUtility.UrlEncode(p.Value)));
                byte[] data = requestEncoding.GetBytes(form);
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            // GetResponse throws a WebException on a timeout or an error status.
            return (HttpWebResponse)request.GetResponse();
        }
    }
}
