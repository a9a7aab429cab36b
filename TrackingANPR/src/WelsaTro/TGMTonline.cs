/*
 * Sends form-encoded HTTP POST requests on a thread-pool task and reports the result through a
 * callback instead of a return value, so the caller never blocks. The callback runs on that pool
 * thread, not on the caller's thread, so UI code has to marshal back itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace WelsaTro
{
    class TGMTonline
    {
        // Posts the fields as a form off the calling thread, then calls onResponse(status code, response text);
        // a failed connection gives code 0 and the error text
        public static void SendPOSTrequest(string url, Dictionary<string, string> data, Action<int, string> onResponse)
        {
            Task.Run(() =>
            {
                int code;
                string text;
                try
                {
                    // Each key and value is URL-encoded and the pairs are joined with '&'. A null
                    // value becomes an empty field, so {plate: "51A 123", note: null} gives
                    // "plate=51A+123&note=".
                    string body = string.Join("&", data.Select(kv => WebUtility.UrlEncode(kv.Key) + "=" + WebUtility.UrlEncode(kv.Value ?? "")));
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    // The body is written and the stream is closed before GetResponse, which
                    // completes the request.
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(bytes, 0, bytes.Length);
                    }

                    HttpWebResponse response;
                    try
                    {
                        // GetResponse throws WebException for error statuses. The filter below
                        // takes only those that carry a response, and the outer catch turns
                        // anything else into code 0.
                        response = (HttpWebResponse)request.GetResponse();
                    }
                    catch (WebException ex) when (ex.Response is HttpWebResponse)
                    {
                        response = (HttpWebResponse)ex.Response; // 4xx/5xx keep their code and text
                    }
                    using (response)
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        code = (int)response.StatusCode;
                        text = reader.ReadToEnd();
                    }
                }
                catch (Exception ex)
                {
                    code = 0;
                    text = ex.Message;
                }
                // This is reached on every path, so the callback is called exactly once per
                // request when it is not null.
                onResponse?.Invoke(code, text);
            });
        }
    }
}
