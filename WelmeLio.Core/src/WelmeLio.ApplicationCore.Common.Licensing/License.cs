using System;
using System.Collections.Generic;

namespace WelmeLio.ApplicationCore.Common.Licensing
{
    /// <summary>A licence the licence server has accepted for this session.</summary>
    public class License
    {
        public License(string key, string holder, IEnumerable<string> roles, string site)
        {
            Key = key;
            Holder = holder;
            Roles = new List<string>(roles).AsReadOnly();
            Site = site;
        }

        public string Key { get; }

        public string Holder { get; }

        /// <summary>The roles the licence grants, e.g. PRO_FULL.</summary>
        public IReadOnlyList<string> Roles { get; }

        /// <summary>The product's web address as the licence server gave it.</summary>
        public string Site { get; }

        /// <summary>A page of the product's site for this licence, e.g. "Download".</summary>
        public string MakeProductLink(string page) =>
            Site.TrimEnd('/') + "/" + Uri.EscapeDataString(page) + "?key=" + Uri.EscapeDataString(Key);
    }
}
