using System;
using WelmeLio.Core.WEB.Model;

namespace WelmeLio.ApplicationCore.Common
{
    /// <summary>
    /// Asks the update service for the latest released version: a get of "version?product=CODE"
    /// under the service address, answered with a "Version=x.y.z" line.
    /// </summary>
    public class UpdateServiceClient
    {
        private readonly string _server;
        private readonly string _productCode;
        private readonly ProxyConfig _proxy;

        public UpdateServiceClient(string server, string productCode, ProxyConfig proxy)
        {
            _server = server;
            _productCode = productCode;
            _proxy = proxy;
        }

        public Version GetLatestVersion()
        {
            var answer = ServiceRequest.Get(_server, "version?product=" + Uri.EscapeDataString(_productCode), _proxy);
            if (!answer.TryGetValue("Version", out var text) || !Version.TryParse(text, out var version))
                throw new FormatException("The update service gave no version.");
            return version;
        }
    }
}
