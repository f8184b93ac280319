using System;
using System.Net;

namespace WelmeLio.Core.WEB.Model
{
    /// <summary>The web proxy the program's web requests go through.</summary>
    public class ProxyConfig
    {
        public ProxyConfig(string address, int port, bool bypassLocal)
        {
            Address = address;
            Port = port;
            BypassLocal = bypassLocal;
        }

        public string Address { get; }

        public int Port { get; }

        /// <summary>Local addresses are reached directly.</summary>
        public bool BypassLocal { get; }

        /// <summary>The proxy for a WebRequest's Proxy property.</summary>
        public IWebProxy CreateWebProxy() => new WebProxy(new UriBuilder("http", Address, Port).Uri, BypassLocal);
    }
}
