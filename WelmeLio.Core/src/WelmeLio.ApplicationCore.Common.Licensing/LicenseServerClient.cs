using System;
using System.Collections.Generic;
using WelmeLio.Core.WEB.Model;

namespace WelmeLio.ApplicationCore.Common.Licensing
{
    /// <summary>
    /// Asks the licence server about keys. Requests are form posts to "license/activate" and
    /// "license/check" under the server address; the answer is "Name=Value" lines with Result
    /// (ACCEPTED or REFUSED), Message, and for an accepted key Holder, Roles (comma list) and Site.
    /// </summary>
    public class LicenseServerClient
    {
        private readonly string _server;
        private readonly string _productCode;
        private readonly ProxyConfig _proxy;

        public LicenseServerClient(string server, string productCode, ProxyConfig proxy)
        {
            _server = server;
            _productCode = productCode;
            _proxy = proxy;
        }

        /// <summary>Registers a key the user entered.</summary>
        public LicenseReply Activate(string key) => Ask("license/activate", key);

        /// <summary>Checks a key that was registered before.</summary>
        public LicenseReply Check(string key) => Ask("license/check", key);

        private LicenseReply Ask(string request, string key)
        {
            var answer = ServiceRequest.Post(_server, request, _proxy,
                new Dictionary<string, string> { ["Product"] = _productCode, ["Key"] = key });

            answer.TryGetValue("Message", out var message);
            if (!answer.TryGetValue("Result", out var result) || !string.Equals(result, "ACCEPTED", StringComparison.OrdinalIgnoreCase))
                return new LicenseReply(key, false, message ?? "The licence server refused the key.", null);

            answer.TryGetValue("Holder", out var holder);
            answer.TryGetValue("Roles", out var roles);
            answer.TryGetValue("Site", out var site);
            var license = new License(key, holder ?? string.Empty,
                (roles ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), site ?? string.Empty);
            return new LicenseReply(key, true, message ?? string.Empty, license);
        }
    }
}
