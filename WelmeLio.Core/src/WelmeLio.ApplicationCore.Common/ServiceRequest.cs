using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using WelmeLio.Core.WEB.Model;

namespace WelmeLio.ApplicationCore.Common
{
    /// <summary>
    /// One request to a web service of the maker (licence server, update service): a form post or
    /// a get, answered with "Name=Value" lines. Network errors surface as WebException.
    /// </summary>
    public static class ServiceRequest
    {
        private const int TimeoutMs = 15000;

        public static Dictionary<string, string> Post(string server, string path, ProxyConfig proxy, IDictionary<string, string> form)
        {
            var request = Create(server, path, proxy);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            var body = Encoding.UTF8.GetBytes(string.Join("&",
                form.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? string.Empty))));
            request.ContentLength = body.Length;
            using (var stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);
            return Read(request);
        }

        public static Dictionary<string, string> Get(string server, string path, ProxyConfig proxy) =>
            Read(Create(server, path, proxy));

        private static HttpWebRequest Create(string server, string path, ProxyConfig proxy)
        {
            // The service address is a folder: the request path goes below it.
            var request = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(server.EndsWith("/") ? server : server + "/"), path));
            // No proxy configured means a direct connection.
            request.Proxy = proxy?.CreateWebProxy();
            request.Timeout = TimeoutMs;
            request.ReadWriteTimeout = TimeoutMs;
            return request;
        }

        private static Dictionary<string, string> Read(HttpWebRequest request)
        {
            var answer = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var split = line.IndexOf('=');
                    if (split > 0) answer[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
                }
            }
            return answer;
        }
    }
}
